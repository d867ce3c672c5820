// Stand-in for the ad service: it is not rebuilt and never has an ad ready, so none is shown.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady()
        {
            return false;
        }

        public static void Show()
        {
        }
    }
}
