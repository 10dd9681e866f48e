// Stand-in for the leaderboard service's script on "plugin_controller": no server; the submitted
// scores are kept for the run.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class LeaderboardService : MonoBehaviour
{
    readonly List<int> scores = new List<int>();

    public void plugin_connect() => print("leaderboard connected");

    public void submit(int score)
    {
        scores.Add(score);
        print("leaderboard keeps " + score);
    }

    public void show_leaderboard() => print("leaderboard: " + string.Join(", ", scores.OrderByDescending(s => s)));
}
