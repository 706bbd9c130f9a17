/*
 * Pairs a URL with a raw POST body, encoding string bodies into bytes.
 */
using System.Text;

namespace Jaldazo.XamarinApp.Controls
{
    public class WebViewPostData
    {
        public string Url { get; set; }
        public byte[] PostData { get; set; }
        public void SetStringPostData(string data, Encoding encoding = null)
        {
            // A null encoding falls back to UTF-8, so "é" becomes two bytes.
            PostData = (encoding ?? Encoding.UTF8).GetBytes(data);
        }

        public override string ToString()
        {
            return Url;
        }
    }
}
