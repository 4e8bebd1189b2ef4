namespace DalsaNex
{
    // Codes that the adapters send to the database and compare with the rows it returns. The
    // status codes of saved rows follow OBJ_ADDED (1), OBJ_MODIFIED (2) and OBJ_REMOVED (3); the
    // activity codes follow the activities report: 0 viewed, 1 created, 2 updated, 3 deleted.

    public enum DBActionType { Insert = 1, Update = 2, Delete = 3 }

    public enum SaveAction { Inserting = 1, Updating = 2, Deleting = 3, INSERTED = 1, UPDATED = 2, DELETED = 3 }

    public enum RowStatus { inserted = 1, modified = 2, deleted = 3 }

    public enum Persistence { Created = 1, Modified = 2, Deleted = 3 }

    public static class Proutility
    {
        public enum RowStatus { New = 1, Modified = 2, Deleted = 3 }
    }

    public static class DataConstants
    {
        public static class Set
        {
            public enum ItemStatus { New = 1, Update = 2, Delete = 3 }
            public enum MasterStatus { Modify = 2 }
            // The lock kinds that p_pln.GetInputLock tells apart.
            public enum ManagementLockType { Generic = 0, HR = 1, Custom = 2 }
        }
    }

    public enum EventTypes { Insert = 1, Update = 2, Delete = 3 }

    public enum EventId { insert = 1, update = 2, delete = 3 }

    public enum TRANSACTION_ACTION { SAVE = 2, DELETE = 3 }

    public enum TransactionType { Update = 2, Delete = 3 }

    public enum Audit_Item_Type { Update = 2 }

    public enum SecurityActivity { AddUser = 1, UpdateUser = 2, DeleteUser = 3 }

    public enum AccessActivity { LogInOut = 0 }

    public enum LOG_ACTIVITIES { INTEGRATE = 2 }

    public static class ActivityType
    {
        public const int Insert = 1;
        public const int NewCapital = 1;
        public const int ModifyCapital = 2;
        public const int DeleteCapital = 3;
    }

    public static class ActivityActionID
    {
        public const int Insert = 1;
        public const int Update = 2;
        public const int Delete = 3;
    }

    public static class SupportedTransactions
    {
        public const int Import = 1;
    }

    public static class GLUtilities
    {
        public static class Utils
        {
            public enum GarvizaUpdateType { MODIFIED = 2, DELETED = 3 }
        }
    }

    public static class Globals
    {
        // An id argument that asks for all items instead of one.
        public const int NULL_ARG = -1;
    }

    public enum All { All = -1 }

    public enum Binary { False = 0, True = 1 }

    // Segment item types: headers, sub-headings and assets carry no balance operator.
    // BookCode is the DeleteItem type of a book code (DeleteItemBookCode).
    public enum ItemType { Header = 1, SubHeading = 3, Asset = 5, BookCode = 11 }

    public enum AccountOperator { None = -1, Add = 1 }

    public enum PostingSource { Balances = 0, V7Balances = 1 }

    // Set types as ClearOrphanedLock numbers them: 1 lines, 2 columns, 3 reports, 4 trees,
    // 5 input forms, 6 report collections.
    public enum SET_TYPE { LINE = 1 }

    public enum SetType { ColumnSet = 2 }

    // Navigation trees of p_base.GetNavBarTree: 0 lines, 1 columns, 2 reports, 3 library,
    // 4 input forms, 5 report collections.
    public enum NavbarType { Columns = 1 }

    public enum LicensingInfo { Administrator = 1 }

    public static class Utilities
    {
        public enum EntityStatus { Active = 1 }
    }
}
