// Stand-in for Unity's DownloadHandler: keeps the bytes a request received.
using System.Text;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public byte[] data;

        public string text => Encoding.UTF8.GetString(data);

        internal virtual void Receive(byte[] bytes)
        {
            data = bytes;
        }
    }
}
