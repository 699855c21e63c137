using System.IO;
using Microsoft.Win32;
using Xunit;

namespace Belmetra.Tests
{
    public class SupportTests
    {
        [Theory]
        [InlineData("1", true)]
        [InlineData(" TRUE ", true)]
        [InlineData("Yes", true)]
        [InlineData("0", false)]
        [InlineData("no", false)]
        [InlineData(null, false)]
        public void IsTrue_AcceptsOneTrueYes(string value, bool expected)
        {
            // The rows expect surrounding spaces and letter case to be ignored, and null to count
            // as false.
            Assert.Equal(expected, RS.isTrue(value));
        }

        [Fact]
        public void Policy_ReadsValuesAsStrings_MissingStaysNull()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(TestOutlook.PolicyKey))
            {
                key.SetValue("HideToolbar", "yes");
                // A DWORD written here must come back as the string "1".
                key.SetValue("DisableBelmetra", 1);
            }
            try
            {
                // Called with false, the policy is expected to be read from the CurrentUser key
                // written above.
                Policy policy = Policy.ReadPolicyFromRegistry(false);

                Assert.Equal("yes", policy.HideToolbar);
                Assert.Equal("1", policy.DisableBelmetra);
                Assert.Null(policy.HidePlugin);
            }
            finally
            {
                // The false argument makes the delete quiet when the key is already gone.
                Registry.CurrentUser.DeleteSubKeyTree(TestOutlook.PolicyKey, false);
            }
        }

        [Fact]
        public void LanguageService_GermanEnglishAndKeyFallback()
        {
            try
            {
                LanguageService.InitLanguageProvider(LanguageCode.German);
                Assert.Equal("Konversation", LanguageService.GetResourceString("tbcaptionConversation"));
                // A key with no translation comes back unchanged.
                Assert.Equal("unknownKey", LanguageService.GetResourceString("unknownKey"));
                LanguageService.InitLanguageProvider(LanguageCode.English);
                Assert.Equal("Conversation", LanguageService.GetResourceString("tbcaptionConversation"));
            }
            finally
            {
                // The language provider is static, so English is restored even when an assertion
                // fails.
                LanguageService.InitLanguageProvider(LanguageCode.English);
            }
        }

        [Fact]
        public void ChangeList_SaveLoadRoundTrip_NullForMissingOrBrokenFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string path = Path.Combine(dir, "changelist.xml");
            MyChangeList list = new MyChangeList();
            list.AddToChangeList(new ChangeListItem("E1", "S1", "P1", ChangeListItemType.MessageIsDeleted, "DD", "subject"));
            MyChangeList other = new MyChangeList();
            other.AddToChangeList(new ChangeListItem("E2", "S1", "P2", ChangeListItemType.MessageIsNew, "NN", "subject"));
            // AddList appends the other list's items after its own, giving the order E1, E2.
            list.AddList(other);

            // The directory doesn't exist yet, so loading must give null, and SaveToFile has to
            // create the directory.
            Assert.Null(MyChangeList.LoadFromFile(path));
            list.SaveToFile(path);
            MyChangeList loaded = MyChangeList.LoadFromFile(path);

            Assert.Equal(new[] { "E1", "E2" }, loaded.Items.ConvertAll(item => item.EntryId));
            Assert.Equal(ChangeListItemType.MessageIsNew, loaded.Items[1].Type);
            Assert.Equal("P2", loaded.Items[1].ParentId);
            File.WriteAllText(path, "<broken");
            // A malformed XML file also gives null instead of throwing.
            Assert.Null(MyChangeList.LoadFromFile(path));
        }
    }
}
