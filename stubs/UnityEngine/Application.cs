// Stand-in for UnityEngine.Application, Screen, SystemInfo and SleepTimeout: the program's environment on this machine.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        static LogCallback s_legacyLog;
        [Obsolete("use logMessageReceived")]
        public static void RegisterLogCallback(LogCallback handler) { s_legacyLog = handler; }
        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(condition, stackTrace, type);
            s_legacyLog?.Invoke(condition, stackTrace, type);
        }

        public static string persistentDataPath { get { return EngineHost.PersistentDataPath.Replace('\\', '/'); } }
        /// <summary>
        /// Gives the system temp folder itself; Unity gives a folder for this application inside
        /// it.
        /// </summary>
        public static string temporaryCachePath { get { return Path.GetTempPath().Replace('\\', '/').TrimEnd('/'); } }
        public static string dataPath { get { return AppContext.BaseDirectory.Replace('\\', '/').TrimEnd('/'); } }
        public static string streamingAssetsPath { get { return dataPath + "/StreamingAssets"; } }
        public static RuntimePlatform platform
        {
            get
            {
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) return RuntimePlatform.WindowsPlayer;
                if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX)) return RuntimePlatform.OSXPlayer;
                return RuntimePlatform.LinuxPlayer;
            }
        }
        public static bool isPlaying { get { return true; } }
        public static bool isEditor { get { return false; } }
        public static bool isMobilePlatform { get { return false; } }
        /// <summary>
        /// Always reports a local-network connection; Unity reports the device's actual state,
        /// including NotReachable when offline.
        /// </summary>
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        public static string version { get; set; } = "1.0";
        /// <summary>
        /// A fixed string here; Unity returns the version of the engine actually running.
        /// </summary>
        public static string unityVersion { get { return "5.6.0f1"; } }
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }

        public static void Quit() { EngineHost.QuitRequested = true; }
        /// <summary>
        /// Only logs the address; Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }

        // Scenes: the stand-in has no scene files; loading one ends the current scene as the engine does
        // (every root object not marked DontDestroyOnLoad is destroyed) and starts an empty one.
        public static string loadedLevelName { get; private set; } = "";
        public static bool isLoadingLevel { get { return EngineHost.s_pending.Exists(op => op.m_level != null); } }
        public static void LoadLevel(string name) { LoadLevelAsync(name).Complete(); }
        public static void LoadLevelAdditive(string name) { LoadLevelAdditiveAsync(name).Complete(); }
        public static AsyncOperation LoadLevelAsync(string name) { return AsyncOperation.Pending(new AsyncOperation { m_level = name }); }
        public static AsyncOperation LoadLevelAdditiveAsync(string name) { return AsyncOperation.Pending(new AsyncOperation { m_level = name, m_additive = true }); }

        internal static void FinishLevelLoad(string name, bool additive)
        {
            if (!additive)
            {
                loadedLevelName = name;
                foreach (GameObject go in EngineHost.s_roots.ToArray())
                    if (!go.m_dontDestroy) go.DestroyNow();
            }
        }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        /// <summary>
        /// A fixed 96 here; Unity reports the display's actual density, or 0 when it can't be read.
        /// </summary>
        public static float dpi { get { return 96f; } }
        public static bool fullScreen { get; set; }
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; fullScreen = fullscreen; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class SystemInfo
    {
        static string s_id;
        /// <summary>A stable id of this machine and user (hex SHA-1, like the engine's).</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (s_id == null)
                {
                    byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
                    s_id = Convert.ToHexString(hash).ToLowerInvariant();
                }
                return s_id;
            }
        }
        public static string deviceName { get { return Environment.MachineName; } }
        public static string deviceModel { get { return "PC"; } }
        public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static string processorType { get { return RuntimeInformation.ProcessArchitecture.ToString(); } }
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
        /// <summary>
        /// Fixed values here and on the next line; Unity reports the graphics card's name and
        /// memory.
        /// </summary>
        public static string graphicsDeviceName { get { return "None"; } }
        public static int graphicsMemorySize { get { return 0; } }
    }
}
