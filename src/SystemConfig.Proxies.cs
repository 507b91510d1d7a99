/*
 * Wraps single WinForms, ADO.NET, file, message-box and settings operations as static methods that
 * take their targets as object and cast them to a concrete type inside. Most methods do one cast
 * followed by one member access or call. They keep no state of their own, and a wrong runtime type
 * raises InvalidCastException at the cast. The enumerator helpers work as a sequence: obtain an
 * enumerator, call MoveNextItem until it returns false, read GetEnumeratorCurrent only after a
 * true result, then pass the enumerator to DisposeObject. Settings and stored lists are handled by
 * forwarding to CommonFunctions, and text lookups go through Program's resource manager.
 */
using System;
using Rennefen.Classes;
using Rennefen.Controls;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;


namespace Rennefen
{
    partial class SystemConfig
    {
        internal static void InitializeRuntime()
        {
            YC8OC9ybnMTkLRMSm4.h.anr();
        }
        /// <summary>
        /// Constant predicates: this one yields true and AlwaysFalse yields false, so a condition
        /// built on either takes the same branch on every run.
        /// </summary>
        internal static bool AlwaysTrue()
        {
            return true;
        }
        internal static bool AlwaysFalse()
        {
            return false;
        }
        /// <summary>
        /// The name set here is the one preselected when the dialog opens. The usual sequence is
        /// SetDialogFileName, then ShowCommonDialog, then GetDialogFileName once the result is
        /// DialogResult.OK.
        /// </summary>
        internal static void SetDialogFileName(object e, 
        object o)
        {
            ((System.Windows.Forms.FileDialog)e).FileName = (string)o;
        }
        /// <summary>
        /// Blocks until the user closes the dialog, and the returned DialogResult says how it was
        /// closed, typically OK or Cancel.
        /// </summary>
        internal static System.Windows.Forms.DialogResult 
        ShowCommonDialog(object e)
        {
            return ((System.Windows.Forms.CommonDialog)e).
            ShowDialog();
        }
        internal static object GetDialogFileName(object e)
        {
            return ((System.Windows.Forms.FileDialog)e).
            FileName;
        }
        /// <summary>
        /// File.Copy is called without the overwrite flag, with e as the source and o as the
        /// destination, so an existing destination file is never replaced; the call throws
        /// IOException instead.
        /// </summary>
        internal static void CopyFile(object e, object o)
        {
            System.IO.File.Copy((string)e, 
            (string)o);
        }
        /// <summary>
        /// Returns Program.ResourceManager typed as object. GetResourceString casts that object
        /// back to SYVARAResourceManager and looks up the key o in it.
        /// </summary>
        internal static object GetResourceManager()
        {
            return Program.ResourceManager;
        }
        internal static object GetResourceString(object e, 
        object o)
        {
            return ((Rennefen.Classes.SYVARAResourceManager)e).
            GetString((string)o);
        }
        /// <summary>
        /// MessageBox with only an OK button and no caption, so the returned result carries no user
        /// choice.
        /// </summary>
        internal static System.Windows.Forms.DialogResult 
        ShowMessage(object e)
        {
            return System.Windows.Forms.MessageBox.Show((string)
            e);
        }
        internal static bool GetIsRightToLeft()
        {
            return Program.IsRTL;
        }
        internal static void SetControlText(object e, 
        object o)
        {
            ((System.Windows.Forms.Control)e).Text = 
            (string)o;
        }
        /// <summary>
        /// Returns the CheckedListBox's live ObjectCollection, so ClearListItems and AddListItems
        /// called on it change the visible list at once.
        /// </summary>
        internal static object GetCheckedListItems(object e)
        {
            return ((System.Windows.Forms.CheckedListBox)e).Items;
        }
        internal static void ClearListItems(object e)
        {
            ((System.Windows.Forms.ListBox.ObjectCollection)e).
            Clear();
        }
        /// <summary>
        /// The cast needs an array of reference type: a string[] passes through array covariance,
        /// while a List or an int[] fails with InvalidCastException.
        /// </summary>
        internal static void AddListItems(object e, object o)
        {
            ((System.Windows.Forms.ListBox.ObjectCollection)e).
            AddRange((object[])o);
        }
        /// <summary>
        /// This is the caption of the column's buttons, and it shows on the cells only when the
        /// column's UseColumnTextForButtonValue is true.
        /// </summary>
        internal static void SetButtonColumnText(object e, object o)
        {
            ((System.Windows.Forms.DataGridViewButtonColumn)e).
            Text = (string)o;
        }
        internal static void SetColumnHeaderText(object e, object o)
        {
            ((System.Windows.Forms.DataGridViewColumn)e).
            HeaderText = (string)o;
        }
        /// <summary>
        /// Forwards the key to CommonFunctions.GetSettingValue and returns its result unchanged;
        /// StoreSetting is the write counterpart.
        /// </summary>
        internal static object ReadSetting(object e)
        {
            return CommonFunctions.GetSettingValue((string)e);
        }
        /// <summary>
        /// String == compares contents ordinally and is case-sensitive, so "abc" and "ABC" give
        /// false. Two nulls compare equal, and null never equals a non-null string.
        /// </summary>
        internal static bool StringEquals(object e, object o)
        {
            return (string)e == (string)o;
        }
        /// <summary>
        /// An index of -1 clears the selection, while an index below -1 or at least the item count
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetListSelectedIndex(object e, 
        int o)
        {
            ((System.Windows.Forms.ListControl)e).SelectedIndex = 
            o;
        }
        /// <summary>
        /// string.Contains is ordinal and case-sensitive. A null e throws NullReferenceException, a
        /// null o throws ArgumentNullException, and an empty o always gives true.
        /// </summary>
        internal static bool StringContains(object e, 
        object o)
        {
            return ((string)e).Contains((string)o);
        }
        /// <summary>
        /// Index o must lie within 0 to Items.Count-1, or ArgumentOutOfRangeException is thrown.
        /// Changing the state raises the list's ItemCheck event.
        /// </summary>
        internal static void SetListItemChecked(object e, 
        int o, bool s)
        {
            ((System.Windows.Forms.CheckedListBox)e).
            SetItemChecked(o, s);
        }
        internal static void SetCheckBoxChecked(object e, bool o)
        {
            ((System.Windows.Forms.CheckBox)e).Checked = o;
        }
        /// <summary>
        /// With AutoCheck on, setting true here unchecks the other radio buttons in the same
        /// container.
        /// </summary>
        internal static void SetRadioChecked(object e, bool o)
        {
            ((System.Windows.Forms.RadioButton)e).Checked = o;
        }
        internal static bool GetRadioChecked(object e)
        {
            return ((System.Windows.Forms.RadioButton)e).Checked;
        }
        internal static void SetControlVisible(object e, bool o)
        {
            ((System.Windows.Forms.Control)e).Visible = o;
        }
        /// <summary>
        /// decimal.Parse uses the current culture. "1,5" gives 1.5 where the comma is the decimal
        /// separator but 15 under en-US, where it is read as a thousands separator. Non-numeric
        /// text throws FormatException and null throws ArgumentNullException.
        /// </summary>
        internal static decimal ParseDecimal(object e)
        {
            return decimal.Parse((string)e);
        }
        /// <summary>
        /// A value outside Minimum to Maximum throws ArgumentOutOfRangeException, so a parsed
        /// number has to be range-checked before it is assigned.
        /// </summary>
        internal static void SetNumericValue(object e, decimal o)
        {
            ((System.Windows.Forms.NumericUpDown)e).Value = o;
        }
        internal static object GetTableColumns(object e)
        {
            return ((System.Data.DataTable)e).Columns;
        }
        /// <summary>
        /// Creates a column of type string, adds it and returns it; a name already present in the
        /// table throws DuplicateNameException.
        /// </summary>
        internal static object AddTableColumn(object e, 
        object o)
        {
            return ((System.Data.DataColumnCollection)e).
            Add((string)o);
        }
        internal static object GetGridRows(object e)
        {
            return ((System.Windows.Forms.DataGridView)e).Rows;
        }
        internal static object GetCollectionEnumerator(object e)
        {
            return ((System.Collections.IEnumerable)e).
            GetEnumerator();
        }
        /// <summary>
        /// Current is meaningful only after MoveNextItem has returned true, not before the first
        /// move or after the end.
        /// </summary>
        internal static object GetEnumeratorCurrent(object e)
        {
            return ((System.Collections.IEnumerator)e).Current;
        }
        internal static object GetRowCells(object e)
        {
            return ((System.Windows.Forms.DataGridViewRow)e).
            Cells;
        }
        /// <summary>
        /// DataGridViewBand is the base of both rows and columns; a shared row, or one not in a
        /// grid, reports -1.
        /// </summary>
        internal static int GetBandIndex(object e)
        {
            return ((System.Windows.Forms.DataGridViewBand)e).
            Index;
        }
        /// <summary>
        /// Indexes the cells by column position, and an o outside 0 to Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetCellAt(object e, 
        int o)
        {
            return ((System.Windows.Forms.DataGridViewCellCollection)e)[
            o];
        }
        internal static object GetCellValue(object e)
        {
            return ((System.Windows.Forms.DataGridViewCell)e).
            Value;
        }
        /// <summary>
        /// The new row has the table's columns but is not part of the table until AddTableRow adds
        /// it to the collection from GetTableRows.
        /// </summary>
        internal static object NewTableRow(object e)
        {
            return ((System.Data.DataTable)e).NewRow();
        }
        /// <summary>
        /// Looks up the column by name and throws ArgumentException for a name the table does not
        /// have.
        /// </summary>
        internal static void SetRowField(object e, 
        object o, object s)
        {
            ((System.Data.DataRow)e)[(string)o] = s;
        }
        internal static object GetTableRows(object e)
        {
            return ((System.Data.DataTable)e).Rows;
        }
        internal static void AddTableRow(object e, 
        object o)
        {
            ((System.Data.DataRowCollection)e).
            Add((System.Data.DataRow)o);
        }
        /// <summary>
        /// Returns false once the end is passed, which is the point to stop reading Current and
        /// dispose the enumerator.
        /// </summary>
        internal static bool MoveNextItem(object e)
        {
            return ((System.Collections.IEnumerator)e).MoveNext();
        }
        /// <summary>
        /// The cast requires IDisposable, so an enumerator that does not implement it throws
        /// InvalidCastException here.
        /// </summary>
        internal static void DisposeObject(object e)
        {
            ((System.IDisposable)e).Dispose();
        }
        /// <summary>
        /// InternalDataCollectionBase is the base of DataRowCollection and DataColumnCollection, so
        /// this counts rows or columns alike.
        /// </summary>
        internal static int GetDataCollectionCount(object e)
        {
            return ((System.Data.InternalDataCollectionBase)e).
            Count;
        }
        /// <summary>
        /// The Query and Store pairs for GenSyms, TOTypes and Machines forward their argument to
        /// CommonFunctions. Only the TOTypes and Machines stores pass back a bool result.
        /// </summary>
        internal static void StoreGenSyms(object e)
        {
            CommonFunctions.UpdateGenSyms(e);
        }
        /// <summary>
        /// Count includes the placeholder new row when the grid lets users add rows, so a grid
        /// showing 3 data rows then reports 4.
        /// </summary>
        internal static int GetGridRowCount(object e)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)e).
            Count;
        }
        /// <summary>
        /// Yields -1 when the event came from the row header; GetEventRowIndex likewise yields -1
        /// for the column header row.
        /// </summary>
        internal static int GetEventColumnIndex(object e)
        {
            return ((System.Windows.Forms.DataGridViewCellEventArgs)e).
            ColumnIndex;
        }
        internal static int GetEventRowIndex(object e)
        {
            return ((System.Windows.Forms.DataGridViewCellEventArgs)e).
            RowIndex;
        }
        /// <summary>
        /// The DataGridView indexer takes the column first and then the row, so [2, 5] is the cell
        /// in column 2 of row 5.
        /// </summary>
        internal static object GetGridCell(object e, 
        int o, int s)
        {
            return ((System.Windows.Forms.DataGridView)e)[o, 
            s];
        }
        internal static void SetCellValue(object e, 
        object o)
        {
            ((System.Windows.Forms.DataGridViewCell)e).Value = 
            o;
        }
        /// <summary>
        /// Fills the new row's cells from the values in column order and returns the row's index. A
        /// data-bound grid throws InvalidOperationException.
        /// </summary>
        internal static int AddGridRowValues(object e, object o)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)e).
            Add((object[])o);
        }
        /// <summary>
        /// Scrolls so that row o becomes the top visible row; an index that is not a visible row
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetFirstDisplayedRow(object e, 
        int o)
        {
            ((System.Windows.Forms.DataGridView)e).
            FirstDisplayedScrollingRowIndex = o;
        }
        /// <summary>
        /// e is the message and o the caption. The result tells which of the s buttons was pressed,
        /// for example Yes or No for YesNo.
        /// </summary>
        internal static System.Windows.Forms.DialogResult 
        ShowMessageWithCaption(object e, object o, System.Windows.Forms.MessageBoxButtons s)
        {
            return System.Windows.Forms.MessageBox.Show((string)e, 
            (string)o, s);
        }
        /// <summary>
        /// Removing by index shifts every later row down by one, so a loop removing several rows
        /// needs to run from the highest index. Removing the placeholder new row throws
        /// InvalidOperationException.
        /// </summary>
        internal static void RemoveGridRowAt(object e, 
        int o)
        {
            ((System.Windows.Forms.DataGridViewRowCollection)e).
            RemoveAt(o);
        }
        /// <summary>
        /// Negation of StringEquals, with the same null and case rules.
        /// </summary>
        internal static bool StringNotEquals(object e, object o)
        {
            return (string)e != (string)o;
        }
        internal static bool StoreTOTypes(object e)
        {
            return CommonFunctions.UpdateTOTypes(e);
        }
        /// <summary>
        /// Like AddGridRow, this throws InvalidOperationException on a grid bound to a data source.
        /// </summary>
        internal static void ClearGridRows(object e)
        {
            ((System.Windows.Forms.DataGridViewRowCollection)e).
            Clear();
        }
        internal static object QueryTOTypes()
        {
            return CommonFunctions.GetTOTypes();
        }
        internal static object GetDataCollectionEnumerator(object e)
        {
            return ((System.Data.InternalDataCollectionBase)e).
            GetEnumerator();
        }
        /// <summary>
        /// Adds one empty row and returns its index, which GetGridRowAt accepts for filling that
        /// row.
        /// </summary>
        internal static int AddGridRow(object e)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)e).
            Add();
        }
        /// <summary>
        /// A missing value comes back as DBNull.Value rather than null, so callers comparing to
        /// null will not see it.
        /// </summary>
        internal static object GetRowField(object e, 
        object o)
        {
            return ((System.Data.DataRow)e)[(string)o];
        }
        internal static object QueryGenSyms()
        {
            return CommonFunctions.GetGenSyms();
        }
        internal static bool GetListItemChecked(object e, 
        int o)
        {
            return ((System.Windows.Forms.CheckedListBox)e).
            GetItemChecked(o);
        }
        /// <summary>
        /// String + treats null as empty, so ConcatStrings(null, "x") gives "x".
        /// </summary>
        internal static object ConcatStrings(object e, object o)
        {
            return (string)e + (string)o;
        }
        internal static void StoreSetting(object e, 
        object o)
        {
            CommonFunctions.SaveSettingValue(e, o);
        }
        internal static object GetControlText(object e)
        {
            return ((System.Windows.Forms.Control)e).Text;
        }
        internal static bool GetCheckBoxChecked(object e)
        {
            return ((System.Windows.Forms.CheckBox)e).Checked;
        }
        internal static decimal GetNumericValue(object e)
        {
            return ((System.Windows.Forms.NumericUpDown)e).Value;
        }
        /// <summary>
        /// Parses with the same culture rules and FormatException on bad text as ParseDecimal, but
        /// into a binary double, so 0.1 is held only approximately.
        /// </summary>
        internal static double ParseDouble(object e)
        {
            return double.Parse((string)e);
        }
        internal static void ReloadGlobalSettings()
        {
            CommonFunctions.LoadGlobalSettings();
        }
        internal static object GetGridColumns(object e)
        {
            return ((System.Windows.Forms.DataGridView)e).
            Columns;
        }
        internal static object GetBaseCollectionEnumerator(object e)
        {
            return ((System.Windows.Forms.BaseCollection)e).
            GetEnumerator();
        }
        internal static object GetColumnName(object e)
        {
            return ((System.Windows.Forms.DataGridViewColumn)e).
            Name;
        }
        internal static int GetCellColumnIndex(object e)
        {
            return ((System.Windows.Forms.DataGridViewCell)e).
            ColumnIndex;
        }
        /// <summary>
        /// Positional counterpart of SetRowField; an o at or beyond the column count throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal static void SetRowFieldAt(object e, 
        int o, object s)
        {
            ((System.Data.DataRow)e)[o] = s;
        }
        internal static bool StoreMachines(object e)
        {
            return CommonFunctions.UpdateMachines(e);
        }
        /// <summary>
        /// Removes by row object rather than by index; the placeholder new row cannot be removed.
        /// </summary>
        internal static void RemoveGridRow(object e, 
        object o)
        {
            ((System.Windows.Forms.DataGridViewRowCollection)e).
            Remove((System.Windows.Forms.DataGridViewRow)o);
        }
        internal static object QueryMachines()
        {
            return CommonFunctions.GetMachines();
        }
        internal static object GetGridRowAt(object e, 
        int o)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)e)[
            o];
        }
        /// <summary>
        /// A band's DefaultCellStyle applies to every cell in the row or column that has no style
        /// value of its own. GetRedColor with SetCellStyleBackColor can colour a whole row this
        /// way.
        /// </summary>
        internal static object GetDefaultCellStyle(object e)
        {
            return ((System.Windows.Forms.DataGridViewBand)e).
            DefaultCellStyle;
        }
        internal static System.Drawing.Color GetRedColor()
        {
            return System.Drawing.Color.Red;
        }
        internal static void SetCellStyleBackColor(object e, System.Drawing.Color 
        o)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)e).
            BackColor = o;
        }
        internal static bool CheckEmailValid(object e)
        {
            return CommonFunctions.IsValidEmail(e);
        }
        internal static int GetListSelectedIndex(object e)
        {
            return ((System.Windows.Forms.ListControl)e).
            SelectedIndex;
        }
        /// <summary>
        /// Dispose(bool) is protected, and it can be called here only because this method is inside
        /// SystemConfig. Passing true also releases managed components.
        /// </summary>
        internal static void DisposeForm(object e, 
        bool o)
        {
            ((SystemConfig)e).Dispose(o);
        }
        /// <summary>
        /// Layout stays held until ResumeLayout is called on the same control, and suspensions
        /// nest, so each call needs its own resume. SuspendChildLayout does the same.
        /// </summary>
        internal static void SuspendControlLayout(object e)
        {
            ((System.Windows.Forms.Control)e).SuspendLayout();
        }
        /// <summary>
        /// BeginInit holds the component in initialization until EndInit is called on the same
        /// object.
        /// </summary>
        internal static void BeginInitialize(object e)
        {
            ((System.ComponentModel.ISupportInitialize)e).
            BeginInit();
        }
        internal static void SuspendChildLayout(object e)
        {
            ((System.Windows.Forms.Control)e).SuspendLayout();
        }
        internal static object GetChildControls(object e)
        {
            return ((System.Windows.Forms.Control)e).Controls;
        }
        /// <summary>
        /// A control that already has a parent is moved into this collection and leaves its old
        /// one.
        /// </summary>
        internal static void AddChildControl(object e, 
        object o)
        {
            ((System.Windows.Forms.Control.ControlCollection)e).
            Add((System.Windows.Forms.Control)o);
        }
        /// <summary>
        /// Dock and Anchor exclude each other, and setting either one resets the other, so the
        /// value applied last wins.
        /// </summary>
        internal static void SetControlDock(object e, 
        System.Windows.Forms.DockStyle o)
        {
            ((System.Windows.Forms.Control)e).Dock = o;
        }
        internal static void SetControlLocation(object e, 
        System.Drawing.Point o)
        {
            ((System.Windows.Forms.Control)e).Location = o;
        }
        internal static void SetControlName(object e, object o)
        {
            ((System.Windows.Forms.Control)e).Name = (string)o;
        }
        internal static void SetTabSelectedIndex(object e, 
        int o)
        {
            ((System.Windows.Forms.TabControl)e).SelectedIndex = 
            o;
        }
        internal static void SetControlSize(object e, 
        System.Drawing.Size o)
        {
            ((System.Windows.Forms.Control)e).Size = o;
        }
        internal static void SetControlTabIndex(object e, 
        int o)
        {
            ((System.Windows.Forms.Control)e).TabIndex = o;
        }
        internal static System.Drawing.Color GetLightSkyBlueColor()
        {
            return System.Drawing.Color.LightSkyBlue;
        }
        internal static void SetControlBackColor(object e, 
        System.Drawing.Color o)
        {
            ((System.Windows.Forms.Control)e).BackColor = o;
        }
        internal static void SetPanelBorderStyle(object e, System.Windows.Forms.BorderStyle 
        o)
        {
            ((System.Windows.Forms.Panel)e).BorderStyle = o;
        }
        internal static void SetTabPageLocation(object e, 
        System.Drawing.Point o)
        {
            ((System.Windows.Forms.TabPage)e).Location = o;
        }
        internal static void SetControlPadding(object e, System.Windows.Forms.Padding 
        o)
        {
            ((System.Windows.Forms.Control)e).Padding = o;
        }
        internal static void SetTabPageTabIndex(object e, 
        int o)
        {
            ((System.Windows.Forms.TabPage)e).TabIndex = o;
        }
        /// <summary>
        /// The cast requires a Font, and child controls without a font of their own inherit this
        /// one.
        /// </summary>
        internal static void SetControlFont(object e, 
        object o)
        {
            ((System.Windows.Forms.Control)e).Font = 
            (System.Drawing.Font)o;
        }
        internal static System.Drawing.Color GetBlackColor()
        {
            return System.Drawing.Color.Black;
        }
        internal static void SetControlForeColor(object e, 
        System.Drawing.Color o)
        {
            ((System.Windows.Forms.Control)e).ForeColor = o;
        }
        internal static void SetControlMargin(object e, 
        System.Windows.Forms.Padding o)
        {
            ((System.Windows.Forms.Control)e).Margin = o;
        }
        internal static void SetGroupBoxTabStop(object e, 
        bool o)
        {
            ((System.Windows.Forms.GroupBox)e).TabStop = o;
        }
        internal static void SetControlAnchor(object e, 
        System.Windows.Forms.AnchorStyles o)
        {
            ((System.Windows.Forms.Control)e).Anchor = o;
        }
        internal static void SetTextBoxAlign(object e, 
        System.Windows.Forms.HorizontalAlignment o)
        {
            ((System.Windows.Forms.TextBox)e).TextAlign = o;
        }
        internal static void SetControlAutoSize(object e, 
        bool o)
        {
            ((System.Windows.Forms.Control)e).AutoSize = o;
        }
        internal static void SetTextBoxMultiline(object e, 
        bool o)
        {
            ((System.Windows.Forms.TextBoxBase)e).Multiline = 
            o;
        }
        internal static System.Drawing.Color GetPapayaWhipColor()
        {
            return System.Drawing.Color.PapayaWhip;
        }
        /// <summary>
        /// When true and visual styles are on, the button draws its themed background rather than
        /// BackColor.
        /// </summary>
        internal static void SetUseVisualStyleBackColor(object e, 
        bool o)
        {
            ((System.Windows.Forms.ButtonBase)e).UseVisualStyleBackColor = 
            o;
        }
        /// <summary>
        /// Each call adds the handler again, so attaching the same delegate twice runs it twice per
        /// click.
        /// </summary>
        internal static void AddClickHandler(object e, 
        object o)
        {
            ((System.Windows.Forms.Control)e).Click += 
            (System.EventHandler)o;
        }
        internal static void SetLabelTextAlign(object e, 
        System.Drawing.ContentAlignment o)
        {
            ((System.Windows.Forms.Label)e).TextAlign = o;
        }
    }
}
