/*
 * A small modal dialog with one check box for the search toolbar. The file notoolbar.bin in the
 * add-in folder carries the setting through its existence alone: the box starts checked when the
 * file is absent, and OK deletes or creates the file to match.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Belmetra
{
    /// <summary>
    /// Whether the search toolbar is shown: the check box reads and writes notoolbar.bin in the
    /// add-in folder, and the change takes effect at the next start of Outlook.
    /// </summary>
    public class OptionsDialog : Form
    {
        private IContainer components;
        private CheckBox cbShowToolbar;
        private Label lNextStart;
        private Button bOK;
        private Button bCancel;

        private readonly string _noToolbarPath;

        public OptionsDialog(string addinDir)
        {
            InitializeComponent();
            // Only the presence of this file matters, never its content.
            _noToolbarPath = Path.Combine(addinDir, "notoolbar.bin");
            cbShowToolbar.Text = LanguageService.GetResourceString("OptionsShowToolbar");
            lNextStart.Text = LanguageService.GetResourceString("OptionsNextStart");
            bCancel.Text = LanguageService.GetResourceString("Cancel");
            // No file means the toolbar is shown.
            cbShowToolbar.Checked = !File.Exists(_noToolbarPath);
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbShowToolbar.Checked)
                {
                    // Deleting a file that is already gone does not throw.
                    File.Delete(_noToolbarPath);
                }
                else
                {
                    // An empty file is enough to mark the toolbar hidden.
                    File.WriteAllBytes(_noToolbarPath, new byte[0]);
                }
            }
            catch (Exception fae)
            {
                // A failed write is only logged; the dialog still closes.
                Logger.LogToFile("[op1] notoolbar.bin", fae);
            }
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Cancel closes through DialogResult and CancelButton without touching the file.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbShowToolbar = new CheckBox();
            this.lNextStart = new Label();
            this.bOK = new Button();
            this.bCancel = new Button();
            SuspendLayout();
            cbShowToolbar.Location = new System.Drawing.Point(12, 12);
            cbShowToolbar.Name = "cbShowToolbar";
            cbShowToolbar.Size = new System.Drawing.Size(360, 24);

            lNextStart.Location = new System.Drawing.Point(12, 44);
            lNextStart.Name = "lNextStart";
            lNextStart.Size = new System.Drawing.Size(360, 40);

            bOK.Location = new System.Drawing.Point(190, 92);
            bOK.Name = "bOK";
            bOK.Size = new System.Drawing.Size(88, 26);
            bOK.Text = "OK";
            bOK.Click += bOK_Click;

            bCancel.DialogResult = DialogResult.Cancel;
            bCancel.Location = new System.Drawing.Point(284, 92);
            bCancel.Name = "bCancel";
            bCancel.Size = new System.Drawing.Size(88, 26);

            AcceptButton = bOK;
            CancelButton = bCancel;
            ClientSize = new System.Drawing.Size(384, 130);
            Controls.Add(cbShowToolbar);
            Controls.Add(lNextStart);
            Controls.Add(bOK);
            Controls.Add(bCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OptionsDialog";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Belmetra";
            ResumeLayout(false);
        }
    }
}
