// Stand-in for Outlook (Microsoft.Office.Interop.Outlook): the session, its folders and their
// items. One store, read from a mailbox text file: one mail a line, tab-separated: folder path
// (Inbox, Inbox/Projects), sender name, sender address, subject, body.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// Reads the mailbox file once into a single root folder named after the file, creates each
    /// folder path segment under it on first use, and lets folders and item lists raise the add,
    /// change and move events that handlers attach to.
    /// </summary>
    public delegate void ItemsEvents_ItemAddEventHandler(object Item);
    public delegate void ItemsEvents_ItemChangeEventHandler(object Item);
    public delegate void MAPIFolderEvents_12_BeforeItemMoveEventHandler(object Item, MAPIFolder MoveTo, ref bool Cancel);

    public class NameSpace
    {
        internal NameSpace(string mailboxPath)
        {
            Folders = new Folders();
            Root = new MAPIFolder(Path.GetFileNameWithoutExtension(mailboxPath), NewId());
            Folders.Add(Root);
            foreach (string line in File.ReadAllLines(mailboxPath))
            {
                string[] fields = line.Split('\t');
                if (fields.Length < 5)
                    continue;
                MAPIFolder folder = Root;
                foreach (string name in fields[0].Split('/'))
                {
                    folder = folder.Folders.GetOrAdd(name, folder.StoreID);
                }
                folder.Items.Add(new MailItem(fields[1], fields[2], fields[3], fields[4]) { Parent = folder });
            }
        }

        public Folders Folders { get; private set; }

        internal MAPIFolder Root { get; private set; }

        internal static string NewId()
        {
            return Guid.NewGuid().ToString("N").ToUpperInvariant();
        }
    }

    public class MAPIFolder
    {
        internal MAPIFolder(string name, string storeId)
        {
            Name = name;
            StoreID = storeId;
            EntryID = NameSpace.NewId();
            Items = new Items();
            Folders = new Folders();
        }

        public string Name { get; private set; }
        public string EntryID { get; private set; }
        public string StoreID { get; private set; }
        public Items Items { get; private set; }
        public Folders Folders { get; private set; }

        public event MAPIFolderEvents_12_BeforeItemMoveEventHandler BeforeItemMove;

        /// <summary>
        /// Answers false when a handler cancels the move.
        /// </summary>
        internal bool RaiseBeforeItemMove(object item, MAPIFolder moveTo)
        {
            bool cancel = false;
            if (BeforeItemMove != null)
                BeforeItemMove(item, moveTo, ref cancel);
            return !cancel;
        }
    }

    public class Folders : IEnumerable
    {
        private readonly List<MAPIFolder> _folders = new List<MAPIFolder>();

        public IEnumerator GetEnumerator()
        {
            return _folders.GetEnumerator();
        }

        internal void Add(MAPIFolder folder)
        {
            _folders.Add(folder);
        }

        internal MAPIFolder GetOrAdd(string name, string storeId)
        {
            MAPIFolder folder = _folders.Find(f => f.Name == name);
            if (folder == null)
            {
                folder = new MAPIFolder(name, storeId);
                _folders.Add(folder);
            }
            return folder;
        }
    }

    public class Items : IEnumerable
    {
        private readonly List<object> _items = new List<object>();

        public int Count
        {
            get { return _items.Count; }
        }

        public object this[int Index]
        {
            get { return _items[Index - 1]; }
        }

        public event ItemsEvents_ItemAddEventHandler ItemAdd;
        public event ItemsEvents_ItemChangeEventHandler ItemChange;

        public IEnumerator GetEnumerator()
        {
            return _items.ToList().GetEnumerator();
        }

        internal void Add(object item)
        {
            _items.Add(item);
            if (ItemAdd != null)
                ItemAdd(item);
        }

        /// <summary>
        /// Outlook's Items.Remove takes a 1-based index; this internal one takes the item itself.
        /// </summary>
        internal void Remove(object item)
        {
            _items.Remove(item);
        }

        internal void RaiseItemChange(object item)
        {
            if (ItemChange != null)
                ItemChange(item);
        }
    }
}
