/*
 * Copies rows from caller-supplied DataTables into the SQLite database held in the shared conn
 * field, building SQL text from StringTable entries and quoting values with EscapeSql.
 * UpdateAttRecsToDB skips any row whose three-column key is already in the set built from existing
 * rows, and sends inserts in batches without a transaction. UpdateWorkersToDB picks one of two
 * commands per row, depending on whether the row's key column already matches a stored row, and
 * runs them all inside one transaction. UpdateTOTypes splits rows into two SQL strings and runs
 * both in one transaction. ClearDB runs a single command.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace Rennefen
{
   public static partial class CommonFunctions
   {
      /// <summary>
      /// Returns true once every batch has run, or false after logging any exception; batches
      /// already executed stay in the database because no transaction wraps them.
      /// </summary>
      internal static bool UpdateAttRecsToDB(object dtUpdated)
      {
         var dt = new DataTable();
         // Holds one key per stored row, made from three columns, so that later Add calls reject
         // repeats.
         var oldLogs = new HashSet<string>();
         var cmd = new SQLiteCommand(StringTable.Get(23682), conn);
         try
         {
            cmd.CommandType = CommandType.Text;
            // Runs the StringTable.Get(23682) command and loads every resulting row into dt; an
            // exception here is outside the try/catch and reaches the caller.
            new SQLiteDataAdapter(cmd).Fill(dt);
         }
         finally
         {
            if (cmd != null) cmd.Dispose();
         }

         var erows = dt.Rows.GetEnumerator();
         try
         {
            while (erows.MoveNext())
            {
               var r = (DataRow)erows.Current;
               oldLogs.Add(
                  string.Format(StringTable.Get(23774), r[StringTable.Get(23800)],
                     r[StringTable.Get(23822)],
                     r[StringTable.Get(23846)]));
            }
         }
         finally
         {
            if (erows is IDisposable e1) e1.Dispose();
         }

         try
         {
            // The cast is inside the try, so a non-DataTable argument is logged and returns false.
            var updated = (DataTable)dtUpdated;
            var sb = new System.Text.StringBuilder();
            for (var cnt = 0; cnt < updated.Rows.Count; cnt ++)
            {
               // HashSet.Add returns false when the key is already present, so a row that repeats
               // a stored row or an earlier row in this update adds no SQL.
               if(oldLogs.Add(string.Format(StringTable.Get(23856),
                  updated.Rows[cnt][StringTable.Get(23882)],
                  updated.Rows[cnt][StringTable.Get(23904)],
                  updated.Rows[cnt][StringTable.Get(23922)])))
               sb.AppendFormat(StringTable.Get(23932),
                  EscapeSql(updated.Rows[cnt][StringTable.Get(24166)]), EscapeSql(updated.Rows[cnt][StringTable.Get(24188)]),
                  EscapeSql(updated.Rows[cnt][StringTable.Get(24206)]), EscapeSql(updated.Rows[cnt][StringTable.Get(24230)]),
                  Convert.ToDateTime(updated.Rows[cnt][StringTable.Get(24252)].ToString()).ToString(StringTable.Get(24262)),
                  EscapeSql(updated.Rows[cnt][StringTable.Get(24304)]));
               // With 1201 rows, flushes run at cnt 0, 500, 1000 and 1200, so the first batch
               // holds one row and the later ones up to 500.
               if (cnt == updated.Rows.Count - 1 || cnt % 500 == 0)
               {
                  if (sb.Length > 0)
                  {
                     var cmd2 = new SQLiteCommand(sb.ToString(), conn);
                     try
                     {
                        cmd2.CommandType = CommandType.Text;
                        cmd2.ExecuteNonQuery();
                     }
                     finally
                     {
                        if (cmd2 != null) cmd2.Dispose();
                     }
                  }
                  // Emptied after every flush point, even when nothing was sent, so each batch
                  // starts fresh.
                  sb.Clear();
               }
            }
            return true;
         }
         catch (Exception ex)
         {
            Logger.LogError(ex.Message);
            return false;
         }
      }

      /// <summary>
      /// Returns true after commit, or false after logging and rolling back; every command shares
      /// the transaction t.
      /// </summary>
      internal static bool UpdateWorkersToDB(object dtUpdated)
      {
         var dt = new DataTable();
         // Called before the try, so a failure to begin reaches the caller instead of returning
         // false.
         var t = conn.BeginTransaction();
         try
         {
            var cmd = new SQLiteCommand(StringTable.Get(24324), conn, t);
            try
            {
               cmd.CommandType = CommandType.Text;
               new SQLiteDataAdapter(cmd).Fill(dt);
            }
            finally
            {
               if (cmd != null) cmd.Dispose();
            }
            var erows = ((DataTable)dtUpdated).Rows.GetEnumerator();
            try
            {
               while (erows.MoveNext())
               {
                  var r = (DataRow)erows.Current;
                  // The filter is the StringTable prefix joined to the row's raw key value, with
                  // no escaping; one or more matches choose the first command, none chooses the
                  // second.
                  if (dt.Select(string.Concat(StringTable.Get(24370), r[StringTable.Get(24396)].ToString())).Length > 0)
                  {
                     var cmd2 = new SQLiteCommand
                     (
                        string.Concat(new string[]{
                           StringTable.Get(24414), EscapeSql(r[StringTable.Get(24484)]),
                           StringTable.Get(24498), EscapeSql(r[StringTable.Get(24518)]),
                           StringTable.Get(24530), EscapeSql(r[StringTable.Get(24554)]),
                           StringTable.Get(24572), EscapeSql(r[StringTable.Get(24612)])}),
                        conn, t);
                     try
                     {
                        cmd2.CommandType = CommandType.Text;
                        cmd2.ExecuteNonQuery();
                     }
                     finally
                     {
                        if (cmd2 != null) cmd2.Dispose();
                     }
                  }
                  else
                  {
                     var cmd2 = new SQLiteCommand(
                        string.Format(StringTable.Get(24630),
                           EscapeSql(r[StringTable.Get(24848)]),
                           EscapeSql(r[StringTable.Get(24866)]),
                           EscapeSql(r[StringTable.Get(24880)]),
                           EscapeSql(r[StringTable.Get(24892)]),
                           EscapeSql(r[StringTable.Get(24910)])
                           ),
                        conn, t);
                     try
                     {
                        cmd2.CommandType = CommandType.Text;
                        cmd2.ExecuteNonQuery();
                     }
                     finally
                     {
                        if (cmd2 != null) cmd2.Dispose();
                     }
                  }
               }
            }
            finally
            {
               if (erows is IDisposable e1) e1.Dispose();
            }
            // Commit comes only after every row has run, so one failing row undoes all of them
            // through the catch.
            t.Commit();
            return true;
         }
         catch (Exception ex)
         {
            Logger.LogError(ex.Message);
            t.Rollback();
            return false;
         }
      }

      /// <summary>
      /// Runs one command with no transaction; any exception reaches the caller.
      /// </summary>
      internal static void ClearDB()
      {
         var cmd = new SQLiteCommand(StringTable.Get(24920), conn);
         try
         {
            cmd.ExecuteNonQuery();
         }
         finally
         {
            if (cmd != null) cmd.Dispose();
         }
      }

      /// <summary>
      /// Returns true after commit, or false after rolling back and logging a failure in either
      /// command.
      /// </summary>
      internal static bool UpdateTOTypes(object dtTOTypes)
      {
         string s1 = StringTable.Get(25260);
         var s2 = "";
         SQLiteTransaction t;
         // Both the cast and the loop are outside any catch, so a bad argument or a missing column
         // throws to the caller.
         var erows = ((DataTable)dtTOTypes).Rows.GetEnumerator();
         try
         {
            while (erows.MoveNext())
            {
               var r = (DataRow)erows.Current;
               // Rows whose column text equals StringTable.Get(25420) are appended to s1; all
               // others are appended to s2.
               if (r[StringTable.Get(25406)].ToString().Equals(StringTable.Get(25420)))
                  s1 += string.Format(StringTable.Get(25426), EscapeSql(r[StringTable.Get(25474)]), EscapeSql(r[StringTable.Get(25494)]),
                     EscapeSql(r[StringTable.Get(25518)]), EscapeSql(r[StringTable.Get(25538)]));
               else
                  s2 += string.Format(StringTable.Get(25566),
                     EscapeSql(r[StringTable.Get(25772)]),
                     EscapeSql(r[StringTable.Get(25792)]),
                     EscapeSql(r[StringTable.Get(25816)]),
                     EscapeSql(r[StringTable.Get(25836)]),
                     EscapeSql(r[StringTable.Get(25864)])
                    );
            }
         }
         finally
         {
            if (erows is IDisposable e1) e1.Dispose();
         }
         // Begun only after both strings are built, so the transaction covers just the two
         // executions.
         t = conn.BeginTransaction();
         try
         {
            // s1 is run only if it does not end with StringTable.Get(25880).
            if (!s1.EndsWith(StringTable.Get(25880)))
            {
               // Removes trailing commas left after the last appended row before s1 is run.
               s1 = s1.TrimEnd(',');
               var cmd = new SQLiteCommand(s1, conn, t);
               try
               {
                  cmd.CommandType = CommandType.Text;
                  cmd.ExecuteNonQuery();
               }
               finally
               {
                  if (cmd != null) cmd.Dispose();
               }
            }
            // An empty s2 means every row went to s1, so no second command is sent.
            if (s2 != "")
            {
               var cmd2 = new SQLiteCommand(s2, conn, t);
               try
               {
                  cmd2.CommandType = CommandType.Text;
                  cmd2.ExecuteNonQuery();
               }
               finally
               {
                  if (cmd2 != null) cmd2.Dispose();
               }
            }
            t.Commit();
            return true;
         }
         catch (Exception ex)
         {
            t.Rollback();
            Logger.LogError(ex.Message);
            return false;
         }
      }

      /// <summary>
      /// Converts the value to text and doubles each single quote, so text such as O'Neil becomes
      /// O''Neil inside a quoted SQL literal.
      /// </summary>
      private static string EscapeSql(object value)
      {
         return Convert.ToString(value).Replace("'", "''");
      }
   }
}
