/*
 * Reads worker movement and shift rows through the shared SQLite connection conn and turns shift
 * start and end times into minute counts. GetEmpMoves fills a table for a list of worker ids and a
 * date range. GetTODurationAndReason and GetWorkerMonthlyExpectedMinutes both call it to get shift
 * times. Where an end time is not after its start, the end is moved into the next day.
 * CreateColumnIfNotExist checks a table's columns before adding one, and IsDayInHoliday scans
 * holiday rows for a range that contains a date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Security.Authentication.ExtendedProtection;
using System.Data.Common;
using System.Security.Cryptography;
using Microsoft.Reporting.WinForms;
using static System.Text.RegularExpressions.Regex;
using System.Collections;
namespace Rennefen
{
    public static partial class CommonFunctions
    {
        /// <summary>
        /// The ids and dates are formatted straight into the query text, so they must already be in
        /// the form that query expects. Returns null when no row matches, and also after any
        /// exception has been shown in a message box, so every caller must check for null.
        /// </summary>
        public static DataTable GetEmpMoves(string strwids, string sd, string ed)
        {
            // Read before the try block, so a setting that is not numeric throws to the caller
            // instead of reaching the message box. A value of 0 makes the loop below write empty
            // text, and any other value writes the alternative text.
            int showpunchpairwhitespace = Convert.ToInt32(GetSettingValue(Common.CURRENT_ORGNAME[28236]));
            DataTable ds = new DataTable();
            SQLiteCommand cmd; 
            try
            {
                cmd = new SQLiteCommand(String.Format(Common.CURRENT_ORGNAME[28258],
                strwids, sd,
                ed), conn);
                try
                {
                    cmd.CommandType = CommandType.Text;
                    new SQLiteDataAdapter(cmd).Fill(ds);

                    if (ds.Rows.Count == 0) return null;
                    ds.Columns.Add(Common.CURRENT_ORGNAME[28570]);
                    IEnumerator rowenum = ds.Rows.GetEnumerator();
                    DataRow dr;
                    string temp;
                    while (rowenum.MoveNext())
                    {
                        dr = (DataRow)rowenum.Current;
                        temp = dr[Common.CURRENT_ORGNAME[28590]].ToString();
                        // Only the first matching comparison writes a value, and a row that
                        // matches none of the four values is left unchanged.
                        if (temp == Common.CURRENT_ORGNAME[28612])
                            dr[Common.CURRENT_ORGNAME[28636]] = showpunchpairwhitespace == 0 ? "" : Common.CURRENT_ORGNAME[28656];
                        else if (temp == Common.CURRENT_ORGNAME[28618])
                            dr[Common.CURRENT_ORGNAME[28678]] = showpunchpairwhitespace == 0 ? "" : Common.CURRENT_ORGNAME[28698];
                        else if (temp == Common.CURRENT_ORGNAME[28624])
                            dr[Common.CURRENT_ORGNAME[28720]] = showpunchpairwhitespace == 0 ? "" : Common.CURRENT_ORGNAME[28740];
                        else if (temp == Common.CURRENT_ORGNAME[28630])
                            dr[Common.CURRENT_ORGNAME[28772]] = showpunchpairwhitespace == 0 ? "" : Common.CURRENT_ORGNAME[28792];
                    }
                    return ds;
                }
                finally { cmd.Dispose(); }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// Returns two strings: [0] is a field of the first matching row, and [1] is a minute
        /// count, or fixed text when the count is not positive. wid and wday are cast to string
        /// below, so they must be strings.
        /// </summary>
        internal static string[] GetTODurationAndReason(Object wid, Object wday, Object tot)
        {
            String[] arr = new string[2];
            DateTime date = Convert.ToDateTime(wday); 
            DataTable ds = new DataTable();
            DateTime spt;
            DateTime ept;
            DateTime et;
            DateTime st;
            // Bounds the query to the whole requested day: from midnight to 23:59:59, found by
            // adding one day and subtracting one second.
            SQLiteCommand cmd = new SQLiteCommand(string.Format(Common.CURRENT_ORGNAME[28824], tot, wid,
                date.Date.ToString(Common.CURRENT_ORGNAME[29184]), (date.Date.AddDays(1d)).AddSeconds(-1d).ToString(Common.CURRENT_ORGNAME[29226])), conn);
            try
            {
                cmd.CommandType = CommandType.Text;
                new SQLiteDataAdapter(cmd).Fill(ds);
            }
            finally { cmd.Dispose(); }
            if (ds.Rows.Count == 0) return null;

            arr[0] = ds.Rows[0][Common.CURRENT_ORGNAME[29268]].ToString();
            st = Convert.ToDateTime(ds.Rows[0][Common.CURRENT_ORGNAME[29284]].ToString());
            et = Convert.ToDateTime(ds.Rows[0][Common.CURRENT_ORGNAME[29294]].ToString());
            // Passing wday as both start and end limits the shift lookup to that one day, and only
            // its first row is read.
            DataTable shift = GetEmpMoves((string)wid, (string)wday, (string)wday);
            if (shift == null) return null;
            DateTime time = Convert.ToDateTime(shift.Rows[0][Common.CURRENT_ORGNAME[29304]].ToString());
            // Both shift times are moved onto the requested date with seconds zeroed. ept later
            // acts as a floor for st, and spt acts as a ceiling for et.
            spt = new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, 0);
            time = Convert.ToDateTime(shift.Rows[0][Common.CURRENT_ORGNAME[29322]].ToString());
            ept = new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, 0);

            // Same-day span: the count is the overlap. For example, st 10:00, et 18:00, ept 09:00
            // and spt 17:00 give 17:00−10:00 = 420 minutes. Convert.ToInt32 rounds the fractional
            // minutes.
            if (et.Date.CompareTo(st.Date) == 0)
            {
                if (ept.CompareTo(st) > 0) st = ept;
                if (spt.CompareTo(et) < 0) et = spt;
                System.TimeSpan sp = et.Subtract(st);
                int mnts = Convert.ToInt32(sp.TotalMinutes);
                arr[1] = mnts <= 0 ? Common.CURRENT_ORGNAME[29338] : mnts.ToString();
                return arr;
            }
            // The span starts on the requested day and ends on a later one, so it counts from
            // max(st, ept) up to spt. For example, st 16:00 with spt 17:00 gives 60.
            if (st.Date.CompareTo(date.Date) == 0)
            {
                if (ept.CompareTo(st) > 0) st = ept;
                arr[1] = spt.CompareTo(st) <= 0 ? Common.CURRENT_ORGNAME[29344] : Convert.ToInt32(spt.Subtract(st).TotalMinutes).ToString();
                return arr;
            }
            // Null when the span crosses days but neither st nor et falls on the requested date.
            // Otherwise it ended on that date, so it counts from ept up to min(et, spt).
            if (et.Date.CompareTo(date.Date) != 0) return null;
            if (spt.CompareTo(et) < 0) et = spt;
            arr[1] = ept.CompareTo(et) <= 0 ?
                Common.CURRENT_ORGNAME[29350]
                : Convert.ToInt32(et.Subtract(ept).TotalMinutes).ToString();
            return arr;
        }
        /// <summary>
        /// An end equal to or before the start counts as the next day: 22:00 to 06:00 gives 480,
        /// and equal times give 1440.
        /// </summary>
        internal static string GetExpectedWorkMinutes(object st, object et)
        {
            double expmnt = 0.0;
            DateTime stdt = Convert.ToDateTime(st);
            DateTime endt = Convert.ToDateTime(et);
            if (endt.CompareTo(stdt) <= 0) endt = endt.AddDays(1);

            System.TimeSpan sp = endt.Subtract(stdt);
            expmnt = sp.TotalMinutes;

            return expmnt.ToString();
        }
        /// <summary>
        /// True only when out is strictly earlier than in, so equal times give false here, unlike
        /// GetExpectedWorkMinutes.
        /// </summary>
        internal static bool IsShiftOverlappingNextDay(Object intime, Object outtime)
        {
            DateTime indt = Convert.ToDateTime(intime);
            DateTime outdt = Convert.ToDateTime(outtime);
            return outdt.CompareTo(indt) < 0;
        }
        /// <summary>
        /// Returns one row per listed id that has movement rows, holding the id and its expected
        /// minutes over sd..ed. When GetEmpMoves returns null, the table comes back with its
        /// columns but no rows.
        /// </summary>
        internal static DataTable GetWorkerMonthlyExpectedMinutes(object wids, DateTime sd, DateTime ed)
        {
            DataTable dt = new DataTable();
            DateTime spdt;
            DateTime eddt;
            DateTime di;
            double exp = 0.0;
            double expm;
            string[] warr;
            string temp;
            int i;
            DataRow dr;
            System.TimeSpan sp;
            dt.Columns.Add(Common.CURRENT_ORGNAME[29356]);
            dt.Columns.Add(Common.CURRENT_ORGNAME[29366]);
            DataTable mdt = GetEmpMoves((string)wids, sd.ToString(), ed.ToString());
            if (mdt == null) return dt;
            expm = 0.0;
            warr = ((string)(wids)).Split(',');
            for (i = 0; i < warr.Length; i++)
            {
                if (warr[i] == Common.CURRENT_ORGNAME[29400]) continue;
                // The id is added verbatim to the filter expression, so its text must be valid in
                // that expression.
                mdt.DefaultView.RowFilter = Common.CURRENT_ORGNAME[29408] + warr[i];
                if (mdt.DefaultView.Count == 0) continue;
                exp = 0.0;
                dr = dt.NewRow();
                temp = mdt.DefaultView[0][Common.CURRENT_ORGNAME[29420]].ToString();
                spdt = Convert.ToDateTime(mdt.DefaultView[0][Common.CURRENT_ORGNAME[29446]].ToString());
                eddt = Convert.ToDateTime(mdt.DefaultView[0][Common.CURRENT_ORGNAME[29462]].ToString());
                // Uses <, so equal start and end times give 0 minutes here, whereas
                // GetExpectedWorkMinutes gives 1440.
                if (eddt.CompareTo(spdt) < 0) eddt = eddt.AddDays(1);
                sp = eddt.Subtract(spdt);
                expm = sp.TotalMinutes;
                // Each date whose English weekday name appears in temp adds one shift length. For
                // example, 480 minutes with Monday and Friday listed over one week gives 960. di
                // keeps sd's time of day, so the last date is skipped if ed's time is earlier.
                for (di = sd; di.CompareTo(ed) <= 0; di = di.AddDays(1))
                {
                    if (temp.Contains(di.DayOfWeek.ToString())) exp += expm;
                }
                dr[Common.CURRENT_ORGNAME[29480]] = warr[i];
                dr[Common.CURRENT_ORGNAME[29490]] = exp;
                dt.Rows.Add(dr);
            }
            return dt;
        }
        /// <summary>
        /// The first query lists the table's columns, and field 1 of each row is compared exactly,
        /// case included, with columnname. A match returns without running the second, formatted
        /// statement.
        /// </summary>
        internal static void CreateColumnIfNotExist(Object tablename, Object columnname, Object columntype, Object defaultvalue)
        {
            SQLiteCommand cmd;
            SQLiteDataReader dreader;
            cmd = new SQLiteCommand(String.Format(Common.CURRENT_ORGNAME[29524], tablename, Common.CURRENT_ORGNAME[29564]), conn);
            try
            {
                cmd.CommandType = CommandType.Text;
                // On an early return, the using block closes the reader before finally disposes
                // cmd.
                using (dreader = cmd.ExecuteReader())
                    while (dreader.Read())
                    {
                        String name = dreader.GetString(1);
                        if (name == (string)columnname) return;
                    }
            }
            finally { cmd.Dispose(); }
            cmd = new SQLiteCommand(String.Format
                (Common.CURRENT_ORGNAME[29572], tablename,
                columnname,
                columntype,
                defaultvalue), conn);
            try
            {
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();
            }
            finally { cmd.Dispose(); }
            return;
        }
        /// <summary>
        /// Both ends of each range are inclusive, but the comparisons include time of day. The loop
        /// stops at the first match, and an empty table gives false.
        /// </summary>
        internal static bool IsDayInHoliday(DateTime day, object dtHolidays)
        {
            bool inHoliday = false;
            DateTime sd, ed;
            IEnumerator holidayenum = ((DataTable)dtHolidays).Rows.GetEnumerator();
            DataRow dr;
            while (holidayenum.MoveNext())
            {
                dr = (DataRow)holidayenum.Current;
                sd = Convert.ToDateTime(dr[Common.CURRENT_ORGNAME[29668]].ToString());
                ed = Convert.ToDateTime(dr[Common.CURRENT_ORGNAME[29676]].ToString());
                if (sd.CompareTo(day) > 0) continue;
                if (ed.CompareTo(day) < 0) continue;
                inHoliday = true;
                break;
            }
            return inHoliday;
        }
    }
}
