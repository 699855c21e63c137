/*
 * The two kinds of change a change-list item can record.
 */
namespace Belmetra
{
    public enum ChangeListItemType
    {
        MessageIsNew,
        MessageIsDeleted
    }
}
