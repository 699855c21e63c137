using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;

namespace Belmetra.Tests
{
    /// <summary>
    /// The stand-in Outlook with the add-in loaded as the README's start does it, and what a
    /// person does with it.
    /// </summary>
    internal sealed class TestOutlook
    {
        public const string PolicyKey = @"Software\Policies\Belmetra";
        public static readonly string AddinDir = Path.GetDirectoryName(typeof(AddinModule).Assembly.Location);

        public TestOutlook(string version)
        {
            string mailbox = Path.GetTempFileName();
            // Each line is folder path, sender name, sender address, subject and body, separated
            // by tabs.
            File.WriteAllText(mailbox,
                "Inbox\tAnna Berger\tanna@example.com\tProject kickoff\tThe kickoff is on Monday.\n" +
                "Inbox\tTom Keller\ttom@example.com\tInvoice March\tThe invoice for Atlas is attached.\n" +
                "Inbox/Projects\tAnna Berger\tanna@example.com\tAtlas budget\tApproved.\n" +
                "Archive\tLena Schmidt\tlena@example.com\tWelcome\tWelcome to the team.\n");
            App = new _Application(mailbox, version);
            // The file is deleted as soon as _Application is built, so the mailbox must be read
            // during that constructor.
            File.Delete(mailbox);
            Module = new AddinModule();
            Window = App.Start(Module);
        }

        public _Application App { get; private set; }
        public AddinModule Module { get; private set; }
        public ExplorerWindow Window { get; private set; }

        public ADXOlForm1 Toolbar
        {
            // SingleOrDefault gives null when a switch kept the toolbar form from being created.
            get { return Window.Controls.OfType<ADXOlForm1>().SingleOrDefault(); }
        }

        public ToolStrip ToolbarStrip
        {
            // Throws when Toolbar is null, so switch tests check Toolbar first.
            get { return Toolbar.Controls.OfType<ToolStrip>().Single(); }
        }

        public static T Item<T>(ToolStrip strip, string text) where T : ToolStripItem
        {
            // Matching the tooltip too finds buttons whose text differs. All also walks nested
            // drop-downs, and First throws when nothing matches.
            return All(strip.Items).OfType<T>().First(item => item.Text == text || item.ToolTipText == text);
        }

        public void SelectMail(string subject)
        {
            // Column 1 of the mail list holds the subject, the same column SearchResult reads.
            Window.MailList.Items.Cast<ListViewItem>().First(row => row.SubItems[1].Text == subject).Selected = true;
        }

        /// <summary>
        /// Types the text into the box and presses Enter.
        /// </summary>
        public static void PressEnter(ToolStripComboBox box, string text)
        {
            box.Text = text;
            // There is no real keyboard in a test. The protected OnKeyDown is called by reflection
            // with Return, which is the same key value as Enter.
            typeof(ToolStripControlHost).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(box, new object[] { new KeyEventArgs(Keys.Return) });
        }

        public static T OpenForm<T>() where T : Form
        {
            // LastOrDefault takes the most recently opened form of that type, or null when none is
            // open.
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        /// <summary>
        /// The search dialog's text and the subjects that it lists, or null when none is open.
        /// </summary>
        public static string[] SearchResult()
        {
            SearchDialog dialog = OpenForm<SearchDialog>();
            if (dialog == null) return null;
            ListView results = (ListView)dialog.Controls["lvResults"];
            // After the ATLAS search this gives the box text, "2 mails found", then Invoice March
            // and Atlas budget.
            return new[] { dialog.Controls["tbSearch"].Text, dialog.Controls["lHits"].Text }
                .Concat(results.Items.Cast<ListViewItem>().Select(row => row.SubItems[1].Text)).ToArray();
        }

        /// <summary>
        /// Runs the action; the modal window that it opens is handed to inModal, then closed. Answers
        /// the message box's text, or the modal form's title.
        /// </summary>
        public static string CloseModal(Action action, Action<Form> inModal = null)
        {
            string text = null;
            // A Windows Forms timer ticks on the UI thread. A modal window's message loop keeps
            // pumping its ticks while action is blocked showing that window.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Ticks before the window opens find no modal form and just wait for the next
                    // one.
                    Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                    if (modal == null) return;
                    timer.Stop();
                    // A form with a private msgbox_text field is taken as a message box and its
                    // text is returned. Any other modal form gives its title.
                    FieldInfo message = modal.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    text = message == null ? modal.Text : (string)message.GetValue(modal);
                    if (inModal != null) inModal(modal);
                    // inModal may already have disposed the form, and Close would then fail.
                    if (!modal.IsDisposed) modal.Close();
                };
                timer.Start();
                action();
            }
            // Stays null when no modal window opened before action returned.
            return text;
        }

        public static void Reset()
        {
            // The list is copied first, because closing a form removes it from OpenForms during
            // the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
            foreach (string flag in new[] { "notoolbar.bin", "minimal.bin", "pureolplugin.bin" })
            {
                File.Delete(Path.Combine(AddinDir, flag));
            }
            // With false, a missing policy key is not an error.
            Registry.LocalMachine.DeleteSubKeyTree(PolicyKey, false);
            // These flags are static and outlive a module, so a switch test would otherwise leave
            // parts disabled for the next one.
            AddinModule._disabledBelmetra = false;
            AddinModule._disabledToolbar = false;
            AddinModule._disabledPlugin = false;
            AddinModule._minimalInit = false;
            Settings._isDesktopSearch = false;
            ApplicationBase.MyOutlookConnector = new OutlookConnector();
            // Clearing the list makes the next start create or load it again.
            ApplicationBase.MainChangeList = null;
        }

        /// <summary>
        /// Depth-first: each item comes before the items of its own drop-down.
        /// </summary>
        private static IEnumerable<ToolStripItem> All(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                {
                    foreach (ToolStripItem child in All(dropDown.DropDownItems)) yield return child;
                }
            }
        }
    }

    /// <summary>
    /// Each test starts from a clean add-in folder, no policy and fresh statics, and puts them
    /// back after, since they outlive a module.
    /// </summary>
    public abstract class AddinTest : IDisposable
    {
        /// <summary>
        /// Resetting in the constructor too guards against state left by a test class that doesn't
        /// derive from AddinTest.
        /// </summary>
        protected AddinTest()
        {
            TestOutlook.Reset();
        }

        public void Dispose()
        {
            TestOutlook.Reset();
        }
    }
}
