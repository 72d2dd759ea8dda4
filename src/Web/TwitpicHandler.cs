using System;
using System.IO;
using System.Net;
using System.Drawing;

namespace TweetyBackup.Web
{
    public sealed class TwitpicHandler : BaseWebClass
    {
        private const string TWITPICBASEURLFULLIMAGE = "http://twitpic.com/show/full";

        public TwitpicHandler()
        {

        }

        public static System.Drawing.Image GetImageByTwitpicURL(string URL)
        {
            try
            {
                // Komplettierung der URL
                string AbsoluteURL = ShortURLResolver.ResolveURL(URL);
                // Only the path and query of the resolved link are kept, so the image is always
                // requested from the full-image address, whatever host the link pointed to.
                string TwitpicURL = TWITPICBASEURLFULLIMAGE + new Uri(AbsoluteURL).PathAndQuery;

                // Lade Image der Twitpic-URL
                HttpWebRequest request = HttpWebRequest.Create(TwitpicURL) as HttpWebRequest;
                request.Timeout = 20000;
                // The image keeps its stream for its whole life, so it reads a copy in memory and
                // the response is disposed, which gives its connection back.
                using (WebResponse response = request.GetResponse())
                {
                    MemoryStream data = new MemoryStream();
                    response.GetResponseStream().CopyTo(data);
                    return Image.FromStream(data);
                }
            }
            catch (Exception ex)
            {                
                ex.ToString();
                // Any failure, such as a timeout or data that is not an image, yields null instead
                // of an exception.
                return null;
            }
        }

    }
}
