/*
 * Status and kind codes. Records store such values in int or byte columns.
 */
namespace CYDALIA
{
    public enum RoleType { Normal }

    public enum GroupUserStatus { NoCheck, User, Admin }

    public enum MessageBoxType { Inbox, Outbox }

    public enum CYDALIANoteType { Video }

    public enum EntryStatus { Normal, Waiting, Vandalized }
}
