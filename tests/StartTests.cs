/*
 * Checks what the add-in builds at start for each Outlook version, UI language and switch. Version
 * 16.0 gets a ribbon tab and a docked toolbar with the command bar hidden, 15.0 an upper-case tab,
 * and 12.0 a command bar without a ribbon. Flag files in the add-in folder and policy values in
 * the registry remove parts. Further tests cover a throwing click handler, which must be logged
 * while Outlook stays up, and the registration key written and removed by the module.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Win32;
using Xunit;

namespace Belmetra.Tests
{
    public class StartTests : AddinTest
    {
        [Fact]
        public void Outlook16_ShowsRibbonTabAndDockedToolbar_HidesCommandBar()
        {
            TestOutlook outlook = new TestOutlook("16.0.0.0");

            Assert.True(outlook.Window.Ribbon.Visible);
            Assert.Equal("Belmetra", outlook.Window.Ribbon.Items[0].Text);
            Assert.NotNull(TestOutlook.Item<ToolStripLabel>(outlook.Window.Ribbon, "Search"));
            Assert.NotNull(TestOutlook.Item<ToolStripButton>(outlook.Window.Ribbon, "Conversation"));
            Assert.True(outlook.Toolbar.Visible);
            Assert.Equal(DockStyle.Top, outlook.Toolbar.Dock);
            Assert.Equal(new[] { "Belmetra", "Search...", "Conversation", "Topic" }, outlook.ToolbarStrip.Items.Cast<ToolStripItem>().Select(item => item.Text));
            // On 16.0 the command bar exists but stays hidden.
            Assert.False(outlook.Window.CommandBars[0].Visible);
        }

        [Fact]
        public void Outlook15_TabReadsUpperCase()
        {
            TestOutlook outlook = new TestOutlook("15.0.0.0");

            Assert.Equal("BELMETRA", outlook.Window.Ribbon.Items[0].Text);
        }

        [Fact]
        public void Outlook12_ShowsCommandBarAndNoRibbon()
        {
            TestOutlook outlook = new TestOutlook("12.0.0.0");

            Assert.False(outlook.Window.Ribbon.Visible);
            Assert.True(outlook.Window.CommandBars[0].Visible);
            Assert.NotNull(TestOutlook.Item<ToolStripItem>(outlook.Window.CommandBars[0], "Conversation"));
            Assert.True(outlook.Toolbar.Visible);
        }

        [Fact]
        public void GermanUiLanguage_GermanCaptions()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            // The UI culture decides the captions at start. Both it and the static language
            // provider are put back in finally, so later tests see English.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
            try
            {
                TestOutlook outlook = new TestOutlook("16.0.0.0");

                Assert.NotNull(TestOutlook.Item<ToolStripLabel>(outlook.Window.Ribbon, "Suche"));
                Assert.NotNull(TestOutlook.Item<ToolStripItem>(outlook.Window.Ribbon, "Hilfe"));
                Assert.Equal(new[] { "Belmetra", "Suchen...", "Konversation", "Thema" }, outlook.ToolbarStrip.Items.Cast<ToolStripItem>().Select(item => item.Text));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
                LanguageService.InitLanguageProvider(LanguageCode.English);
            }
        }

        /// <summary>
        /// Each row gives a flag file, a policy value, and whether the ribbon and the toolbar show.
        /// In the last row, minimal.bin with DisableBelmetra still leaves the ribbon, and no row
        /// shows the toolbar.
        /// </summary>
        [Theory]
        [InlineData("notoolbar.bin", null, true, false)]
        [InlineData(null, "HideToolbar", true, false)]
        [InlineData(null, "DisableBelmetra", false, false)]
        [InlineData(null, "HidePlugin", false, false)]
        [InlineData("minimal.bin", "DisableBelmetra", true, false)]
        public void Switches_RemoveTheParts(string flagFile, string policy, bool ribbonShown, bool toolbarShown)
        {
            if (flagFile != null) File.WriteAllText(Path.Combine(TestOutlook.AddinDir, flagFile), "");
            if (policy != null)
            {
                // The policy goes under LocalMachine, which Reset clears after each test.
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(TestOutlook.PolicyKey)) key.SetValue(policy, "1");
            }

            TestOutlook outlook = new TestOutlook("16.0.0.0");

            Assert.Equal(ribbonShown, outlook.Window.Ribbon.Items.Count > 0);
            // The command bars must follow the ribbon: either both are built or neither.
            Assert.Equal(ribbonShown, outlook.Window.CommandBars.Count > 0);
            // Toolbar is null when no toolbar form was created.
            Assert.Equal(toolbarShown, outlook.Toolbar != null && outlook.Toolbar.Visible);
        }

        [Fact]
        public void HandlerException_IsLoggedAndOutlookGoesOn()
        {
            TestOutlook outlook = new TestOutlook("16.0.0.0");
            // The private ribbon button field is read by reflection so a throwing handler can be
            // attached next to the add-in's own.
            ADXRibbonButton button = (ADXRibbonButton)typeof(AddinModule).GetField("adxRibbonButtonAbout", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(outlook.Module);
            // The random marker makes the log line unique, since the log file is shared across
            // tests.
            string marker = "boom " + Guid.NewGuid();
            button.OnClick += (sender, control, pressed) => { throw new InvalidOperationException(marker); };

            // CloseModal keeps the test from blocking if About's own box opens.
            TestOutlook.CloseModal(() => TestOutlook.Item<ToolStripItem>(outlook.Window.Ribbon, "About").PerformClick());

            Assert.Contains("Addin error " + marker, File.ReadAllText(Logger.LogFilePath));
            Assert.False(outlook.Window.IsDisposed);
        }

        [Fact]
        public void Register_WritesAndRemovesOutlookAddinKey()
        {
            const string addinKey = @"Software\Microsoft\Office\Outlook\Addins\Belmetra.AddinModule";

            AddinModule.AddinRegister(typeof(AddinModule));
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(addinKey))
            {
                Assert.Equal("Belmetra", key.GetValue("FriendlyName"));
                Assert.Equal("Belmetra", key.GetValue("Description"));
                // LoadBehavior 3 is Office's value for an add-in loaded at startup.
                Assert.Equal(3, key.GetValue("LoadBehavior"));
            }

            AddinModule.AddinUnregister(typeof(AddinModule));
            // After unregistering, the whole key must be gone, not just emptied.
            Assert.Null(Registry.LocalMachine.OpenSubKey(addinKey));
        }
    }
}
