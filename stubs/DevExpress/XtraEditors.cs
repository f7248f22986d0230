// Stand-in for DevExpress (XtraEditors): plain WinForms editors with the members the module calls.
// Not the vendor's library; written from the callers only.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }

    // An editor's side button; kept as a setting only (the plain controls bring their own buttons).
    public class EditorButton
    {
        public EditorButton() { }
        /// <summary>
        /// The kind is ignored and nothing is kept, unlike DevExpress, whose EditorButton stores it
        /// as its Kind.
        /// </summary>
        public EditorButton(ButtonPredefines kind) { }
    }

    public class LookUpColumnInfo
    {
        /// <summary>
        /// Both arguments are dropped and the drop-down shows only the display text, unlike
        /// DevExpress, where the column keeps its field name and caption and the popup shows it.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption) { }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { RegEx }

    public class MaskProperties
    {
        public string EditMask { get; set; } = string.Empty;
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object dataSource;
        private string displayMember, valueMember;
        internal event EventHandler Changed;

        public object DataSource { get => dataSource; set { dataSource = value; OnChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value; OnChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value; OnChanged(); } }
        /// <summary>
        /// Stored only: an empty value shows a blank box here, unlike DevExpress, where the editor
        /// shows this text when there is no value.
        /// </summary>
        public string NullText { get; set; } = string.Empty;
        public List<LookUpColumnInfo> Columns { get; } = new List<LookUpColumnInfo>();

        private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
        public FormatInfo DisplayFormat { get; } = new FormatInfo { FormatString = "yyyy-MM-dd", FormatType = FormatType.DateTime };
        public FormatInfo EditFormat { get; } = new FormatInfo { FormatString = "yyyy-MM-dd", FormatType = FormatType.DateTime };
        /// <summary>
        /// Stored only: typing is not checked against EditMask here, unlike DevExpress, where the
        /// mask restricts what can be entered.
        /// </summary>
        public MaskProperties Mask { get; } = new MaskProperties();
    }
}

namespace DevExpress.XtraEditors
{
    // Sizes itself to its text (a fixed 13 px height would clip the text under Mono).
    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
    }

    public class SimpleButton : Button
    {
        private ToolTip tip;

        public SimpleButton()
        {
            ImageAlign = ContentAlignment.MiddleLeft;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public string ToolTip
        {
            set
            {
                if (tip == null) tip = new ToolTip();
                tip.SetToolTip(this, value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip?.Dispose();
            base.Dispose(disposing);
        }
    }

    public enum DropDownArrowStyle { Hide }

    // A button that opens its PopupMenu under itself when clicked.
    public class DropDownButton : SimpleButton
    {
        public PopupMenu DropDownControl { get; set; }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            DropDownControl?.ShowPopup(PointToScreen(new Point(0, Height)));
        }
    }

    // A drop-down list of the DataSource rows showing DisplayMember; EditValue is the chosen row's ValueMember.
    public class LookUpEdit : ComboBox
    {
        private object editValue;
        private bool syncing;

        private sealed class Entry
        {
            public object Value;
            public string Text;
            public override string ToString() => Text;
        }

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties.Changed += (s, e) => Fill();
        }

        public RepositoryItemLookUpEdit Properties { get; } = new RepositoryItemLookUpEdit();

        public object EditValue
        {
            get => editValue;
            set { editValue = value is DBNull ? null : value; ShowValue(); }
        }

        /// <summary>
        /// Does nothing in this stub, unlike DevExpress, where SelectAll selects the editor's text.
        /// </summary>
        public new void SelectAll()
        {
        }

        private void Fill()
        {
            // Only a DataTable or DataView fills the list here; any other source leaves it empty,
            // unlike DevExpress, which also binds plain lists.
            var table = Properties.DataSource as DataTable ?? (Properties.DataSource as DataView)?.Table;
            syncing = true;
            try
            {
                Items.Clear();
                if (table != null)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        if (row.RowState == DataRowState.Deleted) continue;
                        Items.Add(new Entry
                        {
                            Value = Cell(row, Properties.ValueMember),
                            Text = Convert.ToString(Cell(row, Properties.DisplayMember ?? Properties.ValueMember))
                        });
                    }
                }
            }
            finally { syncing = false; }
            ShowValue();
        }

        private static object Cell(DataRow row, string column)
        {
            if (string.IsNullOrEmpty(column) || !row.Table.Columns.Contains(column)) return null;
            return row[column] is DBNull ? null : row[column];
        }

        private static bool Same(object a, object b)
        {
            if (a == null || b == null) return a == b;
            return Equals(a, b) || Convert.ToString(a, CultureInfo.InvariantCulture) == Convert.ToString(b, CultureInfo.InvariantCulture);
        }

        private void ShowValue()
        {
            int index = -1;
            for (int i = 0; i < Items.Count && editValue != null; i++)
                if (Same(((Entry)Items[i]).Value, editValue)) { index = i; break; }
            syncing = true;
            try { SelectedIndex = index; }
            finally { syncing = false; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!syncing && SelectedItem is Entry entry) editValue = entry.Value;
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyData == (Keys.Control | Keys.Delete)) EditValue = null;
            base.OnKeyDown(e);
        }
    }

    // A date picker showing Properties.DisplayFormat; EditValue keeps the DateTime set in code (or null).
    public class DateEdit : DateTimePicker
    {
        private object editValue;
        private bool syncing;

        public DateEdit()
        {
            Format = DateTimePickerFormat.Custom;
            ShowValue();
        }

        public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();

        public object EditValue
        {
            get => editValue;
            set { editValue = value is DBNull ? null : value; ShowValue(); }
        }

        public DateTime DateTime => editValue is DateTime d ? d : DateTime.MinValue;

        private string DisplayPattern()
        {
            var f = Properties?.DisplayFormat.FormatString;
            if (string.IsNullOrEmpty(f)) return "yyyy-MM-dd";
            if (f.StartsWith("{0:") && f.EndsWith("}")) f = f.Substring(3, f.Length - 4);
            return f;
        }

        private void ShowValue()
        {
            syncing = true;
            try
            {
                if (editValue is DateTime d)
                {
                    if (d < MinDate) d = MinDate;
                    if (d > MaxDate) d = MaxDate;
                    Value = d;
                    CustomFormat = DisplayPattern();
                }
                else CustomFormat = " ";
            }
            finally { syncing = false; }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ShowValue();
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (!syncing)
            {
                editValue = Value.Date;
                CustomFormat = DisplayPattern();
            }
            base.OnValueChanged(e);
        }
    }
}
