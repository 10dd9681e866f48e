// Stand-in for the UnityScript runtime library (UnityScript.Lang) that the converted scripts call.
using System.Globalization;

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        public static float parseFloat(string value) =>
            float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : float.NaN;
    }
}
