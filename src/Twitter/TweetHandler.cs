using System.Collections.Generic;
using Twitterizer;
using Twitterizer.Entities;

namespace TweetyBackup.Twitter
{
    public sealed class TweetHandler : BaseTwitterClass
    {
        public TweetHandler()
        {
        }

        /// <summary>
        /// Returns one object per post from a single timeline request. Text, time, the entered
        /// name, links and hashtags are copied, and mentions stay empty. Returns null when the
        /// request fails.
        /// </summary>
        public static List<CustomTweetObject> GetTweets_OnlyText(string ScreenName, decimal SinceStatusId)
        {
            List<CustomTweetObject> liste = new List<CustomTweetObject>();

            // Lade alle Tweets vom user auf seiner Timeline
            UserTimelineOptions Optionen = GetDefaultTimelineOptions(ScreenName, SinceStatusId);
            TwitterResponse<TwitterStatusCollection> TweetListResponse = TwitterTimeline.UserTimeline(Optionen);
            if (TweetListResponse.ResponseObject == null) { return null; }

            foreach (TwitterStatus Tweet in TweetListResponse.ResponseObject)
            {
                CustomTweetObject tweet = new CustomTweetObject();
                tweet.Text = Tweet.Text;
                tweet.Zeitpunkt = Tweet.CreatedDate;
                // The name is the one passed in, not read from the post.
                tweet.Name = ScreenName;

                // Andere Informationen
                foreach (TwitterEntity Entity in Tweet.Entities)
                {
                    if (Entity is TwitterUrlEntity)
                    {
                        TwitterUrlEntity url = Entity as TwitterUrlEntity;
                        if (url != null){tweet.EmbeddedURLs.Add(url.Url);}
                    }
                    if (Entity is TwitterHashTagEntity)
                    {
                        TwitterHashTagEntity ht = Entity as TwitterHashTagEntity;
                        if (ht != null) { tweet.EmbeddedHashtags.Add(ht.Text); }
                    }
                    
                    // alle anderen interessieren hier nicht
                }

                liste.Add(tweet);
            }

            return liste;
        }

        private static UserTimelineOptions GetDefaultTimelineOptions(string ScreenName, decimal SinceStatusId)
        {
            UserTimelineOptions Optionen = new UserTimelineOptions();
            Optionen.ScreenName = ScreenName;
            // Retweets are included, so they are backed up along with the account's own posts.
            Optionen.IncludeRetweets = true;
            Optionen.UseSSL = true;
            // Only one request is made and no further pages are fetched, whatever this count is.
            Optionen.Count = 1000000;
            Optionen.SinceStatusId = SinceStatusId;
            return Optionen;
        }

    }
}
