// Stand-in for Unity's Application: the platform is taken from the operating system; Quit and
// OpenURL are recorded and logged, nothing is closed or opened.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Application
    {
        public static RuntimePlatform platform = OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer
            : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;

        public static bool quitRequested;
        public static readonly List<string> openedURLs = new List<string>();

        public static string loadedLevelName => SceneManager.activeScene;

        public static void Quit()
        {
            quitRequested = true;
        }

        public static void OpenURL(string url)
        {
            openedURLs.Add(url);
            Debug.Log("OpenURL " + url);
        }
    }
}
