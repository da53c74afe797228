// Part of the stand-in for the Unity engine: the running player, a desktop player on this machine.
using System;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16
    }

    public static class Application
    {
        static Assembly Host { get { return Assembly.GetEntryAssembly() ?? typeof(Application).Assembly; } }

        /// <summary>
        /// Always false here, where Unity gives true while running inside its editor.
        /// </summary>
        public static bool isEditor { get { return false; } }

        public static RuntimePlatform platform
        {
            get
            {
                if (OperatingSystem.IsWindows()) return RuntimePlatform.WindowsPlayer;
                if (OperatingSystem.IsMacOS()) return RuntimePlatform.OSXPlayer;
                return RuntimePlatform.LinuxPlayer;
            }
        }

        public static string productName { get { return Host.GetName().Name; } }

        public static string identifier { get { return "local." + productName; } }

        public static string version
        {
            get
            {
                Version v = Host.GetName().Version;
                return v == null ? "0.0" : v.ToString(3);
            }
        }

        public static string persistentDataPath { get { return PlayerLoop.DataFolder; } }

        public static string streamingAssetsPath { get { return Path.Combine(PlayerLoop.DataFolder, "StreamingAssets"); } }

        public static int targetFrameRate { get; set; } = -1;

        public static void Quit()
        {
            Environment.Exit(0);
        }

        public static void OpenURL(string url)
        {
            // Unity passes the address to the system to open; here it is only written to the log.
            Debug.Log("OpenURL: " + url);
        }
    }
}
