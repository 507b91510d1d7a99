namespace Rennefen.adbDataSetTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class MonthlyReportTableAdapter : global::System.ComponentModel.Component {
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static global::System.Data.OleDb.OleDbCommand GetDeleteCommand(global::System.Data.OleDb.OleDbDataAdapter e) {
    return e.DeleteCommand;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static global::System.Data.OleDb.OleDbCommand GetUpdateCommand(global::System.Data.OleDb.OleDbDataAdapter e) {
    return e.UpdateCommand;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCommandTransaction(global::System.Data.OleDb.OleDbCommand e, global::System.Data.OleDb.OleDbTransaction o) {
    e.Transaction = o;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetSourceTable(global::System.Data.Common.DataTableMapping e, string o) {
    e.SourceTable = o;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetDataSetTable(global::System.Data.Common.DataTableMapping e, string o) {
    e.DataSetTable = o;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static global::System.Data.Common.DataColumnMappingCollection GetColumnMappings(global::System.Data.Common.DataTableMapping e) {
    return e.ColumnMappings;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static global::System.Data.Common.DataColumnMapping AddColumnMapping(global::System.Data.Common.DataColumnMappingCollection e, string o, string s) {
    return e.Add(o, s);
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static global::System.Data.Common.DataTableMappingCollection GetTableMappings(global::System.Data.Common.DataAdapter e) {
    return e.TableMappings;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int AddTableMapping(global::System.Data.Common.DataTableMappingCollection e, object o) {
    return e.Add(o);
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetDeleteCommand(global::System.Data.OleDb.OleDbDataAdapter e, global::System.Data.OleDb.OleDbCommand o) {
    e.DeleteCommand = o;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCommandText(global::System.Data.Common.DbCommand e, string o) {
    e.CommandText = o;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCommandType(global::System.Data.Common.DbCommand e, global::System.Data.CommandType o) {
    e.CommandType = o;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static global::System.Data.OleDb.OleDbParameterCollection GetParameters(global::System.Data.OleDb.OleDbCommand e) {
    return e.Parameters;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static global::System.Data.OleDb.OleDbParameter AddParameter(global::System.Data.OleDb.OleDbParameterCollection e, global::System.Data.OleDb.OleDbParameter o) {
    return e.Add(o);
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetInsertCommand(global::System.Data.OleDb.OleDbDataAdapter e, global::System.Data.OleDb.OleDbCommand o) {
    e.InsertCommand = o;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetUpdateCommand(global::System.Data.OleDb.OleDbDataAdapter e, global::System.Data.OleDb.OleDbCommand o) {
    e.UpdateCommand = o;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static global::Rennefen.Properties.Settings GetSettings() {
    return global::Rennefen.Properties.Settings.Default;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static string GetConnectionString(global::Rennefen.Properties.Settings e) {
    return e.adbConnectionString;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetConnectionString(global::System.Data.Common.DbConnection e, string o) {
    e.ConnectionString = o;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetSelectCommand(global::System.Data.OleDb.OleDbDataAdapter e, global::System.Data.OleDb.OleDbCommand o) {
    e.SelectCommand = o;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ClearTable(global::System.Data.DataTable e) {
    e.Clear();
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int FillTable(global::System.Data.Common.DbDataAdapter e, global::System.Data.DataTable o) {
    return e.Fill(o);
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int UpdateTable(global::System.Data.Common.DbDataAdapter e, global::System.Data.DataTable o) {
    return e.Update(o);
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int UpdateDataSet(global::System.Data.Common.DbDataAdapter e, global::System.Data.DataSet o, string s) {
    return e.Update(o, s);
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int UpdateRows(global::System.Data.Common.DbDataAdapter e, global::System.Data.DataRow[] o) {
    return e.Update(o);
}
    }
}
