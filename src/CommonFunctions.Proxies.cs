/*
 * Thin forwarding helpers that let callers holding values typed as object run one operation on
 * ADO.NET commands, readers, tables and views, strings, streams, WMI queries, web requests and a
 * few other methods of this class. Most methods cast their arguments to one concrete type and make
 * a single call, returning the result as is or boxed as object. A wrong argument type throws
 * InvalidCastException, and a null target throws NullReferenceException. No state is kept between
 * calls, so callers must follow each API's own order, such as MoveNext before Current, and begin a
 * transaction before committing or rolling it back.
 */
using System;
using System.Collections.Generic;
using Syncfusion.XlsIO;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.Management;
using Itenso.TimePeriod;
using System.Text.RegularExpressions;
using Microsoft.Reporting.WinForms;
using MD5CryptoLibrary;
using Rennefen.Classes;
using Rennefen.Controllers;
using zkemkeeper;
using System.Net.Http;
using System.Text.Json;

namespace Rennefen
{
	public static partial class CommonFunctions
	{
		/// <summary>
		/// A null operand casts to a null string and concatenates as empty, so null plus "a" gives
		/// "a".
		/// </summary>
		internal static object ConcatStrings(object e, object o)
		{

			return ((string)e + (string)o);
		}


		internal static void SetCommandType(object e, CommandType o)
		{

			((System.Data.Common.DbCommand)e).CommandType = o;
		}


		/// <summary>
		/// Returns the first column of the first row, null when the result has no rows, or DBNull
		/// when that value is database null.
		/// </summary>
		internal static object CommandExecuteScalar(object e)
		{

			return ((System.Data.Common.DbCommand)e).ExecuteScalar();
		}


		/// <summary>
		/// Compares string contents, not references; two nulls count as equal, so this returns
		/// false for them.
		/// </summary>
		internal static bool StringsDiffer(object e, object o)
		{

			return ((string)e != (string)o);
		}


		internal static void DisposeObject(object e)
		{

			((IDisposable)e).Dispose();
		}


		internal static object TableRows(object e)
		{

			return ((System.Data.DataTable)e).Rows;
		}


		/// <summary>
		/// Typed as InternalDataCollectionBase so one helper serves both row and column
		/// collections; pair it with EnumeratorMoveNext and EnumeratorCurrent.
		/// </summary>
		internal static object CollectionEnumerator(object e)
		{

			return ((System.Data.InternalDataCollectionBase)e).GetEnumerator();
		}


		/// <summary>
		/// Only valid after EnumeratorMoveNext has returned true for the same enumerator.
		/// </summary>
		internal static object EnumeratorCurrent(object e)
		{

			return ((System.Collections.IEnumerator)e).Current;
		}


		/// <summary>
		/// Looks the column up by name and throws ArgumentException for an unknown name; database
		/// nulls come back as DBNull.Value, not null.
		/// </summary>
		internal static object RowValue(object e, object o)
		{

			return ((System.Data.DataRow)e)[(string)o];
		}


		internal static bool StringsEqual(object e, object o)
		{

			return ((string)e == (string)o);
		}


		/// <summary>
		/// The format string may use placeholders {0} to {2}; a higher index throws
		/// FormatException.
		/// </summary>
		internal static object FormatString(object e, object o, object s, object x)
		{

			return string.Format((string)e, o, s, x);
		}


		internal static object ConcatStrings(object e, object o, object s)
		{

			return ((string)e + (string)o + (string)s);
		}


		internal static bool EnumeratorMoveNext(object e)
		{

			return ((System.Collections.IEnumerator)e).MoveNext();
		}


		/// <summary>
		/// The connection must already be open; finish the transaction with CommitTransaction or
		/// RollbackTransaction, which accept any DbTransaction.
		/// </summary>
		internal static object BeginSqliteTransaction(object e)
		{

			return ((System.Data.SQLite.SQLiteConnection)e).BeginTransaction();
		}


		/// <summary>
		/// Returns the affected row count; statements that change no rows, such as SELECT, give -1.
		/// </summary>
		internal static int CommandExecuteNonQuery(object e)
		{

			return ((System.Data.Common.DbCommand)e).ExecuteNonQuery();
		}


		/// <summary>
		/// An empty or null character array trims trailing white space instead.
		/// </summary>
		internal static object TrimStringEnd(object e, object o)
		{

			return ((string)e).TrimEnd((char[])o);
		}


		internal static object FormatString(object e, object o)
		{

			return string.Format((string)e, o);
		}


		internal static void CommitTransaction(object e)
		{

			((System.Data.Common.DbTransaction)e).Commit();
		}


		internal static void RollbackTransaction(object e)
		{

			((System.Data.Common.DbTransaction)e).Rollback();
		}


		/// <summary>
		/// Returns the number of rows added or refreshed in the table.
		/// </summary>
		internal static int FillTable(object e, object o)
		{

			return ((System.Data.Common.DbDataAdapter)e).Fill((System.Data.DataTable)o);
		}


		internal static object FormatWithArgs(object e, object o)
		{

			return string.Format((string)e, (object[])o);
		}


		/// <summary>
		/// Uses a culture-sensitive comparison under the current culture.
		/// </summary>
		internal static bool StringEndsWith(object e, object o)
		{

			return ((string)e).EndsWith((string)o);
		}


		internal static object TrimString(object e, object o)
		{

			return ((string)e).Trim((char[])o);
		}


		/// <summary>
		/// Parses with the current culture and throws FormatException on text it cannot read.
		/// </summary>
		internal static DateTime ParseDate(object e)
		{

			return DateTime.Parse((string)e);
		}


		internal static object FormatString(object e, object o, object s)
		{

			return string.Format((string)e, o, s);
		}


		internal static object TableDefaultView(object e)
		{

			return ((System.Data.DataTable)e).DefaultView;
		}


		/// <summary>
		/// DefaultView is the same view object on every access, so this filter also changes what
		/// every other user of the table's default view sees.
		/// </summary>
		internal static void SetRowFilter(object e, object o)
		{

			((System.Data.DataView)e).RowFilter = (string)o;
		}


		/// <summary>
		/// Counts only the rows that pass the current row filter.
		/// </summary>
		internal static int ViewCount(object e)
		{

			return ((System.Data.DataView)e).Count;
		}


		internal static object ViewEnumerator(object e)
		{

			return ((System.Data.DataView)e).GetEnumerator();
		}


		internal static object RowViewValue(object e, object o)
		{

			return ((System.Data.DataRowView)e)[(string)o];
		}


		/// <summary>
		/// Throws FormatException for non-numeric text and OverflowException for values outside the
		/// int range.
		/// </summary>
		internal static int ParseInt(object e)
		{

			return int.Parse((string)e);
		}


		internal static object ConcatStrings(object e, object o, object s, object x)
		{

			return ((string)e + (string)o + (string)s + (string)x);
		}


		internal static void CloseConnection(object e)
		{

			((System.Data.Common.DbConnection)e).Close();
		}


		internal static object ToLowerString(object e)
		{

			return ((string)e).ToLower();
		}


		/// <summary>
		/// Null elements are treated as empty strings.
		/// </summary>
		internal static object ConcatStringArray(object e)
		{

			return string.Concat((string[])e);
		}


		/// <summary>
		/// Empty pieces are kept, so "a,,b" split on ',' gives "a", "" and "b".
		/// </summary>
		internal static object SplitString(object e, object o)
		{

			return ((string)e).Split((char[])o);
		}


		internal static bool CallUpdateUserShiftTimeline(object e, object o, object s, object x)
		{

			return UpdateUserShiftTimeline(e, o, s, x);
		}


		internal static object TableColumns(object e)
		{

			return ((System.Data.DataTable)e).Columns;
		}


		/// <summary>
		/// Creates a string-typed column; a name already in the table throws
		/// DuplicateNameException.
		/// </summary>
		internal static object AddColumn(object e, object o)
		{

			return ((System.Data.DataColumnCollection)e).Add((string)o);
		}


		internal static void SetColumnDefault(object e, object o)
		{

			((System.Data.DataColumn)e).DefaultValue = o;
		}


		internal static void SetRowViewValue(object e, object o, object s)
		{

			((System.Data.DataRowView)e)[(string)o] = s;
		}


		/// <summary>
		/// Values are matched to columns by position, and supplying more values than columns
		/// throws.
		/// </summary>
		internal static object AddRowValues(object e, object o)
		{

			return ((System.Data.DataRowCollection)e).Add((object[])o);
		}


		internal static void SetRowValue(object e, object o, object s)
		{

			((System.Data.DataRow)e)[(string)o] = s;
		}


		/// <summary>
		/// An index outside 0 to Count minus 1 throws IndexOutOfRangeException.
		/// </summary>
		internal static object RowAt(object e, int o)
		{

			return ((System.Data.DataRowCollection)e)[o];
		}


		internal static object AppendText(object e, object o)
		{

			return ((System.Text.StringBuilder)e).Append((string)o);
		}


		internal static int CollectionCount(object e)
		{

			return ((System.Data.InternalDataCollectionBase)e).Count;
		}


		internal static int BuilderLength(object e)
		{

			return ((System.Text.StringBuilder)e).Length;
		}


		/// <summary>
		/// Returns the same builder after emptying it.
		/// </summary>
		internal static object ClearBuilder(object e)
		{

			return ((System.Text.StringBuilder)e).Clear();
		}


		/// <summary>
		/// Returns a DataRow array that matches the filter expression without changing the table's
		/// default view.
		/// </summary>
		internal static object SelectRows(object e, object o)
		{

			return ((System.Data.DataTable)e).Select((string)o);
		}


		internal static object ViewRowAt(object e, int o)
		{

			return ((System.Data.DataView)e)[o];
		}


		/// <summary>
		/// The returned reader holds the connection busy until it is disposed, for example through
		/// DisposeObject.
		/// </summary>
		internal static object SqliteExecuteReader(object e)
		{

			return ((System.Data.SQLite.SQLiteCommand)e).ExecuteReader();
		}


		internal static bool ReaderRead(object e)
		{

			return ((System.Data.Common.DbDataReader)e).Read();
		}


		/// <summary>
		/// Reads by column ordinal and throws if the value is DBNull or not an integer.
		/// </summary>
		internal static int ReaderGetInt32(object e, int o)
		{

			return ((System.Data.Common.DbDataReader)e).GetInt32(o);
		}


		internal static object CallGetSettingValue(object e)
		{

			return GetSettingValue((string)e);
		}


		internal static object CallGetUserShifts(object e, object o, object s)
		{

			return GetUserShifts(e, o, s);
		}


		/// <summary>
		/// Rounds to the nearest integer with ties to even, so 2.5 gives 2 and 3.5 gives 4; values
		/// outside the int range throw OverflowException.
		/// </summary>
		internal static int DoubleToInt32(double e)
		{

			return Convert.ToInt32(e);
		}


		/// <summary>
		/// The new row has the table's schema but is not in the table until it is passed to AddRow.
		/// </summary>
		internal static object NewTableRow(object e)
		{

			return ((System.Data.DataTable)e).NewRow();
		}


		/// <summary>
		/// Uses an ordinal, case-sensitive comparison.
		/// </summary>
		internal static bool StringContains(object e, object o)
		{

			return ((string)e).Contains((string)o);
		}


		internal static void AddRow(object e, object o)
		{

			((System.Data.DataRowCollection)e).Add((DataRow)o);
		}


		internal static object ReaderGetString(object e, int o)
		{

			return ((System.Data.Common.DbDataReader)e).GetString(o);
		}


		internal static void CallCreateColumnIfNotExist(object e, object o, object s, object x)
		{

			CreateColumnIfNotExist(e, o, s, x);
		}


		internal static void CallCreateTableIfNotExist(object e, object o, object s, object x, object ar, object @as)
		{

			CreateTableIfNotExist(e, o, s, x, ar, @as);
		}


		internal static object ToUpperString(object e)
		{

			return ((string)e).ToUpper();
		}


		internal static object CallGetHolidays(DateTime sd, DateTime ed)
		{

			return GetHolidays(sd, ed);
		}


		internal static void SetHolidayStart(object e, DateTime value)
		{

			((Holiday)e).HolidayStart = value;
		}


		internal static void SetHolidayEnd(object e, DateTime value)
		{

			((Holiday)e).HolidayEnd = value;
		}


		internal static void SetHolidayName(object e, object o)
		{

			((Holiday)e).HolidayName = (string)o;
		}


		internal static DateTime RangeStart(object e)
		{

			return ((TimeRange)e).Start;
		}


		internal static DateTime RangeEnd(object e)
		{

			return ((TimeRange)e).End;
		}


		/// <summary>
		/// Gives the span from Start to End of the range.
		/// </summary>
		internal static TimeSpan RangeDuration(object e)
		{

			return ((TimeRange)e).Duration;
		}


		internal static object CallGetDailyBreaks(object e, object o)
		{

			return GetDailyBreaks(e, o);
		}


		internal static object ViewToTable(object e)
		{

			return ((System.Data.DataView)e).ToTable();
		}


		/// <summary>
		/// Writes x bytes taken from the array starting at offset s.
		/// </summary>
		internal static void WriteToStream(object e, object o, int s, int x)
		{

			((Stream)e).Write((byte[])o, s, x);
		}


		internal static void CloseStream(object e)
		{

			((Stream)e).Close();
		}


		internal static DialogResult ShowFormDialog(object e)
		{

			return ((Form)e).ShowDialog();
		}


		internal static object GetResourceManager()
		{

			return (Program.ResourceManager);
		}


		/// <summary>
		/// Returns the string stored under the given resource name.
		/// </summary>
		internal static object GetResourceString(object e, object o)
		{

			return ((SYVARAResourceManager)e).GetString((string)o);
		}


		internal static int StringLength(object e)
		{

			return ((string)e).Length;
		}


		internal static bool RegexIsMatch(object e, object o)
		{

			return ((Regex)e).IsMatch((string)o);
		}


		/// <summary>
		/// Runs the searcher's WMI query and returns the matching objects.
		/// </summary>
		internal static object SearcherGet(object e)
		{

			return ((ManagementObjectSearcher)e).Get();
		}


		internal static object ManagementEnumerator(object e)
		{

			return ((ManagementObjectCollection)e).GetEnumerator();
		}


		internal static object ManagementCurrent(object e)
		{

			return ((ManagementObjectCollection.ManagementObjectEnumerator)e).Current;
		}


		/// <summary>
		/// Reads a property by name; an unknown name throws ManagementException.
		/// </summary>
		internal static object ManagementProperty(object e, object o)
		{

			return ((ManagementBaseObject)e)[(string)o];
		}


		/// <summary>
		/// True for both null and the empty string.
		/// </summary>
		internal static bool IsNullOrEmptyString(object e)
		{

			return string.IsNullOrEmpty((string)e);
		}


		internal static bool ManagementMoveNext(object e)
		{

			return ((ManagementObjectCollection.ManagementObjectEnumerator)e).MoveNext();
		}


		internal static object CallGetSystemUUID()
		{

			return GetSystemUUID();
		}


		internal static object EncryptWithMd5(object e, object o)
		{

			return ((MD5Crypto)e).Encrypt((string)o);
		}


		/// <summary>
		/// The request type follows the URI scheme; ResponseStatusCode casts the response to
		/// HttpWebResponse, so it needs an http or https address.
		/// </summary>
		internal static object CreateWebRequest(object e)
		{

			return System.Net.WebRequest.Create((string)e);
		}


		/// <summary>
		/// Timeout is in milliseconds.
		/// </summary>
		internal static void SetRequestTimeout(object e, int o)
		{

			((System.Net.WebRequest)e).Timeout = o;
		}


		internal static void SetRequestMethod(object e, object o)
		{

			((System.Net.WebRequest)e).Method = (string)o;
		}


		/// <summary>
		/// For HTTP requests, error status codes raise WebException here instead of returning a
		/// response.
		/// </summary>
		internal static object GetWebResponse(object e)
		{

			return ((System.Net.WebRequest)e).GetResponse();
		}


		internal static System.Net.HttpStatusCode ResponseStatusCode(object e)
		{

			return ((System.Net.HttpWebResponse)e).StatusCode;
		}
	}
}
