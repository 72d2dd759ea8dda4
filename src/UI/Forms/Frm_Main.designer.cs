namespace TweetyBackup.UI.Forms
{
    partial class Frm_Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Main));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.überToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label_Language = new System.Windows.Forms.Label();
            this.comboBox_Language = new System.Windows.Forms.ComboBox();
            this.label_OutputDirectory = new System.Windows.Forms.Label();
            this.textBox_OutputDir = new System.Windows.Forms.TextBox();
            this.textBox_Info = new System.Windows.Forms.TextBox();
            this.label_Info = new System.Windows.Forms.Label();
            this.button_BrowseOutputDir = new System.Windows.Forms.Button();
            this.button_Start = new System.Windows.Forms.Button();
            this.label_Status = new System.Windows.Forms.Label();
            this.listBox_Status = new System.Windows.Forms.ListBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.label_ScreenName = new System.Windows.Forms.Label();
            this.textBox_ScreenName = new System.Windows.Forms.TextBox();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.infoToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.überToolStripMenuItem});
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            resources.ApplyResources(this.infoToolStripMenuItem, "infoToolStripMenuItem");
            // 
            // überToolStripMenuItem
            // 
            this.überToolStripMenuItem.Name = "überToolStripMenuItem";
            resources.ApplyResources(this.überToolStripMenuItem, "überToolStripMenuItem");
            this.überToolStripMenuItem.Click += new System.EventHandler(this.überToolStripMenuItem_Click);
            // 
            // label_Language
            // 
            resources.ApplyResources(this.label_Language, "label_Language");
            this.label_Language.Name = "label_Language";
            // 
            // comboBox_Language
            // 
            this.comboBox_Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Language.FormattingEnabled = true;
            this.comboBox_Language.Items.AddRange(new object[] {
            resources.GetString("comboBox_Language.Items"),
            resources.GetString("comboBox_Language.Items1")});
            resources.ApplyResources(this.comboBox_Language, "comboBox_Language");
            this.comboBox_Language.Name = "comboBox_Language";
            this.comboBox_Language.SelectedIndexChanged += new System.EventHandler(this.comboBox_Language_SelectedIndexChanged);
            // 
            // label_OutputDirectory
            // 
            resources.ApplyResources(this.label_OutputDirectory, "label_OutputDirectory");
            this.label_OutputDirectory.Name = "label_OutputDirectory";
            // 
            // textBox_OutputDir
            // 
            resources.ApplyResources(this.textBox_OutputDir, "textBox_OutputDir");
            this.textBox_OutputDir.Name = "textBox_OutputDir";
            this.textBox_OutputDir.TextChanged += new System.EventHandler(this.textBox_OutputDir_TextChanged);
            // 
            // textBox_Info
            // 
            this.textBox_Info.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.textBox_Info, "textBox_Info");
            this.textBox_Info.Name = "textBox_Info";
            this.textBox_Info.ReadOnly = true;
            // 
            // label_Info
            // 
            resources.ApplyResources(this.label_Info, "label_Info");
            this.label_Info.Name = "label_Info";
            // 
            // button_BrowseOutputDir
            // 
            resources.ApplyResources(this.button_BrowseOutputDir, "button_BrowseOutputDir");
            this.button_BrowseOutputDir.Name = "button_BrowseOutputDir";
            this.button_BrowseOutputDir.UseVisualStyleBackColor = true;
            this.button_BrowseOutputDir.Click += new System.EventHandler(this.button_BrowseOutputDir_Click);
            // 
            // button_Start
            // 
            resources.ApplyResources(this.button_Start, "button_Start");
            this.button_Start.Name = "button_Start";
            this.button_Start.UseVisualStyleBackColor = true;
            this.button_Start.Click += new System.EventHandler(this.button_Start_Click);
            // 
            // label_Status
            // 
            resources.ApplyResources(this.label_Status, "label_Status");
            this.label_Status.Name = "label_Status";
            // 
            // listBox_Status
            // 
            this.listBox_Status.FormattingEnabled = true;
            resources.ApplyResources(this.listBox_Status, "listBox_Status");
            this.listBox_Status.Name = "listBox_Status";
            // 
            // label_ScreenName
            // 
            resources.ApplyResources(this.label_ScreenName, "label_ScreenName");
            this.label_ScreenName.Name = "label_ScreenName";
            // 
            // textBox_ScreenName
            // 
            resources.ApplyResources(this.textBox_ScreenName, "textBox_ScreenName");
            this.textBox_ScreenName.Name = "textBox_ScreenName";
            // 
            // Frm_Main
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBox_Status);
            this.Controls.Add(this.button_Start);
            this.Controls.Add(this.button_BrowseOutputDir);
            this.Controls.Add(this.textBox_Info);
            this.Controls.Add(this.textBox_ScreenName);
            this.Controls.Add(this.textBox_OutputDir);
            this.Controls.Add(this.comboBox_Language);
            this.Controls.Add(this.label_Status);
            this.Controls.Add(this.label_ScreenName);
            this.Controls.Add(this.label_OutputDirectory);
            this.Controls.Add(this.label_Info);
            this.Controls.Add(this.label_Language);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Frm_Main";
            this.Load += new System.EventHandler(this.Frm_Main_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem überToolStripMenuItem;
        private System.Windows.Forms.Label label_Language;
        private System.Windows.Forms.ComboBox comboBox_Language;
        private System.Windows.Forms.Label label_OutputDirectory;
        private System.Windows.Forms.TextBox textBox_OutputDir;
        private System.Windows.Forms.TextBox textBox_Info;
        private System.Windows.Forms.Label label_Info;
        private System.Windows.Forms.Button button_BrowseOutputDir;
        private System.Windows.Forms.Button button_Start;
        private System.Windows.Forms.Label label_Status;
        private System.Windows.Forms.ListBox listBox_Status;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label label_ScreenName;
        private System.Windows.Forms.TextBox textBox_ScreenName;
    }
}
