/*
 * Follows redirects from a link and returns the address it finally reaches; TwitpicHandler uses
 * this to expand short links.
 */
using System;
using System.Net;

namespace TweetyBackup.Web
{
    public sealed class ShortURLResolver : BaseWebClass
    {
        public ShortURLResolver()
        {
        }

        public static string ResolveURL(string ShortenedURL)
        {
            try
            {
                // lade Webseite unter Link
                string ResultURL = string.Empty;
                HttpWebRequest request = HttpWebRequest.Create(ShortenedURL) as HttpWebRequest;
                request.AllowAutoRedirect = true;
                request.MaximumAutomaticRedirections = 10;
                request.Timeout = 5000;

                using (WebResponse response = request.GetResponse())
                {
                    ResultURL = response.ResponseUri.AbsoluteUri;
                }
                return ResultURL;
            }
            catch (Exception ex)
            {
                ex.ToString();
                // Any failure, such as a bad URL, more than 10 redirects, or no response within
                // 5000 ms, returns the input unchanged.
                return ShortenedURL;
            }
        }
    }
}
