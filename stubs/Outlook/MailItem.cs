// Stand-in for Outlook (Microsoft.Office.Interop.Outlook): a mail and its attachments. Moving a
// mail raises BeforeItemMove on its folder, gives it a new EntryID as a store does and raises
// ItemAdd in the target; changing UnRead raises ItemChange on its folder's items.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// Parent links each mail to its folder, and UnRead and Move use it to reach that folder's
    /// events. A mail built by the no-argument constructor starts read, with empty strings.
    /// </summary>
    public class MailItem
    {
        private bool _unRead;

        internal MailItem()
        {
            EntryID = "";
            Subject = "";
            Body = "";
            SenderName = "";
            SenderEmailAddress = "";
            To = "";
            Attachments = new Attachments();
        }

        internal MailItem(string senderName, string senderEmailAddress, string subject, string body) : this()
        {
            EntryID = NameSpace.NewId();
            SenderName = senderName;
            SenderEmailAddress = senderEmailAddress;
            Subject = subject;
            Body = body;
            _unRead = true;
        }

        public string EntryID { get; private set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string SenderName { get; private set; }
        public string SenderEmailAddress { get; private set; }
        public string To { get; set; }
        public object Parent { get; internal set; }
        public Attachments Attachments { get; private set; }

        public bool UnRead
        {
            get { return _unRead; }
            set
            {
                if (_unRead == value)
                    return;
                _unRead = value;
                MAPIFolder folder = Parent as MAPIFolder;
                if (folder != null)
                    folder.Items.RaiseItemChange(this);
            }
        }

        public object Move(MAPIFolder DestFldr)
        {
            MAPIFolder folder = (MAPIFolder)Parent;
            if (!folder.RaiseBeforeItemMove(this, DestFldr))
                return this;
            folder.Items.Remove(this);
            EntryID = NameSpace.NewId();
            Parent = DestFldr;
            DestFldr.Items.Add(this);
            return this;
        }

        public void Display()
        {
            new InspectorWindow(this).Show();
        }
    }

    public class Attachments : IEnumerable
    {
        private readonly List<Attachment> _attachments = new List<Attachment>();

        public int Count
        {
            get { return _attachments.Count; }
        }

        /// <summary>
        /// Source must be a file path string here, while Outlook also accepts an Outlook item.
        /// </summary>
        public Attachment Add(object Source)
        {
            Attachment attachment = new Attachment((string)Source);
            _attachments.Add(attachment);
            return attachment;
        }

        public IEnumerator GetEnumerator()
        {
            return _attachments.GetEnumerator();
        }
    }

    public class Attachment
    {
        internal Attachment(string path)
        {
            FileName = Path.GetFileName(path);
        }

        public string FileName { get; private set; }
    }
}
