/*
 * Checks that marking a mail read and moving it to Archive add tagged entries, with mail and
 * folder IDs, to the main change list. It also checks that a later start loads those entries back
 * from the list's file.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Xunit;

namespace Belmetra.Tests
{
    public class ChangeTrackingTests : AddinTest
    {
        [Fact]
        public void ReadAndMovedMails_AreListedSavedAndReadBack()
        {
            // Deleting the saved list first keeps entries from an earlier run out of the count at
            // the end.
            File.Delete(ApplicationBase.GetOLChangeListPath());
            TestOutlook outlook = new TestOutlook("16.0.0.0");
            MAPIFolder inbox = outlook.App.ActiveExplorer().CurrentFolder;
            outlook.SelectMail("Project kickoff");
            MailItem mail = (MailItem)outlook.App.ActiveExplorer().Selection[1];
            string firstId = mail.EntryID;

            outlook.Window.MailMenu.Items.Cast<ToolStripItem>().Single(item => item.Text == "Mark read/unread").PerformClick();
            outlook.SelectMail("Project kickoff");
            // The expected six entries: the read change gives a DD/NN pair for the old ID in
            // Inbox. The move gives DD for the old ID in Inbox and in Archive, then a DD/NN pair
            // under the new EntryID that the stub's Move assigns.
            outlook.Window.MoveTo.DropDownItems.Cast<ToolStripItem>().Single(item => item.Text.EndsWith("/Archive")).PerformClick();

            MAPIFolder archive = (MAPIFolder)mail.Parent;
            Assert.False(mail.UnRead);
            Assert.Equal(new[]
            {
                "DD " + firstId + " " + inbox.EntryID, "NN " + firstId + " " + inbox.EntryID,
                "DD " + firstId + " " + inbox.EntryID, "DD " + firstId + " " + archive.EntryID,
                "DD " + mail.EntryID + " " + archive.EntryID, "NN " + mail.EntryID + " " + archive.EntryID
            }, ApplicationBase.MainChangeList.Items.Select(item => item.Tag + " " + item.EntryId + " " + item.ParentId));

            outlook.Window.Close();
            // Clearing the static forces the next start to rebuild the list, so 6 can only come
            // from the saved file.
            ApplicationBase.MainChangeList = null;
            new TestOutlook("16.0.0.0");

            Assert.Equal(6, ApplicationBase.MainChangeList.Items.Count);
        }
    }
}
