/*
 * Empty abstract base class; CustomTweetObject and TweetHandler derive from it.
 */
namespace TweetyBackup.Twitter
{
    public abstract class BaseTwitterClass
    {
        public BaseTwitterClass()
        {
        }
    }
}
