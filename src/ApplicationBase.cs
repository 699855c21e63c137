using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;

namespace Belmetra
{
    /// <summary>
    /// The add-in's shared state and the actions behind its buttons, boxes and menus. Every
    /// action's last parameter is the search mode (Settings._isDesktopSearch).
    /// </summary>
    public static class ApplicationBase
    {
        private const string WebBuy = "https://www.belmetra.com/buy";
        private const string WebUserGuide = "https://www.belmetra.com/userguide";
        private const string WebSupport = "https://www.belmetra.com/support";
        private const string WebDownload = "https://www.belmetra.com/download";
        private const string SupportAddress = "support@belmetra.com";

        public static string _startupPath = "";
        public static string _cacheEXEPath = "";
        public static OutlookConnector MyOutlookConnector = new OutlookConnector();
        public static MyChangeList MainChangeList;

        /// <summary>
        /// Raised with the recent search texts, newest first, whenever they change.
        /// </summary>
        public static event Action<string[]> RecentSearchesChanged;

        private static _Application _outlookApp;
        private static readonly List<string> _recentSearches = new List<string>();
        private static readonly List<Form> _searchDialogs = new List<Form>();

        public static bool ReadMinimalFlag(string dir)
        {
            return File.Exists(Path.Combine(dir, "minimal.bin"));
        }

        public static bool ReadPureOLPlugin(string dir)
        {
            return File.Exists(Path.Combine(dir, "pureolplugin.bin"));
        }

        public static bool ReadDisableToolbar(string dir)
        {
            return File.Exists(Path.Combine(dir, "notoolbar.bin"));
        }

        /// <summary>
        /// The add-in runs inside Outlook's process, so Outlook's bitness is the process's.
        /// </summary>
        public static bool Is64BitOutlook()
        {
            return Environment.Is64BitProcess;
        }

        /// <summary>
        /// Also answers Outlook's registered version (Outlook.Application\CurVer), "" when absent.
        /// </summary>
        public static bool Is64BitOutlook(out string version)
        {
            version = "";
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"Outlook.Application\CurVer"))
            {
                if (key != null) version = (key.GetValue("") as string) ?? "";
            }
            return Is64BitOutlook();
        }

        public static bool IsRunningAsAdmin()
        {
            try
            {
                return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (System.Exception e)
            {
                NoLog(e);
                return false;
            }
        }

        public static string GetLDSEXEName(bool is64, string dir)
        {
            return Path.Combine(dir, is64 ? "BelmetraDesktop64.exe" : "BelmetraDesktop.exe");
        }

        /// <summary>
        /// The change-list file, beside the log.
        /// </summary>
        public static string GetOLChangeListPath()
        {
            return Path.Combine(Path.GetDirectoryName(Logger.LogFilePath), "changelist.xml");
        }

        public static void NoLog(System.Exception e)
        {
            Debug.WriteLine(e.Message);
        }

        /// <summary>
        /// Keeps Outlook's application for the actions, reads the pending change list and, unless
        /// minimalInit, starts watching Outlook's folders.
        /// </summary>
        public static void InitAsPurePlugin(_Application outlookApp, string addinDir, bool minimalInit)
        {
            _outlookApp = outlookApp;
            MainChangeList = MyChangeList.LoadFromFile(GetOLChangeListPath()) ?? new MyChangeList();
            if (minimalInit) return;
            MyOutlookConnector.ConnectOutlookAppFromPlugin(outlookApp);
            MyOutlookConnector.InitRedemption(false, addinDir);
        }

        /// <summary>
        /// Saves the change list, stops watching Outlook and closes the search dialogs; safe to run
        /// twice.
        /// </summary>
        public static void ShutDownCommon(bool isDesktop)
        {
            if (MainChangeList != null) MainChangeList.SaveToFile(GetOLChangeListPath());
            MyOutlookConnector.DisconnectRDO();
            foreach (Form dialog in _searchDialogs.ToArray())
            {
                dialog.Close();
            }
            _searchDialogs.Clear();
        }

        public static void ShowSearchDialog(bool isDesktop)
        {
            ShowSearchDialog("", isDesktop);
        }

        /// <summary>
        /// Desktop mode starts the desktop search program with the text; otherwise the search
        /// dialog opens with the text and searches at once.
        /// </summary>
        public static void ShowSearchDialog(string text, bool isDesktop)
        {
            AddRecentSearch(text);
            if (isDesktop)
            {
                Process.Start(_cacheEXEPath, "\"" + text + "\"");
                return;
            }
            OpenSearchDialog(text, null);
        }

        public static void ActionCorrespondenceToSelectedMail(bool isDesktop)
        {
            MailItem mail = SelectedMail();
            if (mail != null) ShowSearchDialog(mail.SenderEmailAddress, isDesktop);
        }

        public static void ActionMoreLikeThisToSelectedMail(bool isDesktop)
        {
            MailItem mail = SelectedMail();
            if (mail != null) ShowSearchDialog(mail.Subject, isDesktop);
        }

        public static void ActionShortCut1(bool isDesktop)
        {
            ShowSearchDialog(isDesktop);
        }

        public static void ActionShortCutCorrespondence(bool isDesktop)
        {
            ActionCorrespondenceToSelectedMail(isDesktop);
        }

        /// <summary>
        /// The search dialog limited to the explorer's current folder and its subfolders.
        /// </summary>
        public static void ActionShortCutSelectedFolder(bool isDesktop)
        {
            if (isDesktop)
            {
                ShowSearchDialog(isDesktop);
                return;
            }
            OpenSearchDialog("", _outlookApp.ActiveExplorer().CurrentFolder);
        }

        public static void ShowOptionsDialog(bool showToolbarOption, bool showIndexerOption, bool isDesktop)
        {
            using (OptionsDialog dialog = new OptionsDialog(_startupPath))
            {
                dialog.ShowDialog();
            }
        }

        public static void ShowIndexerDialog(bool isDesktop)
        {
            int pending = MainChangeList == null ? 0 : MainChangeList.Items.Count;
            MessageBox.Show(string.Format(LanguageService.GetResourceString("IndexerPending"), pending, GetOLChangeListPath()), "Belmetra");
        }

        public static void ShowAbout(bool isDesktop)
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            MessageBox.Show(string.Format(LanguageService.GetResourceString("AboutText"), version), LanguageService.GetResourceString("tbcaptionAbout"));
        }

        /// <summary>
        /// A new mail to the support with the log file attached.
        /// </summary>
        public static void SendReport(bool isDesktop)
        {
            MailItem mail = (MailItem)_outlookApp.CreateItem(OlItemType.olMailItem);
            mail.To = SupportAddress;
            mail.Subject = LanguageService.GetResourceString("ReportSubject");
            mail.Body = LanguageService.GetResourceString("ReportBody");
            mail.Attachments.Add(Logger.LogFilePath);
            mail.Display();
        }

        public static void SendTellAFriend(bool isDesktop)
        {
            MailItem mail = (MailItem)_outlookApp.CreateItem(OlItemType.olMailItem);
            mail.Subject = LanguageService.GetResourceString("TellFriendSubject");
            mail.Body = string.Format(LanguageService.GetResourceString("TellFriendBody"), WebDownload);
            mail.Display();
        }

        public static void ActionRegister(bool isDesktop)
        {
            OpenWebPage(WebBuy);
        }

        public static void ActionShowUserManualOnline(bool isDesktop)
        {
            OpenWebPage(WebUserGuide);
        }

        public static void ActionOnlineSupport(bool isDesktop)
        {
            OpenWebPage(WebSupport);
        }

        public static void StartUpdating(bool isDesktop)
        {
            OpenWebPage(WebDownload);
        }

        private static void OpenWebPage(string address)
        {
            try
            {
                Process.Start(address);
            }
            catch (System.Exception e)
            {
                Logger.LogToFile("[ab1] browser " + address, e);
            }
        }

        /// <summary>
        /// The mail selected in the active explorer; with none, the user is asked to select one.
        /// </summary>
        private static MailItem SelectedMail()
        {
            Selection selection = _outlookApp.ActiveExplorer().Selection;
            MailItem mail = selection.Count > 0 ? selection[1] as MailItem : null;
            if (mail == null) MessageBox.Show(LanguageService.GetResourceString("SelectMailFirst"), "Belmetra");
            return mail;
        }

        private static void OpenSearchDialog(string text, MAPIFolder folder)
        {
            SearchDialog dialog = new SearchDialog(_outlookApp, folder, text);
            _searchDialogs.Add(dialog);
            dialog.FormClosed += (sender, e) => _searchDialogs.Remove(dialog);
            dialog.Show();
        }

        /// <summary>
        /// Keeps the last ten distinct search texts, newest first; an empty text is not kept.
        /// </summary>
        private static void AddRecentSearch(string text)
        {
            if (string.IsNullOrEmpty(text)) return;
            _recentSearches.Remove(text);
            _recentSearches.Insert(0, text);
            if (_recentSearches.Count > 10) _recentSearches.RemoveAt(10);
            if (RecentSearchesChanged != null) RecentSearchesChanged(_recentSearches.ToArray());
        }
    }
}
