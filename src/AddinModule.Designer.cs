using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using AddinExpress.MSO;
using OL = Microsoft.Office.Interop.Outlook;
namespace Belmetra
{
    public partial class AddinModule
    {
        private IContainer components;
        private ADXCommandBarButton adxCommandBarButtonSearch;
        private ADXCommandBarButton adxCommandBarButtonOptions;
        private ADXOlExplorerCommandBar adxCommandBar1;
        private AddinExpress.MSO.ADXCommandBarComboBox adxCommandBarComboBox2;
        private ADXCommandBarPopup adxCommandBarPopup2;
        private ADXCommandBarButton adxCommandBarButtonHelp;
        private ADXCommandBarButton adxCommandBarButtonRegister;
        private ADXCommandBarButton adxCommandBarButtonSendReport;
        private ADXCommandBarButton adxCommandBarButtonTellAFriend;
        private ADXCommandBarButton adxCommandBarButtonAbout;
        private ADXCommandBarButton adxCommandBarButtonCorrespondence;
        private ADXCommandBarButton adxCommandBarButtonMoreLike;
        private System.Windows.Forms.ImageList imageList1;
        private ADXCommandBarButton adxCommandBarButtonUpdates;
        private ADXKeyboardShortcut adxKeyboardShortcutOpenSearchdialog;
        private ADXCommandBarButton adxCommandBarButtonOnlineSupport;
        private ADXKeyboardShortcut adxKeyboardShortcutSelectedFolder;
        private ADXKeyboardShortcut adxKeyboardShortcutCorrespondence;
        private ADXCommandBarButton adxCommandBarButtonAnalytics;

        private ADXRibbonTab adxRibbonTab1;
        private ADXRibbonGroup adxRibbonGroup1;
        private ADXRibbonComboBox adxRibbonComboBox1;
        private ADXRibbonMenu adxRibbonMenu1;
        private ADXRibbonButton adxRibbonButtonOnlineHelp;
        private ADXRibbonButton adxRibbonButtonUpdates;
        private ADXRibbonButton adxRibbonButtonSendReport;
        private ADXRibbonButton adxRibbonButtonTellAFriend;
        private ADXRibbonButton adxRibbonButtonBuy;
        private ADXRibbonButton adxRibbonButtonAbout;
        private ADXRibbonButton adxRibbonButtonConversation;
        private ADXRibbonButton adxRibbonButtonMore;
        private ADXRibbonButton adxRibbonButtonOptions;
        private System.Windows.Forms.ImageList imageList8;

        private ADXRibbonGroup adxRibbonGroup3;
        private System.Windows.Forms.ImageList imageList9_16_png;
        private System.Windows.Forms.ImageList imageList9_32;
        private ADXRibbonSeparator adxRibbonSeparator1;
        private ADXRibbonButton adxRibbonButtonBelmetra;
        private System.Windows.Forms.ImageList imageListLc10_toolbar2003;
        private ADXOutlookAppEvents _adxOutlookEvents = null;
        private ADXRibbonButton adxRibbonButton1;

        #region AutoGenenerator Component Designer code
        private AddinExpress.OL.ADXOlFormsManager _adxOlFormsManager1;
        private AddinExpress.OL.ADXOlFormsCollectionItem _adxOlFormsCollectionItem1;

        public AddinModule()
            : base()
        {
            try
            {
                System.Windows.Forms.Application.EnableVisualStyles();
                // Dieser Aufruf ist für den Designer erforderlich.
                InitializeComponent();
            }
            catch (Exception fae)
            {
                ApplicationBaseLogToFile("Init", fae);
            }
        }

        private void AddinModule_AddinInitialize(object sender, System.EventArgs e)
        {
            AddinInit();
        }

        private void AddinModule_AddinStartupComplete(object sender, System.EventArgs e)
        {
            MyAddinStartupComplete();

        }

        private void AddinModule_AddinFinalize(object sender, System.EventArgs e)
        {
            ApplicationBaseLogToFile("Addin Finalize...");
        }

        private void AddinModule_AddinBeginShutdown(System.Object sender, System.EventArgs e)
        {
            Shutdown();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddinModule));
            this.adxCommandBar1 = new AddinExpress.MSO.ADXOlExplorerCommandBar(this.components);
            this.adxCommandBarButtonSearch = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.imageListLc10_toolbar2003 = new System.Windows.Forms.ImageList(this.components);
            this.adxCommandBarComboBox2 = new AddinExpress.MSO.ADXCommandBarComboBox(this.components);
            this.adxCommandBarButtonAnalytics = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.imageList8 = new System.Windows.Forms.ImageList(this.components);
            this.adxCommandBarButtonCorrespondence = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButtonMoreLike = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButtonOptions = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarPopup2 = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
            this.adxCommandBarButtonHelp = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButtonOnlineSupport = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButtonSendReport = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButtonTellAFriend = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButtonUpdates = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButtonRegister = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButtonAbout = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.imageList9_16_png = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.adxKeyboardShortcutOpenSearchdialog = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.adxKeyboardShortcutSelectedFolder = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.adxKeyboardShortcutCorrespondence = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.adxRibbonTab1 = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.adxRibbonGroup1 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonButtonBelmetra = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.imageList9_32 = new System.Windows.Forms.ImageList(this.components);
            this.adxRibbonSeparator1 = new AddinExpress.MSO.ADXRibbonSeparator(this.components);
            this.adxRibbonComboBox1 = new AddinExpress.MSO.ADXRibbonComboBox(this.components);
            this.adxRibbonButtonMore = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButtonConversation = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonGroup3 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonButtonOptions = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonMenu1 = new AddinExpress.MSO.ADXRibbonMenu(this.components);
            this.adxRibbonButtonOnlineHelp = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButton1 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButtonUpdates = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButtonSendReport = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButtonTellAFriend = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButtonBuy = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButtonAbout = new AddinExpress.MSO.ADXRibbonButton(this.components);
            // 
            // adxCommandBar1
            // 
            this.adxCommandBar1.CommandBarName = "Melridor Belmetra";
            this.adxCommandBar1.CommandBarTag = "cf550ea6-316e-457a-a8f0-e1745db80da0";
            this.adxCommandBar1.Controls.Add(this.adxCommandBarButtonSearch);
            this.adxCommandBar1.Controls.Add(this.adxCommandBarComboBox2);
            this.adxCommandBar1.Controls.Add(this.adxCommandBarButtonAnalytics);
            this.adxCommandBar1.Controls.Add(this.adxCommandBarButtonCorrespondence);
            this.adxCommandBar1.Controls.Add(this.adxCommandBarButtonMoreLike);
            this.adxCommandBar1.Controls.Add(this.adxCommandBarButtonOptions);
            this.adxCommandBar1.Controls.Add(this.adxCommandBarPopup2);
            this.adxCommandBar1.Description = "Belmetra Search";
            this.adxCommandBar1.ItemTypes = AddinExpress.MSO.ADXOlExplorerItemTypes.olXplAll;
            this.adxCommandBar1.Temporary = true;
            this.adxCommandBar1.UpdateCounter = 72;
            // 
            // adxCommandBarButtonSearch
            // 
            this.adxCommandBarButtonSearch.Caption = "Belmetra";
            this.adxCommandBarButtonSearch.ControlTag = "0d5ef732-8865-483f-a43e-449a106b01a8";
            this.adxCommandBarButtonSearch.Image = 0;
            this.adxCommandBarButtonSearch.ImageList = this.imageListLc10_toolbar2003;
            this.adxCommandBarButtonSearch.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButtonSearch.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            this.adxCommandBarButtonSearch.Temporary = true;
            this.adxCommandBarButtonSearch.TooltipText = "Opens the search dialog!";
            this.adxCommandBarButtonSearch.UpdateCounter = 91;
            this.adxCommandBarButtonSearch.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton4_Click);
            // 
            // imageListLc10_toolbar2003
            // 
            this.imageListLc10_toolbar2003.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLc10_toolbar2003.ImageStream")));
            this.imageListLc10_toolbar2003.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLc10_toolbar2003.Images.SetKeyName(0, "belmetra9_icon_belmetra16+back.png");
            this.imageListLc10_toolbar2003.Images.SetKeyName(1, "belmetra9_icon_more16+back.png");
            this.imageListLc10_toolbar2003.Images.SetKeyName(2, "belmetra9_icon_options16+back.png");
            this.imageListLc10_toolbar2003.Images.SetKeyName(3, "belmetra9_icon_person16+back.png");
            // 
            // adxCommandBarComboBox2
            // 
            this.adxCommandBarComboBox2.ControlTag = "714a268c-eb0b-4c2e-b253-6643f65802a9";
            this.adxCommandBarComboBox2.DropDownWidth = 300;
            this.adxCommandBarComboBox2.Temporary = true;
            this.adxCommandBarComboBox2.TooltipText = "Type in your search text and press return";
            this.adxCommandBarComboBox2.UpdateCounter = 18;
            this.adxCommandBarComboBox2.Width = 180;
            this.adxCommandBarComboBox2.Change += new AddinExpress.MSO.ADXChange_EventHandler(this.adxCommandBarComboBox2_Change);
            // 
            // adxCommandBarButtonAnalytics
            // 
            this.adxCommandBarButtonAnalytics.Caption = "Analytics";
            this.adxCommandBarButtonAnalytics.ControlTag = "34926729-9958-4dec-b337-19c24b63441b";
            this.adxCommandBarButtonAnalytics.Image = 10;
            this.adxCommandBarButtonAnalytics.ImageList = this.imageList8;
            this.adxCommandBarButtonAnalytics.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButtonAnalytics.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIcon;
            this.adxCommandBarButtonAnalytics.Temporary = true;
            this.adxCommandBarButtonAnalytics.TooltipText = "Belmetra Analytics";
            this.adxCommandBarButtonAnalytics.UpdateCounter = 20;
            this.adxCommandBarButtonAnalytics.Visible = false;
            // 
            // imageList8
            // 
            this.imageList8.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList8.ImageStream")));
            this.imageList8.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList8.Images.SetKeyName(0, "icon_back.ico");
            this.imageList8.Images.SetKeyName(1, "icon_conversation.ico");
            this.imageList8.Images.SetKeyName(2, "icon_database.ico");
            this.imageList8.Images.SetKeyName(3, "icon_hide.ico");
            this.imageList8.Images.SetKeyName(4, "icon_index.ico");
            this.imageList8.Images.SetKeyName(5, "icon_index_orange.ico");
            this.imageList8.Images.SetKeyName(6, "icon_belmetra.ico");
            this.imageList8.Images.SetKeyName(7, "icon_month.ico");
            this.imageList8.Images.SetKeyName(8, "icon_more.ico");
            this.imageList8.Images.SetKeyName(9, "icon_options.ico");
            this.imageList8.Images.SetKeyName(10, "icon_overview.ico");
            this.imageList8.Images.SetKeyName(11, "icon_show.ico");
            this.imageList8.Images.SetKeyName(12, "icon_summary.ico");
            this.imageList8.Images.SetKeyName(13, "icon_vor.ico");
            this.imageList8.Images.SetKeyName(14, "icon_week.ico");
            this.imageList8.Images.SetKeyName(15, "icon_year.ico");
            // 
            // adxCommandBarButtonCorrespondence
            // 
            this.adxCommandBarButtonCorrespondence.Caption = "Conversation";
            this.adxCommandBarButtonCorrespondence.ControlTag = "36337182-14ba-4876-a03f-8e491659d41e";
            this.adxCommandBarButtonCorrespondence.Image = 3;
            this.adxCommandBarButtonCorrespondence.ImageList = this.imageListLc10_toolbar2003;
            this.adxCommandBarButtonCorrespondence.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButtonCorrespondence.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIcon;
            this.adxCommandBarButtonCorrespondence.Temporary = true;
            this.adxCommandBarButtonCorrespondence.TooltipText = "See correspondence to selected mails or contacts!";
            this.adxCommandBarButtonCorrespondence.UpdateCounter = 54;
            this.adxCommandBarButtonCorrespondence.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButtonCorrespondence_Click);
            // 
            // adxCommandBarButtonMoreLike
            // 
            this.adxCommandBarButtonMoreLike.Caption = "Find more";
            this.adxCommandBarButtonMoreLike.ControlTag = "34eeac66-0fbb-48ec-9200-6d45c2c60ad3";
            this.adxCommandBarButtonMoreLike.Image = 1;
            this.adxCommandBarButtonMoreLike.ImageList = this.imageListLc10_toolbar2003;
            this.adxCommandBarButtonMoreLike.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButtonMoreLike.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIcon;
            this.adxCommandBarButtonMoreLike.Temporary = true;
            this.adxCommandBarButtonMoreLike.TooltipText = "Find more like the selected mail!";
            this.adxCommandBarButtonMoreLike.UpdateCounter = 49;
            this.adxCommandBarButtonMoreLike.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButtonMoreLike_Click);
            // 
            // adxCommandBarButtonOptions
            // 
            this.adxCommandBarButtonOptions.BeginGroup = true;
            this.adxCommandBarButtonOptions.Caption = "Options";
            this.adxCommandBarButtonOptions.ControlTag = "509e88b5-f5cc-4000-a882-1f7de7e3778a";
            this.adxCommandBarButtonOptions.Image = 2;
            this.adxCommandBarButtonOptions.ImageList = this.imageListLc10_toolbar2003;
            this.adxCommandBarButtonOptions.ImageTransparentColor = System.Drawing.Color.White;
            this.adxCommandBarButtonOptions.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            this.adxCommandBarButtonOptions.Temporary = true;
            this.adxCommandBarButtonOptions.TooltipText = "Change options and settings!";
            this.adxCommandBarButtonOptions.UpdateCounter = 53;
            this.adxCommandBarButtonOptions.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton6_Click);
            // 
            // adxCommandBarPopup2
            // 
            this.adxCommandBarPopup2.BeginGroup = true;
            this.adxCommandBarPopup2.Caption = "Help";
            this.adxCommandBarPopup2.Controls.Add(this.adxCommandBarButtonHelp);
            this.adxCommandBarPopup2.Controls.Add(this.adxCommandBarButtonOnlineSupport);
            this.adxCommandBarPopup2.Controls.Add(this.adxCommandBarButtonSendReport);
            this.adxCommandBarPopup2.Controls.Add(this.adxCommandBarButtonTellAFriend);
            this.adxCommandBarPopup2.Controls.Add(this.adxCommandBarButtonUpdates);
            this.adxCommandBarPopup2.Controls.Add(this.adxCommandBarButtonRegister);
            this.adxCommandBarPopup2.Controls.Add(this.adxCommandBarButtonAbout);
            this.adxCommandBarPopup2.ControlTag = "1d9dee92-9bcd-4f56-a582-fbbdb77d237f";
            this.adxCommandBarPopup2.Temporary = true;
            this.adxCommandBarPopup2.UpdateCounter = 6;
            // 
            // adxCommandBarButtonHelp
            // 
            this.adxCommandBarButtonHelp.Caption = "User Guide";
            this.adxCommandBarButtonHelp.ControlTag = "e85ba24d-7662-4651-bbfa-2a187920e6c9";
            this.adxCommandBarButtonHelp.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButtonHelp.Temporary = true;
            this.adxCommandBarButtonHelp.UpdateCounter = 11;
            this.adxCommandBarButtonHelp.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButtonHelp_Click);
            // 
            // adxCommandBarButtonOnlineSupport
            // 
            this.adxCommandBarButtonOnlineSupport.Caption = "Online Support";
            this.adxCommandBarButtonOnlineSupport.ControlTag = "ef823ea4-bdcd-4ee0-b14d-355856948052";
            this.adxCommandBarButtonOnlineSupport.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButtonOnlineSupport.Temporary = true;
            this.adxCommandBarButtonOnlineSupport.UpdateCounter = 4;
            this.adxCommandBarButtonOnlineSupport.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButtonOnlineSupport_Click);
            // 
            // adxCommandBarButtonSendReport
            // 
            this.adxCommandBarButtonSendReport.Caption = "Send Report";
            this.adxCommandBarButtonSendReport.ControlTag = "250b1838-3f94-4e2c-b69c-849638f008b5";
            this.adxCommandBarButtonSendReport.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButtonSendReport.Temporary = true;
            this.adxCommandBarButtonSendReport.UpdateCounter = 8;
            this.adxCommandBarButtonSendReport.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButtonSendReport_Click);
            // 
            // adxCommandBarButtonTellAFriend
            // 
            this.adxCommandBarButtonTellAFriend.Caption = "Tell a Friend...";
            this.adxCommandBarButtonTellAFriend.ControlTag = "40b5b849-d601-4b18-a2ce-8c9906f64da3";
            this.adxCommandBarButtonTellAFriend.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButtonTellAFriend.Temporary = true;
            this.adxCommandBarButtonTellAFriend.UpdateCounter = 10;
            this.adxCommandBarButtonTellAFriend.Visible = false;
            this.adxCommandBarButtonTellAFriend.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButtonTellAFriend_Click);
            // 
            // adxCommandBarButtonUpdates
            // 
            this.adxCommandBarButtonUpdates.Caption = "Check for Updates...";
            this.adxCommandBarButtonUpdates.ControlTag = "6512f14b-dd2c-4675-8621-694b028da065";
            this.adxCommandBarButtonUpdates.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButtonUpdates.Temporary = true;
            this.adxCommandBarButtonUpdates.UpdateCounter = 4;
            this.adxCommandBarButtonUpdates.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButtonUpdates_Click);
            // 
            // adxCommandBarButtonRegister
            // 
            this.adxCommandBarButtonRegister.BeginGroup = true;
            this.adxCommandBarButtonRegister.Caption = "Register";
            this.adxCommandBarButtonRegister.ControlTag = "5e081343-2ead-4804-920f-93068e4ceff3";
            this.adxCommandBarButtonRegister.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButtonRegister.Temporary = true;
            this.adxCommandBarButtonRegister.UpdateCounter = 7;
            this.adxCommandBarButtonRegister.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButtonRegister_Click);
            // 
            // adxCommandBarButtonAbout
            // 
            this.adxCommandBarButtonAbout.BeginGroup = true;
            this.adxCommandBarButtonAbout.Caption = "About";
            this.adxCommandBarButtonAbout.ControlTag = "d4b3c870-61b2-4ff9-8e4d-6c98bfac61c2";
            this.adxCommandBarButtonAbout.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButtonAbout.Temporary = true;
            this.adxCommandBarButtonAbout.UpdateCounter = 10;
            this.adxCommandBarButtonAbout.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButtonAbout_Click_1);
            // 
            // imageList9_16_png
            // 
            this.imageList9_16_png.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList9_16_png.ImageStream")));
            this.imageList9_16_png.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList9_16_png.Images.SetKeyName(0, "belmetra.ico");
            this.imageList9_16_png.Images.SetKeyName(1, "belmetra9_icon_analytics.ico");
            this.imageList9_16_png.Images.SetKeyName(2, "belmetra9_icon_analytics16.ico");
            this.imageList9_16_png.Images.SetKeyName(3, "belmetra9_icon_back.ico");
            this.imageList9_16_png.Images.SetKeyName(4, "belmetra9_icon_back16.ico");
            this.imageList9_16_png.Images.SetKeyName(5, "belmetra9_icon_calendar.ico");
            this.imageList9_16_png.Images.SetKeyName(6, "belmetra9_icon_calendar16.ico");
            this.imageList9_16_png.Images.SetKeyName(7, "belmetra9_icon_contact-1.ico");
            this.imageList9_16_png.Images.SetKeyName(8, "belmetra9_icon_contact-2.ico");
            this.imageList9_16_png.Images.SetKeyName(9, "belmetra9_icon_contact16-1.ico");
            this.imageList9_16_png.Images.SetKeyName(10, "belmetra9_icon_contact16-2.ico");
            this.imageList9_16_png.Images.SetKeyName(11, "belmetra9_icon_database.ico");
            this.imageList9_16_png.Images.SetKeyName(12, "belmetra9_icon_database16.ico");
            this.imageList9_16_png.Images.SetKeyName(13, "belmetra9_icon_day.ico");
            this.imageList9_16_png.Images.SetKeyName(14, "belmetra9_icon_day16.ico");
            this.imageList9_16_png.Images.SetKeyName(15, "belmetra9_icon_hide.ico");
            this.imageList9_16_png.Images.SetKeyName(16, "belmetra9_icon_hide16.ico");
            this.imageList9_16_png.Images.SetKeyName(17, "belmetra9_icon_hilfe.ico");
            this.imageList9_16_png.Images.SetKeyName(18, "belmetra9_icon_hilfe16.ico");
            this.imageList9_16_png.Images.SetKeyName(19, "belmetra9_icon_index_blue.ico");
            this.imageList9_16_png.Images.SetKeyName(20, "belmetra9_icon_index_blue16.ico");
            this.imageList9_16_png.Images.SetKeyName(21, "belmetra9_icon_index_green.ico");
            this.imageList9_16_png.Images.SetKeyName(22, "belmetra9_icon_index_green16.ico");
            this.imageList9_16_png.Images.SetKeyName(23, "belmetra9_icon_index_orange.ico");
            this.imageList9_16_png.Images.SetKeyName(24, "belmetra9_icon_index_orange16.ico");
            this.imageList9_16_png.Images.SetKeyName(25, "belmetra9_icon_belmetra_black.ico");
            this.imageList9_16_png.Images.SetKeyName(26, "belmetra9_icon_belmetra_black16.ico");
            this.imageList9_16_png.Images.SetKeyName(27, "belmetra9_icon_belmetra_green.ico");
            this.imageList9_16_png.Images.SetKeyName(28, "belmetra9_icon_belmetra_green16.ico");
            this.imageList9_16_png.Images.SetKeyName(29, "belmetra9_icon_month.ico");
            this.imageList9_16_png.Images.SetKeyName(30, "belmetra9_icon_month16.ico");
            this.imageList9_16_png.Images.SetKeyName(31, "belmetra9_icon_more.ico");
            this.imageList9_16_png.Images.SetKeyName(32, "belmetra9_icon_more16.ico");
            this.imageList9_16_png.Images.SetKeyName(33, "belmetra9_icon_note-1.ico");
            this.imageList9_16_png.Images.SetKeyName(34, "belmetra9_icon_note-2.ico");
            this.imageList9_16_png.Images.SetKeyName(35, "belmetra9_icon_note16-1.ico");
            this.imageList9_16_png.Images.SetKeyName(36, "belmetra9_icon_note16-2.ico");
            this.imageList9_16_png.Images.SetKeyName(37, "belmetra9_icon_options.ico");
            this.imageList9_16_png.Images.SetKeyName(38, "belmetra9_icon_options16.ico");
            this.imageList9_16_png.Images.SetKeyName(39, "belmetra9_icon_overview.ico");
            this.imageList9_16_png.Images.SetKeyName(40, "belmetra9_icon_overview16.ico");
            this.imageList9_16_png.Images.SetKeyName(41, "belmetra9_icon_pause.ico");
            this.imageList9_16_png.Images.SetKeyName(42, "belmetra9_icon_pause16.ico");
            this.imageList9_16_png.Images.SetKeyName(43, "belmetra9_icon_person.ico");
            this.imageList9_16_png.Images.SetKeyName(44, "belmetra9_icon_person16.ico");
            this.imageList9_16_png.Images.SetKeyName(45, "belmetra9_icon_play.ico");
            this.imageList9_16_png.Images.SetKeyName(46, "belmetra9_icon_play16.ico");
            this.imageList9_16_png.Images.SetKeyName(47, "belmetra9_icon_show.ico");
            this.imageList9_16_png.Images.SetKeyName(48, "belmetra9_icon_show16.ico");
            this.imageList9_16_png.Images.SetKeyName(49, "belmetra9_icon_stop.ico");
            this.imageList9_16_png.Images.SetKeyName(50, "belmetra9_icon_stop16.ico");
            this.imageList9_16_png.Images.SetKeyName(51, "belmetra9_icon_summary.ico");
            this.imageList9_16_png.Images.SetKeyName(52, "belmetra9_icon_summary16.ico");
            this.imageList9_16_png.Images.SetKeyName(53, "belmetra9_icon_task.ico");
            this.imageList9_16_png.Images.SetKeyName(54, "belmetra9_icon_task16.ico");
            this.imageList9_16_png.Images.SetKeyName(55, "belmetra9_icon_vor.ico");
            this.imageList9_16_png.Images.SetKeyName(56, "belmetra9_icon_vor16.ico");
            this.imageList9_16_png.Images.SetKeyName(57, "belmetra9_icon_week.ico");
            this.imageList9_16_png.Images.SetKeyName(58, "belmetra9_icon_week16.ico");
            this.imageList9_16_png.Images.SetKeyName(59, "Belmetra_Logo_Icon02b.png");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "belmetra2010_15 ico-overview.ico");
            this.imageList1.Images.SetKeyName(1, "belmetra2010_14 ico-datenbank.ico");
            this.imageList1.Images.SetKeyName(2, "belmetra2010_13 ico-vor.ico");
            this.imageList1.Images.SetKeyName(3, "belmetra2010_12 ico-zurück.ico");
            this.imageList1.Images.SetKeyName(4, "belmetra2010_11 ico-show.ico");
            this.imageList1.Images.SetKeyName(5, "belmetra2010_10 ico-hide.ico");
            this.imageList1.Images.SetKeyName(6, "belmetra2010_09 ico-monat.ico");
            this.imageList1.Images.SetKeyName(7, "belmetra2010_08 ico-woche.ico");
            this.imageList1.Images.SetKeyName(8, "belmetra2010_07 ico-tag.ico");
            this.imageList1.Images.SetKeyName(9, "belmetra2010_06 ico-summary.ico");
            this.imageList1.Images.SetKeyName(10, "belmetra2010_05 ico-options.ico");
            this.imageList1.Images.SetKeyName(11, "belmetra2010_04 ico-indexer.ico");
            this.imageList1.Images.SetKeyName(12, "belmetra2010_03 ico-more.ico");
            this.imageList1.Images.SetKeyName(13, "belmetra2010_02 ico-conversation.ico");
            this.imageList1.Images.SetKeyName(14, "belmetra2010_01 ico-belmetra.ico");
            // 
            // adxKeyboardShortcutOpenSearchdialog
            // 
            this.adxKeyboardShortcutOpenSearchdialog.ShortcutText = "Ctrl+F";
            this.adxKeyboardShortcutOpenSearchdialog.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.adxKeyboardShortcut1_Action_2);
            // 
            // adxKeyboardShortcutSelectedFolder
            // 
            this.adxKeyboardShortcutSelectedFolder.ShortcutText = "Ctrl+K";
            this.adxKeyboardShortcutSelectedFolder.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.adxKeyboardShortcut2_Action);
            // 
            // adxKeyboardShortcutCorrespondence
            // 
            this.adxKeyboardShortcutCorrespondence.ShortcutText = "Ctrl+Shift+X";
            this.adxKeyboardShortcutCorrespondence.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.adxKeyboardShortcutCorrespondence_Action);
            // 
            // adxRibbonTab1
            // 
            this.adxRibbonTab1.Caption = "Belmetra";
            this.adxRibbonTab1.Controls.Add(this.adxRibbonGroup1);
            this.adxRibbonTab1.Controls.Add(this.adxRibbonGroup3);
            this.adxRibbonTab1.Id = "adxRibbonTab_d0edaf8779174889ac9af5c638451f46";
            this.adxRibbonTab1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonTab1.Shared = true;
            // 
            // adxRibbonGroup1
            // 
            this.adxRibbonGroup1.Caption = "Search";
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonButtonBelmetra);
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonSeparator1);
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonComboBox1);
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonButtonMore);
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonButtonConversation);
            this.adxRibbonGroup1.Id = "adxRibbonGroup_01c1eac1015949008b923682bbb19e72";
            this.adxRibbonGroup1.Image = 28;
            this.adxRibbonGroup1.ImageList = this.imageList9_16_png;
            this.adxRibbonGroup1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonGroup1.Shared = true;
            // 
            // adxRibbonButtonBelmetra
            // 
            this.adxRibbonButtonBelmetra.Caption = "Belmetra";
            this.adxRibbonButtonBelmetra.Id = "adxRibbonButton_afa1170f3bbd4b818bdb7eede5622353";
            this.adxRibbonButtonBelmetra.Image = 3;
            this.adxRibbonButtonBelmetra.ImageList = this.imageList9_32;
            this.adxRibbonButtonBelmetra.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonBelmetra.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonBelmetra.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.adxRibbonButtonBelmetra.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButtonBelmetra_OnClick);
            // 
            // imageList9_32
            // 
            this.imageList9_32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList9_32.ImageStream")));
            this.imageList9_32.TransparentColor = System.Drawing.Color.White;
            this.imageList9_32.Images.SetKeyName(0, "belmetra9_icon_analytics.ico");
            this.imageList9_32.Images.SetKeyName(1, "belmetra9_icon_overview16.ico");
            this.imageList9_32.Images.SetKeyName(2, "xbelmetra9_icon_analytics.ico");
            this.imageList9_32.Images.SetKeyName(3, "belmetra.ico");
            this.imageList9_32.Images.SetKeyName(4, "belmetra9_icon_options.ico");
            this.imageList9_32.Images.SetKeyName(5, "belmetra9_icon_hilfe.ico");
            // 
            // adxRibbonSeparator1
            // 
            this.adxRibbonSeparator1.Id = "adxRibbonSeparator_79304f667f6d4fb69fa3fb6fe1c361e8";
            this.adxRibbonSeparator1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            // 
            // adxRibbonComboBox1
            // 
            this.adxRibbonComboBox1.Caption = "Search";
            this.adxRibbonComboBox1.Id = "adxRibbonComboBox_63d40c2f7548428f81cc4901e1744af7";
            this.adxRibbonComboBox1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonComboBox1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonComboBox1.ShowCaption = false;
            this.adxRibbonComboBox1.SizeString = "a very regular search and more";
            this.adxRibbonComboBox1.SuperTip = "Search";
            this.adxRibbonComboBox1.Text = "Search...";
            this.adxRibbonComboBox1.OnChange += new AddinExpress.MSO.ADXRibbonOnActionChange_EventHandler(this.adxRibbonComboBox1_OnChange);
            // 
            // adxRibbonButtonMore
            // 
            this.adxRibbonButtonMore.Caption = "Topic";
            this.adxRibbonButtonMore.Id = "adxRibbonButton_260c28d62b984584bbbfcb415eb26c1a";
            this.adxRibbonButtonMore.Image = 32;
            this.adxRibbonButtonMore.ImageList = this.imageList9_16_png;
            this.adxRibbonButtonMore.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonMore.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonMore.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton9_OnClick);
            // 
            // adxRibbonButtonConversation
            // 
            this.adxRibbonButtonConversation.Caption = "Conversation";
            this.adxRibbonButtonConversation.Id = "adxRibbonButton_913fb3389e6c4f539c37913fa861adba";
            this.adxRibbonButtonConversation.Image = 44;
            this.adxRibbonButtonConversation.ImageList = this.imageList9_16_png;
            this.adxRibbonButtonConversation.ImageTransparentColor = System.Drawing.Color.White;
            this.adxRibbonButtonConversation.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonConversation.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton4_OnClick);
            // 
            // adxRibbonGroup3
            // 
            this.adxRibbonGroup3.Caption = "Options";
            this.adxRibbonGroup3.Controls.Add(this.adxRibbonButtonOptions);
            this.adxRibbonGroup3.Controls.Add(this.adxRibbonMenu1);
            this.adxRibbonGroup3.Id = "adxRibbonGroup_7d954712ca6f426d8030f42d7c2afb59";
            this.adxRibbonGroup3.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup3.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            // 
            // adxRibbonButtonOptions
            // 
            this.adxRibbonButtonOptions.Caption = "Options";
            this.adxRibbonButtonOptions.Id = "adxRibbonButton_c876ee43a9b3436eb7b46bdadfdeee30";
            this.adxRibbonButtonOptions.Image = 4;
            this.adxRibbonButtonOptions.ImageList = this.imageList9_32;
            this.adxRibbonButtonOptions.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonOptions.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonOptions.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.adxRibbonButtonOptions.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton3_OnClick);
            // 
            // adxRibbonMenu1
            // 
            this.adxRibbonMenu1.Caption = "Help";
            this.adxRibbonMenu1.Controls.Add(this.adxRibbonButtonOnlineHelp);
            this.adxRibbonMenu1.Controls.Add(this.adxRibbonButton1);
            this.adxRibbonMenu1.Controls.Add(this.adxRibbonButtonUpdates);
            this.adxRibbonMenu1.Controls.Add(this.adxRibbonButtonSendReport);
            this.adxRibbonMenu1.Controls.Add(this.adxRibbonButtonTellAFriend);
            this.adxRibbonMenu1.Controls.Add(this.adxRibbonButtonBuy);
            this.adxRibbonMenu1.Controls.Add(this.adxRibbonButtonAbout);
            this.adxRibbonMenu1.Id = "adxRibbonMenu_118f639345ba4cc6a2303e25cb709d4c";
            this.adxRibbonMenu1.Image = 5;
            this.adxRibbonMenu1.ImageList = this.imageList9_32;
            this.adxRibbonMenu1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonMenu1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonMenu1.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            // 
            // adxRibbonButtonOnlineHelp
            // 
            this.adxRibbonButtonOnlineHelp.Caption = "User Guide";
            this.adxRibbonButtonOnlineHelp.Id = "adxRibbonButton_d8600302dfa4410e9001b90a7c23071f";
            this.adxRibbonButtonOnlineHelp.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonOnlineHelp.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonOnlineHelp.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton11_OnClick);
            // 
            // adxRibbonButton1
            // 
            this.adxRibbonButton1.Caption = "Help Center";
            this.adxRibbonButton1.Id = "adxRibbonButton_6c8e012b18814675a457e966b8f5a8be";
            this.adxRibbonButton1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButton1.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton1_OnClick_1);
            // 
            // adxRibbonButtonUpdates
            // 
            this.adxRibbonButtonUpdates.Caption = "Check for Updates...";
            this.adxRibbonButtonUpdates.Id = "adxRibbonButton_a7c150d8bfad4d6b9662feca98b44ac8";
            this.adxRibbonButtonUpdates.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonUpdates.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonUpdates.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton12_OnClick);
            // 
            // adxRibbonButtonSendReport
            // 
            this.adxRibbonButtonSendReport.Caption = "Send Report...";
            this.adxRibbonButtonSendReport.Id = "adxRibbonButton_e020af343e00427ca37108b057ee6226";
            this.adxRibbonButtonSendReport.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonSendReport.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonSendReport.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton13_OnClick);
            // 
            // adxRibbonButtonTellAFriend
            // 
            this.adxRibbonButtonTellAFriend.Caption = "Tell a Friend...";
            this.adxRibbonButtonTellAFriend.Id = "adxRibbonButton_0a71a72a587e405d9a8ee9bcfd3776c1";
            this.adxRibbonButtonTellAFriend.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonTellAFriend.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonTellAFriend.Visible = false;
            this.adxRibbonButtonTellAFriend.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton14_OnClick);
            // 
            // adxRibbonButtonBuy
            // 
            this.adxRibbonButtonBuy.Caption = "Buy and register...";
            this.adxRibbonButtonBuy.Id = "adxRibbonButton_31538317f7904a92b2b1ae984cccd04d";
            this.adxRibbonButtonBuy.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonBuy.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonBuy.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton15_OnClick);
            // 
            // adxRibbonButtonAbout
            // 
            this.adxRibbonButtonAbout.Caption = "About";
            this.adxRibbonButtonAbout.Id = "adxRibbonButton_613c350786dc4f3c826e2e1f0b65fc7c";
            this.adxRibbonButtonAbout.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonAbout.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonAbout.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton10_OnClick);
            // 
            // AddinModule
            // 
            this.AddinName = "Belmetra";
            this.Description = "Belmetra";
            this.DisplayAlerts = false;
            this.HandleShortcuts = true;
            this.RegisterForAllUsers = true;
            this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
            this.AddinInitialize += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinInitialize);
            this.AddinStartupComplete += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinStartupComplete);
            this.AddinFinalize += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinFinalize);
            this.AddinBeginShutdown += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinBeginShutdown);
            this.OnError += new AddinExpress.MSO.ADXError_EventHandler(this.AddinModule_OnError);
            this.OnRibbonBeforeCreate += new AddinExpress.MSO.ADXRibbonBeforeCreate_EventHandler(this.AddinModule_OnRibbonBeforeCreate);

        }

        public override IContainer GetContainer()
        {
            if (components == null)
                components = new Container();

            return components;
        }

        [ComRegisterFunction]
        public static void AddinRegister(Type t)
        {
            ADXAddinModule.ADXRegister(t);
        }

        [ComUnregisterFunction]
        public static void AddinUnregister(Type t)
        {
            ADXAddinModule.ADXUnregister(t);
        }

        public override void UninstallControls()
        {
            base.UninstallControls();
        }
        #endregion
    }
}
