/*
 * Main window that fetches the posts of one screen name and writes each post to its own text file
 * in a chosen folder. On load it restores the saved language and fills the fields from
 * command-line arguments, which can start the backup and close the window without user input. The
 * backup runs on the UI thread, and it calls Refresh between steps so that the status lines
 * appear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using TweetyBackup.UI.Components;
using TweetyBackup.Twitter;
using TweetyBackup.IO;
using TweetyBackup.Web;
using TweetyBackup.Properties;

namespace TweetyBackup.UI.Forms
{
    public partial class Frm_Main : BaseForm
    {
        public Frm_Main()
        {
            InitializeComponent();
        }

        private void überToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (Frm_About dlg = new Frm_About())
            {
                dlg.ShowDialog();
            }
        }

        private void Frm_Main_Load(object sender, EventArgs e)
        {
            comboBox_Language.Text = new Settings().Language;
            ChangeLanguage(comboBox_Language.Text);

            Aufrufparameter Parameter = Aufrufparameter.ParseCommandline();
            // Assigning the folder text raises TextChanged, which sets button_Start.Enabled. That
            // happens before the check below, so RunBackup starts a backup only when the button
            // state allows it.
            textBox_OutputDir.Text = Parameter.OutputDir;
            textBox_ScreenName.Text = Parameter.TwitterName;
            if (Parameter.RunBackup && button_Start.Enabled) { button_Start_Click(this, EventArgs.Empty); }
            // The backup call above runs synchronously, so AutoClose closes the window only after
            // writing has finished.
            if (Parameter.AutoClose) { Close(); }
        }

        private void comboBox_Language_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeLanguage(comboBox_Language.Text);
            Settings MySettings = new Settings();
            MySettings.Language = comboBox_Language.Text;
            MySettings.Save();
        }

        private void button_BrowseOutputDir_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBox_OutputDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void ChangeLanguage(string LangCode)
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm_Main));
            resources.ApplyResources(this, this.Name, new System.Globalization.CultureInfo(LangCode));
            foreach (Control c in this.Controls)
            {
                resources.ApplyResources(c, c.Name, new System.Globalization.CultureInfo(LangCode));
                foreach (Control ci in c.Controls)
                {
                    resources.ApplyResources(ci, ci.Name, new System.Globalization.CultureInfo(LangCode));
                }
            }
        }

        private void NewStatus(string Text)
        {
            // Add returns the new index, and selecting it scrolls the list so the latest line
            // stays visible.
            listBox_Status.SelectedIndex = listBox_Status.Items.Add(DateTime.Now.ToString() + "\t" + Text);

        }

        private void ClearStatus()
        {
            listBox_Status.Items.Clear();
        }

        private void button_Start_Click(object sender, EventArgs e)
        {
            ClearStatus();
            NewStatus("Fetching tweet list");
            Refresh();
            int i = 0;
            // A null result means the timeline request failed, and the run stops after reporting
            // it.
            List<CustomTweetObject> Tweets = TweetHandler.GetTweets_OnlyText(textBox_ScreenName.Text, -1);
            if (Tweets == null) { NewStatus("Fetching tweet list failed"); return; }
            foreach (CustomTweetObject Tweet in Tweets)
            {
                i++;
                NewStatus("Writing tweet with timestamp " + Tweet.Zeitpunkt.ToString());
                // Example name: someuser_2013-03-05_07-04-09.txt. Two posts with the same name and
                // the same second write the same path, and the later one replaces the earlier
                // file.
                TextFileHandler.WriteTextFile(Path.Combine(textBox_OutputDir.Text, Tweet.Name + "_" + TextFileHandler.GetTimestampForFilename(Tweet.Zeitpunkt) + ".txt"), Tweet.Text);
                Refresh();
            }
            NewStatus("Done! " + i.ToString() + " tweets written.");
        }

        private void textBox_OutputDir_TextChanged(object sender, EventArgs e)
        {
            // This is re-evaluated on every text change, so typing or browsing immediately enables
            // or disables the start button.
            button_Start.Enabled = Directory.Exists(textBox_OutputDir.Text);
        }
    }

}
