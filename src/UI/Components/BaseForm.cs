using System.Windows.Forms;

namespace TweetyBackup.UI.Components
{
    /// <summary>
    /// Shared base for the program's forms; it holds no state or behaviour.
    /// </summary>
    public class BaseForm : Form
    {
    }
}
