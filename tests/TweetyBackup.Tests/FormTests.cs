/*
 * Drives the main and about windows through their private controls, fetched by reflection, to
 * check the language setting, the menu, and when the start button is enabled. A language choice is
 * saved to the per-user settings store that the program itself reads, so a saved language carries
 * over to the next form created. NewSettings reads that store afresh to see what was saved.
 */
using System.IO;
using System.Windows.Forms;
using TweetyBackup.UI.Forms;
using Xunit;
using static TweetyBackup.Tests.TestSupport;

namespace TweetyBackup.Tests
{
    public class FormTests
    {
        [Fact]
        public void StartShowsMainWindowInSavedLanguage()
        {
            // Saving before the form exists makes the form start in en-US.
            var settings = NewSettings();
            settings["Language"] = "en-US";
            settings.Save();

            using (Frm_Main form = new Frm_Main())
            {
                form.Show();
                Assert.True(form.Visible);
                Assert.Equal("TweetyBackup", form.Text);
                Assert.Equal("en-US", Field<ComboBox>(form, "comboBox_Language").Text);
                Assert.Equal("Language:", Field<Label>(form, "label_Language").Text);
                Assert.Equal("Browse...", Field<Button>(form, "button_BrowseOutputDir").Text);
            }
        }

        [Fact]
        public void ChoosingLanguageAppliesAndSavesIt()
        {
            using (Frm_Main form = new Frm_Main())
            {
                form.Show();
                ComboBox language = Field<ComboBox>(form, "comboBox_Language");
                // Setting SelectedItem raises the selection event, which relabels the form and
                // saves the choice at once; a fresh settings object then reads it back.
                language.SelectedItem = "de-DE";
                Assert.Equal("Sprache:", Field<Label>(form, "label_Language").Text);
                Assert.Equal("de-DE", NewSettings()["Language"]);

                // Leaves en-US saved, so the about window here and later tests that read the saved
                // language start in English.
                language.SelectedItem = "en-US";
                Assert.Equal("Language:", Field<Label>(form, "label_Language").Text);
                Assert.Equal("Output folder:", Field<Label>(form, "label_OutputDirectory").Text);
                Assert.Equal("en-US", NewSettings()["Language"]);
            }
            using (Frm_About about = new Frm_About())
            {
                about.Show();
                // The about window, created after the switch, shows its text in English.
                Assert.StartsWith("TweetyBackup backs up", Field<TextBox>(about, "textBox_About").Text);
            }
        }

        [Fact]
        public void MenuOpensAboutDialog()
        {
            using (Frm_Main form = new Frm_Main())
            {
                form.Show();
                string aboutText = null;
                // The dialog is modal: a timer of the message loop reads it and presses OK.
                using (Timer timer = new Timer { Interval = 100 })
                {
                    // Runs on the UI thread while the modal dialog's loop is running; it finds the
                    // about window among the open forms, copies its text and closes it with OK.
                    timer.Tick += (sender, e) =>
                    {
                        foreach (Form open in Application.OpenForms)
                        {
                            if (open is Frm_About)
                            {
                                aboutText = Field<TextBox>(open, "textBox_About").Text;
                                Field<Button>(open, "button_OK").PerformClick();
                                return;
                            }
                        }
                    };
                    timer.Start();
                    // The click returns only after the dialog is closed, so aboutText is set by
                    // the time of the assertion.
                    Field<ToolStripMenuItem>(form, "überToolStripMenuItem").PerformClick();
                }
                Assert.Contains("TweetyBackup", aboutText);
            }
        }

        [Fact]
        public void StartIsEnabledOnlyForExistingFolder()
        {
            using (Frm_Main form = new Frm_Main())
            {
                form.Show();
                string folder = NewTempFolder("out");
                TextBox outputDir = Field<TextBox>(form, "textBox_OutputDir");
                Button start = Field<Button>(form, "button_Start");

                // Start follows the folder text at once: a missing folder disables it and an
                // existing one enables it.
                outputDir.Text = Path.Combine(folder, "missing");
                Assert.False(start.Enabled);
                outputDir.Text = folder;
                Assert.True(start.Enabled);
            }
        }
    }
}
