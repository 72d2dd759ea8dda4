using System;
using System.IO;
using System.Windows.Forms;
using TweetyBackup.Twitter;
using TweetyBackup.UI.Forms;
using Xunit;
using static TweetyBackup.Tests.TestSupport;

namespace TweetyBackup.Tests
{
    public class BackupTests
    {
        /// <summary>
        /// Converts a UTC moment in March 2012 to local time, as the stub does when parsing; e.g.
        /// Local(2, 11, 30, 2) is 11:30:02 UTC on the 2nd, shifted to the machine's zone.
        /// </summary>
        private static DateTime Local(int day, int hour, int minute, int second)
        {
            return new DateTimeOffset(2012, 3, day, hour, minute, second, TimeSpan.Zero).LocalDateTime;
        }

        [Fact]
        public void GetTweetsCopiesTextTimeLinksAndHashtags()
        {
            using (new TwitterApiStandIn("backupfan"))
            {
                var tweets = TweetHandler.GetTweets_OnlyText("backupfan", -1);

                Assert.Equal(new[] { "third, for @friend", "second http://t.co/x #tag", "first" }, tweets.ConvertAll(t => t.Text));
                Assert.Equal(new[] { Local(3, 12, 0, 3), Local(2, 11, 30, 2), Local(1, 10, 0, 1) }, tweets.ConvertAll(t => t.Zeitpunkt));
                Assert.All(tweets, t => Assert.Equal("backupfan", t.Name));
                Assert.Equal(new[] { "http://t.co/x" }, tweets[1].EmbeddedURLs);
                Assert.Equal(new[] { "tag" }, tweets[1].EmbeddedHashtags);
                // The first post has an empty entities object, so no link is found for it.
                Assert.Empty(tweets[2].EmbeddedURLs);
                // The stub builds no mention entities, so even the post naming @friend has none.
                Assert.All(tweets, t => Assert.Empty(t.EmbeddedMentions));
            }
        }

        [Fact]
        public void StartWritesOneFilePerPost()
        {
            string folder = NewTempFolder("out");
            using (new TwitterApiStandIn("backupfan"))
            using (Frm_Main form = new Frm_Main())
            {
                form.Show();
                Field<TextBox>(form, "textBox_ScreenName").Text = "backupfan";
                Field<TextBox>(form, "textBox_OutputDir").Text = folder;
                ListBox status = Field<ListBox>(form, "listBox_Status");
                Button start = Field<Button>(form, "button_Start");

                // Both runs write the same three file names, so the folder still holds only three
                // files afterwards.
                start.PerformClick();
                start.PerformClick();

                // The second run starts on a cleared list.
                Assert.Equal(5, status.Items.Count);
                Assert.EndsWith("Fetching tweet list", (string)status.Items[0]);
                Assert.EndsWith("Done! 3 tweets written.", (string)status.Items[4]);

                // An account the API does not know fails the request.
                Field<TextBox>(form, "textBox_ScreenName").Text = "nobody";
                start.PerformClick();
                Assert.Equal(2, status.Items.Count);
                Assert.EndsWith("Fetching tweet list failed", (string)status.Items[1]);
            }
            // Checked after the form is disposed; the failed run for nobody adds no file.
            Assert.Equal(3, Directory.GetFiles(folder).Length);
            // File names are the screen name plus the local post time as yyyy-MM-dd_HH-mm-ss, e.g.
            // backupfan_2012-03-02_11-30-02.txt where local time is UTC.
            Assert.Equal("second http://t.co/x #tag", File.ReadAllText(Path.Combine(folder, "backupfan_" + Local(2, 11, 30, 2).ToString("yyyy-MM-dd_HH-mm-ss") + ".txt")));
            Assert.Equal("first", File.ReadAllText(Path.Combine(folder, "backupfan_" + Local(1, 10, 0, 1).ToString("yyyy-MM-dd_HH-mm-ss") + ".txt")));
        }
    }
}
