// Stand-in for Unity's UnityWebRequest: the web request is not rebuilt. It reads the address it is
// given at once: a file:// address from disk, as Unity's does.
using System;
using System.IO;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        public enum Result
        {
            InProgress,
            Success,
            ConnectionError
        }

        public string url;
        public DownloadHandler downloadHandler = new DownloadHandler();
        public Result result = Result.InProgress;
        public string error;

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest { url = uri };
        }

        public AsyncOperation SendWebRequest()
        {
            try
            {
                downloadHandler.Receive(File.ReadAllBytes(new Uri(url).LocalPath));
                result = Result.Success;
            }
            catch (Exception e)
            {
                error = e.Message;
                result = Result.ConnectionError;
            }
            return new AsyncOperation();
        }

        public void Dispose()
        {
        }
    }
}
