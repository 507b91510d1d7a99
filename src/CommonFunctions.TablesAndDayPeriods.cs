/*
 * Adds missing columns and tables to the SQLite database reached through the shared conn
 * connection, and turns one user's working day into a DataTable of time ranges. CreateNewColumns
 * calls the two schema helpers with comma-separated lists that line up by position: names, types,
 * defaults, and for new tables, key flags. GetDayTimePeriod loads the day's holidays, passes them
 * with the user id to UserDayRecords, and copies either the day's periods or its gaps into rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Data;
using System.Data.SQLite;

using System.Data.OleDb;
using System.Runtime.InteropServices;

using Microsoft.VisualBasic;
using Microsoft.Win32;

using Rennefen.Classes;

namespace Rennefen
{
    public static partial class CommonFunctions
    {
        internal static void CreateNewColumns()
        {
            AddColumnsIfNotExist("iUseradd", "SyncStatus,SyncDate", "Int,Int", "0,0");
            CreateTableIfNotExist("DeviceCmds", "SyncStatus,SyncDate", "", "0,0", "Int,Int", "0,0");
            AddColumnsIfNotExist("DeviceLogs", "DownloadStatus,Location", "Char(20),Char(20)", "N,NA");
        }

        internal static void AddColumnsIfNotExist(object tablename, object columnnames, object columntypes, object defaultvalues)
        {
            // The lists line up by position like CreateTableIfNotExist's; a column the table
            // already has is left as it is.
            List<string> existing = new List<string>();
            using (SQLiteCommand cmd = new SQLiteCommand("PRAGMA table_info('" + tablename + "')", conn))
            using (SQLiteDataReader reader = cmd.ExecuteReader())
                while (reader.Read())
                    existing.Add(Convert.ToString(reader["name"]).ToLower());
            string[] col = Convert.ToString(columnnames).Split(',');
            string[] colType = Convert.ToString(columntypes).Split(',');
            string[] defVal = Convert.ToString(defaultvalues).Split(',');
            for (int cnt = 0; cnt < col.Length; cnt++)
            {
                // Both sides are lowercase, so "syncstatus" matches an existing "SyncStatus"
                // column and nothing is added for it.
                if (existing.Contains(col[cnt].ToLower()))
                    continue;
                // For cnt 0 on DeviceLogs this builds "ALTER TABLE 'DeviceLogs' ADD COLUMN
                // DownloadStatus Char(20) Default 'N'". An empty default, or a default list
                // shorter than the name list, leaves out the Default clause.
                string qry = string.Format("ALTER TABLE '{0}' ADD COLUMN {1} {2} {3}", tablename, col[cnt], colType[cnt], cnt < defVal.Length && defVal[cnt] != "" ? "Default '" + defVal[cnt] + "'" : "");
                using (SQLiteCommand cmd = new SQLiteCommand(qry, conn))
                    cmd.ExecuteNonQuery();
            }
        }

        internal static void CreateTableIfNotExist(object tablename, object columnnames, object primarykey, object autoincrement, object columntypes, object defaultvalues)
        {
            SQLiteCommand cmd;
            string[] col = default, colType = default, defVal = default;
            string[] pkey = default, autoInc = default;
            string qry = "";
            string tblName = Convert.ToString(tablename);
            // The table name goes in as a parameter here, but it is joined straight into the
            // CREATE TABLE text further down.
            cmd = new SQLiteCommand("SELECT tbl_name FROM sqlite_master WHERE tbl_name=@tblName", conn);
            cmd.Parameters.AddWithValue("@tblName", tblName);
            using (cmd)
            {
                cmd.ExecuteNonQuery();
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                    while (reader.Read())
                        // IF A VALUE IS RETURNED THE TABLE EXISTS
                        if (Convert.ToString(reader.GetValue(0)) == tblName)
                            return;
            }
            col = Convert.ToString(columnnames).Split(',');
            // Create table into the database
            qry = "CREATE TABLE '" + tablename + "' (";
            defVal = Convert.ToString(defaultvalues).Split(',');
            // An empty key list splits to a single "", so no column gets PRIMARY KEY. Only the
            // exact flag "1" adds PRIMARY KEY or AUTOINCREMENT.
            pkey = Convert.ToString(primarykey).Split(',');
            autoInc = Convert.ToString(autoincrement).Split(',');
            colType = Convert.ToString(columntypes).Split(',');
            for (int cnt = 0; cnt <= col.Length - 1; cnt++)
            {
                // For DeviceCmds, cnt 0 gives "SyncStatus Int   Default 0,". Here the default is
                // not quoted, unlike in AddColumnsIfNotExist.
                qry += string.Format("{0} {1} {2} {3} {4},", col[cnt], colType[cnt], cnt < pkey.Length && pkey[cnt] == "1" ? "PRIMARY KEY" : "", cnt < autoInc.Length && autoInc[cnt] == "1" ? "AUTOINCREMENT" : "", cnt < defVal.Length && defVal[cnt] != "" ? "Default " + defVal[cnt] : "");
            }
            // Only the last column's trailing comma is removed before the list is closed.
            qry = qry.TrimEnd(',');
            qry += ")";
            cmd = new SQLiteCommand(qry, conn);
            using (cmd)
            {
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
        }

        internal static DataTable GetDayTimePeriod(object wid, object wday, DataTable dtShiftIn = null, DataTable dtRawIn = null, bool bReturnGap = false)
        {
            try
            {
                var dTab = new DataTable();
                _ = dTab.Columns.Add("FromTime");
                _ = dTab.Columns.Add("ToTime");
                _ = dTab.Columns.Add("Duration");
                _ = dTab.Columns.Add("durInMins");
                _ = dTab.Columns.Add("userid");
                DateTime wdDt = Convert.ToDateTime(wday);
                var drlst = GetHolidays(wdDt, wdDt);
                var lst = new List<Holiday>();
                foreach (DataRow dr in drlst.Rows)
                {
                    // Each holiday runs from 00:00:00 to 23:59:59 on its HolidayDate.
                    lst.Add(new Holiday() { HolidayStart = Convert.ToDateTime(dr["HolidayDate"]), HolidayEnd = Convert.ToDateTime(dr["HolidayDate"]).AddDays(1d).AddSeconds(-1d), HolidayName = dr["HolidayType"].ToString() });
                }
                // If wid is not a string, this cast throws. The catch below then shows the message
                // and returns null.
                var U = new UserDayRecords((string)wid, wdDt, wdDt, lst);
                // The range runs from wday to wday, so the only entry used is the first day. Its
                // gaps are listed when bReturnGap is set, otherwise its time periods.
                Classes.Day Day = U.Days[0];
                foreach (Itenso.TimePeriod.TimeRange mt in bReturnGap ? (IEnumerable<Itenso.TimePeriod.ITimePeriod>)Day.mtrGaps : Day.mtr)
                {
                    DataRow dr = dTab.NewRow();
                    dr["userid"] = wid;
                    dr["FromTime"] = mt.Start.ToString("dd-MMM-yyyy HH:mm");
                    dr["ToTime"] = mt.End.ToString("dd-MMM-yyyy HH:mm");
                    // The "hh" part leaves out whole days. A 90-minute range gives "01:30" here
                    // and 90 in durInMins.
                    dr["Duration"] = mt.Duration.ToString("hh\\:mm");
                    dr["durInMins"] = mt.Duration.TotalMinutes;
                    dTab.Rows.Add(dr);
                }

                return dTab;
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user and returns null instead of a table, so callers
                // must check for null.
                MessageBox.Show(ex.Message);
                return null;
            }
        }
    }
}
