/*
 * Empty abstract base class; TextFileHandler derives from it and adds nothing shared.
 */
namespace TweetyBackup.IO
{
    public abstract class BaseIOClass
    {
        public BaseIOClass()
        {
        }
    }
}
