/*
 * Gives the tests reflection access to private form fields and settings, fresh temporary folders,
 * free ports, and a local Python server for the Twitter API. TwitterApiStandIn writes one timeline
 * file and starts server.py from the test output folder. It waits for the server to print ready,
 * then sets TWITTER_API_BASE_ADDRESS, which the Twitterizer stub in this process and any child
 * processes read. Dispose clears the variable and kills the server.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using TweetyBackup.UI.Forms;
using Xunit;

// The forms share one X display and the saved settings, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TweetyBackup.Tests
{
    static class TestSupport
    {
        public static T Field<T>(object owner, string name)
        {
            // Looks only at private instance fields; a wrong name makes GetField give null, and
            // the call then throws.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static ApplicationSettingsBase NewSettings()
        {
            // Settings is internal, so it is found by name in the program's assembly, and the true
            // argument allows a non-public constructor; each call gives a new object that reads
            // the saved values.
            return (ApplicationSettingsBase)Activator.CreateInstance(typeof(Frm_Main).Assembly.GetType("TweetyBackup.Properties.Settings"), true);
        }

        public static string NewTempFolder(string name)
        {
            // A new GUID folder under the temp path keeps every call apart, so names such as out
            // can repeat across tests.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), name);
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static int FreePort()
        {
            // Binding port 0 lets the system pick an unused loopback port, which is read back and
            // released for the caller to use.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    /// <summary>
    /// Starts stubs/twitter-api on a free port over one timeline and points the Twitterizer
    /// replacement (and programs started from here) at it.
    /// </summary>
    sealed class TwitterApiStandIn : IDisposable
    {
        // Three posts, newest first: one with a mention, one with a link and a hashtag, one plain.
        public const string Timeline = @"[
 {""id"": 3, ""created_at"": ""Sat Mar 03 12:00:03 +0000 2012"", ""text"": ""third, for @friend"",
  ""entities"": {""urls"": [], ""hashtags"": [], ""user_mentions"": [{""screen_name"": ""friend""}]}},
 {""id"": 2, ""created_at"": ""Fri Mar 02 11:30:02 +0000 2012"", ""text"": ""second http://t.co/x #tag"",
  ""entities"": {""urls"": [{""url"": ""http://t.co/x""}], ""hashtags"": [{""text"": ""tag""}], ""user_mentions"": []}},
 {""id"": 1, ""created_at"": ""Thu Mar 01 10:00:01 +0000 2012"", ""text"": ""first"", ""entities"": {}}
]";

        private readonly Process server;

        public TwitterApiStandIn(string screenName)
        {
            string data = TestSupport.NewTempFolder("timelines");
            // The file is named after the screen name, so a request for another name, such as
            // nobody, finds no timeline.
            File.WriteAllText(Path.Combine(data, screenName + ".json"), Timeline);
            int port = TestSupport.FreePort();
            ProcessStartInfo start = new ProcessStartInfo("python3", "server.py " + port + " \"" + data + "\"");
            start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            server = Process.Start(start);
            // Reading the ready line blocks until the server is listening, so no request is sent
            // before it can answer.
            Assert.Equal("ready", server.StandardOutput.ReadLine());
            // The /1/ path puts the stub's statuses/user_timeline.json request under the same
            // prefix as its default address; processes started later inherit this variable.
            Environment.SetEnvironmentVariable("TWITTER_API_BASE_ADDRESS", "localhost:" + port + "/1/");
        }

        public void Dispose()
        {
            // Cleared so the stub falls back to its default address once the server is gone.
            Environment.SetEnvironmentVariable("TWITTER_API_BASE_ADDRESS", null);
            server.Kill();
            server.WaitForExit();
        }
    }
}
