namespace Rennefen {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("adbDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class adbDataSet : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class MonthlyReportDataTable : global::System.Data.TypedTableBase<MonthlyReportRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnIDNO = base.Columns["IDNO"];
                this.columnTITLE = base.Columns["TITLE"];
                this.columnWNAME = base.Columns["WNAME"];
                this.columnLateEarlyDays = base.Columns["LateEarlyDays"];
                this.columnWorkedDays = base.Columns["WorkedDays"];
                this.columnLineNo = base.Columns["LineNo"];
                this.columnTOM = base.Columns["TOM"];
                this.columnTOS = base.Columns["TOS"];
                this.columnTOW = base.Columns["TOW"];
                this.columnTOA = base.Columns["TOA"];
                this.columnTOT = base.Columns["TOT"];
                this.columnTOWA = base.Columns["TOWA"];
                this.columnTOR = base.Columns["TOR"];
                this.columnTOL = base.Columns["TOL"];
                this.columnDAY1 = base.Columns["DAY1"];
                this.columnDAY2 = base.Columns["DAY2"];
                this.columnDAY3 = base.Columns["DAY3"];
                this.columnDAY4 = base.Columns["DAY4"];
                this.columnDAY5 = base.Columns["DAY5"];
                this.columnDAY6 = base.Columns["DAY6"];
                this.columnDAY7 = base.Columns["DAY7"];
                this.columnDAY8 = base.Columns["DAY8"];
                this.columnDAY9 = base.Columns["DAY9"];
                this.columnDAY10 = base.Columns["DAY10"];
                this.columnDAY11 = base.Columns["DAY11"];
                this.columnDAY12 = base.Columns["DAY12"];
                this.columnDAY13 = base.Columns["DAY13"];
                this.columnDAY14 = base.Columns["DAY14"];
                this.columnDAY15 = base.Columns["DAY15"];
                this.columnDAY16 = base.Columns["DAY16"];
                this.columnDAY17 = base.Columns["DAY17"];
                this.columnDAY18 = base.Columns["DAY18"];
                this.columnDAY19 = base.Columns["DAY19"];
                this.columnDAY20 = base.Columns["DAY20"];
                this.columnDAY21 = base.Columns["DAY21"];
                this.columnDAY22 = base.Columns["DAY22"];
                this.columnDAY23 = base.Columns["DAY23"];
                this.columnDAY24 = base.Columns["DAY24"];
                this.columnDAY25 = base.Columns["DAY25"];
                this.columnDAY26 = base.Columns["DAY26"];
                this.columnDAY27 = base.Columns["DAY27"];
                this.columnDAY28 = base.Columns["DAY28"];
                this.columnDAY29 = base.Columns["DAY29"];
                this.columnDAY30 = base.Columns["DAY30"];
                this.columnDAY31 = base.Columns["DAY31"];
            }
        }
    }
}
#pragma warning restore 1591
