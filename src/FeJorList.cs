/*
 * Lists bills read from qcp15007 for a date range and warehouse, a per-line report of the same
 * bills, and their refunds, in three grids on separate tabs, and sends VAT or refunds for the
 * focused bill. The filter controls edStart, edEnd and lookUpEdit2 feed MainProcess, ReportProcess
 * and RefundListProcess. Each of these adds parameters to DBRes and fills one named table in the
 * shared DsMain. Each load runs through ShowLoading, and the grid is bound to its table by name
 * afterwards. Load must fill the warehouse table and set default filters before Shown loads the
 * grids. After a VAT send, a refund or a refund dialog, the affected tables are read again the
 * same way.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using EBarimt_Staffs;
using PluginInterface;

namespace eJor
{
    public partial class FeJorList : FormPlugin
    {
        /// <summary>
        /// Running count of distinct bills for the report's custom footer summary: reset when a
        /// summary starts, raised per new bill, and read when it finishes.
        /// </summary>
        private int Count;
        private IContainer components;
        private GridControl grid;
        private GridView gridView1;
        private Panel panel1;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private _dateEdit edEnd;
        private _dateEdit edStart;
        private SimpleButton btnSelect;
        private GridColumn colOrgName;
        private GridColumn colWarehouse;
        private GridColumn colDate;
        private GridColumn colTotalAmount;
        private GridColumn colNote;
        private LabelControl labelControl3;
        private LookUpEdit lookUpEdit2;
        private GridColumn colBillId;
        private GridColumn colEntryDate;
        private GridColumn colVatBillId;
        private Panel panel3;
        private SimpleButton btnClose;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private GridColumn colCustomerName;
        private GridColumn colCustomerRegister;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage1;
        private GridColumn colEntryUser;
        private DropDownButton btnOzTailanNot;
        private PopupMenu popupMenu1;
        private BarButtonItem barExcelMain;
        private BarManager barManager1;
        private BarDockControl barDockControl1;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private DropDownButton btnOzTailan;
        private PopupMenu popupMenu2;
        private BarButtonItem barPrintList;
        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem3;
        private BarManager barManager2;
        private BarDockControl barDockControl5;
        private BarDockControl barDockControl6;
        private BarDockControl barDockControl7;
        private BarDockControl barDockControl8;
        private XtraTabPage xtraTabPage4;
        private GridControl grid3;
        private GridView gridView2;
        private GridColumn colRefundWarehouse;
        private GridColumn colRefundBillId;
        private GridColumn colRefundWName;
        private GridColumn colRefundQuantity;
        private GridColumn colRefundAmount;
        private BarButtonItem barExcelRefund;
        private BarButtonItem barButtonItem4;
        private SimpleButton btnGroup;
        private SimpleButton btnRefund;
        private BarCheckItem barCheckItem1;
        private GridColumn colDescription;
        private BarDockControl barDockControl9;
        private BarDockControl barDockControl10;
        private BarDockControl barDockControl11;
        private BarDockControl barDockControl12;
        private PopupMenu popupMenu3;
        private BarButtonItem barPrintList2;
        private BarManager barManager3;
        private BarButtonItem barButtonItem5;
        private BarButtonItem barButtonItem6;
        private BarButtonItem barButtonItem7;
        private BarButtonItem barButtonItem8;
        private BarButtonItem barButtonItem9;
        private BarCheckItem barCheckItem2;
        private BarButtonItem barButtonItem10;
        private DropDownButton btnPrint2;
        private XtraTabPage xtraTabPage2;
        private SimpleButton simpleButton2;
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private _dateEdit edLastEnd;
        private _dateEdit edFirst;
        private Panel panel2;
        private LabelControl labelControl6;
        private LookUpEdit lookUpEdit1;
        private GridColumn colProductActName;
        private XtraTabPage xtraTabPage3;
        private GridControl grid2;
        private BandedGridView bandedGridView1;
        private BandedGridColumn bcolDate;
        private BandedGridColumn bcolBillId;
        private BandedGridColumn bcolProductActName;
        private BandedGridColumn bcolCustomerName;
        private BandedGridColumn bcolCustomerRegister;
        private BandedGridColumn bcolEntryUser;
        private BandedGridColumn bcolDescription;
        private BandedGridColumn bcolWarehouse;
        private BandedGridColumn bcolProductName;
        private BandedGridColumn bcolQuantity;
        private BandedGridColumn bcolPrice;
        private BandedGridColumn bcolAmount;
        private BandedGridColumn bcolRowNo;
        private BarButtonItem barExcelReport;
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private GridColumn colPhone;
        private BandedGridColumn bcolPhone;
        private GridBand gridBand1;
        private GridBand gridBand2;
        private GridBand gridBand3;
        private GridColumn colVatDate;
        private GridColumn colVatLottery;
        private GridColumn colVatAmount;
        /// <summary>
        /// Holds every table of the form. Grids bind to tables looked up by the names below, so a
        /// name used in a fill must match the one used in the binding.
        /// </summary>
        private DataSet DsMain = new DataSet();
        private string MainTableName = "MainTableName";
        private string WarehouseTableName = "Warehouse";
        private string RefundTableName = "RefundTableName";
        private string ReportTableName = "ReportTableName";

        /// <summary>
        /// All three views get the same selection-highlight and copy handlers, so cell selection
        /// looks and copies alike everywhere. Double-click opens the refund dialog only from grid
        /// and grid2, not from the refund grid.
        /// </summary>
        public FeJorList()
        {
            InitializeComponent();

            this.btnSelect.Image = (Image)_static.rm.GetObject("btn_select");
            this.btnOzTailanNot.Image = (Image)_static.rm.GetObject("btn_excel");
            this.btnOzTailan.Image = (Image)_static.rm.GetObject("btn_print");
            this.btnPrint2.Image = (Image)_static.rm.GetObject("btn_print");
            this.simpleButton2.Image = (Image)_static.rm.GetObject("btn_excel");
            this.btnGroup.Image = (Image)_static.rm.GetObject("btn_group");

            this.gridView1.RowCellStyle += new RowCellStyleEventHandler(this.View_RowCellStyle);
            this.gridView1.KeyDown += new KeyEventHandler(this.View_KeyDown);

            this.gridView2.RowCellStyle += new RowCellStyleEventHandler(this.View_RowCellStyle);
            this.gridView2.KeyDown += new KeyEventHandler(this.View_KeyDown);

            this.bandedGridView1.RowCellStyle += new RowCellStyleEventHandler(this.View_RowCellStyle);
            this.bandedGridView1.KeyDown += new KeyEventHandler(this.View_KeyDown);

            grid.MouseDoubleClick += grid_MouseDoubleClick;
            grid2.MouseDoubleClick += grid_MouseDoubleClick;
        }

        /// <summary>
        /// Joins the display text of the selected cells: cells of one row with ";" and rows with
        /// CRLF, in selection order. For example, row 1 with cells A and B plus row 2 with cell C
        /// gives "A;B\r\nC". An empty selection gives an empty string.
        /// </summary>
        private string GetSelectionText(GridView view)
        {
            var text = string.Empty;
            for (var i = 0; i < view.SelectedRowsCount; i++)
            {
                var rowHandle = view.GetSelectedRows()[i];
                var line = string.Empty;
                foreach (var gridColumn in view.GetSelectedCells(rowHandle))
                    line = line + (line != string.Empty ? ";" : string.Empty) +
                           view.GetRowCellDisplayText(rowHandle, gridColumn);
                text = text + (text != string.Empty ? "\r\n" : string.Empty) + line;
            }

            return text;
        }

        /// <summary>
        /// The views use multi-select in cell mode, so each selected cell is painted white on blue.
        /// </summary>
        private void View_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var gridView = sender as GridView;
            if (gridView.IsCellSelected(e.RowHandle, e.Column))
            {
                e.Appearance.BackColor = Color.Blue;
                e.Appearance.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Only Ctrl+C or Ctrl+Insert outside an active editor copies. Setting Handled stops the
        /// view from running its own copy afterwards.
        /// </summary>
        private void View_KeyDown(object sender, KeyEventArgs e)
        {
            var gridView = sender as GridView;
            if (!e.Control) return;
            if (e.KeyCode != Keys.C && e.KeyCode != Keys.Insert) return;
            if (gridView.IsEditing) return;
            Clipboard.SetDataObject(GetSelectionText(gridView));
            e.Handled = true;
        }

        private void FeJorList_Load(object sender, EventArgs e)
        {
            this.lookUpEdit2.Select();
            this.lookUpEdit2.SelectAll();
            // Default filters: the list covers the first day of the current month to now, and the
            // Excel report covers the first of January to now.
            this.edStart.EditValue = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            this.edEnd.EditValue = DateTime.Now;
            this.edFirst.EditValue = new DateTime(DateTime.Now.Year, 1, 1);
            this.edLastEnd.EditValue = DateTime.Now;

            DBRes.Fill(DsMain, "SELECT * FROM qcp01007;", WarehouseTableName);
            this.lookUpEdit2.Properties.DataSource = this.DsMain.Tables[WarehouseTableName];
            this.lookUpEdit1.Properties.DataSource = this.DsMain.Tables[WarehouseTableName];
            // An active_warehouse_id of -1 falls back to the first warehouse row, so an empty
            // warehouse table makes Rows[0] throw here.
            if (DefaultSettings.active_warehouse_id == -1)
                this.lookUpEdit2.EditValue = DsMain.Tables[WarehouseTableName].Rows[0]["w_id"];
            else
                this.lookUpEdit2.EditValue = DefaultSettings.active_warehouse_id;
            // The Excel-report tab starts on the same warehouse as the list filter.
            this.lookUpEdit1.EditValue = this.lookUpEdit2.EditValue;
        }

        private void FeJorList_Shown(object sender, EventArgs e)
        {
            // Centers the Excel-report panel on its tab, then loads all three grids. isLoading is
            // cleared last, so the resize handler does not move the panel before this first
            // layout.
            this.panel2.Left = (this.xtraTabPage2.Width - this.panel2.Width) / 2;
            panel2.Top = (xtraTabPage2.Height - panel2.Height) / 2;
            LoadMainData();
            LoadRefundData();
            LoadReportData();
            isLoading = false;
        }

        private void xtraTabPage2_Resize(object sender, EventArgs e)
        {
            if (isLoading) return;
            this.panel2.Left = (this.xtraTabPage2.Width - this.panel2.Width) / 2;
            panel2.Top = (xtraTabPage2.Height - panel2.Height) / 2;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            LoadMainData();
            LoadRefundData();
            LoadReportData();
        }

        private void LoadMainData()
        {
            // Stops with a message when no warehouse is chosen; NULL.Contains decides what counts
            // as empty.
            if (NULL.Contains(lookUpEdit2.EditValue))
            {
                SetOrShowErrMsg("Агуулаx сонгоно уу !");
                return;
            }

            // The focused row handle is saved before the reload and restored in the callback, so a
            // refresh keeps the same position. For example, if row 5 was focused, row 5 is focused
            // again, even when the rows have changed.
            var focusedRowHandle = gridView1.FocusedRowHandle;
            ShowLoading(MainProcess, completed, "Хүлээнэ үү...");
            return;

            // Runs after MainProcess has filled the table and rebinds the grid to the refilled
            // table.
            void completed()
            {
                grid.DataSource = DsMain.Tables[MainTableName];
                gridView1.FocusedRowHandle = focusedRowHandle;
            }
        }

        private void MainProcess()
        {
            // A null date or warehouse makes the matching "@x IS NULL" test true, so that bound is
            // dropped from the query.
            DBRes.AddParam(new SqlParameter("@Start", SqlDbType.DateTime)).Value = edStart.EditValue;
            DBRes.AddParam(new SqlParameter("@End", SqlDbType.DateTime)).Value = edEnd.EditValue;
            DBRes.AddParam(new SqlParameter("@w_id", SqlDbType.Int)).Value = lookUpEdit2.EditValue;
            // converted_date is aliased as date and pa_name as product_act_name, because the list
            // and report columns bind to those field names. Rows come newest first.
            DBRes.Fill(DsMain, "SELECT *, converted_date AS date, pa_name AS product_act_name, qcp01005_e_user_id() AS entry_user_name FROM qcp15007 WHERE (@Start IS NULL or converted_date >= @Start) and (@End IS NULL or converted_date <= @End) and factory_bill_act_id=1070 and (@w_id IS NULL or w_id = @w_id) ORDER BY converted_date DESC;",
                MainTableName);
        }

        // By now PUT_VAT has recorded the receipt on the bill: the list and the report are read again,
        // in place, so that the focused bill shows it and is not sent twice.
        private void SendVatProcess()
        {
            MainProcess();
            ReportProcess();
        }

        // Refunds each drug line of the bill focused on the list, then reads the refunds and the list again.
        private void RefundProcess()
        {
            // The bill is identified by the "num" column of the focused row in gridView1, whatever
            // tab is open. Without a focused row, GetFocusedDataRow yields nothing and indexing it
            // throws.
            DBRes.AddParam(new SqlParameter("@num", SqlDbType.NVarChar)).Value = gridView1.GetFocusedDataRow()["num"];
            DBRes.AddParam(new SqlParameter("@user_id", SqlDbType.Int)).Value = UserID;
            // The procedure's result goes to its own "eJor_refund" table. The refund list and the
            // main list are read again afterwards, so both grids show the new state.
            DBRes.Fill(DsMain, "eJor_refund;", "eJor_refund");
            RefundListProcess();
            MainProcess();
        }

        private void LoadReportData()
        {
            // ReportCompleted binds grid2 once ReportProcess has filled the report table.
            ShowLoading(ReportProcess, ReportCompleted, "Хүлээнэ үү...");
        }

        private void LoadRefundData()
        {
            if (NULL.Contains(lookUpEdit2.EditValue))
            {
                SetOrShowErrMsg("Агуулаx сонгоно уу !");
                return;
            }

            ShowLoading(RefundListProcess, "Хүлээнэ үү...");
            // grid3 is bound to the refund table by name.
            grid3.DataSource = DsMain.Tables[RefundTableName];
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The context menu is shared by grid and grid2, so it sends VAT through the same path
            // as the button.
            btnGroup_Click(null, null);
        }

        private void btnGroup_Click(object sender, EventArgs e)
        {
            // The view is chosen by the open tab: the report tab uses the banded view, the list
            // tab uses gridView1, and any other tab uses none. With no focused row, reading "num"
            // throws, and the method returns silently before asking anything.
            var billId = string.Empty;
            var billView = xtraTabControl1.SelectedTabPage == xtraTabPage3 ? bandedGridView1
                : xtraTabControl1.SelectedTabPage == xtraTabPage1 ? gridView1 : null;
            if (billView != null)
            {
                try
                {
                    billId = billView.GetFocusedDataRow()["num"].ToString();
                }
                catch
                {
                    return;
                }
            }

            if (MessageBox.Show("НӨАТ илгээх үү?", "Асуулт", MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
                DialogResult.Yes)
                return;

            var vatBillId = string.Empty;
            if (billView != null)
                vatBillId = billView.GetFocusedDataRow()["vat_bill_id"].ToString();

            // A bill that already has a vat_bill_id skips PUT_VAT; only the refresh below runs.
            // Actions.vatDataResult is cleared right after the call, whether or not it succeeded.
            if (vatBillId == string.Empty)
            {
                if (DefaultSettings.is_enable_VAT)
                {
                    var output = Actions.PUT_VAT(billId, Conn, null);
                    Actions.vatDataResult = null;
                    if (!output.is_succeeded)
                    {
                        SetOrShowErrMsg(output.msg);
                        return;
                    }
                }
                else
                {
                    SetOrShowErrMsg("НӨАТ-ын тохиргоо идэвхгүй байна!");
                    return;
                }
            }

            // Reached after a successful send or an existing VAT id. It reads the list and report
            // again.
            ShowLoading(SendVatProcess, "Хүлээнэ үү...");
        }

        private void btnRefund_Click(object sender, EventArgs e)
        {
            // On the list tab, this only probes the focused row's "num" so that a missing focus
            // returns quietly. On other tabs no probe runs, and RefundProcess still reads
            // gridView1's focused row.
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
            {
                try
                {
                    gridView1.GetFocusedDataRow()["num"].ToString();
                }
                catch
                {
                    return;
                }
            }

            ShowLoading(RefundProcess, "Хүлээнэ үү...");
        }

        private void barExcelMain_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each export passes a fixed base name with the grid whose view is written.
            ToExcel("eJorList", grid);
        }

        private void barExcelRefund_ItemClick(object sender, ItemClickEventArgs e)
        {
            ToExcel("eJorRefund", grid3);
        }

        private void barExcelReport_ItemClick(object sender, ItemClickEventArgs e)
        {
            ToExcel("eJorReport", grid2);
        }

        private void barPrintList_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Convert.ToInt32 turns a null warehouse into 0. The dates come from the list filters,
            // not the Excel-tab ones.
            ShowPrint(new rep_eJorList
            {
                w_id = Convert.ToInt32(lookUpEdit2.EditValue),
                date_start = edStart.DateTime,
                date_end = edEnd.DateTime
            });
        }

        private void barPrintList2_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowPrint(new rep_eJorList2
            {
                warehouse_id = Convert.ToInt32(lookUpEdit2.EditValue),
                date_start = edStart.DateTime,
                date_end = edEnd.DateTime
            });
        }

        private void grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // MainView is cast to GridView, which also covers grid2's banded view because
            // BandedGridView derives from GridView. The handler continues only when
            // _static._MouseCheck accepts the click.
            var focusedView = (GridView)(sender as GridControl).MainView;
            if (!_static._MouseCheck(e, focusedView)) return;
            string barCode;
            try
            {
                // A click with no focused data row throws here and ends the handler without a
                // message.
                barCode = focusedView.GetFocusedDataRow()["num"].ToString();
            }
            catch
            {
                return;
            }

            tulsenOz(barCode);
        }

        private void tulsenOz(string barcode)
        {
            // The bill's "num" value and UserID are passed to the RefundDetailForm.rf module as
            // its arguments.
            var args = new object[2]
            {
                barcode,
                UserID
            };
            var resultList = ShowModule("RefundDetailForm.rf", args).resultList;
            if (resultList == null)
            {
                SetOrShowErrMsg("Тушаалын цонхны хариу буцаагаагүй байна!");
                return;
            }

            // All grids reload only when the dialog returns a second element that converts to
            // true. For example, {x, true} reloads, while {x}, {x, false} or a null second element
            // do not.
            if (resultList.Length <= 1 || NULL.Contains(resultList[1])
                || !Convert.ToBoolean(resultList[1])) return;
            btnSelect_Click(null, null);
        }

        private void Date_print_Click(object sender, EventArgs e)
        {
            var OZTailan = new repOZ_Tailan();
            OZTailan.date_start = edFirst.DateTime;
            OZTailan.date_end = edLastEnd.DateTime;
            OZTailan.warehouse_id = Convert.ToInt32(lookUpEdit1.EditValue);

            // The report data is loaded before the save dialog opens, so this load also runs when
            // the user cancels.
            ShowLoading(OZTailan.LoadData, "Мэдээлэл татаж байна...");
            var saveFileDialog = new SaveFileDialog();
            // hh in the format is the 12-hour clock, so 15:30:00 is written as "03-30-00".
            saveFileDialog.FileName = "Ус.хөдөлгөөний тайлан (огноогоор) " +
                                      string.Format("{0:yyyy-MM-dd_hh-mm-ss}", DateTime.Now) + ".xlsx";
            saveFileDialog.Filter = "Excel Workbook | *.xlsx |Excel Workbook 97-2003 | *.xls";
            saveFileDialog.DefaultExt = ".xlsx";
            // The filter offers xlsx and xls, but the export below always writes xlsx to the
            // chosen name.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                OZTailan.CreateDocument();
                // Turning this off stops the export-options dialog from appearing before the file
                // is written.
                OZTailan.PrintingSystem.ExportOptions.PrintPreview.ShowOptionsBeforeExport = false;
                try
                {
                    OZTailan.ExportToXlsx(saveFileDialog.FileName);
                }
                catch (IOException ex)
                {
                    SetOrShowErrMsg(ex.Message);
                    OZTailan.Dispose();
                    saveFileDialog.Dispose();
                    return;
                }

                if (MessageBox.Show("Файлыг нээх үү?", "Асуулт", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.Yes)
                    Process.Start(new ProcessStartInfo()
                    {
                        FileName = saveFileDialog.FileName
                    });
            }

            // Reached on both the OK and the cancel path, so the report and the dialog are
            // disposed either way.
            OZTailan.Dispose();
            saveFileDialog.Dispose();
        }

        private void bandedGridView1_CellMerge(object sender, CellMergeEventArgs e)
        {
            // Applies only to columns whose AllowMerge is left at Default. Adjacent cells merge
            // when their rows share a "num", so one bill's columns span its lines. Row number,
            // product, quantity, price and amount are set to False and stay per line. For example,
            // nums A, A, B merge the first two rows and leave the third on its own.
            if (e.Column.OptionsColumn.AllowMerge == DefaultBoolean.Default)
            {
                var gridView = sender as GridView;
                if (gridView.GetRowCellValue(e.RowHandle1, "num").ToString() ==
                    gridView.GetRowCellValue(e.RowHandle2, "num").ToString())
                    e.Merge = true;
                else
                    e.Merge = false;
                e.Handled = true;
            }
        }

        private void bandedGridView1_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            // The summary Tag is converted to an int. Only the item tagged "0", the custom count
            // on bcolBillId, is counted; other tags get no total from this handler.
            var tag = Convert.ToInt32((e.Item as GridSummaryItem).Tag);
            var gridView = sender as GridView;
            if (e.SummaryProcess == CustomSummaryProcess.Start) Count = 0;
            // Counts distinct bills by comparing each row's "num" with the previous row handle,
            // and the first row starts at 1. For example, nums A, A, B, C, C give 1, 1, 2, 3, 3,
            // so the footer shows 3. This relies on one bill's rows being adjacent.
            if (e.SummaryProcess == CustomSummaryProcess.Calculate && tag == 0)
                if (e.RowHandle == 0)
                    Count = 1;
                else if (gridView.GetRowCellValue(e.RowHandle - 1, "num").ToString() !=
                         gridView.GetRowCellValue(e.RowHandle, "num").ToString()) Count = Count + 1;

            if (e.SummaryProcess == CustomSummaryProcess.Finalize && tag == 0) e.TotalValue = Count;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the context menu, the popup menus and
            // the bar managers.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The tabs appear in this order: list, report, Excel report, refunds. Each drop-down
        /// button gets its own popup menu backed by its own bar manager.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grid = new GridControl();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.gridView1 = new GridView();
            this.colOrgName = new GridColumn();
            this.colDate = new GridColumn();
            this.colBillId = new GridColumn();
            this.colEntryDate = new GridColumn();
            this.colTotalAmount = new GridColumn();
            this.colProductActName = new GridColumn();
            this.colCustomerName = new GridColumn();
            this.colCustomerRegister = new GridColumn();
            this.colEntryUser = new GridColumn();
            this.colPhone = new GridColumn();
            this.colDescription = new GridColumn();
            this.colVatDate = new GridColumn();
            this.colVatLottery = new GridColumn();
            this.colVatAmount = new GridColumn();
            this.colWarehouse = new GridColumn();
            this.colVatBillId = new GridColumn();
            this.colNote = new GridColumn();
            this.panel1 = new Panel();
            this.btnPrint2 = new DropDownButton();
            this.popupMenu3 = new PopupMenu(this.components);
            this.barPrintList2 = new BarButtonItem();
            this.barManager3 = new BarManager(this.components);
            this.barDockControl12 = new BarDockControl();
            this.barDockControl11 = new BarDockControl();
            this.barDockControl9 = new BarDockControl();
            this.barDockControl10 = new BarDockControl();
            this.barButtonItem5 = new BarButtonItem();
            this.barButtonItem6 = new BarButtonItem();
            this.barButtonItem7 = new BarButtonItem();
            this.barButtonItem8 = new BarButtonItem();
            this.barButtonItem9 = new BarButtonItem();
            this.barCheckItem2 = new BarCheckItem();
            this.barButtonItem10 = new BarButtonItem();
            this.btnOzTailan = new DropDownButton();
            this.popupMenu2 = new PopupMenu(this.components);
            this.barPrintList = new BarButtonItem();
            this.barManager2 = new BarManager(this.components);
            this.barDockControl5 = new BarDockControl();
            this.barDockControl6 = new BarDockControl();
            this.barDockControl7 = new BarDockControl();
            this.barDockControl8 = new BarDockControl();
            this.barButtonItem2 = new BarButtonItem();
            this.barButtonItem3 = new BarButtonItem();
            this.barButtonItem4 = new BarButtonItem();
            this.barCheckItem1 = new BarCheckItem();
            this.btnOzTailanNot = new DropDownButton();
            this.popupMenu1 = new PopupMenu(this.components);
            this.barExcelMain = new BarButtonItem();
            this.barExcelRefund = new BarButtonItem();
            this.barExcelReport = new BarButtonItem();
            this.barManager1 = new BarManager(this.components);
            this.barDockControl1 = new BarDockControl();
            this.barDockControl2 = new BarDockControl();
            this.barDockControl3 = new BarDockControl();
            this.barDockControl4 = new BarDockControl();
            this.labelControl3 = new LabelControl();
            this.lookUpEdit2 = new LookUpEdit();
            this.btnSelect = new SimpleButton();
            this.labelControl2 = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.edEnd = new _dateEdit();
            this.edStart = new _dateEdit();
            this.panel3 = new Panel();
            this.btnRefund = new SimpleButton();
            this.btnGroup = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.xtraTabControl1 = new XtraTabControl();
            this.xtraTabPage1 = new XtraTabPage();
            this.xtraTabPage3 = new XtraTabPage();
            this.grid2 = new GridControl();
            this.bandedGridView1 = new BandedGridView();
            this.gridBand1 = new GridBand();
            this.bcolWarehouse = new BandedGridColumn();
            this.gridBand2 = new GridBand();
            this.bcolDate = new BandedGridColumn();
            this.bcolBillId = new BandedGridColumn();
            this.bcolProductActName = new BandedGridColumn();
            this.repositoryItemMemoEdit1 = new RepositoryItemMemoEdit();
            this.bcolCustomerName = new BandedGridColumn();
            this.bcolCustomerRegister = new BandedGridColumn();
            this.bcolEntryUser = new BandedGridColumn();
            this.bcolPhone = new BandedGridColumn();
            this.bcolDescription = new BandedGridColumn();
            this.gridBand3 = new GridBand();
            this.bcolRowNo = new BandedGridColumn();
            this.bcolProductName = new BandedGridColumn();
            this.bcolQuantity = new BandedGridColumn();
            this.bcolPrice = new BandedGridColumn();
            this.bcolAmount = new BandedGridColumn();
            this.xtraTabPage2 = new XtraTabPage();
            this.panel2 = new Panel();
            this.labelControl6 = new LabelControl();
            this.lookUpEdit1 = new LookUpEdit();
            this.simpleButton2 = new SimpleButton();
            this.edFirst = new _dateEdit();
            this.labelControl5 = new LabelControl();
            this.edLastEnd = new _dateEdit();
            this.labelControl4 = new LabelControl();
            this.xtraTabPage4 = new XtraTabPage();
            this.grid3 = new GridControl();
            this.gridView2 = new GridView();
            this.colRefundWarehouse = new GridColumn();
            this.colRefundBillId = new GridColumn();
            this.colRefundWName = new GridColumn();
            this.colRefundQuantity = new GridColumn();
            this.colRefundAmount = new GridColumn();
            ((ISupportInitialize)(this.grid)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.popupMenu3)).BeginInit();
            ((ISupportInitialize)(this.barManager3)).BeginInit();
            ((ISupportInitialize)(this.popupMenu2)).BeginInit();
            ((ISupportInitialize)(this.barManager2)).BeginInit();
            ((ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((ISupportInitialize)(this.barManager1)).BeginInit();
            ((ISupportInitialize)(this.lookUpEdit2.Properties)).BeginInit();
            ((ISupportInitialize)(this.edEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.edEnd.Properties)).BeginInit();
            ((ISupportInitialize)(this.edStart.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.edStart.Properties)).BeginInit();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            ((ISupportInitialize)(this.grid2)).BeginInit();
            ((ISupportInitialize)(this.bandedGridView1)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.lookUpEdit1.Properties)).BeginInit();
            ((ISupportInitialize)(this.edFirst.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.edFirst.Properties)).BeginInit();
            ((ISupportInitialize)(this.edLastEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.edLastEnd.Properties)).BeginInit();
            this.xtraTabPage4.SuspendLayout();
            ((ISupportInitialize)(this.grid3)).BeginInit();
            ((ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.ContextMenuStrip = this.contextMenuStrip1;
            this.grid.Dock = DockStyle.Fill;
            this.grid.Location = new Point(0, 0);
            this.grid.MainView = this.gridView1;
            this.grid.Name = "grid";
            this.grid.Size = new Size(1024, 308);
            this.grid.TabIndex = 1;
            this.grid.ViewCollection.AddRange(new BaseView[] { this.gridView1 });
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1 });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(171, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(170, 22);
            this.toolStripMenuItem1.Text = "НӨАТ илгээх";
            this.toolStripMenuItem1.ToolTipText = "Сонгосон мөрийн НӨАТ илгээх";
            this.toolStripMenuItem1.Click += new EventHandler(this.toolStripMenuItem1_Click);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.OddRow.BackColor = Color.AliceBlue;
            this.gridView1.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView1.ColumnPanelRowHeight = 35;
            this.gridView1.Columns.AddRange(new GridColumn[]
            {
                this.colOrgName, this.colDate, this.colBillId, this.colEntryDate, this.colTotalAmount,
                this.colProductActName, this.colCustomerName, this.colCustomerRegister, this.colEntryUser,
                this.colPhone, this.colDescription, this.colVatDate, this.colVatLottery, this.colVatAmount,
                this.colWarehouse, this.colVatBillId, this.colNote
            });
            this.gridView1.GridControl = this.grid;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsPrint.AutoWidth = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.EnableAppearanceOddRow = true;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colOrgName
            // 
            this.colOrgName.AppearanceHeader.Options.UseTextOptions = true;
            this.colOrgName.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colOrgName.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colOrgName.Caption = "Байгууллага";
            this.colOrgName.FieldName = "org_name";
            this.colOrgName.Name = "colOrgName";
            this.colOrgName.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colOrgName.Visible = true;
            this.colOrgName.VisibleIndex = 0;
            this.colOrgName.Width = 80;
            // 
            // colDate
            // 
            this.colDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colDate.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colDate.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colDate.Caption = "Огноо";
            this.colDate.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.colDate.DisplayFormat.FormatType = FormatType.DateTime;
            this.colDate.FieldName = "date";
            this.colDate.FilterMode = ColumnFilterMode.DisplayText;
            this.colDate.Name = "colDate";
            this.colDate.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colDate.Visible = true;
            this.colDate.VisibleIndex = 1;
            this.colDate.Width = 100;
            // 
            // colBillId
            // 
            this.colBillId.AppearanceHeader.Options.UseTextOptions = true;
            this.colBillId.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colBillId.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colBillId.Caption = "Баримтын дугаар";
            this.colBillId.FieldName = "bill_id";
            this.colBillId.Name = "colBillId";
            this.colBillId.Summary.AddRange(new GridSummaryItem[]
            {
                new GridColumnSummaryItem(SummaryItemType.Count, "id", "{0}")
            });
            this.colBillId.Visible = true;
            this.colBillId.VisibleIndex = 2;
            this.colBillId.Width = 100;
            // 
            // colEntryDate
            // 
            this.colEntryDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colEntryDate.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colEntryDate.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colEntryDate.Caption = "Бүртгэсэн огноо";
            this.colEntryDate.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.colEntryDate.DisplayFormat.FormatType = FormatType.DateTime;
            this.colEntryDate.FieldName = "entry_date";
            this.colEntryDate.FilterMode = ColumnFilterMode.DisplayText;
            this.colEntryDate.Name = "colEntryDate";
            this.colEntryDate.Visible = true;
            this.colEntryDate.VisibleIndex = 3;
            this.colEntryDate.Width = 100;
            // 
            // colTotalAmount
            // 
            this.colTotalAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colTotalAmount.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colTotalAmount.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colTotalAmount.Caption = "Дүн";
            this.colTotalAmount.DisplayFormat.FormatString = "n2";
            this.colTotalAmount.DisplayFormat.FormatType = FormatType.Numeric;
            this.colTotalAmount.FieldName = "total_amount";
            this.colTotalAmount.Name = "colTotalAmount";
            this.colTotalAmount.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colTotalAmount.Summary.AddRange(new GridSummaryItem[]
            {
                new GridColumnSummaryItem(SummaryItemType.Sum, "total_amount", "{0:n2}", string.Empty)
            });
            this.colTotalAmount.Visible = true;
            this.colTotalAmount.VisibleIndex = 4;
            this.colTotalAmount.Width = 100;
            // 
            // colProductActName
            // 
            this.colProductActName.AppearanceHeader.Options.UseTextOptions = true;
            this.colProductActName.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colProductActName.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colProductActName.Caption = "Гүйлгээний утга";
            this.colProductActName.FieldName = "product_act_name";
            this.colProductActName.Name = "colProductActName";
            this.colProductActName.Visible = true;
            this.colProductActName.VisibleIndex = 5;
            this.colProductActName.Width = 150;
            // 
            // colCustomerName
            // 
            this.colCustomerName.AppearanceHeader.Options.UseTextOptions = true;
            this.colCustomerName.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colCustomerName.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colCustomerName.Caption = "Үйлчлүүлэгч";
            this.colCustomerName.FieldName = "customer_name";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 6;
            this.colCustomerName.Width = 100;
            // 
            // colCustomerRegister
            // 
            this.colCustomerRegister.AppearanceHeader.Options.UseTextOptions = true;
            this.colCustomerRegister.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colCustomerRegister.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colCustomerRegister.Caption = "Регистр";
            this.colCustomerRegister.FieldName = "customer_register";
            this.colCustomerRegister.Name = "colCustomerRegister";
            this.colCustomerRegister.Visible = true;
            this.colCustomerRegister.VisibleIndex = 7;
            this.colCustomerRegister.Width = 100;
            // 
            // colEntryUser
            // 
            this.colEntryUser.AppearanceHeader.Options.UseTextOptions = true;
            this.colEntryUser.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colEntryUser.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colEntryUser.Caption = "Бүртгэсэн";
            this.colEntryUser.FieldName = "entry_user_name";
            this.colEntryUser.Name = "colEntryUser";
            this.colEntryUser.Visible = true;
            this.colEntryUser.VisibleIndex = 8;
            this.colEntryUser.Width = 80;
            // 
            // colPhone
            // 
            this.colPhone.AppearanceHeader.Options.UseTextOptions = true;
            this.colPhone.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colPhone.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colPhone.Caption = "Утас";
            this.colPhone.FieldName = "phone";
            this.colPhone.Name = "colPhone";
            this.colPhone.Visible = true;
            this.colPhone.VisibleIndex = 9;
            this.colPhone.Width = 100;
            // 
            // colDescription
            // 
            this.colDescription.AppearanceHeader.Options.UseTextOptions = true;
            this.colDescription.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colDescription.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colDescription.Caption = "Тэмдэглэл";
            this.colDescription.FieldName = "description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 10;
            this.colDescription.Width = 100;
            // 
            // colVatDate
            // 
            this.colVatDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colVatDate.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colVatDate.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colVatDate.Caption = "НӨАТ огноо";
            this.colVatDate.FieldName = "vat_date";
            this.colVatDate.Name = "colVatDate";
            this.colVatDate.Visible = true;
            this.colVatDate.VisibleIndex = 11;
            this.colVatDate.Width = 100;
            // 
            // colVatLottery
            // 
            this.colVatLottery.AppearanceHeader.Options.UseTextOptions = true;
            this.colVatLottery.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colVatLottery.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colVatLottery.Caption = "Сугалаа";
            this.colVatLottery.FieldName = "vat_lottery";
            this.colVatLottery.Name = "colVatLottery";
            this.colVatLottery.Visible = true;
            this.colVatLottery.VisibleIndex = 12;
            this.colVatLottery.Width = 100;
            // 
            // colVatAmount
            // 
            this.colVatAmount.Caption = "НӨАТ";
            this.colVatAmount.FieldName = "vat_amount";
            this.colVatAmount.Name = "colVatAmount";
            this.colVatAmount.Visible = true;
            this.colVatAmount.VisibleIndex = 13;
            this.colVatAmount.Width = 100;
            // 
            // colWarehouse
            // 
            this.colWarehouse.AppearanceHeader.Options.UseTextOptions = true;
            this.colWarehouse.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colWarehouse.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colWarehouse.Caption = "Салбар";
            this.colWarehouse.FieldName = "warehouse";
            this.colWarehouse.Name = "colWarehouse";
            this.colWarehouse.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colWarehouse.Visible = true;
            this.colWarehouse.VisibleIndex = 14;
            this.colWarehouse.Width = 80;
            // 
            // colVatBillId
            // 
            this.colVatBillId.AppearanceHeader.Options.UseTextOptions = true;
            this.colVatBillId.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colVatBillId.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colVatBillId.Caption = "НӨАТ ДДТД";
            this.colVatBillId.FieldName = "vat_bill_id";
            this.colVatBillId.Name = "colVatBillId";
            this.colVatBillId.Visible = true;
            this.colVatBillId.VisibleIndex = 15;
            this.colVatBillId.Width = 100;
            // 
            // colNote
            // 
            this.colNote.AppearanceHeader.Options.UseTextOptions = true;
            this.colNote.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colNote.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colNote.Caption = "Нэмэлт";
            this.colNote.FieldName = "note";
            this.colNote.Name = "colNote";
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 16;
            this.colNote.Width = 100;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPrint2);
            this.panel1.Controls.Add(this.btnOzTailan);
            this.panel1.Controls.Add(this.btnOzTailanNot);
            this.panel1.Controls.Add(this.labelControl3);
            this.panel1.Controls.Add(this.lookUpEdit2);
            this.panel1.Controls.Add(this.btnSelect);
            this.panel1.Controls.Add(this.labelControl2);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.edEnd);
            this.panel1.Controls.Add(this.edStart);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1030, 40);
            this.panel1.TabIndex = 0;
            // 
            // btnPrint2
            // 
            this.btnPrint2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnPrint2.DropDownArrowStyle = DropDownArrowStyle.Hide;
            this.btnPrint2.DropDownControl = this.popupMenu3;
            this.btnPrint2.Location = new Point(910, 9);
            this.btnPrint2.Name = "btnPrint2";
            this.btnPrint2.Size = new Size(112, 23);
            this.btnPrint2.TabIndex = 50;
            this.btnPrint2.Text = "Хэвлэх 2";
            this.btnPrint2.ToolTip = "Тайлан хэвлэх";
            // 
            // popupMenu3
            // 
            this.popupMenu3.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(this.barPrintList2)
            });
            this.popupMenu3.Manager = this.barManager3;
            this.popupMenu3.Name = "popupMenu3";
            // 
            // barPrintList2
            // 
            this.barPrintList2.Caption = "Жорын тайлан 2";
            this.barPrintList2.Id = 7;
            this.barPrintList2.Name = "barPrintList2";
            this.barPrintList2.ItemClick += new ItemClickEventHandler(this.barPrintList2_ItemClick);
            // 
            // barManager3
            // 
            this.barManager3.DockControls.Add(this.barDockControl12);
            this.barManager3.DockControls.Add(this.barDockControl11);
            this.barManager3.DockControls.Add(this.barDockControl9);
            this.barManager3.DockControls.Add(this.barDockControl10);
            this.barManager3.Form = this;
            this.barManager3.Items.AddRange(new BarItem[]
            {
                this.barButtonItem5, this.barButtonItem6, this.barButtonItem7, this.barButtonItem8,
                this.barButtonItem9, this.barCheckItem2, this.barButtonItem10, this.barPrintList2
            });
            this.barManager3.MaxItemId = 12;
            // 
            // barDockControl12
            // 
            this.barDockControl12.CausesValidation = false;
            this.barDockControl12.Dock = DockStyle.Top;
            this.barDockControl12.Location = new Point(0, 0);
            this.barDockControl12.Size = new Size(1030, 0);
            // 
            // barDockControl11
            // 
            this.barDockControl11.CausesValidation = false;
            this.barDockControl11.Dock = DockStyle.Bottom;
            this.barDockControl11.Location = new Point(0, 416);
            this.barDockControl11.Size = new Size(1030, 0);
            // 
            // barDockControl9
            // 
            this.barDockControl9.CausesValidation = false;
            this.barDockControl9.Dock = DockStyle.Left;
            this.barDockControl9.Location = new Point(0, 0);
            this.barDockControl9.Size = new Size(0, 416);
            // 
            // barDockControl10
            // 
            this.barDockControl10.CausesValidation = false;
            this.barDockControl10.Dock = DockStyle.Right;
            this.barDockControl10.Location = new Point(1030, 0);
            this.barDockControl10.Size = new Size(0, 416);
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "Жагсаалт";
            this.barButtonItem5.Id = 0;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Тайлан 1";
            this.barButtonItem6.Id = 1;
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Жорын тайлан";
            this.barButtonItem7.Id = 2;
            this.barButtonItem7.Name = "barButtonItem7";
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "Тайлан 2";
            this.barButtonItem8.Id = 3;
            this.barButtonItem8.Name = "barButtonItem8";
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Caption = "Тайлан 3";
            this.barButtonItem9.Id = 4;
            this.barButtonItem9.Name = "barButtonItem9";
            // 
            // barCheckItem2
            // 
            this.barCheckItem2.Caption = "barCheckItem1";
            this.barCheckItem2.Id = 5;
            this.barCheckItem2.Name = "barCheckItem2";
            // 
            // barButtonItem10
            // 
            this.barButtonItem10.Caption = "Тайлан 4";
            this.barButtonItem10.Id = 6;
            this.barButtonItem10.Name = "barButtonItem10";
            // 
            // btnOzTailan
            // 
            this.btnOzTailan.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOzTailan.DropDownArrowStyle = DropDownArrowStyle.Hide;
            this.btnOzTailan.DropDownControl = this.popupMenu2;
            this.btnOzTailan.Location = new Point(823, 9);
            this.btnOzTailan.Name = "btnOzTailan";
            this.btnOzTailan.Size = new Size(81, 23);
            this.btnOzTailan.TabIndex = 48;
            this.btnOzTailan.Text = "Хэвлэх";
            // 
            // popupMenu2
            // 
            this.popupMenu2.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(this.barPrintList)
            });
            this.popupMenu2.Manager = this.barManager2;
            this.popupMenu2.Name = "popupMenu2";
            // 
            // barPrintList
            // 
            this.barPrintList.Caption = "Жорын тайлан";
            this.barPrintList.Id = 2;
            this.barPrintList.Name = "barPrintList";
            this.barPrintList.ItemClick += new ItemClickEventHandler(this.barPrintList_ItemClick);
            // 
            // barManager2
            // 
            this.barManager2.DockControls.Add(this.barDockControl5);
            this.barManager2.DockControls.Add(this.barDockControl6);
            this.barManager2.DockControls.Add(this.barDockControl7);
            this.barManager2.DockControls.Add(this.barDockControl8);
            this.barManager2.Form = this;
            this.barManager2.Items.AddRange(new BarItem[]
            {
                this.barButtonItem2, this.barButtonItem3, this.barPrintList, this.barButtonItem4, this.barCheckItem1
            });
            this.barManager2.MaxItemId = 9;
            // 
            // barDockControl5
            // 
            this.barDockControl5.CausesValidation = false;
            this.barDockControl5.Dock = DockStyle.Top;
            this.barDockControl5.Location = new Point(0, 0);
            this.barDockControl5.Size = new Size(1030, 0);
            // 
            // barDockControl6
            // 
            this.barDockControl6.CausesValidation = false;
            this.barDockControl6.Dock = DockStyle.Bottom;
            this.barDockControl6.Location = new Point(0, 416);
            this.barDockControl6.Size = new Size(1030, 0);
            // 
            // barDockControl7
            // 
            this.barDockControl7.CausesValidation = false;
            this.barDockControl7.Dock = DockStyle.Left;
            this.barDockControl7.Location = new Point(0, 0);
            this.barDockControl7.Size = new Size(0, 416);
            // 
            // barDockControl8
            // 
            this.barDockControl8.CausesValidation = false;
            this.barDockControl8.Dock = DockStyle.Right;
            this.barDockControl8.Location = new Point(1030, 0);
            this.barDockControl8.Size = new Size(0, 416);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Жагсаалт";
            this.barButtonItem2.Id = 0;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Тайлан 1";
            this.barButtonItem3.Id = 1;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Тайлан 3";
            this.barButtonItem4.Id = 4;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Caption = "barCheckItem1";
            this.barCheckItem1.Id = 5;
            this.barCheckItem1.Name = "barCheckItem1";
            // 
            // btnOzTailanNot
            // 
            this.btnOzTailanNot.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOzTailanNot.DropDownArrowStyle = DropDownArrowStyle.Hide;
            this.btnOzTailanNot.DropDownControl = this.popupMenu1;
            this.btnOzTailanNot.Location = new Point(697, 9);
            this.btnOzTailanNot.Name = "btnOzTailanNot";
            this.btnOzTailanNot.Size = new Size(120, 23);
            this.btnOzTailanNot.TabIndex = 47;
            this.btnOzTailanNot.Text = "Excel";
            this.btnOzTailanNot.ToolTip = "Excel рүү гаргах";
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(this.barExcelMain),
                new LinkPersistInfo(this.barExcelRefund),
                new LinkPersistInfo(this.barExcelReport)
            });
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // barExcelMain
            // 
            this.barExcelMain.Caption = "Жагсаалт";
            this.barExcelMain.Id = 0;
            this.barExcelMain.Name = "barExcelMain";
            this.barExcelMain.ItemClick += new ItemClickEventHandler(this.barExcelMain_ItemClick);
            // 
            // barExcelRefund
            // 
            this.barExcelRefund.Caption = "Буцаалт";
            this.barExcelRefund.Id = 2;
            this.barExcelRefund.Name = "barExcelRefund";
            this.barExcelRefund.ItemClick += new ItemClickEventHandler(this.barExcelRefund_ItemClick);
            // 
            // barExcelReport
            // 
            this.barExcelReport.Caption = "Тайлан";
            this.barExcelReport.Id = 6;
            this.barExcelReport.Name = "barExcelReport";
            this.barExcelReport.ItemClick += new ItemClickEventHandler(this.barExcelReport_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControl1);
            this.barManager1.DockControls.Add(this.barDockControl2);
            this.barManager1.DockControls.Add(this.barDockControl3);
            this.barManager1.DockControls.Add(this.barDockControl4);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new BarItem[]
            {
                this.barExcelMain, this.barExcelRefund, this.barExcelReport
            });
            this.barManager1.MaxItemId = 7;
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = DockStyle.Top;
            this.barDockControl1.Location = new Point(0, 0);
            this.barDockControl1.Size = new Size(1030, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = DockStyle.Bottom;
            this.barDockControl2.Location = new Point(0, 416);
            this.barDockControl2.Size = new Size(1030, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = DockStyle.Left;
            this.barDockControl3.Location = new Point(0, 0);
            this.barDockControl3.Size = new Size(0, 416);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = DockStyle.Right;
            this.barDockControl4.Location = new Point(1030, 0);
            this.barDockControl4.Size = new Size(0, 416);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(13, 14);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(94, 13);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "Агуулах:";
            // 
            // lookUpEdit2
            // 
            this.lookUpEdit2.Location = new Point(113, 11);
            this.lookUpEdit2.Name = "lookUpEdit2";
            this.lookUpEdit2.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.lookUpEdit2.Properties.Columns.AddRange(new LookUpColumnInfo[]
            {
                new LookUpColumnInfo("w_name", "Агуулах")
            });
            this.lookUpEdit2.Properties.DisplayMember = "w_name";
            this.lookUpEdit2.Properties.NullText = string.Empty;
            this.lookUpEdit2.Properties.ValueMember = "w_id";
            this.lookUpEdit2.Size = new Size(139, 20);
            this.lookUpEdit2.TabIndex = 5;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new Point(541, 9);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(86, 23);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "Харах";
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(445, 14);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(4, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "-";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(267, 14);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(89, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Огноо:";
            // 
            // edEnd
            // 
            this.edEnd.EditValue = new DateTime(2015, 1, 3, 23, 6, 15, 568);
            this.edEnd.Location = new Point(455, 11);
            this.edEnd.Name = "edEnd";
            this.edEnd.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.edEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton()
            });
            this.edEnd.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.edEnd.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            this.edEnd.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.edEnd.Properties.EditFormat.FormatType = FormatType.DateTime;
            this.edEnd.Properties.Mask.EditMask = "\\d{4}-\\d{2}-\\d{2}";
            this.edEnd.Properties.Mask.MaskType = MaskType.RegEx;
            this.edEnd.Size = new Size(80, 20);
            this.edEnd.TabIndex = 2;
            // 
            // edStart
            // 
            this.edStart.EditValue = new DateTime(2015, 1, 3, 23, 7, 43, 300);
            this.edStart.Location = new Point(359, 11);
            this.edStart.Name = "edStart";
            this.edStart.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.edStart.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton()
            });
            this.edStart.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.edStart.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            this.edStart.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.edStart.Properties.EditFormat.FormatType = FormatType.DateTime;
            this.edStart.Properties.Mask.EditMask = "\\d{4}-\\d{2}-\\d{2}";
            this.edStart.Properties.Mask.MaskType = MaskType.RegEx;
            this.edStart.Size = new Size(80, 20);
            this.edStart.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnRefund);
            this.panel3.Controls.Add(this.btnGroup);
            this.panel3.Controls.Add(this.btnClose);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new Point(0, 376);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1030, 40);
            this.panel3.TabIndex = 2;
            // 
            // btnRefund
            // 
            this.btnRefund.Location = new Point(153, 9);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.Size = new Size(138, 23);
            this.btnRefund.TabIndex = 7;
            this.btnRefund.Text = "Буцаалт";
            this.btnRefund.ToolTip = "Сонгосон жорыг буцаах";
            this.btnRefund.Click += new EventHandler(this.btnRefund_Click);
            // 
            // btnGroup
            // 
            this.btnGroup.Location = new Point(9, 9);
            this.btnGroup.Name = "btnGroup";
            this.btnGroup.Size = new Size(138, 23);
            this.btnGroup.TabIndex = 6;
            this.btnGroup.Text = "НӨАТ илгээх";
            this.btnGroup.ToolTip = "Сонгосон жорын НӨАТ илгээх";
            this.btnGroup.Click += new EventHandler(this.btnGroup_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(955, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(63, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Хаах";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.Location = new Point(0, 40);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new Size(1030, 336);
            this.xtraTabControl1.TabIndex = 3;
            this.xtraTabControl1.TabPages.AddRange(new XtraTabPage[]
            {
                this.xtraTabPage1, this.xtraTabPage3, this.xtraTabPage2, this.xtraTabPage4
            });
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.grid);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new Size(1024, 308);
            this.xtraTabPage1.Text = "Жагсаалт";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.grid2);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new Size(1024, 308);
            this.xtraTabPage3.Text = "Тайлан";
            // 
            // grid2
            // 
            this.grid2.ContextMenuStrip = this.contextMenuStrip1;
            this.grid2.Dock = DockStyle.Fill;
            this.grid2.Location = new Point(0, 0);
            this.grid2.MainView = this.bandedGridView1;
            this.grid2.Name = "grid2";
            this.grid2.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemMemoEdit1 });
            this.grid2.Size = new Size(1024, 308);
            this.grid2.TabIndex = 2;
            this.grid2.ViewCollection.AddRange(new BaseView[] { this.bandedGridView1 });
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.Appearance.OddRow.BackColor = Color.AliceBlue;
            this.bandedGridView1.Appearance.OddRow.Options.UseBackColor = true;
            this.bandedGridView1.Bands.AddRange(new GridBand[] { this.gridBand1, this.gridBand2, this.gridBand3 });
            this.bandedGridView1.ColumnPanelRowHeight = 35;
            this.bandedGridView1.Columns.AddRange(new BandedGridColumn[]
            {
                this.bcolWarehouse, this.bcolDate, this.bcolBillId, this.bcolProductActName, this.bcolCustomerName,
                this.bcolCustomerRegister, this.bcolEntryUser, this.bcolPhone, this.bcolDescription, this.bcolRowNo,
                this.bcolProductName, this.bcolQuantity, this.bcolPrice, this.bcolAmount
            });
            this.bandedGridView1.GridControl = this.grid2;
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsBehavior.Editable = false;
            this.bandedGridView1.OptionsMenu.EnableFooterMenu = false;
            this.bandedGridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.bandedGridView1.OptionsPrint.AutoWidth = false;
            this.bandedGridView1.OptionsSelection.MultiSelect = true;
            this.bandedGridView1.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            this.bandedGridView1.OptionsView.AllowCellMerge = true;
            this.bandedGridView1.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView1.OptionsView.EnableAppearanceOddRow = true;
            this.bandedGridView1.OptionsView.RowAutoHeight = true;
            this.bandedGridView1.OptionsView.ShowAutoFilterRow = true;
            this.bandedGridView1.OptionsView.ShowFooter = true;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.CellMerge += new CellMergeEventHandler(this.bandedGridView1_CellMerge);
            this.bandedGridView1.CustomSummaryCalculate += new CustomSummaryEventHandler(this.bandedGridView1_CustomSummaryCalculate);
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "Салбар";
            this.gridBand1.Columns.Add(this.bcolWarehouse);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 0;
            this.gridBand1.Width = 80;
            // 
            // bcolWarehouse
            // 
            this.bcolWarehouse.AppearanceHeader.Options.UseTextOptions = true;
            this.bcolWarehouse.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bcolWarehouse.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.bcolWarehouse.Caption = "Салбар";
            this.bcolWarehouse.FieldName = "warehouse";
            this.bcolWarehouse.Name = "bcolWarehouse";
            this.bcolWarehouse.Visible = true;
            this.bcolWarehouse.Width = 80;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand2.Caption = "Жор";
            this.gridBand2.Columns.Add(this.bcolDate);
            this.gridBand2.Columns.Add(this.bcolBillId);
            this.gridBand2.Columns.Add(this.bcolProductActName);
            this.gridBand2.Columns.Add(this.bcolCustomerName);
            this.gridBand2.Columns.Add(this.bcolCustomerRegister);
            this.gridBand2.Columns.Add(this.bcolEntryUser);
            this.gridBand2.Columns.Add(this.bcolPhone);
            this.gridBand2.Columns.Add(this.bcolDescription);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 1;
            this.gridBand2.Width = 905;
            // 
            // bcolDate
            // 
            this.bcolDate.AppearanceHeader.Options.UseTextOptions = true;
            this.bcolDate.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bcolDate.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.bcolDate.Caption = "Огноо";
            this.bcolDate.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.bcolDate.DisplayFormat.FormatType = FormatType.DateTime;
            this.bcolDate.FieldName = "date";
            this.bcolDate.FilterMode = ColumnFilterMode.DisplayText;
            this.bcolDate.Name = "bcolDate";
            this.bcolDate.Visible = true;
            this.bcolDate.Width = 80;
            // 
            // bcolBillId
            // 
            this.bcolBillId.AppearanceHeader.Options.UseTextOptions = true;
            this.bcolBillId.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bcolBillId.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.bcolBillId.Caption = "Баримтын дугаар";
            this.bcolBillId.FieldName = "bill_id";
            this.bcolBillId.Name = "bcolBillId";
            this.bcolBillId.Summary.AddRange(new GridSummaryItem[]
            {
                new GridColumnSummaryItem(SummaryItemType.Custom, "bill_id", "{0}", "0")
            });
            this.bcolBillId.Visible = true;
            // 
            // bcolProductActName
            // 
            this.bcolProductActName.AppearanceHeader.Options.UseTextOptions = true;
            this.bcolProductActName.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bcolProductActName.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.bcolProductActName.Caption = "Гүйлгээний утга";
            this.bcolProductActName.ColumnEdit = this.repositoryItemMemoEdit1;
            this.bcolProductActName.FieldName = "product_act_name";
            this.bcolProductActName.Name = "bcolProductActName";
            this.bcolProductActName.Visible = true;
            this.bcolProductActName.Width = 250;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // bcolCustomerName
            // 
            this.bcolCustomerName.AppearanceHeader.Options.UseTextOptions = true;
            this.bcolCustomerName.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bcolCustomerName.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.bcolCustomerName.Caption = "Үйлчлүүлэгч";
            this.bcolCustomerName.FieldName = "customer_name";
            this.bcolCustomerName.Name = "bcolCustomerName";
            this.bcolCustomerName.Visible = true;
            this.bcolCustomerName.Width = 100;
            // 
            // bcolCustomerRegister
            // 
            this.bcolCustomerRegister.AppearanceHeader.Options.UseTextOptions = true;
            this.bcolCustomerRegister.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bcolCustomerRegister.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.bcolCustomerRegister.Caption = "Регистр";
            this.bcolCustomerRegister.FieldName = "customer_register";
            this.bcolCustomerRegister.Name = "bcolCustomerRegister";
            this.bcolCustomerRegister.Visible = true;
            this.bcolCustomerRegister.Width = 100;
            // 
            // bcolEntryUser
            // 
            this.bcolEntryUser.AppearanceHeader.Options.UseTextOptions = true;
            this.bcolEntryUser.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bcolEntryUser.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.bcolEntryUser.Caption = "Бүртгэсэн";
            this.bcolEntryUser.FieldName = "entry_user_name";
            this.bcolEntryUser.Name = "bcolEntryUser";
            this.bcolEntryUser.Visible = true;
            this.bcolEntryUser.Width = 100;
            // 
            // bcolPhone
            // 
            this.bcolPhone.AppearanceHeader.Options.UseTextOptions = true;
            this.bcolPhone.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bcolPhone.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.bcolPhone.Caption = "Утас";
            this.bcolPhone.FieldName = "phone";
            this.bcolPhone.Name = "bcolPhone";
            this.bcolPhone.Visible = true;
            this.bcolPhone.Width = 100;
            // 
            // bcolDescription
            // 
            this.bcolDescription.AppearanceHeader.Options.UseTextOptions = true;
            this.bcolDescription.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bcolDescription.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.bcolDescription.Caption = "Тэмдэглэл";
            this.bcolDescription.FieldName = "description";
            this.bcolDescription.Name = "bcolDescription";
            this.bcolDescription.Visible = true;
            this.bcolDescription.Width = 100;
            // 
            // gridBand3
            // 
            this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand3.Caption = "Эм";
            this.gridBand3.Columns.Add(this.bcolRowNo);
            this.gridBand3.Columns.Add(this.bcolProductName);
            this.gridBand3.Columns.Add(this.bcolQuantity);
            this.gridBand3.Columns.Add(this.bcolPrice);
            this.gridBand3.Columns.Add(this.bcolAmount);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.VisibleIndex = 2;
            this.gridBand3.Width = 360;
            // 
            // bcolRowNo
            // 
            this.bcolRowNo.AppearanceHeader.Options.UseTextOptions = true;
            this.bcolRowNo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bcolRowNo.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.bcolRowNo.Caption = "№";
            this.bcolRowNo.FieldName = "row_no";
            this.bcolRowNo.Name = "bcolRowNo";
            this.bcolRowNo.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.bcolRowNo.Visible = true;
            this.bcolRowNo.Width = 25;
            // 
            // bcolProductName
            // 
            this.bcolProductName.AppearanceHeader.Options.UseTextOptions = true;
            this.bcolProductName.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bcolProductName.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.bcolProductName.Caption = "Нэр";
            this.bcolProductName.FieldName = "product_name";
            this.bcolProductName.Name = "bcolProductName";
            this.bcolProductName.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.bcolProductName.Visible = true;
            this.bcolProductName.Width = 100;
            // 
            // bcolQuantity
            // 
            this.bcolQuantity.AppearanceHeader.Options.UseTextOptions = true;
            this.bcolQuantity.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bcolQuantity.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.bcolQuantity.Caption = "Тоо";
            this.bcolQuantity.DisplayFormat.FormatString = "n0";
            this.bcolQuantity.DisplayFormat.FormatType = FormatType.Custom;
            this.bcolQuantity.FieldName = "quantity";
            this.bcolQuantity.Name = "bcolQuantity";
            this.bcolQuantity.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.bcolQuantity.Summary.AddRange(new GridSummaryItem[]
            {
                new GridColumnSummaryItem(SummaryItemType.Sum, "quantity", "{0:n0}")
            });
            this.bcolQuantity.Visible = true;
            this.bcolQuantity.Width = 60;
            // 
            // bcolPrice
            // 
            this.bcolPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.bcolPrice.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bcolPrice.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.bcolPrice.Caption = "Үнэ";
            this.bcolPrice.DisplayFormat.FormatString = "n2";
            this.bcolPrice.DisplayFormat.FormatType = FormatType.Custom;
            this.bcolPrice.FieldName = "price";
            this.bcolPrice.Name = "bcolPrice";
            this.bcolPrice.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.bcolPrice.Visible = true;
            // 
            // bcolAmount
            // 
            this.bcolAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.bcolAmount.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bcolAmount.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.bcolAmount.Caption = "Дүн";
            this.bcolAmount.DisplayFormat.FormatString = "n2";
            this.bcolAmount.DisplayFormat.FormatType = FormatType.Custom;
            this.bcolAmount.FieldName = "amount";
            this.bcolAmount.Name = "bcolAmount";
            this.bcolAmount.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.bcolAmount.Summary.AddRange(new GridSummaryItem[]
            {
                new GridColumnSummaryItem(SummaryItemType.Sum, "amount", "{0:n2}")
            });
            this.bcolAmount.Visible = true;
            this.bcolAmount.Width = 100;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.panel2);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new Size(1024, 308);
            this.xtraTabPage2.Text = "Excel тайлан";
            this.xtraTabPage2.Resize += new EventHandler(this.xtraTabPage2_Resize);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labelControl6);
            this.panel2.Controls.Add(this.lookUpEdit1);
            this.panel2.Controls.Add(this.simpleButton2);
            this.panel2.Controls.Add(this.edFirst);
            this.panel2.Controls.Add(this.labelControl5);
            this.panel2.Controls.Add(this.edLastEnd);
            this.panel2.Controls.Add(this.labelControl4);
            this.panel2.Location = new Point(225, 110);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(581, 90);
            this.panel2.TabIndex = 9;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new Point(89, 27);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new Size(94, 13);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "Агуулах:";
            // 
            // lookUpEdit1
            // 
            this.lookUpEdit1.Location = new Point(189, 24);
            this.lookUpEdit1.Name = "lookUpEdit1";
            this.lookUpEdit1.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.lookUpEdit1.Properties.Columns.AddRange(new LookUpColumnInfo[]
            {
                new LookUpColumnInfo("w_name", "Агуулах")
            });
            this.lookUpEdit1.Properties.DisplayMember = "w_name";
            this.lookUpEdit1.Properties.NullText = string.Empty;
            this.lookUpEdit1.Properties.ValueMember = "w_id";
            this.lookUpEdit1.Size = new Size(176, 20);
            this.lookUpEdit1.TabIndex = 9;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new Point(371, 23);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new Size(120, 47);
            this.simpleButton2.TabIndex = 7;
            this.simpleButton2.Text = "Тайлан гаргах";
            this.simpleButton2.Click += new EventHandler(this.Date_print_Click);
            // 
            // edFirst
            // 
            this.edFirst.EditValue = new DateTime(2015, 1, 3, 23, 7, 43, 300);
            this.edFirst.Location = new Point(189, 50);
            this.edFirst.Name = "edFirst";
            this.edFirst.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.edFirst.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton()
            });
            this.edFirst.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.edFirst.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            this.edFirst.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.edFirst.Properties.EditFormat.FormatType = FormatType.DateTime;
            this.edFirst.Properties.Mask.EditMask = "\\d{4}-\\d{2}-\\d{2}";
            this.edFirst.Properties.Mask.MaskType = MaskType.RegEx;
            this.edFirst.Size = new Size(80, 20);
            this.edFirst.TabIndex = 4;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new Point(275, 53);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(4, 13);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "-";
            // 
            // edLastEnd
            // 
            this.edLastEnd.EditValue = new DateTime(2015, 1, 3, 23, 6, 15, 568);
            this.edLastEnd.Location = new Point(285, 50);
            this.edLastEnd.Name = "edLastEnd";
            this.edLastEnd.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.edLastEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton()
            });
            this.edLastEnd.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.edLastEnd.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            this.edLastEnd.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.edLastEnd.Properties.EditFormat.FormatType = FormatType.DateTime;
            this.edLastEnd.Properties.Mask.EditMask = "\\d{4}-\\d{2}-\\d{2}";
            this.edLastEnd.Properties.Mask.MaskType = MaskType.RegEx;
            this.edLastEnd.Size = new Size(80, 20);
            this.edLastEnd.TabIndex = 6;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new Point(97, 53);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(89, 13);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "Огноо:";
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.grid3);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new Size(1024, 308);
            this.xtraTabPage4.Text = "Буцаалт";
            // 
            // grid3
            // 
            this.grid3.Dock = DockStyle.Fill;
            this.grid3.Location = new Point(0, 0);
            this.grid3.MainView = this.gridView2;
            this.grid3.MenuManager = this.barManager1;
            this.grid3.Name = "grid3";
            this.grid3.Size = new Size(1024, 308);
            this.grid3.TabIndex = 40;
            this.grid3.ViewCollection.AddRange(new BaseView[] { this.gridView2 });
            // 
            // gridView2
            // 
            this.gridView2.Appearance.OddRow.BackColor = Color.AliceBlue;
            this.gridView2.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView2.ColumnPanelRowHeight = 35;
            this.gridView2.Columns.AddRange(new GridColumn[]
            {
                this.colRefundWarehouse, this.colRefundBillId, this.colRefundWName, this.colRefundQuantity,
                this.colRefundAmount
            });
            this.gridView2.GridControl = this.grid3;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsMenu.EnableFooterMenu = false;
            this.gridView2.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView2.OptionsPrint.AutoWidth = false;
            this.gridView2.OptionsSelection.MultiSelect = true;
            this.gridView2.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            this.gridView2.OptionsView.ColumnAutoWidth = false;
            this.gridView2.OptionsView.EnableAppearanceOddRow = true;
            this.gridView2.OptionsView.ShowAutoFilterRow = true;
            this.gridView2.OptionsView.ShowFooter = true;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // colRefundWarehouse
            // 
            this.colRefundWarehouse.AppearanceHeader.Options.UseTextOptions = true;
            this.colRefundWarehouse.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colRefundWarehouse.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colRefundWarehouse.Caption = "Салбар";
            this.colRefundWarehouse.FieldName = "warehouse";
            this.colRefundWarehouse.Name = "colRefundWarehouse";
            this.colRefundWarehouse.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colRefundWarehouse.Visible = true;
            this.colRefundWarehouse.VisibleIndex = 0;
            this.colRefundWarehouse.Width = 80;
            // 
            // colRefundBillId
            // 
            this.colRefundBillId.AppearanceHeader.Options.UseTextOptions = true;
            this.colRefundBillId.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colRefundBillId.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colRefundBillId.Caption = "Буцаалтын дугаар";
            this.colRefundBillId.FieldName = "refund_bill_id";
            this.colRefundBillId.Name = "colRefundBillId";
            this.colRefundBillId.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colRefundBillId.Summary.AddRange(new GridSummaryItem[]
            {
                new GridColumnSummaryItem(SummaryItemType.Count, "refund_bill_id", "{0}")
            });
            this.colRefundBillId.Visible = true;
            this.colRefundBillId.VisibleIndex = 1;
            this.colRefundBillId.Width = 100;
            // 
            // colRefundWName
            // 
            this.colRefundWName.AppearanceHeader.Options.UseTextOptions = true;
            this.colRefundWName.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colRefundWName.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colRefundWName.Caption = "Нэр";
            this.colRefundWName.FieldName = "w_name";
            this.colRefundWName.Name = "colRefundWName";
            this.colRefundWName.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colRefundWName.Visible = true;
            this.colRefundWName.VisibleIndex = 2;
            this.colRefundWName.Width = 200;
            // 
            // colRefundQuantity
            // 
            this.colRefundQuantity.AppearanceHeader.Options.UseTextOptions = true;
            this.colRefundQuantity.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colRefundQuantity.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colRefundQuantity.Caption = "Буцаасан тоо";
            this.colRefundQuantity.DisplayFormat.FormatString = "n0";
            this.colRefundQuantity.DisplayFormat.FormatType = FormatType.Numeric;
            this.colRefundQuantity.FieldName = "refund_quantity";
            this.colRefundQuantity.Name = "colRefundQuantity";
            this.colRefundQuantity.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colRefundQuantity.Visible = true;
            this.colRefundQuantity.VisibleIndex = 3;
            // 
            // colRefundAmount
            // 
            this.colRefundAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colRefundAmount.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colRefundAmount.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colRefundAmount.Caption = "Дүн";
            this.colRefundAmount.DisplayFormat.FormatString = "n2";
            this.colRefundAmount.DisplayFormat.FormatType = FormatType.Numeric;
            this.colRefundAmount.FieldName = "amount";
            this.colRefundAmount.Name = "colRefundAmount";
            this.colRefundAmount.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colRefundAmount.Summary.AddRange(new GridSummaryItem[]
            {
                new GridColumnSummaryItem(SummaryItemType.Sum, "amount", "{0:n2}")
            });
            this.colRefundAmount.Visible = true;
            this.colRefundAmount.VisibleIndex = 4;
            this.colRefundAmount.Width = 100;
            // 
            // FeJorList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(1030, 416);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.barDockControl9);
            this.Controls.Add(this.barDockControl10);
            this.Controls.Add(this.barDockControl11);
            this.Controls.Add(this.barDockControl12);
            this.Controls.Add(this.barDockControl7);
            this.Controls.Add(this.barDockControl8);
            this.Controls.Add(this.barDockControl6);
            this.Controls.Add(this.barDockControl5);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "FeJorList";
            this.ShowIcon = false;
            this.Text = "Цахим жор";
            this.Load += new EventHandler(this.FeJorList_Load);
            this.Shown += new EventHandler(this.FeJorList_Shown);
            ((ISupportInitialize)(this.grid)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)(this.gridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.popupMenu3)).EndInit();
            ((ISupportInitialize)(this.barManager3)).EndInit();
            ((ISupportInitialize)(this.popupMenu2)).EndInit();
            ((ISupportInitialize)(this.barManager2)).EndInit();
            ((ISupportInitialize)(this.popupMenu1)).EndInit();
            ((ISupportInitialize)(this.barManager1)).EndInit();
            ((ISupportInitialize)(this.lookUpEdit2.Properties)).EndInit();
            ((ISupportInitialize)(this.edEnd.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.edEnd.Properties)).EndInit();
            ((ISupportInitialize)(this.edStart.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.edStart.Properties)).EndInit();
            this.panel3.ResumeLayout(false);
            ((ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            ((ISupportInitialize)(this.grid2)).EndInit();
            ((ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)(this.lookUpEdit1.Properties)).EndInit();
            ((ISupportInitialize)(this.edFirst.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.edFirst.Properties)).EndInit();
            ((ISupportInitialize)(this.edLastEnd.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.edLastEnd.Properties)).EndInit();
            this.xtraTabPage4.ResumeLayout(false);
            ((ISupportInitialize)(this.grid3)).EndInit();
            ((ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void ReportProcess()
        {
            // Uses the same three filters as the list, so the report tab covers the same bills.
            DBRes.AddParam(new SqlParameter("@Start", SqlDbType.DateTime)).Value = edStart.EditValue;
            DBRes.AddParam(new SqlParameter("@End", SqlDbType.DateTime)).Value = edEnd.EditValue;
            DBRes.AddParam(new SqlParameter("@w_id", SqlDbType.Int)).Value = lookUpEdit2.EditValue;
            DBRes.Fill(DsMain, "rep_eJor;", ReportTableName);
        }

        private void ReportCompleted()
        {
            // Called by ShowLoading after ReportProcess has filled the report table.
            grid2.DataSource = DsMain.Tables[ReportTableName];
        }

        private void RefundListProcess()
        {
            // The parameter list is emptied first, so only these three parameters go with the
            // call. This method is called both from LoadRefundData and after a refund.
            if (DBRes.Params != null) DBRes.Params.Clear();
            DBRes.AddParam(new SqlParameter("@Start", SqlDbType.DateTime)).Value = edStart.EditValue;
            DBRes.AddParam(new SqlParameter("@End", SqlDbType.DateTime)).Value = edEnd.EditValue;
            DBRes.AddParam(new SqlParameter("@w_id", SqlDbType.Int)).Value = lookUpEdit2.EditValue;
            DBRes.Fill(DsMain, "rep_eJor_tailan_edit;", RefundTableName);
        }
    }
}
