using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Xunit;

namespace Belmetra.Tests
{
    public class ActionTests : AddinTest
    {
        [Fact]
        public void ToolbarEnter_ListsMatchingMails()
        {
            TestOutlook outlook = new TestOutlook("16.0.0.0");

            TestOutlook.PressEnter(outlook.ToolbarStrip.Items.OfType<ToolStripComboBox>().Single(), "ATLAS");

            // Traced through the four test mails, the word matches Invoice March through its body
            // and Atlas budget through its subject, despite the upper case. Project kickoff and
            // Welcome don't contain it.
            Assert.Equal(new[] { "ATLAS", "2 mails found", "Invoice March", "Atlas budget" }, TestOutlook.SearchResult());
        }

        [Fact]
        public void ToolbarEnterOnPlaceholder_SearchesNothing()
        {
            TestOutlook outlook = new TestOutlook("16.0.0.0");

            // "Search..." is the toolbar box's own placeholder caption, so Enter on it must open
            // no dialog.
            TestOutlook.PressEnter(outlook.ToolbarStrip.Items.OfType<ToolStripComboBox>().Single(), "Search...");

            Assert.Null(TestOutlook.SearchResult());
        }

        [Fact]
        public void RibbonBelmetraButton_OpensDialogThatAsksForText()
        {
            TestOutlook outlook = new TestOutlook("16.0.0.0");

            TestOutlook.Item<ToolStripButton>(outlook.Window.Ribbon, "Belmetra").PerformClick();

            // Opened without a search text, the dialog shows an empty box and a prompt in place of
            // the hit count.
            Assert.Equal(new[] { "", "Please enter a search text." }, TestOutlook.SearchResult());
        }

        [Fact]
        public void CommandBarComboBoxEnter_SearchesAndClearsTheBox()
        {
            TestOutlook outlook = new TestOutlook("12.0.0.0");
            ToolStripComboBox box = outlook.Window.CommandBars[0].Items.OfType<ToolStripComboBox>().Single();

            TestOutlook.PressEnter(box, "welcome");

            // Welcome is the only mail with the word, and it sits in Archive, not Inbox, so the
            // search is expected to cover other folders too.
            Assert.Equal(new[] { "welcome", "1 mails found", "Welcome" }, TestOutlook.SearchResult());
            // After a search, the command bar box is expected to be emptied.
            Assert.Equal("", box.Text);
        }

        [Fact]
        public void Conversation_SearchesSelectedMailsSender()
        {
            TestOutlook outlook = new TestOutlook("16.0.0.0");
            outlook.SelectMail("Project kickoff");

            TestOutlook.Item<ToolStripButton>(outlook.ToolbarStrip, "Conversation").PerformClick();

            // The sender of Project kickoff also sent Atlas budget in Inbox/Projects, which gives
            // two hits across folders.
            Assert.Equal(new[] { "anna@example.com", "2 mails found", "Project kickoff", "Atlas budget" }, TestOutlook.SearchResult());
        }

        [Fact]
        public void Conversation_NothingSelected_AsksToSelectAMail()
        {
            TestOutlook outlook = new TestOutlook("16.0.0.0");

            // With no mail selected, a message box opens in place of the dialog, and CloseModal
            // returns its text.
            string message = TestOutlook.CloseModal(() => TestOutlook.Item<ToolStripButton>(outlook.Window.Ribbon, "Conversation").PerformClick());

            Assert.Equal("Please select a mail first.", message);
            Assert.Null(TestOutlook.SearchResult());
        }

        [Fact]
        public void Topic_SearchesSelectedMailsSubject()
        {
            TestOutlook outlook = new TestOutlook("16.0.0.0");
            outlook.SelectMail("Invoice March");

            TestOutlook.Item<ToolStripButton>(outlook.Window.Ribbon, "Topic").PerformClick();

            Assert.Equal(new[] { "Invoice March", "1 mails found", "Invoice March" }, TestOutlook.SearchResult());
        }

        [Fact]
        public void Options_UncheckingToolbar_WritesNoToolbarFlag()
        {
            TestOutlook outlook = new TestOutlook("16.0.0.0");
            string nextStart = null;

            // The callback runs while the options dialog is open. It reads the label before OK
            // closes the form.
            TestOutlook.CloseModal(() => TestOutlook.Item<ToolStripButton>(outlook.Window.Ribbon, "Options").PerformClick(), dialog =>
            {
                CheckBox showToolbar = (CheckBox)dialog.Controls["cbShowToolbar"];
                Assert.True(showToolbar.Checked);
                showToolbar.Checked = false;
                nextStart = dialog.Controls["lNextStart"].Text;
                ((Button)dialog.Controls["bOK"]).PerformClick();
            });

            // notoolbar.bin is the same flag that the switch tests in StartTests use to hide the
            // toolbar at start.
            Assert.True(File.Exists(Path.Combine(TestOutlook.AddinDir, "notoolbar.bin")));
            Assert.Equal("The change takes effect at the next start of Outlook.", nextStart);
        }

        [Fact]
        public void SendReport_OpensMailToSupportWithLogAttached()
        {
            TestOutlook outlook = new TestOutlook("16.0.0.0");

            TestOutlook.Item<ToolStripItem>(outlook.Window.Ribbon, "Send Report...").PerformClick();

            // The report opens through MailItem.Display, so the newest InspectorWindow holds the
            // mail.
            MailItem mail = TestOutlook.OpenForm<InspectorWindow>().Item;
            Assert.Equal("support@belmetra.com", mail.To);
            Assert.Equal(new[] { "Belmetra.log" }, mail.Attachments.Cast<Attachment>().Select(attachment => attachment.FileName));
        }

        [Fact]
        public void About_ShowsNameAndVersion()
        {
            TestOutlook outlook = new TestOutlook("16.0.0.0");

            string message = TestOutlook.CloseModal(() => TestOutlook.Item<ToolStripItem>(outlook.Window.Ribbon, "About").PerformClick());

            // The name and the version line are joined with a bare newline.
            Assert.Equal("Belmetra\nVersion " + typeof(AddinModule).Assembly.GetName().Version, message);
        }

        [Fact]
        public void UserGuide_WithoutBrowser_IsLoggedNotThrown()
        {
            TestOutlook outlook = new TestOutlook("16.0.0.0");

            // No browser is available in the test run, so the failed launch must be logged with
            // its tag instead of closing the window.
            TestOutlook.Item<ToolStripItem>(outlook.Window.Ribbon, "User Guide").PerformClick();

            Assert.Contains("[ab1] browser https://www.belmetra.com/userguide", File.ReadAllText(Logger.LogFilePath));
            Assert.False(outlook.Window.IsDisposed);
        }

        [Fact]
        public void RecentSearches_ListedInToolbarDropDown_NewestFirst()
        {
            TestOutlook outlook = new TestOutlook("16.0.0.0");
            ToolStripComboBox box = outlook.ToolbarStrip.Items.OfType<ToolStripComboBox>().Single();

            TestOutlook.PressEnter(box, "kickoff");
            TestOutlook.PressEnter(box, "invoice");

            // Take(2) allows the drop-down to hold further entries after the two searches.
            Assert.Equal(new object[] { "invoice", "kickoff" }, box.Items.Cast<object>().Take(2));
        }
    }
}
