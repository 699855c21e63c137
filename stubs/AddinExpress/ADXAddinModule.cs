// Stand-in for Add-in Express (AddinExpress.MSO): the add-in module that Office loads. The stand-in
// Outlook (Microsoft.Office.Interop.Outlook._Application) calls the internal host methods below in
// Office's order; an exception escaping a handler goes to OnError instead of into the host.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace AddinExpress.MSO
{
    public class ADXAddinModule : Component
    {
        private IContainer _container;

        public object HostApplication { get; private set; }
        public string HostVersion { get; private set; }
        public bool HandleShortcuts { get; set; }
        public string AddinName { get; set; }
        public string Description { get; set; }
        public bool DisplayAlerts { get; set; }
        public bool RegisterForAllUsers { get; set; }
        public ADXOfficeHostApp SupportedApps { get; set; }

        public event ADXEvents_EventHandler AddinInitialize;
        public event ADXEvents_EventHandler AddinStartupComplete;
        public event ADXEvents_EventHandler AddinBeginShutdown;
        public event ADXEvents_EventHandler AddinFinalize;
        public event ADXError_EventHandler OnError;
        public event ADXRibbonBeforeCreate_EventHandler OnRibbonBeforeCreate;

        public virtual IContainer GetContainer()
        {
            if (_container == null)
                _container = new Container();
            return _container;
        }

        /// <summary>
        /// Takes the module's command bars out of the host's window.
        /// </summary>
        public virtual void UninstallControls()
        {
            foreach (ADXOlExplorerCommandBar commandBar in Components<ADXOlExplorerCommandBar>())
            {
                commandBar.Visible = false;
            }
        }

        /// <summary>
        /// Writes the add-in's Outlook registration key (HKLM when the module registers for all
        /// users, else HKCU), as the installer's COM registration does.
        /// </summary>
        public static void ADXRegister(Type t)
        {
            // This writes only the Outlook add-in key; the registration in Add-in Express also
            // registers the module as a COM class, which Office needs in order to create the
            // add-in from its ProgID.
            using (ADXAddinModule module = (ADXAddinModule)Activator.CreateInstance(t))
            using (RegistryKey key = Hive(module).CreateSubKey(AddinKey(t)))
            {
                key.SetValue("FriendlyName", module.AddinName);
                key.SetValue("Description", module.Description);
                key.SetValue("LoadBehavior", 3);
            }
        }

        public static void ADXUnregister(Type t)
        {
            using (ADXAddinModule module = (ADXAddinModule)Activator.CreateInstance(t))
            {
                Hive(module).DeleteSubKeyTree(AddinKey(t), false);
            }
        }

        private static RegistryKey Hive(ADXAddinModule module)
        {
            return module.RegisterForAllUsers ? Registry.LocalMachine : Registry.CurrentUser;
        }

        private static string AddinKey(Type t)
        {
            ProgIdAttribute progId = (ProgIdAttribute)Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute));
            return @"Software\Microsoft\Office\Outlook\Addins\" + progId.Value;
        }

        internal IEnumerable<T> Components<T>()
        {
            return GetContainer().Components.OfType<T>().ToList();
        }

        internal void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                if (OnError != null)
                    OnError(new ADXErrorEventArgs(e));
            }
        }

        internal void OnConnection(object application, string version)
        {
            HostApplication = application;
            HostVersion = version;
            Raise(AddinInitialize);
        }

        internal void RibbonBeforeCreate(string ribbonId)
        {
            Guard(() => { if (OnRibbonBeforeCreate != null) OnRibbonBeforeCreate(this, ribbonId); });
        }

        internal void OnStartupComplete()
        {
            Raise(AddinStartupComplete);
        }

        internal void OnQuit()
        {
            foreach (ADXOutlookAppEvents appEvents in Components<ADXOutlookAppEvents>())
            {
                Guard(appEvents.RaiseQuit);
            }
        }

        internal void OnBeginShutdown()
        {
            Raise(AddinBeginShutdown);
        }

        internal void OnDisconnection()
        {
            Raise(AddinFinalize);
        }

        private void Raise(ADXEvents_EventHandler handler)
        {
            Guard(() => { if (handler != null) handler(this, EventArgs.Empty); });
        }
    }
}
