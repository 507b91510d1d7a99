/*
 * Static helpers for the Holidays form, each wrapping a single operation: a property read or
 * write, a collection call, a parse, a color constant, or a forward to CommonFunctions or Program.
 * Most parameters are typed object and cast to their concrete type inside the helper, so type
 * checking happens at run time. A wrong argument fails with InvalidCastException, while a null
 * control or collection passes the cast and then fails on member access with
 * NullReferenceException. The helpers keep no state. Any order of calls they need comes from the
 * wrapped API, such as advancing an enumerator before reading it or starting an edit before
 * fetching the editing control.
 */
using Rennefen.Classes;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Rennefen
{
    public partial class Holidays : Form
    {
        /// <summary>
        /// Forwards to anr on YC8OC9ybnMTkLRMSm4.h and returns nothing; NoInlining, as on every
        /// helper here, keeps each helper a separate call rather than merging it into its caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureRuntimeInitialized()
        {
            YC8OC9ybnMTkLRMSm4.h.anr();
        }

        /// <summary>
        /// Returns a constant; because the method is not inlined, a caller that tests it still
        /// makes the call, and the branch cannot be folded away.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        /// <summary>
        /// The false counterpart of AlwaysTrue, with the same non-inlined behavior.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Returns the grid's DataGridViewRowCollection as object; ClearGridRows, AddGridRow,
        /// GetGridRowAt and similar helpers take it and cast it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        /// <summary>
        /// On a grid bound through DataSource, DataGridViewRowCollection.Clear throws
        /// InvalidOperationException, so this only works on unbound grids.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearGridRows(object rows)
        {
            ((DataGridViewRowCollection)rows).Clear();
        }

        /// <summary>
        /// Reads the picker's full DateTime, including any time-of-day part it carries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetPickerValue(object picker)
        {
            return ((DateTimePicker)picker).Value;
        }

        /// <summary>
        /// Passes both dates straight to CommonFunctions.GetHolidays and returns its result
        /// untyped, leaving the caller to cast it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadHolidays(DateTime sd, DateTime ed)
        {
            return CommonFunctions.GetHolidays(sd, ed);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        /// <summary>
        /// InternalDataCollectionBase is the shared base of DataRowCollection and
        /// DataColumnCollection, so this counts either table rows or table columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }

        /// <summary>
        /// The enumerator starts before the first element, so MoveNextItem must return true before
        /// GetEnumeratorCurrent is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object collection)
        {
            return ((InternalDataCollectionBase)collection).GetEnumerator();
        }

        /// <summary>
        /// Valid only after MoveNextItem returned true; a standard enumerator throws
        /// InvalidOperationException if read before the first advance or after the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// Adds one empty row and returns its index; with AllowUserToAddRows on, the row is placed
        /// before the trailing new-row placeholder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddGridRow(object rows)
        {
            return ((DataGridViewRowCollection)rows).Add();
        }

        /// <summary>
        /// The band's position in its grid, or -1 while the row or column is not yet in a grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object band)
        {
            return ((DataGridViewBand)band).Index;
        }

        /// <summary>
        /// The indexer takes the column first, then the row: for column 2 of row 0, pass (grid, 2,
        /// 0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridCell(object grid, int columnIndex, int rowIndex)
        {
            return ((DataGridView)grid)[columnIndex, rowIndex];
        }

        /// <summary>
        /// The DataRow string indexer throws ArgumentException if the table has no column of that
        /// name; a database null comes back as DBNull.Value, not null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowField(object row, object columnName)
        {
            return ((DataRow)row)[(string)columnName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object cell, object value)
        {
            ((DataGridViewCell)cell).Value = value;
        }

        /// <summary>
        /// Unlike GetGridCell, this selects the column by its Name and throws ArgumentException if
        /// no column has that name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridCellByName(object grid, object columnName, int rowIndex)
        {
            return ((DataGridView)grid)[(string)columnName, rowIndex];
        }

        /// <summary>
        /// Scrolls so the given row is first in view; the index must be in range and the row
        /// visible and not frozen, or the grid throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFirstDisplayedRow(object grid, int rowIndex)
        {
            ((DataGridView)grid).FirstDisplayedScrollingRowIndex = rowIndex;
        }

        /// <summary>
        /// Returns false once past the last element, which is the signal for an enumeration loop to
        /// stop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// Used on enumerators and other disposables; the object must implement IDisposable or the
        /// cast fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// Returns Program.IsRTL unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRightToLeft()
        {
            return Program.IsRTL;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceManager()
        {
            return Program.ResourceManager;
        }

        /// <summary>
        /// Casts the object from GetResourceManager to SYVARAResourceManager and looks up the key
        /// as a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(object resourceManager, object key)
        {
            return ((SYVARAResourceManager)resourceManager).GetString((string)key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderText(object column, object text)
        {
            ((DataGridViewColumn)column).HeaderText = (string)text;
        }

        /// <summary>
        /// A DataGridViewButtonColumn shows this text on its buttons only when its
        /// UseColumnTextForButtonValue is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonColumnText(object column, object text)
        {
            ((DataGridViewButtonColumn)column).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadTimeOffTypes()
        {
            return CommonFunctions.GetTOTypes();
        }

        /// <summary>
        /// Sets the Name of an Item; SetItemId sets its Id, and lists of such items can feed the
        /// combo data-source helpers below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemName(object item, object name)
        {
            ((Item)item).Name = (string)name;
        }

        /// <summary>
        /// int.Parse throws FormatException for text such as "12a", OverflowException past the
        /// Int32 range such as "2147483648", and ArgumentNullException for null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseInt(object text)
        {
            return int.Parse((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemId(object item, int value)
        {
            ((Item)item).Id = value;
        }

        /// <summary>
        /// This and the ValueMember and DisplayMember helpers take member names of the bound items,
        /// so those strings must match property names on the items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboColumnDataSource(object column, object dataSource)
        {
            ((DataGridViewComboBoxColumn)column).DataSource = dataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboColumnValueMember(object column, object member)
        {
            ((DataGridViewComboBoxColumn)column).ValueMember = (string)member;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboColumnDisplayMember(object column, object member)
        {
            ((DataGridViewComboBoxColumn)column).DisplayMember = (string)member;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboBoxDataSource(object comboBox, object dataSource)
        {
            ((ComboBox)comboBox).DataSource = dataSource;
        }

        /// <summary>
        /// Setting a ValueMember that is not a property of the bound items throws
        /// ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListValueMember(object listControl, object member)
        {
            ((ListControl)listControl).ValueMember = (string)member;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListDisplayMember(object listControl, object member)
        {
            ((ListControl)listControl).DisplayMember = (string)member;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        /// <summary>
        /// Attaches the column and returns its new index; a column that already belongs to a grid
        /// cannot be added again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddGridColumn(object columns, object column)
        {
            return ((DataGridViewColumnCollection)columns).Add((DataGridViewColumn)column);
        }

        /// <summary>
        /// Local machine time, not UTC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// A value outside the picker's MinDate to MaxDate range throws
        /// ArgumentOutOfRangeException, and a changed value raises ValueChanged, so any handler
        /// added with AddValueChangedHandler runs during this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPickerValue(object picker, DateTime value)
        {
            ((DateTimePicker)picker).Value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        /// <summary>
        /// Blocks until the user closes the box; with only an OK button, the result is
        /// DialogResult.OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        /// <summary>
        /// ColumnIndex and RowIndex are -1 when the event came from a header cell, so check them
        /// before using them as indexes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnIndex(object args)
        {
            return ((DataGridViewCellEventArgs)args).ColumnIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowIndex(object args)
        {
            return ((DataGridViewCellEventArgs)args).RowIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }

        /// <summary>
        /// Compares by value with the string == operator; two nulls compare equal, while null and
        /// "" compare unequal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        /// <summary>
        /// The index must be within the collection, and the uncommitted new-row placeholder cannot
        /// be removed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveGridRowAt(object rows, int index)
        {
            ((DataGridViewRowCollection)rows).RemoveAt(index);
        }

        /// <summary>
        /// Returns the button the user pressed, for example DialogResult.Yes or DialogResult.No
        /// with MessageBoxButtons.YesNo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageWithButtons(object text, object caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show((string)text, (string)caption, buttons);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRowAt(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandVisible(object band, bool visible)
        {
            ((DataGridViewBand)band).Visible = visible;
        }

        /// <summary>
        /// Looks up a grid column by its Name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumnByName(object columns, object name)
        {
            return ((DataGridViewColumnCollection)columns)[(string)name];
        }

        /// <summary>
        /// DateTime.Parse follows the current culture, so the same day/month text can give
        /// different dates under different regional settings; text it cannot parse throws
        /// FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime ParseDate(object text)
        {
            return DateTime.Parse((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        /// <summary>
        /// Creates a string-typed column and returns the new DataColumn; a name already in the
        /// table throws DuplicateNameException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddTableColumn(object columns, object name)
        {
            return ((DataColumnCollection)columns).Add((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumerableEnumerator(object enumerable)
        {
            return ((IEnumerable)enumerable).GetEnumerator();
        }

        /// <summary>
        /// The cells of a grid row, reachable by position with GetCellAt or by column name with
        /// GetCellByName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object cells, int index)
        {
            return ((DataGridViewCellCollection)cells)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellByName(object cells, object columnName)
        {
            return ((DataGridViewCellCollection)cells)[(string)columnName];
        }

        /// <summary>
        /// Setting BackColor on this style, for example to GetYellow or GetRed, colors every cell
        /// of the band that has no style of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandDefaultCellStyle(object band)
        {
            return ((DataGridViewBand)band).DefaultCellStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetYellow()
        {
            return Color.Yellow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleBackColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).BackColor = color;
        }

        /// <summary>
        /// NewRow gives a row with the table's schema that is not yet in the table; fill it with
        /// SetRowField, then attach it with AddTableRow, or it never appears in Rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateTableRow(object table)
        {
            return ((DataTable)table).NewRow();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowField(object row, object columnName, object value)
        {
            ((DataRow)row)[(string)columnName] = value;
        }

        /// <summary>
        /// Adding a row that belongs to another table, or one that was already added, throws
        /// ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTableRow(object rows, object row)
        {
            ((DataRowCollection)rows).Add((DataRow)row);
        }

        /// <summary>
        /// Forwards to CommonFunctions.UpdateHolidays and returns its bool unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveHolidays(object holidays)
        {
            return CommonFunctions.UpdateHolidays(holidays);
        }

        /// <summary>
        /// The ValueMember property of the selected item, or null when nothing is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedValue(object listControl)
        {
            return ((ListControl)listControl).SelectedValue;
        }

        /// <summary>
        /// Forwards both dates and the filter to CommonFunctions.GetEmpsTO and returns its result
        /// untyped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadEmployeesTimeOff(object fromDate, object toDate, object filter)
        {
            return CommonFunctions.GetEmpsTO(fromDate, toDate, filter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableRowAt(object rows, int index)
        {
            return ((DataRowCollection)rows)[index];
        }

        /// <summary>
        /// The array fills the new row's cells in column order; any argument other than object[]
        /// fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddGridRowValues(object rows, object values)
        {
            return ((DataGridViewRowCollection)rows).Add((object[])values);
        }

        /// <summary>
        /// EditingControl stays null until an edit begins, so BeginGridEdit must succeed first; for
        /// a combo column, the control then returned is a ComboBox that SetDroppedDown can open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool BeginGridEdit(object grid, bool selectAll)
        {
            return ((DataGridView)grid).BeginEdit(selectAll);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditingControl(object grid)
        {
            return ((DataGridView)grid).EditingControl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDroppedDown(object comboBox, bool droppedDown)
        {
            ((ComboBox)comboBox).DroppedDown = droppedDown;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetRed()
        {
            return Color.Red;
        }

        /// <summary>
        /// With AllowUserToAddRows true, the count includes the placeholder row, so 3 data rows
        /// give 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGridRowCount(object rows)
        {
            return ((DataGridViewRowCollection)rows).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object left, object right)
        {
            return (string)left != (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhite()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultView(object table)
        {
            return ((DataTable)table).DefaultView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetViewSort(object view, object sort)
        {
            ((DataView)view).Sort = (string)sort;
        }

        /// <summary>
        /// Counts the rows the view exposes, which can be fewer than the table holds when the view
        /// is filtered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetViewCount(object view)
        {
            return ((DataView)view).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveEmployeesTimeOff(object timeOffs)
        {
            return CommonFunctions.UpdateEmpsTOs(timeOffs);
        }

        /// <summary>
        /// Calls the form's protected Dispose(bool), reachable here because the helper is a member
        /// of Holidays; true also disposes managed components.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object form, bool disposing)
        {
            ((Holidays)form).Dispose(disposing);
        }

        /// <summary>
        /// SuspendLayout is counted, so each call, from this helper or from SuspendChildLayout,
        /// needs a matching ResumeLayout before layout runs again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Defers initialization of the component until the matching EndInit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginComponentInit(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// Makes the same SuspendLayout call as SuspendControlLayout, as a separate helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendChildLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetLightSkyBlue()
        {
            return Color.LightSkyBlue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adding a control that already has another parent moves it to this collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlack()
        {
            return Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(object control, Padding margin)
        {
            ((Control)control).Margin = margin;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPadding(object control, Padding padding)
        {
            ((Control)control).Padding = padding;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupBoxTabStop(object groupBox, bool tabStop)
        {
            ((GroupBox)groupBox).TabStop = tabStop;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetPapayaWhip()
        {
            return Color.PapayaWhip;
        }

        /// <summary>
        /// When true, the button draws the visual-style background and ignores any color from
        /// SetBackColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Each call subscribes the handler once more, so adding the same handler twice makes it
        /// run twice per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool autoSize)
        {
            ((Control)control).AutoSize = autoSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparent()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// DropDownList style limits the box to its listed items and allows no typed entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownStyle(object comboBox, ComboBoxStyle style)
        {
            ((ComboBox)comboBox).DropDownStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object listControl, bool enabled)
        {
            ((ListControl)listControl).FormattingEnabled = enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectedIndexChangedHandler(object comboBox, object handler)
        {
            ((ComboBox)comboBox).SelectedIndexChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPickerFormat(object picker, DateTimePickerFormat format)
        {
            ((DateTimePicker)picker).Format = format;
        }

        /// <summary>
        /// RightToLeftLayout mirrors the picker only when its RightToLeft property is Yes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPickerRightToLeftLayout(object picker, bool value)
        {
            ((DateTimePicker)picker).RightToLeftLayout = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddValueChangedHandler(object picker, object handler)
        {
            ((DateTimePicker)picker).ValueChanged += (EventHandler)handler;
        }

        /// <summary>
        /// When true, the grid keeps a trailing placeholder row, which GetGridRowCount includes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToAddRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToAddRows = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToDeleteRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToDeleteRows = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSizeColumnsMode(object grid, DataGridViewAutoSizeColumnsMode mode)
        {
            ((DataGridView)grid).AutoSizeColumnsMode = mode;
        }

        /// <summary>
        /// BackgroundColor paints the part of the grid not covered by cells.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundColor(object grid, Color color)
        {
            ((DataGridView)grid).BackgroundColor = color;
        }
    }
}
