/*
 * Provides an Outlook-hosted search toolbar with a combo box and three buttons. The buttons pass
 * the typed text or the selected mail to ApplicationBase actions, each together with
 * Settings._isDesktopSearch. The constructor localizes the captions after InitializeComponent
 * builds and wires the controls. The localized "Search..." text serves as a placeholder and is
 * never sent as a query.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AddinExpress.OL;

namespace Belmetra
{
    public class ADXOlForm1 : ADXOlForm
    {
        private IContainer components;
        private ToolStripComboBox cbSearchBar;
        private ToolStripButton toolStripButton1;
        private ToolStrip toolStrip1;
        private ToolStripButton bPerson;
        private ToolStripButton bSubject;

        public ADXOlForm1()
        {
            InitializeComponent();
            // A localization failure is swallowed, so any caption not yet set keeps its English
            // text from InitializeComponent.
            try
            {
                // The form takes the strip's rectangle, 600 by 28 at the origin as designed,
                // instead of the 600 by 41 client size.
                Bounds = toolStrip1.Bounds;

                bPerson.Text = LanguageService.GetResourceString("SearchToolbarConversationText");
                bSubject.Text = LanguageService.GetResourceString("SearchToolbarFindeMoreText");
                cbSearchBar.Text = LanguageService.GetResourceString("Search...");
            }
            catch (Exception)
            {
            }
        }

        public void SetSearchText(string[] s)
        {
            try
            {
                cbSearchBar.Items.Clear();
                cbSearchBar.Items.AddRange(s);
                // The placeholder is restored only for an empty list.
                if (s.Length == 0)
                {
                    cbSearchBar.Text = LanguageService.GetResourceString("Search...");
                }
            }
            catch (Exception)
            {
            }
        }

        public void SetLabels(string descPerson, string descSubject)
        {
            bPerson.Text = descPerson;
            bSubject.Text = descSubject;
        }

        private void toolStripComboBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A && e.Control)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                cbSearchBar.SelectAll();
            }
            // Enter searches for the typed text but does nothing on the placeholder, while the
            // search button opens an empty dialog instead.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                if (cbSearchBar.Text != LanguageService.GetResourceString("Search..."))
                {
                    ApplicationBase.ShowSearchDialog(cbSearchBar.Text, Settings._isDesktopSearch);
                }
            }
        }

        private void toolStripComboBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' || e.KeyChar == '\n')
            {
                e.Handled = true;
            }
        }

        private void toolStrip1_Resize(object sender, EventArgs e)
        {
            // Uses the buttons' current widths plus a 30-pixel margin, e.g. 90 + 120 + 83 + 30 =
            // 323, so a 600-pixel strip gives the combo 277.
            int buttonsWidth = toolStripButton1.Size.Width + bPerson.Size.Width + bSubject.Size.Width + 30;
            cbSearchBar.Size = new System.Drawing.Size(toolStrip1.Size.Width - buttonsWidth, cbSearchBar.Size.Height);
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            string text = cbSearchBar.Text;
            // The localized placeholder is no search text, so the dialog opens empty for it.
            if (text == LanguageService.GetResourceString("Search...")) text = "";
            ApplicationBase.ShowSearchDialog(text, Settings._isDesktopSearch);
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            ApplicationBase.ActionCorrespondenceToSelectedMail(Settings._isDesktopSearch);
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            ApplicationBase.ActionMoreLikeThisToSelectedMail(Settings._isDesktopSearch);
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
        /// Adds the items in display order: search button, combo, conversation button, subject
        /// button.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ADXOlForm1));
            this.cbSearchBar = new ToolStripComboBox();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStrip1 = new ToolStrip();
            this.bPerson = new ToolStripButton();
            this.bSubject = new ToolStripButton();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            cbSearchBar.BackColor = System.Drawing.Color.White;
            cbSearchBar.ForeColor = System.Drawing.Color.ForestGreen;
            cbSearchBar.Name = "cbSearchBar";
            cbSearchBar.Padding = new Padding(5, 0, 0, 0);
            cbSearchBar.Size = new System.Drawing.Size(270, 28);
            cbSearchBar.Text = "Search...";
            cbSearchBar.KeyDown += toolStripComboBox1_KeyDown;
            cbSearchBar.KeyPress += toolStripComboBox1_KeyPress;
            
            toolStripButton1.Image = (System.Drawing.Image)resources.GetObject("toolStripButton1.Image");
            toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Padding = new Padding(5, 0, 0, 0);
            toolStripButton1.Size = new System.Drawing.Size(90, 25);
            toolStripButton1.Text = "Belmetra";
            toolStripButton1.Click += toolStripButton1_Click;

            
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[]
            {
                toolStripButton1,
                cbSearchBar,
                bPerson,
                bSubject
            });
            toolStrip1.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";

            toolStrip1.Size = new System.Drawing.Size(600, 28);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "Belmetra";
            toolStrip1.Resize += toolStrip1_Resize;
            
            bPerson.Image = (System.Drawing.Image)resources.GetObject("bPerson.Image");
            bPerson.ImageTransparentColor = System.Drawing.Color.Magenta;
            bPerson.Name = "bPerson";
            bPerson.Padding = new Padding(5, 0, 0, 0);
            bPerson.Size = new System.Drawing.Size(120, 25);
            bPerson.Text = "Conversation";
            bPerson.Click += toolStripButton2_Click;
            
            bSubject.Image = (System.Drawing.Image)resources.GetObject("bSubject.Image");
            bSubject.ImageTransparentColor = System.Drawing.Color.Magenta;
            bSubject.Name = "bSubject";
            bSubject.Padding = new Padding(5, 0, 0, 0);
            bSubject.Size = new System.Drawing.Size(83, 25);
            bSubject.Text = "Subject";
            bSubject.Click += toolStripButton3_Click;
            AutoScaleDimensions = new System.Drawing.SizeF(8f, 17f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(600, 41);
            Controls.Add(toolStrip1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Location = new System.Drawing.Point(0, 0);
            Name = "ADXOlForm1";
            Text = "Belmetra Search";
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
