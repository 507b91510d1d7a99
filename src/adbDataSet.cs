/*
 * Defines the schema of the MonthlyReport table inside the typed adbDataSet. InitClass creates 46
 * columns in a fixed order, stores each one in its column field and adds it to the table's Columns
 * collection. It then makes ID a negative, auto-incrementing primary key and caps every string
 * column at 255 characters. The column fields stay null until InitClass runs, so any member that
 * reads them depends on it having been called first. Four columns are integers (ID, LineNo, WNAME,
 * IDNO), and the other 42 are strings.
 */
namespace Rennefen {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class adbDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class MonthlyReportDataTable : global::System.Data.TypedTableBase<MonthlyReportRow> {
            /// <summary>
            /// The order of the Columns.Add calls fixes each column's ordinal position. ID is 0,
            /// LineNo 1, WNAME 2, IDNO 3, TITLE 4, DAY1 to DAY31 are 5 to 35, WorkedDays 36,
            /// LateEarlyDays 37, and TOL through TOR are 38 to 45. Reordering these calls changes
            /// every position after the moved column, which breaks any code that reads columns by
            /// index.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                    // A null expression makes this a stored column rather than a computed one, and
                    // MappingType.Element writes it as a child element when the DataSet is
                    // serialized to XML.
                    this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                    // Adding ID first gives it ordinal 0. The constraint further down can only
                    // refer to it once it belongs to this table's Columns.
                    base.Columns.Add(this.columnID);
                    this.columnLineNo = new global::System.Data.DataColumn("LineNo", typeof(int), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnLineNo);
                    // WNAME is typed as int, so a value assigned to this field must convert to
                    // Int32, or setting the row field fails.
                    this.columnWNAME = new global::System.Data.DataColumn("WNAME", typeof(int), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnWNAME);
                    // IDNO is the last of the four integer columns. Everything added after it
                    // holds strings.
                    this.columnIDNO = new global::System.Data.DataColumn("IDNO", typeof(int), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnIDNO);
                    // TITLE is the first string column and ends up at ordinal 4.
                    this.columnTITLE = new global::System.Data.DataColumn("TITLE", typeof(string), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnTITLE);
                    // DAY1 opens a run of 31 string columns, DAY1 to DAY31. Day n sits at ordinal
                    // n + 4, so DAY10 is at 14 and DAY31 is at 35. Because the type is string, a
                    // day cell can hold any text, not only a number.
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
                    // The table always has 31 day columns whatever the month. Nothing in this
                    // schema marks which day columns a row leaves unused.
                    this.columnDAY31 = new global::System.Data.DataColumn("DAY31", typeof(string), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnDAY31);
                    // WorkedDays and LateEarlyDays are strings, not numbers. Summing or comparing
                    // them means parsing the text first, and a text that does not parse has to be
                    // handled by the caller.
                    this.columnWorkedDays = new global::System.Data.DataColumn("WorkedDays", typeof(string), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnWorkedDays);
                    this.columnLateEarlyDays = new global::System.Data.DataColumn("LateEarlyDays", typeof(string), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnLateEarlyDays);
                    // The eight columns TOL, TOS, TOW, TOM, TOWA, TOA, TOT and TOR are added in
                    // this order and take ordinals 38 to 45. All of them are strings.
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
                    // The true argument makes Constraint1 the table's primary key on ID, so rows
                    // can be looked up by ID. Adding a row whose ID duplicates an existing one
                    // throws a ConstraintException.
                    this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                    this.columnID}, true));
                    // Auto-increment fills ID for new rows that are added without one.
                    this.columnID.AutoIncrement = true;
                    // With a seed of -1 and a step of -1, generated keys run downward. Three new
                    // rows receive -1, -2 and -3, so generated keys stay below zero and apart from
                    // any positive IDs held in the table.
                    this.columnID.AutoIncrementSeed = -1;
                    this.columnID.AutoIncrementStep = -1;
                    // ID must never be DBNull. A new row left without an ID still passes, because
                    // auto-increment supplies the value.
                    this.columnID.AllowDBNull = false;
                    // Constraint1 already forbids two rows from sharing an ID, and this flag
                    // states the same rule on the column itself.
                    this.columnID.Unique = true;
                    // Assigning TITLE a string longer than 255 characters is rejected with an
                    // exception instead of being truncated. MaxLength is set only on string
                    // columns, and the four integer columns have no limit.
                    this.columnTITLE.MaxLength = 255;
                    // Each day column gets the same 255-character cap. A 256-character entry in
                    // any DAY column is rejected.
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
                    // The two summary columns share the 255-character cap.
                    this.columnWorkedDays.MaxLength = 255;
                    this.columnLateEarlyDays.MaxLength = 255;
                    // The caps for the TO columns are set in a different order from the one in
                    // which the columns were added. The order does not matter here because each
                    // line touches only its own column.
                    this.columnTOM.MaxLength = 255;
                    this.columnTOW.MaxLength = 255;
                    this.columnTOL.MaxLength = 255;
                    this.columnTOS.MaxLength = 255;
                    this.columnTOR.MaxLength = 255;
                    this.columnTOWA.MaxLength = 255;
                    this.columnTOA.MaxLength = 255;
                    // After this line, all 42 string columns are limited to 255 characters. A new
                    // string column added above needs its own MaxLength line here to get the same
                    // limit.
                    this.columnTOT.MaxLength = 255;
                }
        }
    }
}
