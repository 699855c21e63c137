/*
 * Subscribes to Outlook's item events on every folder of the session and turns each event on a
 * mail into a MessageChanged notification. ConnectOutlookAppFromPlugin must come before
 * InitRedemption, which walks the folder tree. DisconnectRDO removes the handlers from each folder
 * recorded while watching.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Outlook;

namespace Belmetra
{
    /// <summary>
    /// Watches Outlook's folders for changed, added and moved mails through Outlook's own object
    /// model and reports each as MessageChanged.
    /// </summary>
    public class OutlookConnector
    {
        /// <summary>
        /// Set by ConnectOutlookAppFromPlugin; InitRedemption reads it.
        /// </summary>
        private _Application _outlookApp;
        /// <summary>
        /// Records the subscribed folders so DisconnectRDO can unhook them.
        /// </summary>
        private readonly List<MAPIFolder> _watchedFolders = new List<MAPIFolder>();

        public event EventHandler<StoreMessageModifiedEventArgs> MessageChanged;

        public void ConnectOutlookAppFromPlugin(_Application outlookApp)
        {
            _outlookApp = outlookApp;
        }

        /// <summary>
        /// Starts watching every folder of the session, subfolders included.
        /// </summary>
        public void InitRedemption(bool forDesktop, string addinDir)
        {
            // The session's top-level folders are its stores; Watch descends into each.
            foreach (MAPIFolder folder in _outlookApp.Session.Folders)
            {
                Watch(folder);
            }
        }

        /// <summary>
        /// Stops watching; safe when never connected and when called twice.
        /// </summary>
        public void DisconnectRDO()
        {
            // Works over the recorded folders only; an empty list does nothing.
            foreach (MAPIFolder folder in _watchedFolders)
            {
                folder.Items.ItemAdd -= Items_ItemModified;
                folder.Items.ItemChange -= Items_ItemModified;
                folder.BeforeItemMove -= Folder_BeforeItemMove;
            }
            _watchedFolders.Clear();
        }

        private void Watch(MAPIFolder folder)
        {
            // Adding and changing share one handler, so both are reported as Modified.
            folder.Items.ItemAdd += Items_ItemModified;
            folder.Items.ItemChange += Items_ItemModified;
            folder.BeforeItemMove += Folder_BeforeItemMove;
            // Recorded before its subfolders, depth first.
            _watchedFolders.Add(folder);
            foreach (MAPIFolder subFolder in folder.Folders)
            {
                Watch(subFolder);
            }
        }

        private void Items_ItemModified(object item)
        {
            MailItem mail = item as MailItem;
            // Contacts, meetings and other non-mail items are ignored.
            if (mail == null) return;
            // Gives the store and folder IDs for the notification.
            MAPIFolder folder = (MAPIFolder)mail.Parent;
            // For an add or change the mail stays where it is, so the old and new IDs match.
            Raise(new StoreMessageModifiedEventArgs
            {
                Reason = StoreMessageModifiedEventArgs.ModifiedType.Modified,
                EntryId = mail.EntryID,
                EntryOldId = mail.EntryID,
                StoreId = folder.StoreID,
                ParentId = folder.EntryID,
                OldParentId = folder.EntryID
            });
        }

        private void Folder_BeforeItemMove(object item, MAPIFolder moveTo, ref bool cancel)
        {
            MailItem mail = item as MailItem;
            if (mail == null) return;
            MAPIFolder folder = (MAPIFolder)mail.Parent;
            // The event fires before the move, so mail.Parent is still the source folder while
            // moveTo is the destination. cancel stays untouched, so the move goes ahead.
            Raise(new StoreMessageModifiedEventArgs
            {
                Reason = StoreMessageModifiedEventArgs.ModifiedType.MovedOutOfFolder,
                EntryId = mail.EntryID,
                EntryOldId = mail.EntryID,
                StoreId = folder.StoreID,
                ParentId = moveTo.EntryID,
                OldParentId = folder.EntryID
            });
        }

        private void Raise(StoreMessageModifiedEventArgs e)
        {
            // Copies the handler first so a handler removed between the check and the call cannot
            // leave a null.
            EventHandler<StoreMessageModifiedEventArgs> handler = MessageChanged;
            if (handler != null) handler(this, e);
        }
    }
}
