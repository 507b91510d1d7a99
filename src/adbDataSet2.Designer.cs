namespace Rennefen {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("adbDataSet2")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class adbDataSet2 : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class LateEarlyDailyDataTable : global::System.Data.TypedTableBase<LateEarlyDailyRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnid = ((global::System.Data.DataColumn)(base.Columns["id"]));
                this.columnintime = ((global::System.Data.DataColumn)(base.Columns["intime"]));
                this.columnouttime = ((global::System.Data.DataColumn)(base.Columns["outtime"]));
                this.columnlate = ((global::System.Data.DataColumn)(base.Columns["late"]));
                this.columnearly = ((global::System.Data.DataColumn)(base.Columns["early"]));
                this.columntotal = ((global::System.Data.DataColumn)(base.Columns["total"]));
                this.columntitle = ((global::System.Data.DataColumn)(base.Columns["title"]));
                this.columnwname = ((global::System.Data.DataColumn)(base.Columns["wname"]));
                this.columnwid = ((global::System.Data.DataColumn)(base.Columns["wid"]));
                this.columnrptorder = ((global::System.Data.DataColumn)(base.Columns["rptorder"]));
                this.columnidno = ((global::System.Data.DataColumn)(base.Columns["idno"]));
                this.columnwday = ((global::System.Data.DataColumn)(base.Columns["wday"]));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnrptorder = new global::System.Data.DataColumn("rptorder", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnrptorder);
                this.columnwid = new global::System.Data.DataColumn("wid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnwid);
                this.columnwname = new global::System.Data.DataColumn("wname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnwname);
                this.columnwday = new global::System.Data.DataColumn("wday", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnwday);
                this.columnlate = new global::System.Data.DataColumn("late", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlate);
                this.columnearly = new global::System.Data.DataColumn("early", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnearly);
                this.columnid = new global::System.Data.DataColumn("id", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnidno = new global::System.Data.DataColumn("idno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidno);
                this.columntitle = new global::System.Data.DataColumn("title", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntitle);
                this.columntotal = new global::System.Data.DataColumn("total", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntotal);
                this.columnintime = new global::System.Data.DataColumn("intime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintime);
                this.columnouttime = new global::System.Data.DataColumn("outtime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnouttime);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AutoIncrement = true;
                this.columnid.AutoIncrementSeed = -1;
                this.columnid.AutoIncrementStep = -1;
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
                this.columnintime.MaxLength = 255;
                this.columnouttime.MaxLength = 255;
                this.columnlate.MaxLength = 255;
                this.columnearly.MaxLength = 255;
                this.columntotal.MaxLength = 255;
                this.columntitle.MaxLength = 255;
                this.columnwname.MaxLength = 255;
                this.columnwid.MaxLength = 255;
                this.columnrptorder.MaxLength = 255;
                this.columnidno.MaxLength = 255;
                this.columnwday.MaxLength = 255;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LateEarlyDailyRow NewLateEarlyDailyRow() {
                return ((LateEarlyDailyRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LateEarlyDailyRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(LateEarlyDailyRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.LateEarlyDailyRowChanged != null)) {
                    this.LateEarlyDailyRowChanged(this, new LateEarlyDailyRowChangeEvent(((LateEarlyDailyRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.LateEarlyDailyRowChanging != null)) {
                    this.LateEarlyDailyRowChanging(this, new LateEarlyDailyRowChangeEvent(((LateEarlyDailyRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.LateEarlyDailyRowDeleted != null)) {
                    this.LateEarlyDailyRowDeleted(this, new LateEarlyDailyRowChangeEvent(((LateEarlyDailyRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.LateEarlyDailyRowDeleting != null)) {
                    this.LateEarlyDailyRowDeleting(this, new LateEarlyDailyRowChangeEvent(((LateEarlyDailyRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveLateEarlyDailyRow(LateEarlyDailyRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}
