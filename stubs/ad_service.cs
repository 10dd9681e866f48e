// Stand-in for the ad service's script on "ad_controller": no ads are fetched or shown here.
using UnityEngine;

public class AdService : MonoBehaviour
{
    public void ShowBanner() => print("ad banner shown");
}
