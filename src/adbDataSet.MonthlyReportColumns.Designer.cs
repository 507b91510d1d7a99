namespace Rennefen {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class adbDataSet : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class MonthlyReportDataTable : global::System.Data.TypedTableBase<MonthlyReportRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnLineNo = new global::System.Data.DataColumn("LineNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLineNo);
                this.columnWNAME = new global::System.Data.DataColumn("WNAME", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWNAME);
                this.columnIDNO = new global::System.Data.DataColumn("IDNO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDNO);
                this.columnTITLE = new global::System.Data.DataColumn("TITLE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTITLE);
                this.columnDAY1 = new global::System.Data.DataColumn("DAY1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY1);
                this.columnDAY2 = new global::System.Data.DataColumn("DAY2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY2);
                this.columnDAY3 = new global::System.Data.DataColumn("DAY3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY3);
                this.columnDAY4 = new global::System.Data.DataColumn("DAY4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY4);
                this.columnDAY5 = new global::System.Data.DataColumn("DAY5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY5);
                this.columnDAY6 = new global::System.Data.DataColumn("DAY6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY6);
                this.columnDAY7 = new global::System.Data.DataColumn("DAY7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY7);
                this.columnDAY8 = new global::System.Data.DataColumn("DAY8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY8);
                this.columnDAY9 = new global::System.Data.DataColumn("DAY9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY9);
                this.columnDAY10 = new global::System.Data.DataColumn("DAY10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY10);
                this.columnDAY11 = new global::System.Data.DataColumn("DAY11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY11);
                this.columnDAY12 = new global::System.Data.DataColumn("DAY12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY12);
                this.columnDAY13 = new global::System.Data.DataColumn("DAY13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY13);
                this.columnDAY14 = new global::System.Data.DataColumn("DAY14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY14);
                this.columnDAY15 = new global::System.Data.DataColumn("DAY15", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY15);
                this.columnDAY16 = new global::System.Data.DataColumn("DAY16", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY16);
                this.columnDAY17 = new global::System.Data.DataColumn("DAY17", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY17);
                this.columnDAY18 = new global::System.Data.DataColumn("DAY18", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY18);
                this.columnDAY19 = new global::System.Data.DataColumn("DAY19", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY19);
                this.columnDAY20 = new global::System.Data.DataColumn("DAY20", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY20);
                this.columnDAY21 = new global::System.Data.DataColumn("DAY21", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY21);
                this.columnDAY22 = new global::System.Data.DataColumn("DAY22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY22);
                this.columnDAY23 = new global::System.Data.DataColumn("DAY23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY23);
                this.columnDAY24 = new global::System.Data.DataColumn("DAY24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY24);
                this.columnDAY25 = new global::System.Data.DataColumn("DAY25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY25);
                this.columnDAY26 = new global::System.Data.DataColumn("DAY26", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY26);
                this.columnDAY27 = new global::System.Data.DataColumn("DAY27", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY27);
                this.columnDAY28 = new global::System.Data.DataColumn("DAY28", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY28);
                this.columnDAY29 = new global::System.Data.DataColumn("DAY29", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY29);
                this.columnDAY30 = new global::System.Data.DataColumn("DAY30", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY30);
                this.columnDAY31 = new global::System.Data.DataColumn("DAY31", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY31);
                this.columnWorkedDays = new global::System.Data.DataColumn("WorkedDays", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkedDays);
                this.columnLateEarlyDays = new global::System.Data.DataColumn("LateEarlyDays", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLateEarlyDays);
                this.columnTOL = new global::System.Data.DataColumn("TOL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTOL);
                this.columnTOS = new global::System.Data.DataColumn("TOS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTOS);
                this.columnTOW = new global::System.Data.DataColumn("TOW", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTOW);
                this.columnTOM = new global::System.Data.DataColumn("TOM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTOM);
                this.columnTOWA = new global::System.Data.DataColumn("TOWA", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTOWA);
                this.columnTOA = new global::System.Data.DataColumn("TOA", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTOA);
                this.columnTOT = new global::System.Data.DataColumn("TOT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTOT);
                this.columnTOR = new global::System.Data.DataColumn("TOR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTOR);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AutoIncrement = true;
                this.columnID.AutoIncrementSeed = -1;
                this.columnID.AutoIncrementStep = -1;
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
                this.columnTITLE.MaxLength = 255;
                this.columnDAY1.MaxLength = 255;
                this.columnDAY2.MaxLength = 255;
                this.columnDAY3.MaxLength = 255;
                this.columnDAY4.MaxLength = 255;
                this.columnDAY5.MaxLength = 255;
                this.columnDAY6.MaxLength = 255;
                this.columnDAY7.MaxLength = 255;
                this.columnDAY8.MaxLength = 255;
                this.columnDAY9.MaxLength = 255;
                this.columnDAY10.MaxLength = 255;
                this.columnDAY11.MaxLength = 255;
                this.columnDAY12.MaxLength = 255;
                this.columnDAY13.MaxLength = 255;
                this.columnDAY14.MaxLength = 255;
                this.columnDAY15.MaxLength = 255;
                this.columnDAY16.MaxLength = 255;
                this.columnDAY17.MaxLength = 255;
                this.columnDAY18.MaxLength = 255;
                this.columnDAY19.MaxLength = 255;
                this.columnDAY20.MaxLength = 255;
                this.columnDAY21.MaxLength = 255;
                this.columnDAY22.MaxLength = 255;
                this.columnDAY23.MaxLength = 255;
                this.columnDAY24.MaxLength = 255;
                this.columnDAY25.MaxLength = 255;
                this.columnDAY26.MaxLength = 255;
                this.columnDAY27.MaxLength = 255;
                this.columnDAY28.MaxLength = 255;
                this.columnDAY29.MaxLength = 255;
                this.columnDAY30.MaxLength = 255;
                this.columnDAY31.MaxLength = 255;
                this.columnWorkedDays.MaxLength = 255;
                this.columnLateEarlyDays.MaxLength = 255;
                this.columnTOL.MaxLength = 255;
                this.columnTOS.MaxLength = 255;
                this.columnTOW.MaxLength = 255;
                this.columnTOM.MaxLength = 255;
                this.columnTOWA.MaxLength = 255;
                this.columnTOA.MaxLength = 255;
                this.columnTOT.MaxLength = 255;
                this.columnTOR.MaxLength = 255;
            }
        }
    }
}

#pragma warning restore 1591
