// Stand-in for Outlook (Microsoft.Office.Interop.Outlook): the application object, built from a
// mailbox text file. Start loads one add-in module in Office's order and opens the explorer
// window; closing that window is Outlook quitting.
using System;
using AddinExpress.MSO;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType { olMailItem = 0 }

    public class _Application
    {
        private ExplorerWindow _window;

        public _Application(string mailboxPath, string version)
        {
            Version = version;
            Session = new NameSpace(mailboxPath);
            LanguageSettings = new LanguageSettings();
        }

        public LanguageSettings LanguageSettings { get; private set; }
        public string Version { get; private set; }
        public NameSpace Session { get; private set; }

        public Explorer ActiveExplorer()
        {
            return _window == null ? null : _window.Explorer;
        }

        public object CreateItem(OlItemType ItemType)
        {
            return new MailItem();
        }

        /// <summary>
        /// Connects the add-in, builds its ribbon (Outlook 14 and later), opens the explorer window
        /// and completes the start-up, as Office does.
        /// </summary>
        public ExplorerWindow Start(ADXAddinModule module)
        {
            module.OnConnection(this, Version);
            bool hasRibbon = int.Parse(Version.Split('.')[0]) >= 14;
            if (hasRibbon)
                module.RibbonBeforeCreate("Microsoft.Outlook.Explorer");
            _window = new ExplorerWindow(this, module, hasRibbon);
            _window.FormClosed += (sender, e) =>
            {
                module.OnQuit();
                module.OnBeginShutdown();
                module.OnDisconnection();
            };
            _window.Show();
            module.OnStartupComplete();
            return _window;
        }

        public void Run(ADXAddinModule module)
        {
            System.Windows.Forms.Application.Run(Start(module));
        }
    }
}
