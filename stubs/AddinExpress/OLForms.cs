// Stand-in for Add-in Express (AddinExpress.OL): forms embedded in Outlook's explorer. ApplyTo
// creates the form that FormClassName names, from the owner module's assembly, and docks it in the
// stand-in Outlook's explorer window.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Office.Interop.Outlook;

namespace AddinExpress.OL
{
    public enum ADXOlExplorerItemTypes { olXplAll }
    public enum ADXRegionBorderStyle { olBorder3D }
    public enum ADXOlSplitterBehavior { doNotShowSplitter }
    public enum ADXOlExplorerLayout { xplTopRm }

    /// <summary>
    /// This adds nothing to Form, whereas the Add-in Express form exposes the Outlook window that
    /// hosts it.
    /// </summary>
    public class ADXOlForm : Form
    {
    }

    public class ADXOlFormsManager : Component
    {
        public ADXOlFormsManager(IContainer container)
        {
            container.Add(this);
            Items = new ADXOlFormsCollection(this);
        }

        public ADXOlFormsCollection Items { get; private set; }

        internal ADXAddinModule Owner { get; private set; }

        public void SetOwner(ADXAddinModule module)
        {
            Owner = module;
        }
    }

    public class ADXOlFormsCollection
    {
        private readonly ADXOlFormsManager _manager;
        private readonly List<ADXOlFormsCollectionItem> _items = new List<ADXOlFormsCollectionItem>();

        internal ADXOlFormsCollection(ADXOlFormsManager manager)
        {
            _manager = manager;
        }

        public void Add(ADXOlFormsCollectionItem item)
        {
            item.Manager = _manager;
            _items.Add(item);
        }
    }

    public class ADXOlFormsCollectionItem : Component
    {
        private readonly Dictionary<Explorer, ADXOlForm> _forms = new Dictionary<Explorer, ADXOlForm>();
        private bool _enabled = true;

        public ADXOlFormsCollectionItem(IContainer container)
        {
            container.Add(this);
        }

        internal ADXOlFormsManager Manager { get; set; }

        public ADXOlExplorerItemTypes ExplorerItemTypes { get; set; }
        public string FormClassName { get; set; }
        public bool IsHiddenStateAllowed { get; set; }
        public ADXRegionBorderStyle RegionBorder { get; set; }
        public ADXOlSplitterBehavior Splitter { get; set; }
        public bool UseOfficeThemeForBackground { get; set; }
        public ADXOlExplorerLayout ExplorerLayout { get; set; }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                foreach (ADXOlForm form in _forms.Values)
                {
                    form.Visible = value;
                }
            }
        }

        public int FormInstanceCount
        {
            get { return _forms.Count; }
        }

        public ADXOlForm FormInstances(int index)
        {
            return new List<ADXOlForm>(_forms.Values)[index];
        }

        /// <summary>
        /// Creates the form once for the explorer and docks it at the top of its window.
        /// </summary>
        public void ApplyTo(object explorerObj)
        {
            // Every form is docked at the top, and ExplorerLayout, RegionBorder, Splitter and
            // ExplorerItemTypes are stored but not read by this stub; Add-in Express places the
            // form in the region that ExplorerLayout names.
            Explorer explorer = (Explorer)explorerObj;
            if (_forms.ContainsKey(explorer))
                return;

            Type formType = Manager.Owner.GetType().Assembly.GetType(FormClassName, true);
            ADXOlForm form = (ADXOlForm)Activator.CreateInstance(formType);
            _forms.Add(explorer, form);
            explorer.DockTop(form);
            form.Visible = _enabled;
        }
    }
}
