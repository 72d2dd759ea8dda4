/*
 * Holds one post as a plain data object: its time, its text, the name it is filed under, lists of
 * links, hashtags and mentions, and an image. TweetHandler fills it from a timeline response, and
 * the main form reads Zeitpunkt, Name and Text to build a file name and the file's contents.
 */
using System;
using System.Collections.Generic;
using TweetyBackup.Web;

namespace TweetyBackup.Twitter
{
    public sealed class CustomTweetObject : BaseTwitterClass
    {
        private DateTime zeitpunkt;
        private string text;
        private List<string> embeddedURLs;
        private List<string> embeddedHashtags;
        private List<string> embeddedMentions;
        private System.Drawing.Image embeddedImage;
        private string name;


        /// <summary>
        /// The three lists start empty rather than null, so callers can Add to them straight away,
        /// as TweetHandler does for links and hashtags; EmbeddedImage stays null until it is set.
        /// </summary>
        public CustomTweetObject()
        {
            EmbeddedURLs = new List<string>();
            EmbeddedMentions = new List<string>();
            EmbeddedHashtags = new List<string>();
        }

        #region Eigenschaften

        public DateTime Zeitpunkt
        {
            get { return zeitpunkt; }
            set
            {
                if (zeitpunkt == value) { return; }
                zeitpunkt = value;
            }
        }

        public string Text
        {
            get { return text; }
            set
            {
                if (text == value) { return; }
                text = value;
            }
        }

        public List<string> EmbeddedURLs
        {
            get { return embeddedURLs; }
            set
            {
                // For lists and the image, equality is by reference. The setter stores the
                // caller's own list, so later changes made through either reference are seen by
                // both.
                if (embeddedURLs == value) { return; }
                embeddedURLs = value;
            }
        }

        public List<string> EmbeddedHashtags
        {
            get { return embeddedHashtags; }
            set
            {
                if (embeddedHashtags == value) { return; }
                embeddedHashtags = value;
            }
        }

        public List<string> EmbeddedMentions
        {
            get { return embeddedMentions; }
            set
            {
                if (embeddedMentions == value) { return; }
                embeddedMentions = value;
            }
        }

        public System.Drawing.Image EmbeddedImage
        {
            get { return embeddedImage; }
            set
            {
                if (embeddedImage == value) { return; }
                embeddedImage = value;
            }
        }

        public string Name
        {
            get { return name; }
            set
            {
                if (name == value) { return; }
                name = value;
            }
        }

        #endregion
    }
}
