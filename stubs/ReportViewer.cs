// Stand-in for Microsoft.Reporting.WinForms (a report renderer, not served here): no report layout
// is read; RefreshReport shows the rows of the first data source in a read-only grid, and Render
// returns those rows as tab-separated UTF-8 text. Parameters are only kept.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Unlike the real control, whose default is also Remote, ProcessingMode is never read here:
    /// RefreshReport shows the local data sources even in Remote mode.
    /// </summary>
    public enum ProcessingMode
    {
        Local,
        Remote
    }

    public class ReportViewer : UserControl
    {
        private readonly DataGridView grid;

        public ReportViewer()
        {
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false
            };
            Controls.Add(grid);
        }

        public ProcessingMode ProcessingMode { get; set; } = ProcessingMode.Remote;
        public LocalReport LocalReport { get; } = new LocalReport();
        public ServerReport ServerReport { get; } = new ServerReport();

        public void RefreshReport()
        {
            grid.DataSource = LocalReport.FirstSourceAsTable();
        }
    }

    public class ServerReport
    {
        /// <summary>
        /// The token is only stored; no report server is ever contacted with it.
        /// </summary>
        public string BearerToken { get; set; }
    }

    public class LocalReport
    {
        private readonly Dictionary<string, ReportParameter> parameters = new Dictionary<string, ReportParameter>();

        public string ReportPath { get; set; }
        public string ReportEmbeddedResource { get; set; }
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        public void SetParameters(ReportParameter parameter)
        {
            if (parameter == null) throw new ArgumentNullException(nameof(parameter));
            parameters[parameter.Name] = parameter;
        }

        /// <summary>Ignores format and deviceInfo: always the first source's rows as text, one
        /// header line of column names then one line per row, tab-separated, lines ending "\n".</summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding,
            out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            mimeType = "text/plain";
            encoding = "utf-8";
            fileNameExtension = "txt";
            streams = new string[0];
            warnings = new Warning[0];
            var text = new StringBuilder();
            DataTable table = FirstSourceAsTable();
            if (table != null)
            {
                var cells = new string[table.Columns.Count];
                for (int c = 0; c < cells.Length; c++) cells[c] = table.Columns[c].ColumnName;
                text.Append(string.Join("\t", cells)).Append('\n');
                foreach (DataRow row in table.Rows)
                {
                    for (int c = 0; c < cells.Length; c++) cells[c] = Convert.ToString(row[c]);
                    text.Append(string.Join("\t", cells)).Append('\n');
                }
            }
            return new UTF8Encoding(false).GetBytes(text.ToString());
        }

        // A copy of the first source's current rows, or null when there is no source or value.
        internal DataTable FirstSourceAsTable()
        {
            return DataSources.Count == 0 ? null : ToTable(DataSources[0].Value);
        }

        private static DataTable ToTable(object value)
        {
            switch (value)
            {
                case null:
                    return null;
                case DataTable table:
                    return new DataView(table).ToTable();
                case DataView view:
                    return view.ToTable();
                case BindingSource binding:
                    return ToTable(binding.List);
                case IListSource listSource:
                    return ToTable(listSource.GetList());
                case IEnumerable items:
                    // Any other list: one column per public property of its items.
                    var result = new DataTable();
                    PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(items);
                    foreach (PropertyDescriptor p in properties)
                        result.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
                    foreach (object item in items)
                    {
                        DataRow row = result.NewRow();
                        foreach (PropertyDescriptor p in properties)
                            row[p.Name] = p.GetValue(item) ?? DBNull.Value;
                        result.Rows.Add(row);
                    }
                    return result;
                default:
                    throw new ArgumentException("Unsupported report data source value: " + value.GetType());
            }
        }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class ReportDataSource
    {
        public ReportDataSource() { }

        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public string Value { get; }
    }

    public class Warning
    {
    }
}
