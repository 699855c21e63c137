/*
 * Runtime logic of the Outlook add-in module. On AddinInitialize it finds its own folder, sets the
 * language and localized captions, and turns off the three keyboard shortcuts. It then reads
 * policy and marker flags to set the static disable flags, and builds the Outlook forms region
 * used as the search toolbar. On startup complete it shows or hides that region and hides the
 * legacy command bar on ribbon hosts. It then either connects a connector for change tracking
 * (desktop mode) or starts ApplicationBase as a pure plugin. Message change events become
 * delete/new change list items, and ribbon and command bar handlers forward to ApplicationBase
 * with Settings._isDesktopSearch.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

using Office = Microsoft.Office.Core;
using AddinExpress.MSO;
using System.Reflection;
using OL = Microsoft.Office.Interop.Outlook;
using System.Windows.Forms;


namespace Belmetra
{
    [GuidAttribute("1946EFD8-19F2-48DD-BC19-C071C2CB5264"), ProgId("Belmetra.AddinModule")]
    [ObfuscationAttribute(Exclude = true, StripAfterObfuscation = false)]
    public partial class AddinModule : ADXAddinModule
    {
        #region zusätzliche deklarationen
        /// <summary>
        /// Casts HostApplication to the Outlook application interface. Every Outlook call in this
        /// file (explorer, language settings, connector setup) goes through this property.
        /// </summary>
        public Microsoft.Office.Interop.Outlook._Application OutlookApp
        {
            get { return (Microsoft.Office.Interop.Outlook._Application)this.HostApplication; }
        }

        /// <summary>
        /// Set only when the DisableBelmetra policy is true in AddinInit. When set,
        /// MyAddinStartupComplete returns at once and AddinInit removes and disposes the ribbon tab
        /// and command bar.
        /// </summary>
        public static bool _disabledBelmetra = false;
        /// <summary>
        /// Set by the DisableBelmetra policy, by ReadDisableToolbar or by the HideToolbar policy.
        /// When true, InitToolbar is skipped and startup calls HideToolbar instead of ShowToolbar.
        /// </summary>
        public static bool _disabledToolbar = false;
        /// <summary>
        /// Set by the DisableBelmetra or HidePlugin policy. Either this flag or _disabledBelmetra
        /// makes AddinInit remove the ribbon tab and the command bar.
        /// </summary>
        public static bool _disabledPlugin = false;
        /// <summary>
        /// Set from ReadMinimalFlag in AddinInit and passed to ApplicationBase.InitAsPurePlugin at
        /// startup.
        /// </summary>
        public static bool _minimalInit = false;

        /// <summary>
        /// Folder of the add-in assembly, filled in by AddinInit. It is used for the marker-flag
        /// reads, as ApplicationBase._startupPath and when initializing the connector.
        /// </summary>
        private string _addinDir = "";


        /// <summary>
        /// UI language chosen in SetLanguage from Outlook's UI language ID: German for 1031,
        /// English for everything else.
        /// </summary>
        public static LanguageCode _MyLanguage = LanguageCode.English;


        /// <summary>
        /// Label texts handed to every toolbar form by SetToolbarLabels. SetButtonDescriptions
        /// replaces these defaults with localized strings.
        /// </summary>
        string _descPerson = "Conversation";
        string _descSubject = "Topic";

        #region zusätzliche Funktionen

        /// <summary>
        /// Reached from both the add-in's begin-shutdown event and Outlook's Quit event.
        /// </summary>
        private void Shutdown()
        {
            ApplicationBaseLogToFile("Addin closing...");

            // In desktop mode only the buffered change list is flushed to its file. The shared
            // ApplicationBase components are shut down only in pure plugin mode.
            if (Settings._isDesktopSearch)
            {
                UpdateChangeListForDesktop();
            }
            else
            {
                try
                {
                    // CLOSE all
                    ApplicationBase.ShutDownCommon(false);

                    ApplicationBaseLogToFile("App shut down OK!");
                }
                catch (Exception fae)
                {
                    ApplicationBaseLogToFile("[ad1] ShutDownCommon ", fae);
                }
            }

            // DisconnectRDO runs in both modes. Any exception it throws is discarded without
            // logging so the shutdown path finishes.
            try
            {
                _myOLConnector.DisconnectRDO();
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// Runs after Outlook has finished loading the add-in. The first try block handles toolbar
        /// visibility; the mode-specific connection after it runs even if that block threw.
        /// </summary>
        private void MyAddinStartupComplete()
        {

            try
            {
                // This return, like the one below, leaves the whole method, so neither the desktop
                // connection nor InitAsPurePlugin runs.
                if (_disabledBelmetra) return;

                // When the minimal flag is present, startup stops here before any logging, toolbar
                // work or connection.
                if (ApplicationBase.ReadMinimalFlag(_addinDir)) return;

                ApplicationBaseLogToFile("AddinStartupComplete...");

                // ShowToolbar and HideToolbar swallow their own exceptions. This covers the case
                // where InitToolbar was skipped and the forms item is still null.
                if (_disabledToolbar || _disabledBelmetra || _disabledPlugin)
                {
                    HideToolbar();
                }
                else
                {
                    ShowToolbar();
                }

                // Hosts whose version starts with 14 to 18 are treated as ribbon hosts, so the
                // legacy command bar is hidden there. For example, a HostVersion of "16.0…" takes
                // this branch.
                if (this.HostVersion.StartsWith("14") || this.HostVersion.StartsWith("15") || this.HostVersion.StartsWith("16") || this.HostVersion.StartsWith("17") || this.HostVersion.StartsWith("18"))
                {
                    ApplicationBaseLogToFile("Hide commandbar for ribbon");
                    try
                    {
                        this.adxCommandBar1.UseForRibbon = false;
                        this.adxCommandBar1.Visible = false;
                        this.adxCommandBar1.UseForRibbon = false;
                    }
                    catch (Exception fae)
                    {
                        ApplicationBaseLogToFile("[ad8a] VISIBLE error ", fae);
                    }
                }

                // Logs the command bar's resulting visibility under its own guard, so a failure
                // here cannot stop the mode-specific setup below.
                try
                {
                    ApplicationBaseLogToFile("VISIBLE CMD: " + this.adxCommandBar1.Visible.ToString());
                }
                catch (Exception fae)
                {
                    ApplicationBaseLogToFile("[ad8] VISIBLE error ", fae);
                }




            }
            catch (Exception fae)
            {
                ApplicationBaseLogToFile("[ad6] Init", fae);
            }

            // Chooses between desktop mode (change tracking written to a file) and pure plugin
            // mode (ApplicationBase runs inside Outlook).
            if (Settings._isDesktopSearch)
            {
                ApplicationBaseLogToFile("DESKTOP MODE " + _addinDir);

                // The DisableRTIOutlook policy skips only the connection. The executable path
                // below is still cached.
                if (RS.isTrue(_minimalPolicy.DisableRTIOutlook))
                {
                    ApplicationBaseLogToFile("Disabled RTI by GPO");
                }
                else
                {
                    try
                    {
                        // A failure while connecting is logged. The add-in keeps running without
                        // change tracking.
                        ConnectOLWithPluginAsDesktop();
                    }
                    catch (Exception fae)
                    {
                        ApplicationBaseLogToFile("OL CHANGELIST NOT WORKING", fae);
                    }
                }

                // The cached executable name depends on whether Outlook is 64-bit and on the
                // add-in folder.
                bool is64BitOutlookLocal = ApplicationBase.Is64BitOutlook();

                ApplicationBase._cacheEXEPath = ApplicationBase.GetLDSEXEName(is64BitOutlookLocal, _addinDir);
            }
            else
            {

                Belmetra.Logger.LogToFile("pure plugin");

                // The change handler is subscribed before InitAsPurePlugin is called.
                ApplicationBase.MyOutlookConnector.MessageChanged += new EventHandler<StoreMessageModifiedEventArgs>(MyOutlookConnector_MessageChanged2ForAddon);
                ApplicationBase.InitAsPurePlugin(OutlookApp, _addinDir, _minimalInit);
            }



        }

        /// <summary>
        /// Connector used in desktop mode for change notifications. Shutdown disconnects it in
        /// every mode.
        /// </summary>
        OutlookConnector _myOLConnector = new OutlookConnector();

        /// <summary>
        /// Path of the change list file, set by ConnectOLWithPluginAsDesktop.
        /// </summary>
        string _changelistpath = "";

        /// <summary>
        /// In-memory buffer of change items waiting to be written. UpdateChangeListForDesktop
        /// empties it after every flush.
        /// </summary>
        MyChangeList _changeList = new MyChangeList();


        /// <summary>
        /// Order matters: SetLanguage must run before SetUILanguage, because it initializes the
        /// language provider that supplies the captions. The policy has to be read before the
        /// toolbar is initialized or the UI removed. Any exception is logged and leaves the flags
        /// as far as they were set.
        /// </summary>
        private void AddinInit()
        {
            try
            {
                ApplicationBaseLogToFile("Constructing addin...................");

                // CodeBase is a file URI. LocalPath turns it into a file system path, whose folder
                // becomes the add-in directory.
                Uri uriPath = new Uri(GetType().Assembly.CodeBase);

                _addinDir = Path.GetDirectoryName(uriPath.LocalPath);

                ApplicationBase._startupPath = _addinDir;
                ApplicationBaseLogToFile("startupPath:" + _addinDir);

                SetLanguage();
                SetUILanguage();




                // The events component is created in the module's container. Its Quit event routes
                // to Shutdown.
                _adxOutlookEvents = new ADXOutlookAppEvents(components);
                _adxOutlookEvents.Quit += new EventHandler(adxOutlookEvents_Quit);


                HandleShortcuts = true;

                // All three keyboard shortcuts are switched off and their key texts cleared. The
                // designer's Ctrl+F, Ctrl+K and Ctrl+Shift+X bindings are therefore not active.
                this.adxKeyboardShortcutOpenSearchdialog.Enabled = false;
                this.adxKeyboardShortcutOpenSearchdialog.ShortcutText = "";

                this.adxKeyboardShortcutCorrespondence.Enabled = false;
                this.adxKeyboardShortcutCorrespondence.ShortcutText = "";

                this.adxKeyboardShortcutSelectedFolder.Enabled = false;
                this.adxKeyboardShortcutSelectedFolder.ShortcutText = "";

                string version = "";
                // Fills version with Outlook's version text; together with the bitness it is used
                // only for the log line below.
                bool isOLx64 = ApplicationBase.Is64BitOutlook(out version);

                ApplicationBaseLogToFile("Set: " + ApplicationBase._startupPath+" "+Support.DescBool(isOLx64," OL Btness 64", "OL BIT 32") + " Version: "+version+" "+  Support.DescBool(ApplicationBase.IsRunningAsAdmin(), "As admin", "no admin"));


                ApplicationBaseLogToFile("OL Version: " + this.HostVersion);

                // With the minimal flag present the method returns before the policy is read. No
                // disable flag is set and no toolbar is built.
                if (ApplicationBase.ReadMinimalFlag(_addinDir)) return;


                // The policy is kept in a field because MyAddinStartupComplete later checks
                // DisableRTIOutlook.
                _minimalPolicy = Policy.ReadPolicyFromRegistry(true);

                // The DisableBelmetra policy overrides everything else. It sets all three disable
                // flags and skips the toolbar setup.
                if (RS.isTrue(_minimalPolicy.DisableBelmetra))
                {
                    ApplicationBaseLogToFile("Disabled Belmetra by GPO!");
                    _disabledBelmetra = true;
                    _disabledPlugin = true;
                    _disabledToolbar = true;
                }
                else
                {


                    if (ApplicationBase.ReadPureOLPlugin(_addinDir))
                    {
                        Settings._isDesktopSearch = false;
                    }
                    else
                    {
                        Settings._isDesktopSearch = false;

                        if (RS.isTrue(_minimalPolicy.PureOLPlugin))
                        {
                            Settings._isDesktopSearch = false;
                        }
                    }






                    // HidePlugin sets only the plugin flag. The toolbar may still be initialized
                    // and is then hidden by the block at the end.
                    if (RS.isTrue(_minimalPolicy.HidePlugin)) _disabledPlugin = true;


                    if (ApplicationBase.ReadMinimalFlag(_addinDir)) _minimalInit = true;

                    // The marker flag takes precedence over the HideToolbar policy. Either one
                    // sets the flag, but only the first match is logged.
                    if (ApplicationBase.ReadDisableToolbar(_addinDir))
                    {
                        _disabledToolbar = true;
                        ApplicationBaseLogToFile("disabled searchbar (by notoolbar.bin)");
                    }
                    else
                        if (RS.isTrue(_minimalPolicy.HideToolbar))
                        {
                            _disabledToolbar = true;
                            ApplicationBaseLogToFile("disabled searchbar (by GPO)");
                        }

                    // Without this call the forms manager and forms item are never created and
                    // stay null.
                    if (!_disabledToolbar)
                    {
                        InitToolbar();
                    }
                }

                // The tab and command bar are first removed from the container and then disposed.
                // HideToolbar afterwards disables the forms region if InitToolbar had created it.
                if (_disabledBelmetra || _disabledPlugin)
                {
                    ApplicationBaseLogToFile("Addin Disabled by policy!");

                    components.Remove(this.adxCommandBar1);
                    components.Remove(this.adxRibbonTab1);

                    this.adxRibbonTab1.Dispose();
                    this.adxCommandBar1.Dispose();

                    HideToolbar();
                }
            }
            catch (Exception fae)
            {

                ApplicationBaseLogToFile("[ad7] Addin Disabled by policy!", fae);

            }



        }

        /// <summary>
        /// Pure plugin mode: every change writes a delete entry for the old entry ID in the old
        /// parent folder into ApplicationBase.MainChangeList. For MovedOutOfFolder the new ID is
        /// also recorded as deleted. For any other reason it is recorded as new, so a move from
        /// folder A to B gives delete(old, A) plus new(id, B).
        /// </summary>
        void MyOutlookConnector_MessageChanged2ForAddon(object sender, StoreMessageModifiedEventArgs e)
        {

            try
            {
                switch (e.Reason)
                {
                    case StoreMessageModifiedEventArgs.ModifiedType.MovedOutOfFolder:
                        ApplicationBase.MainChangeList.AddToChangeList(new ChangeListItem(e.EntryOldId, e.StoreId, e.OldParentId,
                                                                                          ChangeListItemType.MessageIsDeleted, "DD", "subject"));

                        ApplicationBase.MainChangeList.AddToChangeList(new ChangeListItem(e.EntryId, e.StoreId, e.ParentId,
                                                                                          ChangeListItemType.MessageIsDeleted, "DD", "subject"));
                        break;

                    default:

                        ApplicationBase.MainChangeList.AddToChangeList(new ChangeListItem(e.EntryOldId, e.StoreId, e.OldParentId,
                                                                                          ChangeListItemType.MessageIsDeleted, "DD", "subject"));

                        ApplicationBase.MainChangeList.AddToChangeList(new ChangeListItem(e.EntryId, e.StoreId, e.ParentId,
                                                                                          ChangeListItemType.MessageIsNew, "NN", "subject"));

                        break;

                }




            }
            catch (Exception fae)
            {
                ApplicationBaseLogToFile("cl", fae);
            }
        }

        /// <summary>
        /// Desktop mode: MovedOutOfFolder records only the deletion of the old entry. Every other
        /// reason records delete plus new, as in the plugin handler.
        /// </summary>
        void _myOLConnector_MessageChangedForDesktop(object sender, StoreMessageModifiedEventArgs e)
        {

            try
            {
                switch (e.Reason)
                {
                    case StoreMessageModifiedEventArgs.ModifiedType.MovedOutOfFolder:
                        _changeList.AddToChangeList(new ChangeListItem(e.EntryOldId, e.StoreId, e.OldParentId,
                                                                       ChangeListItemType.MessageIsDeleted, "DD", "subject"));

                        break;

                    default:
                        _changeList.AddToChangeList(new ChangeListItem(e.EntryOldId, e.StoreId, e.OldParentId,
                                                                       ChangeListItemType.MessageIsDeleted, "DD", "subject"));

                        _changeList.AddToChangeList(new ChangeListItem(e.EntryId, e.StoreId, e.ParentId, ChangeListItemType.MessageIsNew,
                                                                       "NN", "subject"));

                        break;
                }


                // Every single change triggers a flush, so the change list file is rewritten once
                // per event.
                UpdateChangeListForDesktop();
            }
            catch (Exception fae)
            {
                ApplicationBaseLogToFile("cl", fae);
            }
        }

        /// <summary>
        /// Merges the file into the in-memory list, caps it at 1000 items, saves it, then empties
        /// the memory list. For example, 10 buffered items plus 1200 in the file make 1210 items,
        /// of which indexes 0–999 are kept and written back.
        /// </summary>
        private void UpdateChangeListForDesktop()
        {
            int maxItemsCL = 1000;

            try
            {
                // The file is merged only while fewer than 1000 items are buffered. At 1000 or
                // more, the file is overwritten with the capped buffer and its old contents are
                // not merged.
                if (_changeList.Items.Count < maxItemsCL)
                {
                    MyChangeList _changeList2 = MyChangeList.LoadFromFile(_changelistpath);

                    if (_changeList2 != null)
                    {
                        _changeList.AddList(_changeList2);
                    }
                }

                MyChangeList _newChangeList = new MyChangeList(); 

                // Exactly 1000 items is not over the limit and is saved unchanged.
                if (_changeList.Items.Count > maxItemsCL)
                {
                    for (int i = 0; i < maxItemsCL; i++)
                    {
                        _newChangeList.Items.Add(_changeList.Items[i]);
                    }

                    _changeList = _newChangeList;
                }



                // SaveToFile writes the whole (possibly capped) list.
                _changeList.SaveToFile(_changelistpath);

            }
            catch (Exception fae)
            {
                ApplicationBaseLogToFile("cl", fae);
            }

            // Runs outside the try, so the buffer is emptied even when loading or saving failed.
            _changeList.Items.Clear();
        }

        /// <summary>
        /// Policy read from the registry in AddinInit. It stays null if AddinInit returned early
        /// because of the minimal flag.
        /// </summary>
        Policy _minimalPolicy;

        /// <summary>
        /// Runs in desktop mode at startup; MyAddinStartupComplete catches and logs its exceptions.
        /// It must load the existing file before subscribing, so the first event appends to that
        /// content.
        /// </summary>
        private void ConnectOLWithPluginAsDesktop()
        {
            _changelistpath = ApplicationBase.GetOLChangeListPath();

            // A null result from LoadFromFile is replaced by an empty list.
            _changeList = MyChangeList.LoadFromFile(_changelistpath);
            if (_changeList == null) _changeList = new MyChangeList();


            _myOLConnector.ConnectOutlookAppFromPlugin(OutlookApp);
            _myOLConnector.InitRedemption(true, _addinDir);
            _myOLConnector.MessageChanged += new EventHandler<StoreMessageModifiedEventArgs>(_myOLConnector_MessageChangedForDesktop);
            ApplicationBaseLogToFile("Plugin connected for RTI");



        }




        string _logText = "";




        /// <summary>
        /// If reading the language ID throws, the ID stays 0 and falls to the English default.
        /// </summary>
        private void SetLanguage()
        {
            int iLangID = 0;



            try
            {
                iLangID = OutlookApp.LanguageSettings.get_LanguageID(Microsoft.Office.Core.MsoAppLanguageID.msoLanguageIDUI);
            }
            catch (Exception)
            {
            }

            ApplicationBaseLogToFile(iLangID.ToString());




            switch (iLangID)
            {
                case 1031:
                    _MyLanguage = LanguageCode.German;
                    break;
                case 1033:
                    _MyLanguage = LanguageCode.English;
                    break;
                default:
                    _MyLanguage = LanguageCode.English;
                    break;
            }

            // Initializes the provider that GetResourceString in SetUILanguage reads from.
            LanguageService.InitLanguageProvider(_MyLanguage);
        }

        /// <summary>
        /// Besides writing to the log file, each message is appended to _logText, which grows for
        /// the lifetime of the add-in.
        /// </summary>
        private void ApplicationBaseLogToFile(string p)
        {
            try
            {
                _logText = _logText + p + "\r\n";

                Logger.LogToFile("PLUGIN " + p);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// This overload does not append to _logText and has no try, so a logging failure propagates
        /// to the caller.
        /// </summary>
        private void ApplicationBaseLogToFile(string p, Exception ee)
        {
            Logger.LogToFile("PLUGIN " + p, ee);
        }






        /// <summary>
        /// Looks up localized strings, sets the two ribbon group captions and passes all other
        /// texts to SetButtonDescriptions.
        /// </summary>
        private void SetUILanguage()
        {
            string tbcaptionRegister = LanguageService.GetResourceString("tbcaptionRegister");


            string popupTryProContext = LanguageService.GetResourceString("SearchMenuTryProfessional");
            string popupSwitchToFreeContext = LanguageService.GetResourceString("SearchMenuSwitchToFree");



            adxRibbonGroup1.Caption = LanguageService.GetResourceString("GroupSearch");

            adxRibbonGroup3.Caption = LanguageService.GetResourceString("GroupSettings");




            // Arguments are positional and all strings, so two swapped lines compile without error
            // and show the wrong caption or tooltip. The order must match the parameter list of
            // SetButtonDescriptions.
            SetButtonDescriptions(
                  LanguageService.GetResourceString("toolbarDescPerson"),
                  LanguageService.GetResourceString("toolbarDescSubject"),

                  LanguageService.GetResourceString("tbcaptionSearch"),
                  LanguageService.GetResourceString("tbtooltipSearch"),

                  LanguageService.GetResourceString("tbcaptionTextbox"),
                  LanguageService.GetResourceString("tbtooltipTextbox"),

                  LanguageService.GetResourceString("tbcaptionOptions"),
                  LanguageService.GetResourceString("tbtooltipOptions"),

                  LanguageService.GetResourceString("tbcaptionIndexer"),
                  LanguageService.GetResourceString("tbtooltipIndexer"),

                  LanguageService.GetResourceString("tbcaptionHelp"),
                  LanguageService.GetResourceString("tbtooltipHelp"),

                  LanguageService.GetResourceString("tbcaptionConversation"),
                  LanguageService.GetResourceString("tbtooltipConversation"),

                  LanguageService.GetResourceString("tbcaptionFindMore"),
                  LanguageService.GetResourceString("tbtooltipFindMore"),

                  tbcaptionRegister,
                  LanguageService.GetResourceString("tbtooltipRegister"),

                  LanguageService.GetResourceString("tbcaptionTellFriend"),
                  LanguageService.GetResourceString("tbtooltipTellFriend"),

                  LanguageService.GetResourceString("tbcaptionAbout"),
                  LanguageService.GetResourceString("tbtooltipAbout"),

                  LanguageService.GetResourceString("tbcaptionUpdate"),
                  LanguageService.GetResourceString("tbtooltipUpdate"),

                  LanguageService.GetResourceString("tbcaptionSendReport"),
                  LanguageService.GetResourceString("tbtooltipSendReport"),

                  LanguageService.GetResourceString("tbcaptionToday"),
                  LanguageService.GetResourceString("tbtooltipToday"),

                  LanguageService.GetResourceString("tbcaptionWeek"),
                  LanguageService.GetResourceString("tbtooltipWeek"),

                  LanguageService.GetResourceString("tbcaptionMonth"),
                  LanguageService.GetResourceString("tbtooltipMonth"),
                  
                  LanguageService.GetResourceString("tbcaptionUnread"),
                  LanguageService.GetResourceString("tbtooltipUnread"),

                  LanguageService.GetResourceString("tbcaptionOnlineSupport"),
                  LanguageService.GetResourceString("tbtooltipOnlineSupport"),
                  
                  LanguageService.GetResourceString("tbcaptionUserGuide"),
                  LanguageService.GetResourceString("tbtooltipUserGuide"),
                  

                  popupTryProContext,
                  "",
                  popupSwitchToFreeContext,
                  "",
                  LanguageService.GetResourceString("Search...")

            );
        }





        /// <summary>
        /// Logs the error message and inner exception. A failure while building the log text is
        /// swallowed.
        /// </summary>
        private void AddinModule_OnError(ADXErrorEventArgs e)
        {
            try
            {
                ApplicationBaseLogToFile("Addin error " + e.ADXError.Message + " " + e.ADXError.InnerException);
            }
            catch (Exception) { }
        }



        private void InitToolbar()
        {
            try
            {
                // Both objects are created in the module's container. GetContainer creates that
                // container if it is still null.
                _adxOlFormsManager1 = new AddinExpress.OL.ADXOlFormsManager(this.GetContainer());
                _adxOlFormsCollectionItem1 = new AddinExpress.OL.ADXOlFormsCollectionItem(this.GetContainer());

                _adxOlFormsManager1.SetOwner(this);
                // The forms item stays disabled until ShowToolbar enables it at startup.
                _adxOlFormsCollectionItem1.Enabled = false;
                _adxOlFormsCollectionItem1.ExplorerItemTypes = AddinExpress.OL.ADXOlExplorerItemTypes.olXplAll;
                // The region hosts ADXOlForm1, placed at the top of the explorer with a 3D border,
                // no splitter and the Office theme background.
                _adxOlFormsCollectionItem1.FormClassName = "Belmetra.ADXOlForm1";
                _adxOlFormsCollectionItem1.IsHiddenStateAllowed = true;

                _adxOlFormsCollectionItem1.RegionBorder = AddinExpress.OL.ADXRegionBorderStyle.olBorder3D;

                _adxOlFormsCollectionItem1.Splitter = AddinExpress.OL.ADXOlSplitterBehavior.doNotShowSplitter;

                _adxOlFormsCollectionItem1.UseOfficeThemeForBackground = true;
                _adxOlFormsManager1.Items.Add(_adxOlFormsCollectionItem1);
                _adxOlFormsCollectionItem1.ExplorerLayout = AddinExpress.OL.ADXOlExplorerLayout.xplTopRm;
                // From now on, every change to the recent searches is pushed into the search box
                // of each open toolbar form.
                ApplicationBase.RecentSearchesChanged += SetSearchBoxToolbar;

            }
            catch (Exception fae)
            {
                ApplicationBaseLogToFile("init toolbar", fae);
            }
        }

        /// <summary>
        /// Makes sure ApplyTo runs on the active explorer only on the first ShowToolbar call. Later
        /// calls only enable the item and refresh the labels.
        /// </summary>
        private bool _appliedToolbarViewState = false;

        /// <summary>
        /// All exceptions are swallowed without logging, including the case where the forms item is
        /// null because InitToolbar was skipped.
        /// </summary>
        public void ShowToolbar()
        {
            try
            {
                {
                    this._adxOlFormsCollectionItem1.Enabled = true;

                    

                    this._adxOlFormsCollectionItem1.ExplorerLayout = AddinExpress.OL.ADXOlExplorerLayout.xplTopRm;

                    if (!_appliedToolbarViewState)
                    {
                        _appliedToolbarViewState = true;

                        var activeExplorer = OutlookApp.ActiveExplorer();

                        this._adxOlFormsCollectionItem1.ApplyTo(activeExplorer);
                    }
                }

                SetToolbarLabels();

            }
            catch (Exception) { }
        }


        public void HideToolbar()
        {
            try
            {
                this._adxOlFormsCollectionItem1.Enabled = false;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Single entry point for switching the toolbar: true calls ShowToolbar, false calls
        /// HideToolbar.
        /// </summary>
        public void SetToolbar(bool visible)
        {
            if (visible)
            {
                ShowToolbar();
            }
            else
            {
                HideToolbar();
            }
        }

        /// <summary>
        /// Walks the form instances by index. An exception stops the loop, so later forms keep
        /// their old text, and is passed to NoLog.
        /// </summary>
        private void SetSearchBoxToolbar(string[] keys)
        {
            try
            {

                for (int i = 0; i < this._adxOlFormsCollectionItem1.FormInstanceCount; i++)
                {
                    ADXOlForm1 form1 = (ADXOlForm1)this._adxOlFormsCollectionItem1.FormInstances(i);
                    form1.SetSearchText(keys);
                }
            }
            catch (Exception fae)
            {
                ApplicationBase.NoLog(fae);
            }
        }

        /// <summary>
        /// Also called from SetButtonDescriptions while AddinInit runs, before InitToolbar has
        /// created the forms item. That call fails on the null item and goes to NoLog. ShowToolbar
        /// applies the labels again later.
        /// </summary>
        private void SetToolbarLabels()
        {
            try
            {
                for (int i = 0; i < this._adxOlFormsCollectionItem1.FormInstanceCount; i++)
                {
                    ADXOlForm1 form1 = (ADXOlForm1)this._adxOlFormsCollectionItem1.FormInstances(i);
                    form1.SetLabels(_descPerson, _descSubject);
                }
            }
            catch (Exception fae)
            {
                ApplicationBase.NoLog(fae);
            }
        }


        #endregion


        #endregion

        /// <summary>
        /// A non-empty command bar combo text becomes the initial search; otherwise the dialog
        /// opens with an empty search.
        /// </summary>
        private void adxCommandBarButton4_Click(object sender)
        {
            string startWithSearch = "";

            if (this.adxCommandBarComboBox2.Text != "")
            {
                startWithSearch = this.adxCommandBarComboBox2.Text;
            }

            ApplicationBase.ShowSearchDialog(startWithSearch, Settings._isDesktopSearch);
        }






        /// <summary>
        /// Opens the indexer dialog in the current mode.
        /// </summary>
        private void adxCommandBarButton5_Click(object sender)
        {
            ApplicationBase.ShowIndexerDialog(Settings._isDesktopSearch);
        }

        private void adxCommandBarButton6_Click(object sender)
        {
            ApplicationBase.ShowOptionsDialog(true, false, Settings._isDesktopSearch);
        }

        /// <summary>
        /// The text is captured before the box is cleared. If Clear throws, the captured text is
        /// still searched, because the second try is separate.
        /// </summary>
        private void adxCommandBarComboBox2_Change(object sender)
        {
            string startWithSearch = "";

            try
            {

                if (this.adxCommandBarComboBox2.Text != "")
                {
                    startWithSearch = this.adxCommandBarComboBox2.Text;

                    this.adxCommandBarComboBox2.Clear();
                }
            }
            catch (Exception fae)
            {
                ApplicationBaseLogToFile("[ad2] ComboBox2_Change", fae);
            }

            try
            {
                // Empty input opens no dialog.
                if (startWithSearch != "")
                {
                    ApplicationBase.ShowSearchDialog(startWithSearch, Settings._isDesktopSearch);
                }
            }
            catch (Exception fae)
            {
                ApplicationBaseLogToFile("[ad3] ComboBox2_Change", fae);
            }

        }

       

        private void adxCommandBarButtonAbout_Click_1(object sender)
        {
            ApplicationBase.ShowAbout(Settings._isDesktopSearch);
        }

        private void adxCommandBarButtonSendReport_Click(object sender)
        {
            ApplicationBase.SendReport(Settings._isDesktopSearch);
        }

        private void adxCommandBarButtonTellAFriend_Click(object sender)
        {
            ApplicationBase.SendTellAFriend(Settings._isDesktopSearch);
        }



        /// <summary>
        /// Conversation for the selected mail or contact. The ribbon Conversation button calls the
        /// same action.
        /// </summary>
        private void adxCommandBarButtonCorrespondence_Click(object sender)
        {
            ApplicationBase.ActionCorrespondenceToSelectedMail(Settings._isDesktopSearch);
        }

        /// <summary>
        /// Find-more-like-this for the selected mail. The ribbon Topic button calls the same
        /// action.
        /// </summary>
        private void adxCommandBarButtonMoreLike_Click(object sender)
        {
            ApplicationBase.ActionMoreLikeThisToSelectedMail(Settings._isDesktopSearch);
        }

        private void adxCommandBarButtonRegister_Click(object sender)
        {
            ApplicationBase.ActionRegister(Settings._isDesktopSearch);
        }

        private void adxCommandBarButtonHelp_Click(object sender)
        {
            ApplicationBase.ActionShowUserManualOnline(Settings._isDesktopSearch);
        }


        private void adxCommandBarButtonUpdates_Click(object sender)
        {
            ApplicationBase.StartUpdating(Settings._isDesktopSearch);
        }

        /// <summary>
        /// Opens the search dialog without an initial search text.
        /// </summary>
        private void adxKeyboardShortcut1_Action(object sender)
        {
            ApplicationBase.ShowSearchDialog(Settings._isDesktopSearch);
        }

        private void adxCommandBarButtonOnlineSupport_Click(object sender)
        {
            ApplicationBase.ActionOnlineSupport(Settings._isDesktopSearch);
        }

        /// <summary>
        /// Stores the two label texts and pushes them to the toolbar forms. It then sets ribbon
        /// captions and supertips and command bar captions and tooltips. Some controls take strings
        /// whose names differ from their own: the Buy button gets the register texts and
        /// adxRibbonButton1 gets the online support texts.
        /// </summary>
        private void SetButtonDescriptions(
                              string descToolbarPerson, string descToolbarSubject, string captionSearch, string tooltipSearch, string captionTextbox,
                              string tooltipTextbox, string captionOptions, string tooltipOptions, string captionIndexer, string tooltipIndexer,
                              string captionHelp, string tooltipHelp, string captionConversation, string tooltipConversation,
                              string captionFindMore, string tooltipFindMore, string captionRegister, string tooltipRegister,
                              string captionTellFriend, string tooltipTellFriend, string captionAbout, string tooltipAbout,
                              string captionUpdate, string tooltipUpdate, string captionSendReport, string tooltipSendReport,
                              string captionToday, string tooltipToday, string captionWeek, string tooltipWeek, string captionMonth,
                              string tooltipMonth, string captionUnread, string tooltipUnread, string captionOnlineSupport, string tooltipOnlineSupport,
                              string captionUserGuide, string tooltipUserGuide, string captionTryProfessional, string tooltipTryProfessional,
                              string captionSwitchToFree, string tooltipSwitchToFree, string inTextBoxSearch)
        {
            this.adxRibbonComboBox1.Text = inTextBoxSearch;

            _descPerson = descToolbarPerson;
            _descSubject = descToolbarSubject;

            SetToolbarLabels();

            this.adxRibbonButtonAbout.Caption = captionAbout;
            this.adxRibbonButtonAbout.SuperTip = tooltipAbout;
            this.adxRibbonButtonBuy.Caption = captionRegister;
            this.adxRibbonButtonBuy.SuperTip = tooltipRegister;
            this.adxRibbonButtonConversation.Caption = captionConversation;
            this.adxRibbonButtonConversation.SuperTip = tooltipConversation;
            this.adxRibbonButtonMore.Caption = captionFindMore;
            this.adxRibbonButtonMore.SuperTip = tooltipFindMore;
            this.adxRibbonButtonOnlineHelp.Caption = captionUserGuide;
            this.adxRibbonButtonOnlineHelp.SuperTip = tooltipUserGuide;
            this.adxRibbonButton1.Caption = captionOnlineSupport;
            this.adxRibbonButton1.SuperTip = tooltipOnlineSupport;
            this.adxRibbonButtonOptions.Caption = captionOptions;
            this.adxRibbonButtonOptions.SuperTip = tooltipOptions;
            this.adxRibbonButtonSendReport.Caption = captionSendReport;
            this.adxRibbonButtonSendReport.SuperTip = tooltipSendReport;
            this.adxRibbonButtonTellAFriend.Caption = captionTellFriend;
            this.adxRibbonButtonTellAFriend.SuperTip = tooltipTellFriend;
            this.adxRibbonButtonUpdates.Caption = captionUpdate;
            this.adxRibbonButtonUpdates.SuperTip = tooltipUpdate;
            this.adxRibbonMenu1.Caption = captionHelp;

            this.adxCommandBarButtonOptions.Caption = captionOptions;
            this.adxCommandBarButtonOptions.TooltipText = tooltipOptions;
            this.adxCommandBarButtonSearch.Caption = captionSearch;
            this.adxCommandBarButtonSearch.TooltipText = tooltipSearch;
            this.adxCommandBarComboBox2.TooltipText = tooltipTextbox;

            // The command bar Options button ends up with an empty caption and keeps only its
            // tooltip.
            this.adxCommandBarButtonOptions.Caption = "";
            this.adxCommandBarButtonOptions.TooltipText = tooltipOptions;
            this.adxCommandBarButtonCorrespondence.Caption = captionConversation;
            this.adxCommandBarButtonCorrespondence.TooltipText = tooltipConversation;
            this.adxCommandBarButtonMoreLike.Caption = captionFindMore;
            this.adxCommandBarButtonMoreLike.TooltipText = tooltipFindMore;
            this.adxCommandBarPopup2.Caption = captionHelp;
            this.adxCommandBarButtonOnlineSupport.Caption = captionOnlineSupport;
            this.adxCommandBarButtonOnlineSupport.TooltipText = tooltipOnlineSupport;
            this.adxCommandBarButtonHelp.Caption = captionUserGuide;
            this.adxCommandBarButtonHelp.TooltipText = tooltipUserGuide;
            this.adxCommandBarButtonRegister.Caption = captionRegister;
            this.adxCommandBarButtonRegister.TooltipText = tooltipRegister;
            this.adxCommandBarButtonTellAFriend.Caption = captionTellFriend;
            this.adxCommandBarButtonTellAFriend.TooltipText = tooltipTellFriend;
            this.adxCommandBarButtonAbout.Caption = captionAbout;
            this.adxCommandBarButtonAbout.TooltipText = tooltipAbout;
            this.adxCommandBarButtonUpdates.Caption = captionUpdate;
            this.adxCommandBarButtonUpdates.TooltipText = tooltipUpdate;
            this.adxCommandBarButtonSendReport.Caption = captionSendReport;
            this.adxCommandBarButtonSendReport.TooltipText = tooltipSendReport;
            // The Register command bar button is shown only when the localized register caption is
            // not empty.
            this.adxCommandBarButtonRegister.Visible = captionRegister != "";
        }

        /// <summary>
        /// Handler for the designer's Ctrl+F shortcut. AddinInit disables that shortcut.
        /// </summary>
        private void adxKeyboardShortcut1_Action_2(object sender)
        {
            ApplicationBaseLogToFile("Shortcut pressed!");
            ApplicationBase.ActionShortCut1(Settings._isDesktopSearch);
        }

        /// <summary>
        /// Returns "" for null and ToString() for any other object.
        /// </summary>
        private string GetContent(object obj)
        {
            if (obj == null) return "";
            return obj.ToString();
        }

        /// <summary>
        /// Handler for the designer's Ctrl+K shortcut. It forwards the selected-folder action.
        /// </summary>
        private void adxKeyboardShortcut2_Action(object sender)
        {
            ApplicationBaseLogToFile("Shortcut 2 pressed!");

            ApplicationBase.ActionShortCutSelectedFolder(Settings._isDesktopSearch);
        }

        private void adxKeyboardShortcutCorrespondence_Action(object sender)
        {
            ApplicationBaseLogToFile("Shortcut 3 pressed!");

            ApplicationBase.ActionShortCutCorrespondence(Settings._isDesktopSearch);
        }

        /// <summary>
        /// Outlook's Quit event goes through the same Shutdown as the add-in's begin-shutdown
        /// event.
        /// </summary>
        private void adxOutlookEvents_Quit(object sender, EventArgs e)
        {
            Shutdown();
        }

        /// <summary>
        /// The text argument is not used. StartSearchRibbon reads the combo box's Text property
        /// instead.
        /// </summary>
        private void adxRibbonComboBox1_OnChange(object sender, IRibbonControl Control, string text)
        {
            StartSearchRibbon();
        }

        /// <summary>
        /// Unlike the command bar handler, this opens the dialog even when the text is empty.
        /// </summary>
        private void StartSearchRibbon()
        {
            string startWithSearch = this.adxRibbonComboBox1.Text;

            try
            {
                ApplicationBase.ShowSearchDialog(startWithSearch, Settings._isDesktopSearch);
            }
            catch (Exception fae)
            {
                ApplicationBaseLogToFile("[ad5] ComboBox2_Change", fae);
            }
        }

        private void adxRibbonButton1_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            StartSearchRibbon();
        }

        private void adxRibbonButton10_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            ApplicationBase.ShowAbout(Settings._isDesktopSearch);
        }

        private void adxRibbonButton11_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            ApplicationBase.ActionShowUserManualOnline(Settings._isDesktopSearch);
        }

        /// <summary>
        /// Handler for the Help Center button, which SetButtonDescriptions labels with the online
        /// support texts.
        /// </summary>
        private void adxRibbonButton1_OnClick_1(object sender, IRibbonControl control, bool pressed)
        {
            ApplicationBase.ActionOnlineSupport(Settings._isDesktopSearch);
        }

        private void adxRibbonButton12_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            ApplicationBase.StartUpdating(Settings._isDesktopSearch);
        }

        private void adxRibbonButton13_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            ApplicationBase.SendReport(Settings._isDesktopSearch);
        }

        private void adxRibbonButton14_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            ApplicationBase.SendTellAFriend(Settings._isDesktopSearch);
        }

        /// <summary>
        /// Handler for the Buy button. It runs the same register action as the command bar Register
        /// button.
        /// </summary>
        private void adxRibbonButton15_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            ApplicationBase.ActionRegister(Settings._isDesktopSearch);
        }

        private void adxRibbonButton3_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            ApplicationBase.ShowOptionsDialog(true, false, Settings._isDesktopSearch);
        }

        private void adxRibbonButton4_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            ApplicationBase.ActionCorrespondenceToSelectedMail(Settings._isDesktopSearch);
        }

        private void adxRibbonButton9_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            ApplicationBase.ActionMoreLikeThisToSelectedMail(Settings._isDesktopSearch);
        }

        private void adxRibbonButtonUserGuide_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            ApplicationBase.ActionShowUserManualOnline(Settings._isDesktopSearch);
        }

        /// <summary>
        /// Hosts whose version starts with 15 get the upper-case tab caption, and 14, 16 and 17 get
        /// "Belmetra". Any other version keeps the caption it already has.
        /// </summary>
        private void AddinModule_OnRibbonBeforeCreate(object sender, string ribbonId)
        {
            if (this.HostVersion.StartsWith("14") || this.HostVersion.StartsWith("16") || this.HostVersion.StartsWith("17"))
            {
                this.adxRibbonTab1.Caption = "Belmetra";
            }

            if (this.HostVersion.StartsWith("15"))
            {
                this.adxRibbonTab1.Caption = "BELMETRA";
            }
        }

        /// <summary>
        /// The large Belmetra ribbon button opens the search dialog without an initial search text.
        /// </summary>
        private void adxRibbonButtonBelmetra_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            ApplicationBase.ShowSearchDialog(Settings._isDesktopSearch);
        }
    }
}
