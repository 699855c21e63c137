// Stand-in for Outlook (Microsoft.Office.Interop.Outlook): the window that MailItem.Display opens,
// a plain read-only view of the mail.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// Keeps the shown mail in Item so tests can read back what Display opened.
    /// </summary>
    public class InspectorWindow : Form
    {
        public InspectorWindow(MailItem item)
        {
            Item = item;
            List<string> files = new List<string>();
            foreach (Attachment attachment in item.Attachments)
            {
                files.Add(attachment.FileName);
            }
            TextBox view = new TextBox();
            view.Multiline = true;
            view.ReadOnly = true;
            view.ScrollBars = ScrollBars.Vertical;
            view.Dock = DockStyle.Fill;
            view.Text = "From: " + item.SenderName + " <" + item.SenderEmailAddress + ">\r\nTo: " + item.To
                + "\r\nSubject: " + item.Subject + "\r\nAttachments: " + string.Join(", ", files)
                + "\r\n\r\n" + item.Body;
            Controls.Add(view);
            Text = item.Subject;
            Size = new Size(600, 400);
        }

        public MailItem Item { get; private set; }
    }
}
