// Stand-in for DevExpress (XtraGrid): a read-only, owner-drawn grid on plain WinForms with
// plain and banded views, cell selection, footer summaries and cell merging.
// Not the vendor's library; only the members the module calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode { DisplayText }

    public class GridSummaryItem
    {
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag)
        {
            (SummaryType, FieldName, DisplayFormat, Tag) = (summaryType, fieldName, displayFormat, tag);
        }

        public string FieldName { get; }
        public SummaryItemType SummaryType { get; }
        public string DisplayFormat { get; }
        public object Tag { get; }
        public object SummaryValue { get; internal set; }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
            : base(summaryType, fieldName, displayFormat, null) { }

        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag)
            : base(summaryType, fieldName, displayFormat, tag) { }
    }

    // The control: binds a DataTable/DataView, owns the scroll bars and hands painting,
    // mouse and keys to its MainView.
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;

        private readonly HScrollBar _hs = new HScrollBar { Visible = false, TabStop = false };
        private readonly VScrollBar _vs = new VScrollBar { Visible = false, TabStop = false };
        private BaseView _mainView;
        private DataView _view;
        private bool _posted;

        public GridControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            TabStop = true;
            _hs.ValueChanged += (s, e) => Invalidate();
            _vs.ValueChanged += (s, e) => Invalidate();
            Controls.Add(_hs);
            Controls.Add(_vs);
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public object MenuManager { get; set; }

        public BaseView MainView
        {
            get => _mainView;
            set
            {
                _mainView = value;
                if (value != null)
                {
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    if (value.GridControl != this) value.GridControl = this;
                    value.DataChanged(true);
                }
                RefreshLater();
            }
        }

        // A DataTable (its DefaultView is shown) or a DataView; the rows keep the view's order.
        public object DataSource
        {
            // Only a DataView or DataTable is bound; any other source, such as a list of objects,
            // shows no rows here, unlike DevExpress, which binds any list.
            set
            {
                if (_view != null) _view.ListChanged -= OnListChanged;
                if (_view != null) _view.Table.Columns.CollectionChanged -= OnColumnsChanged;
                _view = value as DataView ?? (value as DataTable)?.DefaultView;
                if (_view != null) _view.ListChanged += OnListChanged;
                if (_view != null) _view.Table.Columns.CollectionChanged += OnColumnsChanged;
                OnDataChanged(true);
            }
        }

        internal DataView DataView => _view;

        public void BeginInit() { }
        public void EndInit() { RefreshLater(); }

        // Writes the main view as a sheet: the visible columns' captions, then each row's display texts.
        public void ExportToXlsx(string path)
        {
            // Each cell is written as its display text, so numbers and dates land as text, and
            // footers, merging and cell colors are left out, unlike the DevExpress XLSX export,
            // which writes typed values and the summaries.
            var view = _mainView as GridView;
            using (var wb = new XLWorkbook())
            {
                var ws = wb.Worksheets.Add("Sheet1");
                if (view != null)
                {
                    var cols = view.VisibleColumns;
                    for (var c = 0; c < cols.Count; c++)
                    {
                        ws.Cell(1, c + 1).SetValue(cols[c].GetCaption());
                        ws.Cell(1, c + 1).Style.Font.Bold = true;
                    }
                    for (var r = 0; r < view.RowCount; r++)
                        for (var c = 0; c < cols.Count; c++)
                            ws.Cell(r + 2, c + 1).SetValue(view.GetRowCellDisplayText(r, cols[c]));
                }
                wb.SaveAs(path);
            }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e) =>
            OnDataChanged(e.ListChangedType == ListChangedType.Reset);

        private void OnColumnsChanged(object sender, CollectionChangeEventArgs e) => OnDataChanged(false);

        private void OnDataChanged(bool reset)
        {
            _mainView?.DataChanged(reset);
            RefreshLater();
        }

        // Data may change on any thread and row by row: re-layout once, later, on the UI thread.
        internal void RefreshLater()
        {
            if (!IsHandleCreated || _posted) return;
            _posted = true;
            try
            {
                BeginInvoke(new MethodInvoker(() => { _posted = false; UpdateScrollBars(); Invalidate(); }));
            }
            catch (InvalidOperationException)
            {
                _posted = false;
            }
        }

        internal Rectangle Viewport => new Rectangle(0, 0,
            Math.Max(0, ClientSize.Width - (_vs.Visible ? _vs.Width : 0)),
            Math.Max(0, ClientSize.Height - (_hs.Visible ? _hs.Height : 0)));

        internal int ScrollX { get => _hs.Visible ? _hs.Value : 0; set => SetScroll(_hs, value); }
        internal int ScrollY { get => _vs.Visible ? _vs.Value : 0; set => SetScroll(_vs, value); }

        private static void SetScroll(ScrollBar bar, int value)
        {
            if (bar.Visible) bar.Value = Math.Max(0, Math.Min(value, bar.Maximum - bar.LargeChange + 1));
        }

        internal void UpdateScrollBars()
        {
            var view = _mainView;
            if (view == null)
            {
                _hs.Visible = _vs.Visible = false;
                return;
            }
            view.EnsureLayout();
            var content = view.ContentSize;
            int fixedH = view.FixedTop + view.FixedBottom, cw = ClientSize.Width, ch = ClientSize.Height;
            int vw = SystemInformation.VerticalScrollBarWidth, hh = SystemInformation.HorizontalScrollBarHeight;
            bool needV = false, needH = false;
            for (var i = 0; i < 2; i++)
            {
                needH = content.Width > cw - (needV ? vw : 0);
                needV = content.Height > ch - fixedH - (needH ? hh : 0);
            }
            int viewW = Math.Max(1, cw - (needV ? vw : 0)), viewH = Math.Max(1, ch - fixedH - (needH ? hh : 0));
            SetBar(_vs, needV, new Rectangle(cw - vw, 0, vw, Math.Max(0, ch - (needH ? hh : 0))),
                content.Height, viewH, view.SmallScroll);
            SetBar(_hs, needH, new Rectangle(0, ch - hh, viewW, hh), content.Width, viewW, 20);
        }

        private static void SetBar(ScrollBar bar, bool show, Rectangle bounds, int content, int page, int step)
        {
            if (show)
            {
                bar.Bounds = bounds;
                (bar.Maximum, bar.LargeChange, bar.SmallChange) = (Math.Max(0, content - 1), Math.Max(1, page), step);
                bar.Value = Math.Max(0, Math.Min(bar.Value, content - page));
            }
            else if (bar.Visible) bar.Value = 0;
            bar.Visible = show;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            UpdateScrollBars();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (IsHandleCreated) UpdateScrollBars();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            OnDataChanged(false);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_mainView != null && _mainView.NeedsLayout) UpdateScrollBars();
            var vp = Viewport;
            if (_mainView == null) e.Graphics.FillRectangle(SystemBrushes.Window, vp);
            else _mainView.Paint(e.Graphics, vp, ScrollX, ScrollY);
            if (_hs.Visible && _vs.Visible)
                e.Graphics.FillRectangle(SystemBrushes.Control, _vs.Left, _hs.Top, _vs.Width, _hs.Height);
            base.OnPaint(e);
        }

        protected override bool IsInputKey(Keys keyData) =>
            (keyData & Keys.KeyCode) >= Keys.PageUp && (keyData & Keys.KeyCode) <= Keys.Down || base.IsInputKey(keyData);

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled) _mainView?.HandleKeyDown(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (CanFocus) Focus();
            _mainView?.HandleMouse(e, true);
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) _mainView?.HandleMouse(e, false);
            base.OnMouseMove(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (_mainView != null) ScrollY -= e.Delta / 120 * 3 * _mainView.SmallScroll;
            base.OnMouseWheel(e);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn { public DefaultBoolean AllowMerge { get; set; } = DefaultBoolean.Default; }

    public class GridColumnSummaryItemCollection : List<GridSummaryItem>
    {
    }

    public class GridColumn
    {
        private int _width = 75;
        private int _visibleIndex = -1;
        private bool _visible;

        public string Caption { get; set; } = string.Empty;
        public string FieldName { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// Stored only; this stub filters nothing.
        /// </summary>
        public ColumnFilterMode FilterMode { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        /// <summary>
        /// Only a RepositoryItemMemoEdit changes anything here (wrapped text and, with
        /// RowAutoHeight, taller rows); other editors are ignored, unlike DevExpress, where the
        /// column's editor draws and edits its cells.
        /// </summary>
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public GridView View { get; internal set; }

        public bool Visible { get => _visible; set { _visible = value; View?.LayoutChanged(); } }

        // A GridView shows its visible columns by VisibleIndex; setting it to -1 hides the column.
        public int VisibleIndex { get => _visibleIndex; set { _visibleIndex = value; Visible = value >= 0; } }
        public int Width { get => _width; set { _width = Math.Max(1, value); View?.LayoutChanged(); } }

        internal string GetCaption() => string.IsNullOrEmpty(Caption) ? FieldName : Caption;
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView _view;

        internal GridColumnCollection(GridView view) { _view = view; }

        public void AddRange(GridColumn[] columns) => Array.ForEach(columns, Add);

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = _view;
            base.InsertItem(index, item);
            _view.LayoutChanged();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl _grid;

        public string Name { get; set; } = string.Empty;

        public GridControl GridControl
        {
            get => _grid;
            set
            {
                _grid = value;
                if (value != null && value.MainView == null) value.MainView = this;
            }
        }

        public virtual int RowCount => 0;

        public void BeginInit() { }
        public void EndInit() { LayoutChanged(); }

        public void LayoutChanged()
        {
            DataChanged(false);
            _grid?.RefreshLater();
        }

        // Hooks the control calls; the grid view fills them in.
        internal virtual bool NeedsLayout => false;
        internal virtual Size ContentSize => Size.Empty;
        internal virtual int FixedTop => 0;
        internal virtual int FixedBottom => 0;
        internal virtual int SmallScroll => 20;
        internal virtual void DataChanged(bool reset) { }
        internal virtual void EnsureLayout() { }
        internal virtual void Paint(Graphics g, Rectangle vp, int sx, int sy) { }
        internal virtual void HandleMouse(MouseEventArgs e, bool down) { }
        internal virtual void HandleKeyDown(KeyEventArgs e) { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public bool InRow { get; internal set; }
        public bool InRowCell { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { CellSelect }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance) =>
            (RowHandle, Column, Appearance) = (rowHandle, column, appearance);

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class CellMergeEventArgs : EventArgs
    {
        public CellMergeEventArgs(GridColumn column, int rowHandle1, int rowHandle2) =>
            (Column, RowHandle1, RowHandle2) = (column, rowHandle1, rowHandle2);

        public GridColumn Column { get; }
        public int RowHandle1 { get; }
        public int RowHandle2 { get; }
        public bool Merge { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CellMergeEventHandler(object sender, CellMergeEventArgs e);

    public class GridViewAppearances { public AppearanceObject OddRow { get; } = new AppearanceObject(); }
    /// <summary>
    /// Stored only: no cell editor ever opens here and IsEditing stays false, unlike DevExpress,
    /// where an editable view edits cells in place.
    /// </summary>
    public class GridOptionsBehavior { public bool Editable { get; set; } = true; }

    public class GridOptionsMenu
    {
        /// <summary>
        /// Both flags are stored only; this stub shows no footer or group panel menu, unlike
        /// DevExpress.
        /// </summary>
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    /// <summary>
    /// Stored only; this stub has no printing, unlike DevExpress, whose views can be printed and
    /// previewed.
    /// </summary>
    public class GridOptionsPrint { public bool AutoWidth { get; set; } = true; }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    // ColumnAutoWidth, ShowAutoFilterRow and ShowGroupPanel are kept but not acted on.
    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public bool EnableAppearanceOddRow { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool AllowCellMerge { get; set; }
        public bool RowAutoHeight { get; set; }
    }

    public class GridView : BaseView
    {
        private static readonly Color LineColor = Color.FromArgb(218, 218, 218);
        private static readonly Color PanelColor = Color.FromArgb(240, 240, 240);
        private static readonly Color PanelLine = Color.FromArgb(190, 190, 190);
        private static readonly Color FocusColor = Color.FromArgb(222, 232, 250);

        private readonly Dictionary<int, HashSet<GridColumn>> _selection = new Dictionary<int, HashSet<GridColumn>>();
        private readonly Dictionary<GridSummaryItem, string> _sums = new Dictionary<GridSummaryItem, string>();
        private int[] _tops = { 0 };
        private bool _dirty = true;
        private int _focused;
        private int _paintFocus;
        private int _anchorRow = -1;
        private GridColumn _anchorCol;

        public GridView() { Columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public int ColumnPanelRowHeight { get; set; } = -1;
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public event RowCellStyleEventHandler RowCellStyle;
        public event KeyEventHandler KeyDown;
        public event CellMergeEventHandler CellMerge;
        public event CustomSummaryEventHandler CustomSummaryCalculate;

        public bool IsEditing => false;

        private DataView Data => GridControl?.DataView;

        /// <summary>
        /// Counts the DataView rows only; there are no group rows or negative row handles here,
        /// unlike DevExpress, where grouping adds group rows with negative handles.
        /// </summary>
        public override int RowCount => Data?.Count ?? 0;

        // The visible columns in display order.
        public virtual IList<GridColumn> VisibleColumns =>
            Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex).ToList();

        // Kept when data changes; reads as 0 when out of range, invalid when there are no rows.
        public int FocusedRowHandle
        {
            get => RowCount == 0 ? GridControl.InvalidRowHandle : _focused >= 0 && _focused < RowCount ? _focused : 0;
            set
            {
                if (value < 0 || value >= RowCount) return;
                _focused = value;
                MakeRowVisible(value);
                GridControl?.Invalidate();
            }
        }

        public DataRow GetDataRow(int rowHandle) =>
            rowHandle >= 0 && rowHandle < RowCount ? Data[rowHandle].Row : null;

        public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var dv = Data;
            if (dv == null || rowHandle < 0 || rowHandle >= dv.Count || string.IsNullOrEmpty(fieldName) ||
                !dv.Table.Columns.Contains(fieldName)) return null;
            return dv[rowHandle][fieldName];
        }

        public object GetRowCellValue(int rowHandle, GridColumn column) => GetRowCellValue(rowHandle, column?.FieldName);

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            var value = GetRowCellValue(rowHandle, column);
            try { return column.DisplayFormat.Format(value); }
            catch (FormatException) { return Convert.ToString(value); }
        }

        public bool IsCellSelected(int rowHandle, GridColumn column) =>
            column != null && _selection.TryGetValue(rowHandle, out var set) && set.Contains(column);

        public int SelectedRowsCount => GetSelectedRows().Length;

        public int[] GetSelectedRows() =>
            _selection.Where(p => p.Value.Count > 0 && p.Key < RowCount).Select(p => p.Key).OrderBy(r => r).ToArray();

        public GridColumn[] GetSelectedCells(int rowHandle)
        {
            if (!_selection.TryGetValue(rowHandle, out var set)) return new GridColumn[0];
            var shown = VisibleColumns;
            return set.OrderBy(c => (uint)shown.IndexOf(c)).ToArray();
        }

        public void SelectCell(int rowHandle, GridColumn column)
        {
            if (column == null || rowHandle < 0) return;
            if (!_selection.TryGetValue(rowHandle, out var set)) _selection[rowHandle] = set = new HashSet<GridColumn>();
            set.Add(column);
            GridControl?.Invalidate();
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            // Only row cells are recognized: headers, footer and band panel give InRow false,
            // unlike DevExpress, whose GridHitInfo reports each area of the view.
            var hi = new GridHitInfo();
            if (GridControl == null) return hi;
            EnsureLayout();
            var vp = GridControl.Viewport;
            if (!vp.Contains(pt)) return hi;
            var cols = VisibleColumns;
            var x = vp.Left - GridControl.ScrollX;
            foreach (var c in cols)
            {
                if (pt.X >= x && pt.X < x + c.Width) hi.Column = c;
                x += c.Width;
            }
            int top = vp.Top + FixedTop, y = pt.Y - top + GridControl.ScrollY, row = RowAt(y);
            if (pt.Y >= top && pt.Y < vp.Bottom - FixedBottom && hi.Column != null && row >= 0 && y < _tops[row + 1])
            {
                hi.InRow = hi.InRowCell = true;
                hi.RowHandle = row;
            }
            return hi;
        }

        // ---- layout ----

        private Font Font => GridControl?.Font ?? Control.DefaultFont;
        private int RowHeight => Font.Height + 8;
        internal virtual int BandPanelHeight => 0;
        private int HeaderHeight => ColumnPanelRowHeight > 0 ? ColumnPanelRowHeight : Font.Height + 10;
        private int FooterHeight => OptionsView.ShowFooter ? Font.Height + 12 : 0;

        internal override bool NeedsLayout => _dirty;
        internal override int FixedTop => BandPanelHeight + HeaderHeight;
        internal override int FixedBottom => FooterHeight;
        internal override int SmallScroll => RowHeight;
        internal override Size ContentSize => new Size(VisibleColumns.Sum(c => c.Width), _tops[_tops.Length - 1]);

        internal override void DataChanged(bool reset)
        {
            _dirty = true;
            if (reset) _selection.Clear();
        }

        internal override void EnsureLayout()
        {
            if (!_dirty) return;
            _dirty = false;
            var n = RowCount;
            var tops = new int[n + 1];
            var memo = OptionsView.RowAutoHeight
                ? VisibleColumns.Where(c => c.ColumnEdit is RepositoryItemMemoEdit).ToList()
                : new List<GridColumn>();
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
            {
                for (var r = 0; r < n; r++)
                {
                    var h = RowHeight;
                    foreach (var c in memo)
                    {
                        var text = GetRowCellDisplayText(r, c);
                        if (text.Length > 0)
                            h = Math.Max(h, (int)Math.Ceiling(g.MeasureString(text, Font, Math.Max(1, c.Width - 6)).Height) + 6);
                    }
                    tops[r + 1] = tops[r] + h;
                }
            }
            _tops = tops;
            ComputeSummaries();
        }

        private int RowAt(int y)
        {
            int lo = 0, hi = _tops.Length - 2;
            if (hi < 0) return -1;
            while (lo < hi)
            {
                var mid = (lo + hi + 1) / 2;
                if (_tops[mid] <= y) lo = mid; else hi = mid - 1;
            }
            return lo;
        }

        private void MakeRowVisible(int row)
        {
            var grid = GridControl;
            if (grid == null || !grid.IsHandleCreated) return;
            grid.UpdateScrollBars();
            if (row + 1 >= _tops.Length) return;
            var viewH = grid.Viewport.Height - FixedTop - FixedBottom;
            var sy = grid.ScrollY;
            if (_tops[row] < sy) grid.ScrollY = _tops[row];
            else if (_tops[row + 1] > sy + viewH) grid.ScrollY = _tops[row + 1] - viewH;
        }

        // ---- summaries ----

        private void ComputeSummaries()
        {
            _sums.Clear();
            var n = RowCount;
            foreach (var col in Columns)
                foreach (var item in col.Summary)
                {
                    var field = string.IsNullOrEmpty(item.FieldName) ? col.FieldName : item.FieldName;
                    object value = null;
                    try
                    {
                        if (item.SummaryType == SummaryItemType.Count) value = n;
                        else if (item.SummaryType == SummaryItemType.Custom) value = CustomSummary(item, n);
                        else if (item.SummaryType == SummaryItemType.Sum)
                            value = Enumerable.Range(0, n).Select(r => GetRowCellValue(r, field))
                                .Where(v => v != null && !(v is DBNull)).Sum(Convert.ToDecimal);
                        item.SummaryValue = value;
                        _sums[item] = FormatInfo.Format(value, item.DisplayFormat);
                    }
                    catch (Exception)
                    {
                        // The data may be half-refilled (columns not re-added yet): show no value for now.
                        _sums[item] = string.Empty;
                    }
                }
        }

        private object CustomSummary(GridSummaryItem item, int n)
        {
            var e = new CustomSummaryEventArgs { Item = item, SummaryProcess = CustomSummaryProcess.Start };
            CustomSummaryCalculate?.Invoke(this, e);
            e.SummaryProcess = CustomSummaryProcess.Calculate;
            for (var r = 0; r < n; r++)
            {
                e.RowHandle = r;
                CustomSummaryCalculate?.Invoke(this, e);
            }
            e.SummaryProcess = CustomSummaryProcess.Finalize;
            e.RowHandle = GridControl.InvalidRowHandle;
            CustomSummaryCalculate?.Invoke(this, e);
            return e.TotalValue;
        }

        // ---- merging ----

        private bool CanMerge(GridColumn c) => OptionsView.AllowCellMerge && c.OptionsColumn.AllowMerge != DefaultBoolean.False;

        private bool Merges(GridColumn c, int r1, int r2)
        {
            object v1 = GetRowCellValue(r1, c), v2 = GetRowCellValue(r2, c);
            var e = new CellMergeEventArgs(c, r1, r2) { Merge = Equals(v1, v2) };
            try { CellMerge?.Invoke(this, e); }
            catch (Exception) { return false; } // the data may be half-refilled; the next paint asks again
            return e.Handled ? e.Merge : Equals(v1, v2);
        }

        // ---- painting ----

        internal override void Paint(Graphics g, Rectangle vp, int sx, int sy)
        {
            EnsureLayout();
            _paintFocus = FocusedRowHandle;
            var cols = VisibleColumns;
            int top = vp.Top + FixedTop, bottom = vp.Bottom - FooterHeight, n = _tops.Length - 1;
            var xs = new int[cols.Count + 1];
            xs[0] = vp.Left - sx;
            for (var i = 0; i < cols.Count; i++) xs[i + 1] = xs[i] + cols[i].Width;
            g.FillRectangle(SystemBrushes.Window, vp);

            if (n > 0 && bottom > top)
            {
                g.SetClip(Rectangle.FromLTRB(vp.Left, top, vp.Right, bottom));
                int first = Math.Max(0, RowAt(sy)), last = first;
                while (last + 1 < n && top + _tops[last + 1] - sy < bottom) last++;
                for (var i = 0; i < cols.Count; i++)
                {
                    if (xs[i + 1] <= vp.Left || xs[i] >= vp.Right) continue;
                    var c = cols[i];
                    var merge = CanMerge(c);
                    var r = first;
                    if (merge) while (r > 0 && Merges(c, r - 1, r)) r--;
                    while (r <= last)
                    {
                        var end = r;
                        if (merge) while (end + 1 < n && Merges(c, end, end + 1)) end++;
                        DrawCell(g, c, r, end, first, last, xs[i], top - sy);
                        r = end + 1;
                    }
                }
                g.ResetClip();
            }

            var headerRect = new Rectangle(vp.Left, vp.Top, vp.Width, Math.Min(vp.Height, FixedTop));
            g.SetClip(headerRect);
            using (var b = new SolidBrush(PanelColor)) g.FillRectangle(b, headerRect);
            PaintBands(g, vp.Top, xs[0]);
            for (var i = 0; i < cols.Count; i++)
                DrawHeader(g, new Rectangle(xs[i], vp.Top + BandPanelHeight, cols[i].Width, HeaderHeight),
                    cols[i].GetCaption(), cols[i].AppearanceHeader, HorzAlignment.Near);
            g.ResetClip();

            if (FooterHeight > 0 && bottom >= top)
            {
                var footer = new Rectangle(vp.Left, bottom, vp.Width, FooterHeight);
                g.SetClip(footer);
                using (var b = new SolidBrush(PanelColor)) g.FillRectangle(b, footer);
                using (var p = new Pen(PanelLine)) g.DrawLine(p, footer.Left, footer.Top, footer.Right, footer.Top);
                for (var i = 0; i < cols.Count; i++)
                {
                    if (cols[i].Summary.Count == 0) continue;
                    var text = string.Join("  ", cols[i].Summary.Select(s => _sums.TryGetValue(s, out var t) ? t : ""));
                    var cell = new Rectangle(xs[i] + 2, bottom + 3, cols[i].Width - 4, FooterHeight - 6);
                    g.FillRectangle(SystemBrushes.Window, cell);
                    using (var p = new Pen(PanelLine)) g.DrawRectangle(p, cell);
                    DrawText(g, text, Font, SystemColors.ControlText, cell, Align(cols[i]), false);
                }
                g.ResetClip();
            }
        }

        internal virtual void PaintBands(Graphics g, int y, int x0) { }

        // One cell, or a merged run of cells r1..r2 drawn as one: the first style a handler set
        // for any of its shown rows paints the whole cell.
        private void DrawCell(Graphics g, GridColumn c, int r1, int r2, int first, int last, int x, int y0)
        {
            AppearanceObject style = null;
            for (var r = Math.Max(r1, first); r <= Math.Min(r2, last); r++)
            {
                // Each handler call gets a blank AppearanceObject, so reading e.Appearance gives
                // empty colors here, unlike DevExpress, where it holds the cell's current
                // appearance; for a merged run the handler runs once per shown row.
                var app = new AppearanceObject();
                RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(r, c, app));
                if (style == null && (!app.BackColor.IsEmpty || !app.ForeColor.IsEmpty)) style = app;
            }
            // Selected cells get no highlight here; only handler styles, the focused row's color
            // and odd-row color paint a cell, unlike DevExpress, which paints selected cells in a
            // selection appearance.
            var back = style != null && !style.BackColor.IsEmpty ? style.BackColor
                : _paintFocus >= r1 && _paintFocus <= r2 ? FocusColor
                : OptionsView.EnableAppearanceOddRow && r1 % 2 == 1 && !Appearance.OddRow.BackColor.IsEmpty
                    ? Appearance.OddRow.BackColor : SystemColors.Window;
            var rect = new Rectangle(x, y0 + _tops[r1], c.Width, _tops[r2 + 1] - _tops[r1]);
            using (var b = new SolidBrush(back)) g.FillRectangle(b, rect);
            var fore = style != null && !style.ForeColor.IsEmpty ? style.ForeColor : SystemColors.WindowText;
            DrawText(g, GetRowCellDisplayText(r1, c), Font, fore, rect, Align(c), c.ColumnEdit is RepositoryItemMemoEdit);
            using (var p = new Pen(LineColor))
            {
                g.DrawLine(p, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
                g.DrawLine(p, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
            }
        }

        private HorzAlignment Align(GridColumn c)
        {
            var dv = Data;
            if (dv == null || !dv.Table.Columns.Contains(c.FieldName)) return HorzAlignment.Near;
            var t = dv.Table.Columns[c.FieldName].DataType;
            return t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) ||
                   t == typeof(long) || t == typeof(short) || t == typeof(byte)
                ? HorzAlignment.Far : HorzAlignment.Near;
        }

        internal void DrawHeader(Graphics g, Rectangle r, string text, AppearanceObject app, HorzAlignment align)
        {
            using (var p = new Pen(PanelLine))
            {
                g.DrawLine(p, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                g.DrawLine(p, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
            }
            var h = app.TextOptions.HAlignment == HorzAlignment.Default ? align : app.TextOptions.HAlignment;
            DrawText(g, text, Font, app.ForeColor.IsEmpty ? SystemColors.ControlText : app.ForeColor, r, h,
                app.TextOptions.WordWrap == WordWrap.Wrap);
        }

        private static void DrawText(Graphics g, string text, Font font, Color color, Rectangle r, HorzAlignment h, bool wrap)
        {
            if (string.IsNullOrEmpty(text) || r.Width < 4) return;
            using (var sf = new StringFormat())
            using (var b = new SolidBrush(color))
            {
                sf.Alignment = h == HorzAlignment.Center ? StringAlignment.Center
                    : h == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                if (!wrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
                g.DrawString(text, font, b, new RectangleF(r.X + 3, r.Y + 1, r.Width - 6, r.Height - 2), sf);
            }
        }

        // ---- mouse and keys ----

        internal override void HandleMouse(MouseEventArgs e, bool down)
        {
            // Header clicks do nothing here: columns cannot be sorted, resized or moved with the
            // mouse, unlike DevExpress.
            var hi = CalcHitInfo(e.Location);
            if (!hi.InRowCell) return;
            int row = hi.RowHandle;
            var col = hi.Column;
            var multi = OptionsSelection.MultiSelect;
            var mods = Control.ModifierKeys;
            if (!down)
            {
                if (!multi || _anchorCol == null || (row == _anchorRow && col == _anchorCol)) return;
                SelectRange(row, col);
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (multi && (mods & Keys.Control) != 0)
                {
                    if (IsCellSelected(row, col)) _selection[row].Remove(col);
                    else SelectCell(row, col);
                    SetAnchor(row, col);
                }
                else if (multi && (mods & Keys.Shift) != 0 && _anchorCol != null) SelectRange(row, col);
                else Select(row, col);
            }
            else if (e.Button == MouseButtons.Right && !IsCellSelected(row, col)) Select(row, col);
            else return;
            FocusedRowHandle = row;
            GridControl?.Invalidate();
        }

        private void SetAnchor(int row, GridColumn col) => (_anchorRow, _anchorCol) = (row, col);

        private void Select(int row, GridColumn col)
        {
            _selection.Clear();
            SelectCell(row, col);
            SetAnchor(row, col);
        }

        // The rectangle from the anchor cell to this one.
        private void SelectRange(int row, GridColumn col)
        {
            var cols = VisibleColumns;
            int a = cols.IndexOf(_anchorCol), b = cols.IndexOf(col);
            if (a < 0 || b < 0) return;
            _selection.Clear();
            for (var r = Math.Min(row, _anchorRow); r <= Math.Max(row, _anchorRow); r++)
                for (var i = Math.Min(a, b); i <= Math.Max(a, b); i++) SelectCell(r, cols[i]);
        }

        /// <summary>
        /// Left, Right and plain Home/End do not move a focused column, and Ctrl+C and Ctrl+A do
        /// nothing here, unlike DevExpress, whose view moves focus across cells, copies the
        /// selected cells and selects all.
        /// </summary>
        internal override void HandleKeyDown(KeyEventArgs e)
        {
            KeyDown?.Invoke(this, e);
            var n = RowCount;
            if (e.Handled || n == 0 || GridControl == null) return;
            var f = FocusedRowHandle;
            var page = Math.Max(1, (GridControl.Viewport.Height - FixedTop - FixedBottom) / RowHeight - 1);
            int target;
            switch (e.KeyCode)
            {
                case Keys.Up: target = f - 1; break;
                case Keys.Down: target = f + 1; break;
                case Keys.PageUp: target = f - page; break;
                case Keys.PageDown: target = f + page; break;
                case Keys.Home when e.Control: target = 0; break;
                case Keys.End when e.Control: target = n - 1; break;
                default: return;
            }
            target = Math.Max(0, Math.Min(n - 1, target));
            FocusedRowHandle = target;
            if (_anchorCol != null) Select(target, _anchorCol);
            e.Handled = true;
        }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>
    /// Always laid out in a single row within its band here, with no RowIndex, unlike DevExpress,
    /// where a band may stack its columns in several rows.
    /// </summary>
    public class BandedGridColumn : GridColumn
    {
    }

    public class GridBandColumnCollection : Collection<BandedGridColumn>
    {
    }

    /// <summary>
    /// Bands here are flat, with no Children collection, unlike DevExpress, where bands can nest
    /// under a parent band.
    /// </summary>
    public class GridBand
    {
        public string Caption { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public int VisibleIndex { get; set; }
        public int Width { get; set; } = 75; // the shown width is the sum of its visible columns
        public GridBandColumnCollection Columns { get; } = new GridBandColumnCollection();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
    }

    public class GridBandCollection : Collection<GridBand>
    {
        public void AddRange(GridBand[] bands) => Array.ForEach(bands, Add);
    }

    // Columns shown band by band (bands by VisibleIndex), under a row of band captions.
    public class BandedGridView : GridView
    {
        public GridBandCollection Bands { get; } = new GridBandCollection();

        private IEnumerable<GridBand> ShownBands =>
            Bands.Where(b => b.VisibleIndex >= 0).OrderBy(b => b.VisibleIndex);

        public override IList<GridColumn> VisibleColumns =>
            ShownBands.SelectMany(b => b.Columns.Where(c => c.Visible)).Cast<GridColumn>().ToList();

        internal override int BandPanelHeight => (GridControl?.Font ?? Control.DefaultFont).Height + 8;

        internal override void PaintBands(Graphics g, int y, int x0)
        {
            var x = x0;
            foreach (var band in ShownBands)
            {
                var w = band.Columns.Where(c => c.Visible).Sum(c => c.Width);
                if (w == 0) continue;
                DrawHeader(g, new Rectangle(x, y, w, BandPanelHeight), band.Caption, band.AppearanceHeader,
                    HorzAlignment.Center);
                x += w;
            }
        }
    }
}
