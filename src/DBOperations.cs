using System.Data.SQLite;
using System.IO;

namespace Rennefen
{
    internal static class Constants
    {
        internal const string RESTORE_TITLE = "Restore database";
        internal const string RESTORE_DONE = "Database restored";
        internal static string DATABASE_NAME => Global.AppDatabasePath;
    }

    internal static class DBOperations
    {
        // Replaces the database file with the chosen backup and reopens the connection on it.
        internal static void RestoreDatabase(string backupFile, string databaseName)
        {
            CommonFunctions.conn.Close();
            SQLiteConnection.ClearAllPools();
            File.Copy(backupFile, databaseName, true);
            CommonFunctions.ConnectDB();
        }
    }
}
