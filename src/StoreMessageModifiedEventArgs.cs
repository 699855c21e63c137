/*
 * Event data for a change to a stored message: Reason tells a modification from a move out of its
 * folder, and the strings hold entry, store and parent IDs.
 */
using System;

namespace Belmetra
{
    public class StoreMessageModifiedEventArgs : EventArgs
    {
        public enum ModifiedType
        {
            Modified,
            MovedOutOfFolder
        }

        public ModifiedType Reason { get; set; }
        public string EntryId { get; set; }
        public string EntryOldId { get; set; }
        public string StoreId { get; set; }
        public string ParentId { get; set; }
        public string OldParentId { get; set; }
    }
}
