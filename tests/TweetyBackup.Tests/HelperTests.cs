/*
 * Tests the text file helper, the short-link resolver and the Twitpic image fetch, the last two
 * against an HttpListener served from a background thread on a free local port. The Twitpic test
 * sends every request through that listener by making it the default web proxy. Requests naming
 * twitpic.com therefore reach it with their path intact and never leave the machine.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using TweetyBackup.IO;
using TweetyBackup.Web;
using Xunit;
using static TweetyBackup.Tests.TestSupport;

namespace TweetyBackup.Tests
{
    public class HelperTests
    {
        [Fact]
        public void TextFileRoundTripAndTimestamp()
        {
            string file = Path.Combine(NewTempFolder("files"), "post.txt");
            // Writing twice and then appending shows that a write replaces the file and an append
            // adds to it; the umlauts check that the text survives the round trip.
            TextFileHandler.WriteTextFile(file, "old");
            TextFileHandler.WriteTextFile(file, "Grüße ");
            TextFileHandler.AppendTextFile(file, "und mehr");
            Assert.Equal("Grüße und mehr", TextFileHandler.ReadTextFile(file));
            // Year 1 prints unpadded as 1, while every other part keeps two digits.
            Assert.Equal("1-02-03_04-05-06", TextFileHandler.GetTimestampForFilename(new DateTime(1, 2, 3, 4, 5, 6)));
        }

        /// <summary>
        /// A local web server: /short redirects to /long, /show/full/pic serves a 3x2 PNG, and
        /// every other path answers plain text.
        /// </summary>
        private static HttpListener StartWebServer(out int port)
        {
            port = FreePort();
            HttpListener listener = new HttpListener();
            // The wildcard host accepts requests for any host name, which the proxy test needs
            // because its requests name twitpic.com.
            listener.Prefixes.Add("http://*:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                // Stopping the listener makes GetContext throw, and the thread then returns.
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    // Default body, so any other path, such as /show/full/text, answers with text
                    // that is not an image.
                    byte[] body = Encoding.UTF8.GetBytes("no image");
                    if (context.Request.Url.AbsolutePath == "/short")
                    {
                        // Sends a redirect to /long on the same port the request arrived at.
                        context.Response.Redirect("http://localhost:" + ((IPEndPoint)context.Request.LocalEndPoint).Port + "/long");
                    }
                    else if (context.Request.Url.AbsolutePath == "/show/full/pic")
                    {
                        using (Bitmap image = new Bitmap(3, 2))
                        using (MemoryStream png = new MemoryStream())
                        {
                            image.Save(png, ImageFormat.Png);
                            body = png.ToArray();
                        }
                    }
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        [Fact]
        public void ResolveUrlFollowsRedirectAndReturnsInputOnError()
        {
            int port;
            using (HttpListener server = StartWebServer(out port))
            {
                // The resolver returns the address reached after the redirect.
                Assert.Equal("http://localhost:" + port + "/long", ShortURLResolver.ResolveURL("http://localhost:" + port + "/short"));
            }
            // A port just released has no listener, so the request fails and the input comes back
            // unchanged.
            string nobody = "http://localhost:" + FreePort() + "/short";
            Assert.Equal(nobody, ShortURLResolver.ResolveURL(nobody));
        }

        [Fact]
        public void TwitpicImageComesFromFullImageAddress()
        {
            int port;
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            using (HttpListener server = StartWebServer(out port))
            {
                try
                {
                    // With this proxy, the request for the pic page arrives as /show/full/pic,
                    // which only succeeds if the handler asks for the full-size image address.
                    WebRequest.DefaultWebProxy = new WebProxy("http://localhost:" + port + "/");
                    using (Image image = TwitpicHandler.GetImageByTwitpicURL("http://twitpic.com/pic"))
                    {
                        Assert.Equal(new Size(3, 2), image.Size);
                    }
                    // For text, the server answers with something that is not an image, and the
                    // handler returns null.
                    Assert.Null(TwitpicHandler.GetImageByTwitpicURL("http://twitpic.com/text"));
                }
                finally
                {
                    // The default proxy applies to the whole process, so it is restored even when
                    // an assertion fails.
                    WebRequest.DefaultWebProxy = proxy;
                }
            }
        }
    }
}
