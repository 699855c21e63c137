/*
 * One pending mail change for the indexer, located by Outlook entry, store and parent IDs, with
 * its kind, a tag and the subject. Public setters and the empty constructor let XmlSerializer
 * rebuild it from the change-list file.
 */
namespace Belmetra
{
    public class ChangeListItem
    {
        /// <summary>
        /// For XML serialization.
        /// </summary>
        public ChangeListItem()
        {
        }

        /// <summary>
        /// Stores each argument as given; none is checked for null.
        /// </summary>
        public ChangeListItem(string entryId, string storeId, string parentId, ChangeListItemType type, string tag, string subject)
        {
            EntryId = entryId;
            StoreId = storeId;
            ParentId = parentId;
            Type = type;
            Tag = tag;
            Subject = subject;
        }

        public string EntryId { get; set; }
        public string StoreId { get; set; }
        public string ParentId { get; set; }
        public ChangeListItemType Type { get; set; }
        public string Tag { get; set; }
        public string Subject { get; set; }
    }
}
