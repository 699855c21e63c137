/*
 * A modeless search window over Outlook mail. It searches once as soon as it is built and again on
 * the button or Return. A search walks the folder tree recursively, matches four mail fields
 * case-insensitively, and keeps each matching MailItem in its row so a double-click can open it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;

namespace Belmetra
{
    /// <summary>
    /// Lists the mails whose subject, body, sender name or sender address contain the search
    /// text, in all folders of Outlook's session or in one folder and its subfolders.
    /// </summary>
    public class SearchDialog : Form
    {
        private IContainer components;
        private TextBox tbSearch;
        private Button bSearch;
        private ListView lvResults;
        private ColumnHeader chFrom;
        private ColumnHeader chSubject;
        private ColumnHeader chFolder;
        private Label lHits;

        private readonly _Application _outlookApp;
        /// <summary>
        /// Null means every folder of the session.
        /// </summary>
        private readonly MAPIFolder _folder;

        public SearchDialog(_Application outlookApp, MAPIFolder folder, string text)
        {
            InitializeComponent();
            _outlookApp = outlookApp;
            _folder = folder;
            bSearch.Text = LanguageService.GetResourceString("GroupSearch");
            chFrom.Text = LanguageService.GetResourceString("ColumnFrom");
            chSubject.Text = LanguageService.GetResourceString("ColumnSubject");
            chFolder.Text = LanguageService.GetResourceString("ColumnFolder");
            tbSearch.Text = text;
            // Runs before the form is shown, so the window opens with results or with the prompt
            // for a search text.
            RunSearch();
        }

        private void RunSearch()
        {
            // Each search replaces the previous results.
            lvResults.Items.Clear();
            // Spaces around the text are ignored; text made only of spaces counts as empty.
            string text = tbSearch.Text.Trim();
            if (text == "")
            {
                lHits.Text = LanguageService.GetResourceString("SearchEnterText");
                return;
            }
            if (_folder != null)
            {
                SearchFolder(_folder, text);
            }
            else
            {
                foreach (MAPIFolder folder in _outlookApp.Session.Folders)
                {
                    SearchFolder(folder, text);
                }
            }
            // The count covers every folder searched, subfolders included.
            lHits.Text = string.Format(LanguageService.GetResourceString("SearchHits"), lvResults.Items.Count);
        }

        private void SearchFolder(MAPIFolder folder, string text)
        {
            foreach (object item in folder.Items)
            {
                MailItem mail = item as MailItem;
                // Any of the four fields matching is enough, and the checks stop at the first
                // match.
                if (mail != null && (Contains(mail.Subject, text) || Contains(mail.Body, text) || Contains(mail.SenderName, text) || Contains(mail.SenderEmailAddress, text)))
                {
                    // Column order matches chFrom, chSubject, chFolder; the folder shown is the
                    // one the mail was found in.
                    ListViewItem row = new ListViewItem(new string[] { mail.SenderName, mail.Subject, folder.Name });
                    // Keeps the mail so a double-click can open it without searching again.
                    row.Tag = mail;
                    lvResults.Items.Add(row);
                }
            }
            // Subfolders are searched after the folder's own items, so their hits appear below it.
            foreach (MAPIFolder subFolder in folder.Folders)
            {
                SearchFolder(subFolder, text);
            }
        }

        private static bool Contains(string value, string text)
        {
            // Ordinal and case-insensitive: "invoice" matches "INVOICE 12". A null field never
            // matches.
            return value != null && value.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private void bSearch_Click(object sender, EventArgs e)
        {
            RunSearch();
        }

        private void tbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                // Stops the key press from being processed any further by the text box.
                e.SuppressKeyPress = true;
                RunSearch();
            }
        }

        private void lvResults_DoubleClick(object sender, EventArgs e)
        {
            // Every selected row opens its own mail window.
            foreach (ListViewItem row in lvResults.SelectedItems)
            {
                ((MailItem)row.Tag).Display();
            }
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
        /// The anchors let the list grow with the window while the box and button stay at the top.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbSearch = new TextBox();
            this.bSearch = new Button();
            this.lvResults = new ListView();
            this.chFrom = new ColumnHeader();
            this.chSubject = new ColumnHeader();
            this.chFolder = new ColumnHeader();
            this.lHits = new Label();
            SuspendLayout();
            tbSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbSearch.Location = new System.Drawing.Point(12, 12);
            tbSearch.Name = "tbSearch";
            tbSearch.Size = new System.Drawing.Size(560, 23);
            tbSearch.KeyDown += tbSearch_KeyDown;

            bSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bSearch.Location = new System.Drawing.Point(580, 11);
            bSearch.Name = "bSearch";
            bSearch.Size = new System.Drawing.Size(100, 25);
            bSearch.Click += bSearch_Click;

            chFrom.Width = 180;
            chSubject.Width = 320;
            chFolder.Width = 150;
            lvResults.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvResults.Columns.AddRange(new ColumnHeader[] { chFrom, chSubject, chFolder });
            lvResults.FullRowSelect = true;
            lvResults.Location = new System.Drawing.Point(12, 44);
            lvResults.Name = "lvResults";
            lvResults.Size = new System.Drawing.Size(668, 370);
            lvResults.View = View.Details;
            lvResults.DoubleClick += lvResults_DoubleClick;

            lHits.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lHits.Location = new System.Drawing.Point(12, 422);
            lHits.Name = "lHits";
            lHits.Size = new System.Drawing.Size(668, 20);

            AcceptButton = bSearch;
            ClientSize = new System.Drawing.Size(692, 450);
            Controls.Add(tbSearch);
            Controls.Add(bSearch);
            Controls.Add(lvResults);
            Controls.Add(lHits);
            Name = "SearchDialog";
            Text = "Belmetra Search";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
