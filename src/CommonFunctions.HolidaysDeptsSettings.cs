/*
 * Reads and writes holiday, department, setting, time-offer symbol and shift timeline data through
 * the shared SQLite connection `conn`, which must already be open before any of these methods run;
 * DisconnectDB closes it. Reads fill a new DataTable through an adapter or return a scalar, and
 * writes execute single commands. The exception is UpdateHolidays, which turns a table of edited
 * rows into one transaction. Settings are read-or-create on lookup and update-or-insert on save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace Rennefen
{
    public static partial class CommonFunctions
    {
        /// <summary>
        /// Applies the rows of a holiday grid by their OPTYPE marker: "E" rows are updated by
        /// HolidayID, "A" rows are inserted, and "D" rows are deleted by HolidayDate. Rows with any
        /// other marker are ignored. All three batches share one transaction. Any exception shows
        /// its message, rolls everything back and returns false.
        /// </summary>
        internal static bool UpdateHolidays(object dtHolidays)
        {
            string updateSql = "";
            string insertSql = "";
            string deleteDates = "";
            SQLiteTransaction transaction;

            // Each pass appends one complete statement per matching row, so a grid with two edited
            // rows yields two UPDATE statements run by a single ExecuteNonQuery.
            foreach (DataRow row in ((DataTable) dtHolidays).Rows)
            {
                string opType = row["OPTYPE"].ToString();
                if (opType != "E")
                    continue;
                updateSql = updateSql + "UPDATE Holidays SET HolidayDate='" + EscapeSqlText(row["HolidayDate"]) + "', HolidayType='" + EscapeSqlText(row["HolidayType"]) + "' WHERE ID='" + EscapeSqlText(row["HolidayID"]) + "';";
            }

            foreach (DataRow row in ((DataTable) dtHolidays).Rows)
            {
                string opType = row["OPTYPE"].ToString();
                if (opType != "A")
                   continue;                
                insertSql = insertSql + "INSERT INTO Holidays (HolidayDate,HolidayType,description,WeeklyOff) " +
                  "VALUES ('" + EscapeSqlText(row["HolidayDate"]) + "','" + EscapeSqlText(row["HolidayType"]) + "','" + EscapeSqlText(row["Description"]) + "','" + EscapeSqlText(row["WeeklyOff"]) + "');";
            }
            // Deletes are collected as a quoted, comma-separated list, for example 'd1','d2', for
            // use in one IN clause.
            foreach (DataRow row in ((DataTable) dtHolidays).Rows)
            {
                string opType = row["OPTYPE"].ToString();
                if (opType != "D")
                   continue;                
                deleteDates = deleteDates + "'" + EscapeSqlText(row["HolidayDate"]) + "',";
            }
            transaction = conn.BeginTransaction();
            
            try
            {
                if (updateSql != "") {
                        updateSql = updateSql.TrimEnd(',');
                        using (SQLiteCommand sqLiteCommand = new SQLiteCommand(updateSql, conn, transaction))
                        {
                            sqLiteCommand.CommandType = CommandType.Text;
                            sqLiteCommand.ExecuteNonQuery();
                        }
                }
                if (insertSql != "") {
                        using (SQLiteCommand sqLiteCommand1 = new SQLiteCommand(insertSql, conn, transaction))
                        {
                            sqLiteCommand1.CommandType = CommandType.Text;
                            sqLiteCommand1.ExecuteNonQuery();
                        }
                }
                // Deletion runs last and matches by date, so it removes every row with a listed
                // date, including one inserted earlier in this same call.
                if (deleteDates != "")
                {
                    // Drops the trailing comma left by the append loop so the IN list ends
                    // cleanly.
                    deleteDates = deleteDates.TrimEnd(',');
                    using (SQLiteCommand sqLiteCommand = new SQLiteCommand("DELETE FROM Holidays WHERE HolidayDate IN (" + deleteDates + ")", conn, transaction))
                    {
                        sqLiteCommand.CommandType = CommandType.Text;
                        sqLiteCommand.ExecuteNonQuery();
                    }
                }
                
                transaction.Commit();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                transaction.Rollback();
                return false;
            }
        }

        /// <summary>
        /// Turns a value into SQL literal text by doubling single quotes, so O'Neil becomes
        /// O''Neil. A null or DBNull value becomes an empty string.
        /// </summary>
        private static string EscapeSqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        internal static DataTable GetDepts()
        {
            DataTable dataTable1 = new DataTable();
            using (SQLiteCommand sqLiteCommand = new SQLiteCommand("SELECT * FROM Departments ORDER BY Code ASC", CommonFunctions.conn))
            {
                sqLiteCommand.CommandType = CommandType.Text;
                new SQLiteDataAdapter(sqLiteCommand).Fill(dataTable1);
            }
            return dataTable1;
        }

        /// <summary>
        /// Gives the new department the highest existing Code plus one, so if the top code is 7 the
        /// new row gets 8 and is marked active. At least one department row must exist, since the
        /// lookup's result is converted to a number.
        /// </summary>
        internal static void AddDept(object Name)
        {
            int lastCode;
            using (SQLiteCommand sqLiteCommand = new SQLiteCommand("SELECT Code FROM Departments ORDER BY Code DESC LIMIT 1", CommonFunctions.conn))
            {
                sqLiteCommand.CommandType = CommandType.Text;
                lastCode = Convert.ToInt32(sqLiteCommand.ExecuteScalar().ToString());
            }
            // Only the name goes in as a parameter; the code is an integer computed above and is
            // placed into the text directly.
            using (SQLiteCommand sqLiteCommand1 = new SQLiteCommand("INSERT INTO Departments (Code,Name,IsActive) Values (" + (lastCode + 1) + ",@Name,1)", CommonFunctions.conn))
            {
                sqLiteCommand1.CommandType = CommandType.Text;
                sqLiteCommand1.Parameters.AddWithValue("@Name", Convert.ToString(Name));
                sqLiteCommand1.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Removes the department row by its Code, not by a row id.
        /// </summary>
        internal static void DeleteDept(int id)
        {
            using (SQLiteCommand sqLiteCommand = new SQLiteCommand("DELETE FROM Departments WHERE Code=" + id.ToString(), CommonFunctions.conn))
            {
                sqLiteCommand.CommandType = CommandType.Text;
                sqLiteCommand.ExecuteNonQuery();
            }
        }

        internal static void UpdateDept(int id, object NewName)
        {
            using (SQLiteCommand sqLiteCommand = new SQLiteCommand("UPDATE Departments SET Name=@Name WHERE Code=" + id.ToString(), CommonFunctions.conn))
            {
                sqLiteCommand.CommandType = CommandType.Text;
                sqLiteCommand.Parameters.AddWithValue("@Name", Convert.ToString(NewName));
                sqLiteCommand.ExecuteNonQuery();
            }
        }

        public static void DisconnectDB()
        {
            if (conn != null)
                conn.Close();
        }

        internal static DataTable GetHolidays(DateTime sd, DateTime ed)
        {          
            DataTable dataTable1 = new DataTable();
            // Both bounds are inclusive and are compared as yyyy-MM-dd text. This follows date
            // order only when HolidayDate is stored in that same form.
            using (SQLiteCommand sqLiteCommand = new SQLiteCommand(string.Format("SELECT * FROM Holidays WHERE HolidayDate BETWEEN '{0}' AND '{1}' ORDER BY HolidayDate", sd.ToString("yyyy-MM-dd"), ed.ToString("yyyy-MM-dd")), CommonFunctions.conn))
            {
                sqLiteCommand.CommandType = CommandType.Text;
                new SQLiteDataAdapter(sqLiteCommand).Fill(dataTable1);
            }
            return dataTable1;
        }

        /// <summary>
        /// Returns only active settings whose Flag is 'D', keyed by Name. If several rows share a
        /// name, the first one read wins. On any error it shows the message and returns whatever
        /// was collected, possibly nothing.
        /// </summary>
        public static Dictionary<string, string> GetSettingValues()
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            try
            {
                DataTable dataTable = new DataTable();
                using (SQLiteCommand selectCommand = new SQLiteCommand("SELECT * FROM Settings Where Flag='D' And IsActive=1", conn))
                {
                    selectCommand.CommandType = CommandType.Text;
                    new SQLiteDataAdapter(selectCommand).Fill(dataTable);
                    foreach (DataRow row in dataTable.Rows)
                    {
                        if (!dictionary.ContainsKey(row["Name"].ToString()))
                            dictionary.Add(row["Name"].ToString(), row["Value"].ToString());
                    }
                    return dictionary;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return dictionary;
            }
        }

        /// <summary>
        /// A null name is looked up as an empty string. If no row has that name, a row with only
        /// the Name is inserted and "" is returned. Later calls then find that row, and a NULL
        /// Value converts to "" through DBNull.
        /// </summary>
        public static string GetSettingValue(string strName)
        {
            using (SQLiteCommand sqLiteCommand1 = new SQLiteCommand("SELECT Value FROM Settings WHERE Name=@Name", conn))
            {
                sqLiteCommand1.CommandType = CommandType.Text;
                sqLiteCommand1.Parameters.AddWithValue("@Name", strName ?? "");
                object value = sqLiteCommand1.ExecuteScalar();
                if (value == null)
                {
                    using (SQLiteCommand sqLiteCommand2 = new SQLiteCommand("INSERT INTO Settings (Name) Values (@Name)", conn))
                    {
                        sqLiteCommand2.CommandType = CommandType.Text;
                        sqLiteCommand2.Parameters.AddWithValue("@Name", strName ?? "");
                        sqLiteCommand2.ExecuteNonQuery();
                    }
                    return "";
                }
                else
                    return value.ToString();
            }
        }

        /// <summary>
        /// Works as an upsert: it updates every row with the name, and only when no row changed
        /// does it insert a new one. Both values are stored as text.
        /// </summary>
        internal static void SaveSettingValue(object strName, object strValue)
        {
            using (SQLiteCommand sqLiteCommand1 = new SQLiteCommand("UPDATE Settings SET Value=@Value WHERE Name=@Name", CommonFunctions.conn))
            {
                sqLiteCommand1.CommandType = CommandType.Text;
                sqLiteCommand1.Parameters.AddWithValue("@Value", Convert.ToString(strValue));
                sqLiteCommand1.Parameters.AddWithValue("@Name", Convert.ToString(strName));
                int updatedRows = sqLiteCommand1.ExecuteNonQuery();
                if (updatedRows == 0)
                {
                    using (SQLiteCommand sqLiteCommand2 = new SQLiteCommand("INSERT INTO Settings (Name,Value) Values (@Name,@Value)", CommonFunctions.conn))
                    {
                        sqLiteCommand2.CommandType = CommandType.Text;
                        sqLiteCommand2.Parameters.AddWithValue("@Name", Convert.ToString(strName));
                        sqLiteCommand2.Parameters.AddWithValue("@Value", Convert.ToString(strValue));
                        sqLiteCommand2.ExecuteNonQuery();
                    }
                }
            }
        }

        internal static DataTable GetTOSyms()
        {
            DataTable dataTable2 = new DataTable();
            // In SQLite, a NULL symbol makes the != comparison NULL, so NULL symbols are dropped
            // along with empty ones.
            using (SQLiteCommand sqLiteCommand1 = new SQLiteCommand("SELECT Distinct TimeOfferSymbol FROM TimeOffer WHERE TimeOfferSymbol!=''", CommonFunctions.conn))
            {
                sqLiteCommand1.CommandType = CommandType.Text;
                new SQLiteDataAdapter(sqLiteCommand1).Fill(dataTable2);
            }
            return dataTable2;
        }

        /// <summary>
        /// wids must be a string of ids separated by commas, such as "3,5,9". The pieces are not
        /// trimmed, so "3, 5" passes " 5" as the second id.
        /// </summary>
        internal static bool UpdateUsersShiftTimelines(
          object wids,
          object shiftid,
          object sd,
          object ed)
        {
            string[] widList = ((string) wids).Split(',');
            bool allUpdated = true;
            for (int i = 0; i < widList.Length; ++i)
            {
                // The && short-circuits, so after the first failure the later ids are not
                // processed at all. With "3,5,9", if 5 fails, 9 is skipped and the method returns
                // false.
                allUpdated = allUpdated && UpdateUserShiftTimeline(widList[i], shiftid, sd, ed);
            }
            return allUpdated;
        }
    }
}
