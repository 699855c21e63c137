// Stand-in for Outlook (Microsoft.Office.Interop.Outlook): the explorer window. It shows the
// add-in's ribbon tab and visible command bars as tool strips, the add-in forms docked at the top,
// the folder list and the current folder's mails, with "Move to" and "Mark read/unread".
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AddinExpress.MSO;

namespace Microsoft.Office.Interop.Outlook
{
    public class ExplorerWindow : Form
    {
        private readonly ADXAddinModule _module;

        internal ExplorerWindow(_Application application, ADXAddinModule module, bool hasRibbon)
        {
            _module = module;
            Explorer = new Explorer(this);
            Text = "Outlook";
            Size = new Size(1000, 650);
            KeyPreview = true;

            FolderTree = new TreeView { Dock = DockStyle.Left, Width = 200, HideSelection = false };
            MailList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
            MailList.Columns.Add("From", 200);
            MailList.Columns.Add("Subject", 500);
            MailList.DoubleClick += (sender, e) => SelectedMails().ForEach(mail => mail.Display());
            MailMenu = new ContextMenuStrip();
            MoveTo = new ToolStripMenuItem("Move to...");
            ToolStripMenuItem markRead = new ToolStripMenuItem("Mark read/unread");
            markRead.Click += (sender, e) => { SelectedMails().ForEach(mail => mail.UnRead = !mail.UnRead); ShowFolder(CurrentFolder); };
            MailMenu.Items.Add(MoveTo);
            MailMenu.Items.Add(markRead);
            MailList.ContextMenuStrip = MailMenu;
            foreach (MAPIFolder folder in application.Session.Folders)
            {
                FolderTree.Nodes.Add(FolderNode(folder, ""));
            }
            FolderTree.ExpandAll();
            FolderTree.AfterSelect += (sender, e) => ShowFolder((MAPIFolder)e.Node.Tag);
            Controls.Add(MailList);
            Controls.Add(FolderTree);

            // Each bar's controls become items only once, here, so a later change to a control's
            // Caption or Visible does not show, and only the bar's own Visible is followed.
            // Command bars get strips in every version, while Outlook 14 and later shows legacy
            // command bar controls only on its Add-Ins ribbon tab.
            CommandBars = new List<ToolStrip>();
            foreach (ADXOlExplorerCommandBar commandBar in module.Components<ADXOlExplorerCommandBar>())
            {
                ToolStrip strip = new ToolStrip { Visible = commandBar.Visible };
                foreach (ADXCommandBarControl control in commandBar.Controls)
                {
                    AddCommandBarItem(strip.Items, control);
                }
                commandBar.VisibleChanged += (sender, e) => strip.Visible = commandBar.Visible;
                CommandBars.Add(strip);
                Controls.Add(strip);
            }

            Ribbon = new ToolStrip { Visible = hasRibbon };
            // All tabs go onto the one strip in turn, with no switching between them, whereas
            // Office gives each tab its own page of the ribbon.
            foreach (ADXRibbonTab tab in module.Components<ADXRibbonTab>())
            {
                Ribbon.Items.Add(new ToolStripLabel(tab.Caption) { Font = new Font(Ribbon.Font, FontStyle.Bold) });
                foreach (ADXRibbonControl group in tab.Controls)
                {
                    Ribbon.Items.Add(new ToolStripSeparator());
                    Ribbon.Items.Add(new ToolStripLabel(group.Caption) { ForeColor = Color.Gray });
                    foreach (ADXRibbonControl control in group.Controls)
                    {
                        AddRibbonItem(Ribbon.Items, control);
                    }
                }
            }
            Controls.Add(Ribbon);

            // The window opens the first folder under the root, or the root itself when it has
            // none; Outlook opens the Inbox at start-up by default.
            MAPIFolder first = null;
            foreach (MAPIFolder folder in application.Session.Root.Folders)
            {
                first = first ?? folder;
            }
            ShowFolder(first ?? application.Session.Root);
        }

        public Explorer Explorer { get; private set; }
        public ToolStrip Ribbon { get; private set; }
        public List<ToolStrip> CommandBars { get; private set; }
        public TreeView FolderTree { get; private set; }
        public ListView MailList { get; private set; }
        public ContextMenuStrip MailMenu { get; private set; }
        public ToolStripMenuItem MoveTo { get; private set; }

        internal MAPIFolder CurrentFolder { get; private set; }

        internal List<MailItem> SelectedMails()
        {
            List<MailItem> mails = new List<MailItem>();
            foreach (ListViewItem row in MailList.SelectedItems)
            {
                mails.Add((MailItem)row.Tag);
            }
            return mails;
        }

        /// <summary>
        /// Docks an add-in form below the ribbon and command bars, above the folder and mail list,
        /// keeping the height that the form gave itself.
        /// </summary>
        internal void DockTop(Control form)
        {
            int height = form.Height;
            Form embedded = form as Form;
            if (embedded != null)
            {
                embedded.TopLevel = false;
                embedded.FormBorderStyle = FormBorderStyle.None;
            }
            form.Height = height;
            form.Dock = DockStyle.Top;
            Controls.Add(form);
            Controls.SetChildIndex(form, 2);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (_module.HandleShortcuts)
            {
                foreach (ADXKeyboardShortcut shortcut in _module.Components<ADXKeyboardShortcut>())
                {
                    if (shortcut.Enabled && shortcut.ShortcutText != "" && ParseKeys(shortcut.ShortcutText) == e.KeyData)
                    {
                        e.Handled = true;
                        _module.Guard(shortcut.RaiseAction);
                    }
                }
            }
            base.OnKeyDown(e);
        }

        private static Keys ParseKeys(string text)
        {
            Keys keys = Keys.None;
            foreach (string part in text.Split('+'))
            {
                keys |= part == "Ctrl" ? Keys.Control : (Keys)Enum.Parse(typeof(Keys), part, true);
            }
            return keys;
        }

        private TreeNode FolderNode(MAPIFolder folder, string path)
        {
            TreeNode node = new TreeNode(folder.Name) { Tag = folder };
            ToolStripMenuItem target = new ToolStripMenuItem(path + folder.Name);
            target.Click += (sender, e) => { SelectedMails().ForEach(mail => mail.Move(folder)); ShowFolder(CurrentFolder); };
            MoveTo.DropDownItems.Add(target);
            foreach (MAPIFolder subFolder in folder.Folders)
            {
                node.Nodes.Add(FolderNode(subFolder, path + folder.Name + "/"));
            }
            return node;
        }

        private void ShowFolder(MAPIFolder folder)
        {
            CurrentFolder = folder;
            MailList.Items.Clear();
            foreach (object item in folder.Items)
            {
                MailItem mail = (MailItem)item;
                ListViewItem row = new ListViewItem(new[] { mail.SenderName, mail.Subject }) { Tag = mail };
                if (mail.UnRead)
                    row.Font = new Font(MailList.Font, FontStyle.Bold);
                MailList.Items.Add(row);
            }
        }

        private void AddRibbonItem(ToolStripItemCollection items, ADXRibbonControl control)
        {
            if (!control.Visible)
                return;
            ADXRibbonButton button = control as ADXRibbonButton;
            ADXRibbonComboBox comboBox = control as ADXRibbonComboBox;
            if (button != null)
            {
                // Ribbon buttons show only their caption and tooltip, because Image, ImageList and
                // Size are not read, though Office draws a ribbon button's image.
                ToolStripItem item = items.Add(button.Caption);
                item.ToolTipText = button.SuperTip;
                item.Click += (sender, e) => _module.Guard(button.RaiseClick);
            }
            else if (comboBox != null)
            {
                // Width is fixed at 200 and SizeString is not read, whereas Office sizes a ribbon
                // combo box from its SizeString.
                ToolStripComboBox box = new ToolStripComboBox { Text = comboBox.Text, ToolTipText = comboBox.SuperTip, Width = 200 };
                box.KeyDown += (sender, e) =>
                {
                    if (e.KeyCode == Keys.Return)
                        _module.Guard(() => comboBox.Enter(box.Text));
                };
                items.Add(box);
            }
            else if (control is ADXRibbonSeparator)
            {
                items.Add(new ToolStripSeparator());
            }
            else
            {
                ToolStripDropDownButton menu = new ToolStripDropDownButton(control.Caption);
                foreach (ADXRibbonControl child in control.Controls)
                {
                    AddRibbonItem(menu.DropDownItems, child);
                }
                items.Add(menu);
            }
        }

        private void AddCommandBarItem(ToolStripItemCollection items, ADXCommandBarControl control)
        {
            if (!control.Visible)
                return;
            if (control.BeginGroup)
                items.Add(new ToolStripSeparator());
            ADXCommandBarButton button = control as ADXCommandBarButton;
            ADXCommandBarComboBox comboBox = control as ADXCommandBarComboBox;
            ADXCommandBarPopup popup = control as ADXCommandBarPopup;
            if (button != null)
            {
                ToolStripItem item = items.Add(button.Caption);
                item.ToolTipText = button.TooltipText;
                if (button.ImageList != null && button.Image >= 0)
                    item.Image = button.ImageList.Images[button.Image];
                item.Click += (sender, e) => _module.Guard(button.RaiseClick);
            }
            else if (comboBox != null)
            {
                ToolStripComboBox box = new ToolStripComboBox { Text = comboBox.Text, ToolTipText = comboBox.TooltipText, Width = comboBox.Width };
                box.KeyDown += (sender, e) =>
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        _module.Guard(() => comboBox.Enter(box.Text));
                        box.Text = comboBox.Text;
                    }
                };
                items.Add(box);
            }
            else if (popup != null)
            {
                ToolStripDropDownButton menu = new ToolStripDropDownButton(popup.Caption);
                foreach (ADXCommandBarControl child in popup.Controls)
                {
                    AddCommandBarItem(menu.DropDownItems, child);
                }
                items.Add(menu);
            }
        }
    }
}
