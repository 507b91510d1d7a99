namespace Rennefen {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class adbDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class MonthlyReportDataTable : global::System.Data.TypedTableBase<MonthlyReportRow> {
            internal static void RaiseRowChanging(object e, object o) {
                ((MonthlyReportDataTable)(e)).OnRowChanging(((global::System.Data.DataRowChangeEventArgs)(o)));
            }
            internal static void RaiseRowDeleted(object e, object o) {
                ((MonthlyReportDataTable)(e)).OnRowDeleted(((global::System.Data.DataRowChangeEventArgs)(o)));
            }
            internal static void RaiseRowDeleting(object e, object o) {
                ((MonthlyReportDataTable)(e)).OnRowDeleting(((global::System.Data.DataRowChangeEventArgs)(o)));
            }
            internal static void RemoveRow(object e, object o) {
                ((global::System.Data.DataRowCollection)(e)).Remove(((global::System.Data.DataRow)(o)));
            }
            internal static void SetAnyNamespace(object e, object o) {
                ((global::System.Xml.Schema.XmlSchemaAny)(e)).Namespace = ((string)(o));
            }
            internal static void SetMinOccurs(object e, decimal o) {
                ((global::System.Xml.Schema.XmlSchemaParticle)(e)).MinOccurs = o;
            }
            internal static void SetMaxOccurs(object e, decimal o) {
                ((global::System.Xml.Schema.XmlSchemaParticle)(e)).MaxOccurs = o;
            }
            internal static void SetProcessContents(object e, global::System.Xml.Schema.XmlSchemaContentProcessing o) {
                ((global::System.Xml.Schema.XmlSchemaAny)(e)).ProcessContents = o;
            }
            internal static object GetGroupItems(object e) {
                return ((global::System.Xml.Schema.XmlSchemaGroupBase)(e)).Items;
            }
            internal static int AddSchemaObject(object e, object o) {
                return ((global::System.Xml.Schema.XmlSchemaObjectCollection)(e)).Add(((global::System.Xml.Schema.XmlSchemaObject)(o)));
            }
            internal static void SetAttributeName(object e, object o) {
                ((global::System.Xml.Schema.XmlSchemaAttribute)(e)).Name = ((string)(o));
            }
            internal static void SetAttributeFixedValue(object e, object o) {
                ((global::System.Xml.Schema.XmlSchemaAttribute)(e)).FixedValue = ((string)(o));
            }
            internal static object GetComplexTypeAttributes(object e) {
                return ((global::System.Xml.Schema.XmlSchemaComplexType)(e)).Attributes;
            }
            internal static void SetComplexTypeParticle(object e, object o) {
                ((global::System.Xml.Schema.XmlSchemaComplexType)(e)).Particle = ((global::System.Xml.Schema.XmlSchemaParticle)(o));
            }
            internal static object GetDataSetSchemaSerializable(object e) {
                return ((adbDataSet)(e)).GetSchemaSerializable();
            }
            internal static object GetTargetNamespace(object e) {
                return ((global::System.Xml.Schema.XmlSchema)(e)).TargetNamespace;
            }
            internal static bool SchemaSetContains(object e, object o) {
                return ((global::System.Xml.Schema.XmlSchemaSet)(e)).Contains(((string)(o)));
            }
            internal static void WriteSchema(object e, object o) {
                ((global::System.Xml.Schema.XmlSchema)(e)).Write(((global::System.IO.Stream)(o)));
            }
            internal static object GetSchemasByNamespace(object e, object o) {
                return ((global::System.Xml.Schema.XmlSchemaSet)(e)).Schemas(((string)(o)));
            }
            internal static object GetEnumeratorOf(object e) {
                return ((global::System.Collections.IEnumerable)(e)).GetEnumerator();
            }
            internal static object GetCurrent(object e) {
                return ((global::System.Collections.IEnumerator)(e)).Current;
            }
            internal static void SetStreamLength(object e, long o) {
                ((global::System.IO.Stream)(e)).SetLength(o);
            }
            internal static long GetStreamLength(object e) {
                return ((global::System.IO.Stream)(e)).Length;
            }
            internal static void SetStreamPosition(object e, long o) {
                ((global::System.IO.Stream)(e)).Position = o;
            }
            internal static long GetStreamPosition(object e) {
                return ((global::System.IO.Stream)(e)).Position;
            }
            internal static int ReadStreamByte(object e) {
                return ((global::System.IO.Stream)(e)).ReadByte();
            }
            internal static bool MoveNextOf(object e) {
                return ((global::System.Collections.IEnumerator)(e)).MoveNext();
            }
            internal static void CloseStream(object e) {
                ((global::System.IO.Stream)(e)).Close();
            }
            internal static object AddSchemaToSet(object e, object o) {
                return ((global::System.Xml.Schema.XmlSchemaSet)(e)).Add(((global::System.Xml.Schema.XmlSchema)(o)));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MonthlyReportRow : global::System.Data.DataRow {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableMonthlyReport.IDColumn]));
                }
                set {
                    this[this.tableMonthlyReport.IDColumn] = value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LineNo {
                get {
                    try {
                        return ((int)(this[this.tableMonthlyReport.LineNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für die \'LineNo\'-Spalte in der \'MonthlyReport\'-Tabelle ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableMonthlyReport.LineNoColumn] = value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WNAME {
                get {
                    try {
                        return ((int)(this[this.tableMonthlyReport.WNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für die \'WNAME\'-Spalte in der \'MonthlyReport\'-Tabelle ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableMonthlyReport.WNAMEColumn] = value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDNO {
                get {
                    try {
                        return ((int)(this[this.tableMonthlyReport.IDNOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für die \'IDNO\'-Spalte in der \'MonthlyReport\'-Tabelle ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableMonthlyReport.IDNOColumn] = value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TITLE {
                get {
                    try {
                        return ((string)(this[this.tableMonthlyReport.TITLEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für die \'TITLE\'-Spalte in der \'MonthlyReport\'-Tabelle ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableMonthlyReport.TITLEColumn] = value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAY1 {
                get {
                    try {
                        return ((string)(this[this.tableMonthlyReport.DAY1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für die \'DAY1\'-Spalte in der \'MonthlyReport\'-Tabelle ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableMonthlyReport.DAY1Column] = value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAY2 {
                get {
                    try {
                        return ((string)(this[this.tableMonthlyReport.DAY2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für die \'DAY2\'-Spalte in der \'MonthlyReport\'-Tabelle ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableMonthlyReport.DAY2Column] = value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAY3 {
                get {
                    try {
                        return ((string)(this[this.tableMonthlyReport.DAY3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für die \'DAY3\'-Spalte in der \'MonthlyReport\'-Tabelle ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableMonthlyReport.DAY3Column] = value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAY4 {
                get {
                    try {
                        return ((string)(this[this.tableMonthlyReport.DAY4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für die \'DAY4\'-Spalte in der \'MonthlyReport\'-Tabelle ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableMonthlyReport.DAY4Column] = value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAY5 {
                get {
                    try {
                        return ((string)(this[this.tableMonthlyReport.DAY5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für die \'DAY5\'-Spalte in der \'MonthlyReport\'-Tabelle ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableMonthlyReport.DAY5Column] = value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAY6 {
                get {
                    try {
                        return ((string)(this[this.tableMonthlyReport.DAY6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für die \'DAY6\'-Spalte in der \'MonthlyReport\'-Tabelle ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableMonthlyReport.DAY6Column] = value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAY7 {
                get {
                    try {
                        return ((string)(this[this.tableMonthlyReport.DAY7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für die \'DAY7\'-Spalte in der \'MonthlyReport\'-Tabelle ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableMonthlyReport.DAY7Column] = value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAY8 {
                get {
                    try {
                        return ((string)(this[this.tableMonthlyReport.DAY8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für die \'DAY8\'-Spalte in der \'MonthlyReport\'-Tabelle ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableMonthlyReport.DAY8Column] = value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAY9 {
                get {
                    try {
                        return ((string)(this[this.tableMonthlyReport.DAY9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für die \'DAY9\'-Spalte in der \'MonthlyReport\'-Tabelle ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableMonthlyReport.DAY9Column] = value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAY10 {
                get {
                    try {
                        return ((string)(this[this.tableMonthlyReport.DAY10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für die \'DAY10\'-Spalte in der \'MonthlyReport\'-Tabelle ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableMonthlyReport.DAY10Column] = value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAY11 {
                get {
                    try {
                        return ((string)(this[this.tableMonthlyReport.DAY11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für die \'DAY11\'-Spalte in der \'MonthlyReport\'-Tabelle ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableMonthlyReport.DAY11Column] = value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAY12 {
                get {
                    try {
                        return ((string)(this[this.tableMonthlyReport.DAY12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für die \'DAY12\'-Spalte in der \'MonthlyReport\'-Tabelle ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableMonthlyReport.DAY12Column] = value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAY13 {
                get {
                    try {
                        return ((string)(this[this.tableMonthlyReport.DAY13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für die \'DAY13\'-Spalte in der \'MonthlyReport\'-Tabelle ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableMonthlyReport.DAY13Column] = value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAY14 {
                get {
                    try {
                        return ((string)(this[this.tableMonthlyReport.DAY14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für die \'DAY14\'-Spalte in der \'MonthlyReport\'-Tabelle ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableMonthlyReport.DAY14Column] = value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAY15 {
                get {
                    try {
                        return ((string)(this[this.tableMonthlyReport.DAY15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für die \'DAY15\'-Spalte in der \'MonthlyReport\'-Tabelle ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableMonthlyReport.DAY15Column] = value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAY16 {
                get {
                    try {
                        return ((string)(this[this.tableMonthlyReport.DAY16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für die \'DAY16\'-Spalte in der \'MonthlyReport\'-Tabelle ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableMonthlyReport.DAY16Column] = value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAY17 {
                get {
                    try {
                        return ((string)(this[this.tableMonthlyReport.DAY17Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für die \'DAY17\'-Spalte in der \'MonthlyReport\'-Tabelle ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableMonthlyReport.DAY17Column] = value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAY18 {
                get {
                    try {
                        return ((string)(this[this.tableMonthlyReport.DAY18Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für die \'DAY18\'-Spalte in der \'MonthlyReport\'-Tabelle ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableMonthlyReport.DAY18Column] = value;
                }
            }
        }
    }
}
