using System;
using System.Windows.Forms;

namespace Rennefen
{
    /// <summary>
    /// A combo box that drops down a checked list of its items (CCBoxItem); the box shows the
    /// checked items' names joined by ValueSeparator.
    /// </summary>
    public class CheckedComboBox : ComboBox
    {
        private readonly CheckedListBox list = new CheckedListBox();
        private readonly ToolStripDropDown dropDown = new ToolStripDropDown();

        public event ItemCheckEventHandler ItemCheck;

        public CheckedComboBox()
        {
            list.BorderStyle = BorderStyle.None;
            list.ItemCheck += list_ItemCheck;
            ToolStripControlHost host = new ToolStripControlHost(list) { AutoSize = false, Padding = Padding.Empty, Margin = Padding.Empty };
            dropDown.Padding = Padding.Empty;
            dropDown.Items.Add(host);
        }

        public bool CheckOnClick
        {
            get { return list.CheckOnClick; }
            set { list.CheckOnClick = value; }
        }

        public string ValueSeparator { get; set; } = ",";

        public CheckedListBox.CheckedItemCollection CheckedItems
        {
            get { SyncItems(); return list.CheckedItems; }
        }

        public void SetItemChecked(int index, bool value)
        {
            SyncItems();
            list.SetItemChecked(index, value);
        }

        public CheckState GetItemCheckState(int index)
        {
            SyncItems();
            return list.GetItemCheckState(index);
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            SyncItems();
            int rows = Math.Max(1, Math.Min(Items.Count, MaxDropDownItems));
            // The combo box's own list is closed; the checked list drops down in its place and is
            // sized once shown (Mono lays the host out again when the drop-down opens).
            DroppedDown = false;
            dropDown.Show(this, 0, Height);
            System.Drawing.Size size = new System.Drawing.Size(Width, rows * list.ItemHeight + 4);
            dropDown.Size = dropDown.Items[0].Size = size;
            list.Bounds = new System.Drawing.Rectangle(System.Drawing.Point.Empty, size);
        }

        // The checked list follows the combo box's own Items, which the callers fill.
        private void SyncItems()
        {
            int i = 0;
            while (i < list.Items.Count && i < Items.Count && ReferenceEquals(list.Items[i], Items[i])) i++;
            while (list.Items.Count > i) list.Items.RemoveAt(i);
            for (; i < Items.Count; i++) list.Items.Add(Items[i]);
        }

        private void list_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ItemCheck?.Invoke(this, e);
            // ItemCheck comes before the state changes, so the text is built after it.
            if (IsHandleCreated) BeginInvoke((Action)UpdateText); else UpdateText();
        }

        private void UpdateText()
        {
            string text = "";
            foreach (object item in list.CheckedItems)
                text += (text.Length == 0 ? "" : ValueSeparator) + item;
            Text = text;
        }
    }
}
