[assembly: global::System.Reflection.AssemblyConfigurationAttribute("")]
[assembly: global::System.Reflection.AssemblyCopyrightAttribute("Copyright ©  2025")]
[assembly: global::System.Reflection.AssemblyDescriptionAttribute("")]
[assembly: global::System.Reflection.AssemblyFileVersionAttribute("16.0.0.0")]
[assembly: global::System.Reflection.AssemblyProductAttribute("SolneTro")]
[assembly: global::System.Reflection.AssemblyTitleAttribute("SolneTro")]
[assembly: global::System.Reflection.AssemblyVersionAttribute("16.0.0.0")]
namespace Rennefen
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    
    
    /// <summary>
    ///Represent system config form.
    /// </summary>
    public partial class SystemConfig : global::System.Windows.Forms.Form
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object e, bool o)
            => ((global::System.Windows.Forms.Control)e).Enabled = (bool)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRadioButtonTabStop(object e, bool o)
            => ((global::System.Windows.Forms.RadioButton)e).TabStop = (bool)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRadioButtonCheckedChanged(object e, object o)
            => ((global::System.Windows.Forms.RadioButton)e).CheckedChanged += (global::System.EventHandler)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetComboBoxDropDownStyle(object e, global::System.Windows.Forms.ComboBoxStyle o)
            => ((global::System.Windows.Forms.ComboBox)e).DropDownStyle = (global::System.Windows.Forms.ComboBoxStyle)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetListControlFormattingEnabled(object e, bool o)
            => ((global::System.Windows.Forms.ListControl)e).FormattingEnabled = (bool)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboBoxItems(object e)
            => ((global::System.Windows.Forms.ComboBox)e).Items;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddComboBoxItemRange(object e, object o)
            => ((global::System.Windows.Forms.ComboBox.ObjectCollection)e).AddRange((object[])o);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridAllowUserToAddRows(object e, bool o)
            => ((global::System.Windows.Forms.DataGridView)e).AllowUserToAddRows = (bool)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridAllowUserToDeleteRows(object e, bool o)
            => ((global::System.Windows.Forms.DataGridView)e).AllowUserToDeleteRows = (bool)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridAllowUserToResizeRows(object e, bool o)
            => ((global::System.Windows.Forms.DataGridView)e).AllowUserToResizeRows = (bool)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridAutoSizeColumnsMode(object e, global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode o)
            => ((global::System.Windows.Forms.DataGridView)e).AutoSizeColumnsMode = (global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetActiveCaptionColor()
            => global::System.Drawing.SystemColors.ActiveCaption;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridBackgroundColor(object e, global::System.Drawing.Color o)
            => ((global::System.Windows.Forms.DataGridView)e).BackgroundColor = (global::System.Drawing.Color)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyleAlignment(object e, global::System.Windows.Forms.DataGridViewContentAlignment o)
            => ((global::System.Windows.Forms.DataGridViewCellStyle)e).Alignment = (global::System.Windows.Forms.DataGridViewContentAlignment)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetControlColor()
            => global::System.Drawing.SystemColors.Control;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyleFont(object e, object o)
            => ((global::System.Windows.Forms.DataGridViewCellStyle)e).Font = (global::System.Drawing.Font)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetWindowTextColor()
            => global::System.Drawing.SystemColors.WindowText;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyleForeColor(object e, global::System.Drawing.Color o)
            => ((global::System.Windows.Forms.DataGridViewCellStyle)e).ForeColor = (global::System.Drawing.Color)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetHighlightColor()
            => global::System.Drawing.SystemColors.Highlight;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyleSelectionBackColor(object e, global::System.Drawing.Color o)
            => ((global::System.Windows.Forms.DataGridViewCellStyle)e).SelectionBackColor = (global::System.Drawing.Color)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetHighlightTextColor()
            => global::System.Drawing.SystemColors.HighlightText;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyleSelectionForeColor(object e, global::System.Drawing.Color o)
            => ((global::System.Windows.Forms.DataGridViewCellStyle)e).SelectionForeColor = (global::System.Drawing.Color)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyleWrapMode(object e, global::System.Windows.Forms.DataGridViewTriState o)
            => ((global::System.Windows.Forms.DataGridViewCellStyle)e).WrapMode = (global::System.Windows.Forms.DataGridViewTriState)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridColumnHeadersDefaultCellStyle(object e, object o)
            => ((global::System.Windows.Forms.DataGridView)e).ColumnHeadersDefaultCellStyle = (global::System.Windows.Forms.DataGridViewCellStyle)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridColumnHeadersHeightSizeMode(object e, global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode o)
            => ((global::System.Windows.Forms.DataGridView)e).ColumnHeadersHeightSizeMode = (global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGridColumnRange(object e, object o)
            => ((global::System.Windows.Forms.DataGridViewColumnCollection)e).AddRange((global::System.Windows.Forms.DataGridViewColumn[])o);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridEditMode(object e, global::System.Windows.Forms.DataGridViewEditMode o)
            => ((global::System.Windows.Forms.DataGridView)e).EditMode = (global::System.Windows.Forms.DataGridViewEditMode)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridRowHeadersVisible(object e, bool o)
            => ((global::System.Windows.Forms.DataGridView)e).RowHeadersVisible = (bool)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridRowTemplate(object e)
            => ((global::System.Windows.Forms.DataGridView)e).RowTemplate;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object e, int o)
            => ((global::System.Windows.Forms.DataGridViewRow)e).Height = (int)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGridCellClick(object e, object o)
            => ((global::System.Windows.Forms.DataGridView)e).CellClick += (global::System.Windows.Forms.DataGridViewCellEventHandler)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGridCellValueChanged(object e, object o)
            => ((global::System.Windows.Forms.DataGridView)e).CellValueChanged += (global::System.Windows.Forms.DataGridViewCellEventHandler)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object e, object o)
            => ((global::System.Windows.Forms.DataGridViewColumn)e).Name = (string)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandVisible(object e, bool o)
            => ((global::System.Windows.Forms.DataGridViewBand)e).Visible = (bool)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonColumnUseColumnTextForButtonValue(object e, bool o)
            => ((global::System.Windows.Forms.DataGridViewButtonColumn)e).UseColumnTextForButtonValue = (bool)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandReadOnly(object e, bool o)
            => ((global::System.Windows.Forms.DataGridViewBand)e).ReadOnly = (bool)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckedListBoxCheckOnClick(object e, bool o)
            => ((global::System.Windows.Forms.CheckedListBox)e).CheckOnClick = (bool)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetListBoxMultiColumn(object e, bool o)
            => ((global::System.Windows.Forms.ListBox)e).MultiColumn = (bool)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnFillWeight(object e, float o)
            => ((global::System.Windows.Forms.DataGridViewColumn)e).FillWeight = (float)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnAutoSizeMode(object e, global::System.Windows.Forms.DataGridViewAutoSizeColumnMode o)
            => ((global::System.Windows.Forms.DataGridViewColumn)e).AutoSizeMode = (global::System.Windows.Forms.DataGridViewAutoSizeColumnMode)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object e, int o)
            => ((global::System.Windows.Forms.DataGridViewColumn)e).Width = (int)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandResizable(object e, global::System.Windows.Forms.DataGridViewTriState o)
            => ((global::System.Windows.Forms.DataGridViewBand)e).Resizable = (global::System.Windows.Forms.DataGridViewTriState)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextBoxColumnSortMode(object e, global::System.Windows.Forms.DataGridViewColumnSortMode o)
            => ((global::System.Windows.Forms.DataGridViewTextBoxColumn)e).SortMode = (global::System.Windows.Forms.DataGridViewColumnSortMode)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object e, global::System.Drawing.SizeF o)
            => ((global::System.Windows.Forms.ContainerControl)e).AutoScaleDimensions = (global::System.Drawing.SizeF)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object e, global::System.Windows.Forms.AutoScaleMode o)
            => ((global::System.Windows.Forms.ContainerControl)e).AutoScaleMode = (global::System.Windows.Forms.AutoScaleMode)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object e, global::System.Drawing.Size o)
            => ((global::System.Windows.Forms.Form)e).ClientSize = (global::System.Drawing.Size)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object e)
            => ((global::System.Windows.Forms.Control)e).Controls;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormMargin(object e, global::System.Windows.Forms.Padding o)
            => ((global::System.Windows.Forms.Form)e).Margin = (global::System.Windows.Forms.Padding)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object e, object o)
            => ((global::System.Windows.Forms.Control)e).Name = (string)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormShowInTaskbar(object e, bool o)
            => ((global::System.Windows.Forms.Form)e).ShowInTaskbar = (bool)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormLoad(object e, object o)
            => ((global::System.Windows.Forms.Form)e).Load += (global::System.EventHandler)o;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object e, bool o)
            => ((global::System.Windows.Forms.Control)e).ResumeLayout((bool)o);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object e)
            => ((global::System.Windows.Forms.Control)e).PerformLayout();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInitialization(object e)
            => ((global::System.ComponentModel.ISupportInitialize)e).EndInit();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object e, bool o)
            => ((global::System.Windows.Forms.Control)e).ResumeLayout((bool)o);
    }
}
