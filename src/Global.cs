namespace Rennefen
{
    // Program-wide values: where the database is and how the screens are captioned.
    public static class Global
    {
        // The SQLite database in the working folder (the file the settings window's backup copies).
        public static string AppDatabasePath = "data.db";
        public static string Database_Password = "";
        public static bool DesignMod;
    }
}
