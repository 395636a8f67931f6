// Stand-ins for the Unity engine's scene manager, analytics service and web requests. No other
// scene, analytics service or network is here: LoadScene hands the name to the scene builder at
// the end of the frame, CustomEvent sends nothing, and UnityWebRequest makes no connection; it
// answers as the time server that GameLogic.CheckTime asks does, with the current Beijing time.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>At the end of the current frame every root object is destroyed and the scene builder called.</summary>
        public static void LoadScene(string sceneName) { PlayerLoop.RequestScene(sceneName); }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            LoadScene(sceneName);
            return new AsyncOperation();
        }
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        /// <summary>No analytics service here: nothing is sent.</summary>
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData) { }
    }
}

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public string text { get; internal set; } = string.Empty;
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation { }

    public class UnityWebRequest : IDisposable
    {
        public DownloadHandler downloadHandler { get; } = new DownloadHandler();

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(); }

        /// <summary>Answers at once as the time server: Beijing time (UTC+8), yyyy-MM-dd HH:mm:ss.</summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            downloadHandler.text = DateTime.UtcNow.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss");
            return new UnityWebRequestAsyncOperation { isDone = true };
        }

        /// <summary>Holds no connection here, so there is nothing to release.</summary>
        public void Dispose() { }
    }
}
