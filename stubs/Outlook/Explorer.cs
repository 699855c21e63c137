// Stand-in for Outlook (Microsoft.Office.Interop.Outlook): the explorer and its selection, read
// from the stand-in's explorer window.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Outlook
{
    public class Explorer
    {
        private readonly ExplorerWindow _window;

        internal Explorer(ExplorerWindow window)
        {
            _window = window;
        }

        public Selection Selection
        {
            get { return new Selection(_window.SelectedMails()); }
        }

        public MAPIFolder CurrentFolder
        {
            get { return _window.CurrentFolder; }
        }

        internal void DockTop(Control form)
        {
            _window.DockTop(form);
        }
    }

    public class Selection
    {
        private readonly List<MailItem> _items;

        internal Selection(List<MailItem> items)
        {
            _items = items;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public object this[int Index]
        {
            get { return _items[Index - 1]; }
        }
    }
}
