// Stand-in for Add-in Express (AddinExpress.MSO): the legacy command bar and its controls. The
// stand-in Outlook shows a visible command bar as a tool strip in its explorer window.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AddinExpress.MSO
{
    public class ADXOlExplorerCommandBar : Component
    {
        private bool _visible = true;

        public ADXOlExplorerCommandBar(IContainer container)
        {
            container.Add(this);
        }

        public string CommandBarName { get; set; }
        public string CommandBarTag { get; set; }
        public string Description { get; set; }
        public ADXOlExplorerItemTypes ItemTypes { get; set; }
        public bool Temporary { get; set; }
        public int UpdateCounter { get; set; }
        public bool UseForRibbon { get; set; }
        public List<ADXCommandBarControl> Controls { get; } = new List<ADXCommandBarControl>();

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (VisibleChanged != null)
                    VisibleChanged(this, EventArgs.Empty);
            }
        }

        internal event EventHandler VisibleChanged;
    }

    public class ADXCommandBarControl : Component
    {
        public ADXCommandBarControl(IContainer container)
        {
            container.Add(this);
        }

        public string Caption { get; set; } = "";
        public string ControlTag { get; set; }
        public string TooltipText { get; set; }
        public bool Temporary { get; set; }
        public int UpdateCounter { get; set; }
        public bool BeginGroup { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class ADXCommandBarButton : ADXCommandBarControl
    {
        public ADXCommandBarButton(IContainer container) : base(container)
        {
        }

        public int Image { get; set; } = -1;
        public ImageList ImageList { get; set; }
        public Color ImageTransparentColor { get; set; }
        public ADXMsoButtonStyle Style { get; set; }

        public event ADXClick_EventHandler Click;

        internal void RaiseClick()
        {
            if (Click != null)
                Click(this);
        }
    }

    public class ADXCommandBarComboBox : ADXCommandBarControl
    {
        public ADXCommandBarComboBox(IContainer container) : base(container)
        {
        }

        public string Text { get; set; } = "";
        public int DropDownWidth { get; set; }
        public int Width { get; set; }

        public event ADXChange_EventHandler Change;

        public void Clear()
        {
            // This only empties Text, because the stub keeps no list items; Office's combo box
            // Clear also removes all of its list items.
            Text = "";
        }

        /// <summary>
        /// What a person's typed entry does: the text is set first, then Change is raised.
        /// </summary>
        internal void Enter(string typed)
        {
            Text = typed;
            if (Change != null)
                Change(this);
        }
    }

    public class ADXCommandBarPopup : ADXCommandBarControl
    {
        public ADXCommandBarPopup(IContainer container) : base(container)
        {
        }

        public List<ADXCommandBarControl> Controls { get; } = new List<ADXCommandBarControl>();
    }
}
