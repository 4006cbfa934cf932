using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalviNor
{
    /// <summary>
    /// A combo box whose drop-down is a checked list. Items, DisplayMember and ValueMember are
    /// those of the list; the text shows the checked items joined by ValueSeparator.
    /// </summary>
    public class CheckedComboBox : ComboBox
    {
        private readonly CheckedListBox _list = new CheckedListBox();
        private readonly ToolStripControlHost _host;
        private readonly ToolStripDropDown _dropDown = new ToolStripDropDown();

        public CheckedComboBox()
        {
            _list.BorderStyle = BorderStyle.None;
            _list.IntegralHeight = false;
            _list.ItemCheck += List_ItemCheck;
            _host = new ToolStripControlHost(_list);
            _host.AutoSize = false;
            _host.Margin = Padding.Empty;
            _host.Padding = Padding.Empty;
            _dropDown.Padding = Padding.Empty;
            _dropDown.Items.Add(_host);
        }

        public new CheckedListBox.ObjectCollection Items { get { return _list.Items; } }
        public new string DisplayMember { get { return _list.DisplayMember; } set { _list.DisplayMember = value; } }
        public new string ValueMember { get { return _list.ValueMember; } set { _list.ValueMember = value; } }
        public bool CheckOnClick { get { return _list.CheckOnClick; } set { _list.CheckOnClick = value; } }
        public string ValueSeparator { get; set; } = ", ";
        public CheckedListBox.CheckedIndexCollection CheckedIndices { get { return _list.CheckedIndices; } }
        public CheckedListBox.CheckedItemCollection CheckedItems { get { return _list.CheckedItems; } }

        public void SetItemChecked(int index, bool value)
        {
            _list.SetItemChecked(index, value);
        }

        /// <summary>
        /// ItemCheck comes before the change, so the item being changed is read from NewValue.
        /// </summary>
        private void List_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            List<string> texts = new List<string>();
            for (int i = 0; i < _list.Items.Count; i++)
            {
                if (i == e.Index ? e.NewValue == CheckState.Checked : _list.GetItemChecked(i))
                    texts.Add(_list.GetItemText(_list.Items[i]));
            }
            Text = string.Join(ValueSeparator, texts);
        }

        /// <summary>
        /// The combo's own list stays empty; the checked list is shown below the box instead.
        /// </summary>
        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            BeginInvoke((Action)delegate
            {
                DroppedDown = false;
                _host.Size = new Size(Width, Math.Min(200, _list.ItemHeight * Math.Max(1, _list.Items.Count) + 4));
                _dropDown.Show(this, 0, Height);
            });
        }

        /// <summary>
        /// The text comes from the checks only.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _dropDown.Dispose();
            base.Dispose(disposing);
        }
    }
}
