/*
 * Empty abstract base class; ShortURLResolver and TwitpicHandler derive from it.
 */
namespace TweetyBackup.Web
{
    public abstract class BaseWebClass
    {
        public BaseWebClass()
        {
        }
    }
}
