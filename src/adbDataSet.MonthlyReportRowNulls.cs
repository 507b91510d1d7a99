namespace Rennefen {
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    public partial class adbDataSet : DataSet {

        public partial class MonthlyReportRow : DataRow {

            [DebuggerNonUserCode()]
            [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTOMNull() {
                this[this.tableMonthlyReport.TOMColumn] = global::System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTOWANull() {
                return this.IsNull(this.tableMonthlyReport.TOWAColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTOWANull() {
                this[this.tableMonthlyReport.TOWAColumn] = global::System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTOANull() {
                return this.IsNull(this.tableMonthlyReport.TOAColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTOANull() {
                this[this.tableMonthlyReport.TOAColumn] = global::System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTOTNull() {
                return this.IsNull(this.tableMonthlyReport.TOTColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTOTNull() {
                this[this.tableMonthlyReport.TOTColumn] = global::System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTORNull() {
                return this.IsNull(this.tableMonthlyReport.TORColumn);
            }

            [DebuggerNonUserCode()]
            [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTORNull() {
                this[this.tableMonthlyReport.TORColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
