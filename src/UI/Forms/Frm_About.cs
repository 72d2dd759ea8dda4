/*
 * Shows the About dialog and, when it loads, reapplies the localized resources for the language
 * saved in the settings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using TweetyBackup.UI.Components;
using TweetyBackup.Properties;

namespace TweetyBackup.UI.Forms
{
    public partial class Frm_About : BaseForm
    {
        public Frm_About()
        {
            InitializeComponent();
        }

        private void Frm_About_Load(object sender, EventArgs e)
        {
            ChangeLanguage(new Settings().Language);
        }

        /// <summary>
        /// Resources are applied to the form and to controls two levels deep, and anything nested
        /// deeper keeps the texts from InitializeComponent. A saved code that is not a valid
        /// culture name makes the CultureInfo constructor throw.
        /// </summary>
        private void ChangeLanguage(string LangCode)
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm_About));
            resources.ApplyResources(this, "$this", new System.Globalization.CultureInfo(LangCode));
            foreach (Control c in this.Controls)
            {
                resources.ApplyResources(c, c.Name, new System.Globalization.CultureInfo(LangCode));
                foreach (Control ci in c.Controls)
                {
                    resources.ApplyResources(ci, ci.Name, new System.Globalization.CultureInfo(LangCode));
                }
            }
        }
    }
}
