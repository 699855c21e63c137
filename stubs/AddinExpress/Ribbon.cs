// Stand-in for Add-in Express (AddinExpress.MSO): the ribbon tab and its controls. The stand-in
// Outlook shows the tab as a tool strip in its explorer window (Outlook 14 and later).
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AddinExpress.MSO
{
    public interface IRibbonControl
    {
        string Id { get; }
    }

    public class ADXRibbonControl : Component, IRibbonControl
    {
        public ADXRibbonControl(IContainer container)
        {
            container.Add(this);
        }

        public string Id { get; set; }
        public string Caption { get; set; } = "";
        public string SuperTip { get; set; }
        public bool Visible { get; set; } = true;
        public bool Shared { get; set; }
        public ADXRibbons Ribbons { get; set; }
        public int Image { get; set; } = -1;
        public ImageList ImageList { get; set; }
        public Color ImageTransparentColor { get; set; }
        public ADXRibbonXControlSize Size { get; set; }
        public List<ADXRibbonControl> Controls { get; } = new List<ADXRibbonControl>();
    }

    public class ADXRibbonTab : ADXRibbonControl
    {
        public ADXRibbonTab(IContainer container) : base(container)
        {
        }
    }

    public class ADXRibbonGroup : ADXRibbonControl
    {
        public ADXRibbonGroup(IContainer container) : base(container)
        {
        }
    }

    public class ADXRibbonMenu : ADXRibbonControl
    {
        public ADXRibbonMenu(IContainer container) : base(container)
        {
        }
    }

    public class ADXRibbonSeparator : ADXRibbonControl
    {
        public ADXRibbonSeparator(IContainer container) : base(container)
        {
        }
    }

    public class ADXRibbonButton : ADXRibbonControl
    {
        public ADXRibbonButton(IContainer container) : base(container)
        {
        }

        public event ADXRibbonOnAction_EventHandler OnClick;

        internal void RaiseClick()
        {
            // Pressed is passed as false every time, because the stub has no toggle state; Add-in
            // Express passes a toggle button's state here.
            if (OnClick != null)
                OnClick(this, this, false);
        }
    }

    public class ADXRibbonComboBox : ADXRibbonControl
    {
        public ADXRibbonComboBox(IContainer container) : base(container)
        {
        }

        public string Text { get; set; } = "";
        public bool ShowCaption { get; set; } = true;
        public string SizeString { get; set; }

        public event ADXRibbonOnActionChange_EventHandler OnChange;

        /// <summary>
        /// What a person's typed entry does: the text is set first, then OnChange is raised.
        /// </summary>
        internal void Enter(string typed)
        {
            Text = typed;
            if (OnChange != null)
                OnChange(this, this, typed);
        }
    }
}
