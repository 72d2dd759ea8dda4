// Stand-in for the Twitterizer library, which no registry here serves: only the members that
// TweetyBackup's TweetHandler calls. It requests statuses/user_timeline.json of Twitter's REST
// API v1, or of the address in the environment variable TWITTER_API_BASE_ADDRESS (host and path,
// no scheme), and parses the JSON answer. A failed request gives a response without an object.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Twitterizer.Entities;

namespace Twitterizer
{
    public class UserTimelineOptions
    {
        public string ScreenName { get; set; }
        public bool IncludeRetweets { get; set; }
        public bool UseSSL { get; set; }
        public int Count { get; set; }
        public decimal SinceStatusId { get; set; }
    }

    public class TwitterResponse<T>
    {
        public T ResponseObject { get; set; }
    }

    public class TwitterStatusCollection : List<TwitterStatus>
    {
    }

    public class TwitterStatus
    {
        public string Text { get; set; }
        public DateTime CreatedDate { get; set; }
        public List<TwitterEntity> Entities { get; } = new List<TwitterEntity>();
    }

    public static class TwitterTimeline
    {
        public static TwitterResponse<TwitterStatusCollection> UserTimeline(UserTimelineOptions options)
        {
            string address = (options.UseSSL ? "https://" : "http://")
                + (Environment.GetEnvironmentVariable("TWITTER_API_BASE_ADDRESS") ?? "api.twitter.com/1/")
                + "statuses/user_timeline.json?screen_name=" + Uri.EscapeDataString(options.ScreenName)
                + "&count=" + options.Count
                + "&include_rts=" + (options.IncludeRetweets ? "true" : "false");
            if (options.SinceStatusId > 0)
            {
                address += "&since_id=" + options.SinceStatusId.ToString(CultureInfo.InvariantCulture);
            }

            string json;
            try
            {
                using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    json = client.DownloadString(address);
                }
            }
            catch (WebException)
            {
                return new TwitterResponse<TwitterStatusCollection>();
            }

            TwitterStatusCollection statuses = new TwitterStatusCollection();
            JsonSerializerSettings settings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };
            foreach (JToken item in JsonConvert.DeserializeObject<JArray>(json, settings))
            {
                TwitterStatus status = new TwitterStatus();
                status.Text = (string)item["text"];
                // Twitter writes "Wed Aug 27 13:08:45 +0000 2008"; the result is local time.
                status.CreatedDate = DateTime.ParseExact((string)item["created_at"], "ddd MMM dd HH:mm:ss zzz yyyy", CultureInfo.InvariantCulture);
                // Only URL and hashtag entities are built; user_mentions in the answer are
                // skipped, whereas Twitterizer also yields mention entities.
                foreach (JToken url in item.SelectTokens("entities.urls[*].url"))
                {
                    status.Entities.Add(new TwitterUrlEntity { Url = (string)url });
                }
                foreach (JToken hashtag in item.SelectTokens("entities.hashtags[*].text"))
                {
                    status.Entities.Add(new TwitterHashTagEntity { Text = (string)hashtag });
                }
                statuses.Add(status);
            }
            return new TwitterResponse<TwitterStatusCollection> { ResponseObject = statuses };
        }
    }
}

namespace Twitterizer.Entities
{
    public class TwitterEntity
    {
    }

    public class TwitterUrlEntity : TwitterEntity
    {
        public string Url { get; set; }
    }

    public class TwitterHashTagEntity : TwitterEntity
    {
        public string Text { get; set; }
    }
}
