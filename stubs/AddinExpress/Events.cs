// Stand-in for Add-in Express (AddinExpress.MSO): keyboard shortcuts, Outlook application events,
// the error event's arguments, the event handler types and the enums that the add-in names.
using System;
using System.ComponentModel;

namespace AddinExpress.MSO
{
    public delegate void ADXEvents_EventHandler(object sender, EventArgs e);
    public delegate void ADXError_EventHandler(ADXErrorEventArgs e);
    public delegate void ADXRibbonBeforeCreate_EventHandler(object sender, string ribbonId);
    public delegate void ADXClick_EventHandler(object sender);
    public delegate void ADXChange_EventHandler(object sender);
    public delegate void ADXAction_EventHandler(object sender);
    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);
    public delegate void ADXRibbonOnActionChange_EventHandler(object sender, IRibbonControl control, string text);

    public enum ADXOfficeHostApp { ohaOutlook }
    public enum ADXOlExplorerItemTypes { olXplAll }
    public enum ADXMsoButtonStyle { msoButtonIcon, msoButtonIconAndCaption }
    public enum ADXRibbons { msrOutlookExplorer }
    public enum ADXRibbonXControlSize { RibbonControlSizeLarge }

    public class ADXErrorEventArgs : EventArgs
    {
        public ADXErrorEventArgs(Exception error)
        {
            ADXError = error;
        }

        public Exception ADXError { get; private set; }
    }

    public class ADXKeyboardShortcut : Component
    {
        public ADXKeyboardShortcut(IContainer container)
        {
            container.Add(this);
        }

        public string ShortcutText { get; set; } = "";
        public bool Enabled { get; set; } = true;

        public event ADXAction_EventHandler Action;

        internal void RaiseAction()
        {
            if (Action != null)
                Action(this);
        }
    }

    public class ADXOutlookAppEvents : Component
    {
        public ADXOutlookAppEvents(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Only Quit exists in this stub; the Add-in Express component also forwards Outlook's
        /// other application events.
        /// </summary>
        public event EventHandler Quit;

        internal void RaiseQuit()
        {
            if (Quit != null)
                Quit(this, EventArgs.Empty);
        }
    }
}
