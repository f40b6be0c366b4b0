using System;
using System.IO;
using System.Net;
using System.Text;

namespace DotNet.Utilities
{
    /// <summary>
    /// Makes the request that an HttpItem describes.
    /// </summary>
    public class HttpHelper
    {
        /// <summary>
        /// Returns the response body, decoded with the charset the response names (UTF-8 where it
        /// names none). A failed request does not throw: Html then holds the failure's message.
        /// </summary>
        public HttpResult GetHtml(HttpItem item)
        {
            HttpResult result = new HttpResult();
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(item.URL);
                request.Method = item.Method;
                request.ContentType = item.ContentType;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    string charset = string.IsNullOrEmpty(response.ContentType) ? null : new System.Net.Mime.ContentType(response.ContentType).CharSet;
                    Encoding encoding = charset == null ? Encoding.UTF8 : Encoding.GetEncoding(charset);
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
                    {
                        result.Html = reader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                result.Html = ex.Message;
            }
            return result;
        }
    }

    /// <summary>
    /// What to request.
    /// </summary>
    public class HttpItem
    {
        public string URL { get; set; }
        public string Method { get; set; }
        public string ContentType { get; set; }
    }

    /// <summary>
    /// What a request gave.
    /// </summary>
    public class HttpResult
    {
        public string Html { get; set; }
    }
}
