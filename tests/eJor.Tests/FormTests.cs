/*
 * xUnit tests of the FeJorList form that drive it the way a user would. Each test runs inside
 * Host.Run, resets the data with Host.Reset, opens a form and finds its controls by name through
 * Host.Get. Dialogs are answered by handing Host.Answer a reply before the click that opens them.
 * Protected input handlers of Control and the nonpublic GridView method Merges are reached through
 * reflection, so mouse and key input can be simulated without real window messages.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using EBarimt_Staffs;
using Xunit;

namespace eJor.Tests
{
    // The jobs of FeJorList that the VAT, refund and report tests leave aside.
    public class FormTests
    {
        /// <summary>
        /// Reads the "num" cell of each row in view order, from row 0 to RowCount - 1; a row whose
        /// num is null makes ToString throw.
        /// </summary>
        public static string[] Nums(GridView view)
        {
            return Enumerable.Range(0, view.RowCount).Select(r => view.GetRowCellValue(r, "num").ToString()).ToArray();
        }

        /// <summary>
        /// Finds the protected instance method of that name on Control, such as OnMouseDown or
        /// OnKeyDown, and calls it with args; a misspelt name leaves GetMethod null and the call
        /// throws.
        /// </summary>
        private static void Raise(Control control, string handler, EventArgs args)
        {
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { args });
        }

        [Fact]
        public void Opening_chooses_the_active_warehouse_and_fills_the_three_grids()
        {
            // With the default data, warehouse 1 starts selected, the list holds B1 and B2, and
            // the report view shows B1 twice because that bill has two lines.
            Host.Run(() =>
            {
                Host.Reset();
                using (var form = Host.Open())
                {
                    Assert.Equal(1, Host.Get<LookUpEdit>(form, "lookUpEdit2").EditValue);
                    Assert.Equal(1, Host.Get<LookUpEdit>(form, "lookUpEdit1").EditValue);
                    // The start date defaults to the first day of the current month.
                    Assert.Equal(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1), Host.Get<_dateEdit>(form, "edStart").EditValue);
                    Assert.Equal(new[] { "B1", "B2" }, Nums(Host.Get<GridView>(form, "gridView1")));
                    Assert.Equal(new[] { "B2", "B1", "B1" }, Nums(Host.Get<BandedGridView>(form, "bandedGridView1")));
                    var refunds = Host.Get<GridView>(form, "gridView2");
                    Assert.Equal(1, refunds.RowCount);
                    Assert.Equal("Лоратадин", refunds.GetRowCellDisplayText(0, Host.Get<GridColumn>(form, "colRefundWName")));
                }

                // A second reset with warehouse 2 as the active one; the list then holds only B3.
                Host.Reset(activeWarehouse: 2);
                using (var form = Host.Open())
                {
                    Assert.Equal(2, Host.Get<LookUpEdit>(form, "lookUpEdit2").EditValue);
                    Assert.Equal(new[] { "B3" }, Nums(Host.Get<GridView>(form, "gridView1")));
                }
            });
        }

        [Fact]
        public void Select_shows_the_chosen_warehouse_and_period_and_asks_for_a_warehouse()
        {
            Host.Run(() =>
            {
                Host.Reset();
                using (var form = Host.Open())
                {
                    var list = Host.Get<GridView>(form, "gridView1");
                    var warehouse = Host.Get<LookUpEdit>(form, "lookUpEdit2");
                    var month = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    var select = Host.Get<SimpleButton>(form, "btnSelect");
                    // The two dates span exactly the previous month: its first day up to one
                    // second before this month begins. Only B4 falls there, and that period has no
                    // refunds.
                    Host.Get<_dateEdit>(form, "edStart").EditValue = month.AddMonths(-1);
                    Host.Get<_dateEdit>(form, "edEnd").EditValue = month.AddSeconds(-1);
                    select.PerformClick();
                    Assert.Equal(new[] { "B4" }, Nums(list));
                    Assert.Equal(0, Host.Get<GridView>(form, "gridView2").RowCount);

                    Host.Get<_dateEdit>(form, "edEnd").EditValue = DateTime.Now;
                    warehouse.EditValue = 2;
                    select.PerformClick();
                    Assert.Equal(new[] { "B3" }, Nums(list));

                    // Ctrl+Delete goes to the lookup's OnKeyDown; the following lines expect the
                    // warehouse to be empty, so Select shows the message and leaves the list at
                    // B3.
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(warehouse, new object[] { new KeyEventArgs(Keys.Control | Keys.Delete) });
                    select.PerformClick();
                    Assert.Contains("Агуулаx сонгоно уу !", Host.Messages);
                    Assert.Equal(new[] { "B3" }, Nums(list));
                }
            });
        }

        [Fact]
        public void Report_grid_counts_bills_and_merges_the_cells_of_a_bill()
        {
            Host.Run(() =>
            {
                Host.Reset();
                using (var form = Host.Open())
                {
                    // The summaries are read only after the tab switch has been processed and
                    // grid2 redrawn.
                    Host.Get<XtraTabControl>(form, "xtraTabControl1").SelectedTabPage = Host.Get<XtraTabPage>(form, "xtraTabPage3");
                    Application.DoEvents();
                    Host.Get<GridControl>(form, "grid2").Refresh();
                    // Two bills (B2 and B1) with a total quantity of 7.
                    Assert.Equal(2, Host.Get<BandedGridColumn>(form, "bcolBillId").Summary[0].SummaryValue);
                    Assert.Equal(7m, Host.Get<BandedGridColumn>(form, "bcolQuantity").Summary[0].SummaryValue);

                    var view = Host.Get<BandedGridView>(form, "bandedGridView1");
                    var merges = typeof(GridView).GetMethod("Merges", BindingFlags.Instance | BindingFlags.NonPublic);
                    var warehouse = Host.Get<BandedGridColumn>(form, "bcolWarehouse");
                    // Rows 0 and 1 belong to different bills (B2, B1), so their warehouse cells
                    // don't merge; rows 1 and 2 are both B1, so they do.
                    Assert.False((bool)merges.Invoke(view, new object[] { warehouse, 0, 1 }));
                    Assert.True((bool)merges.Invoke(view, new object[] { warehouse, 1, 2 }));
                }
            });
        }

        [Fact]
        public void Excel_exports_write_the_rows_of_each_grid()
        {
            Host.Run(() =>
            {
                Host.Reset();
                using (var form = Host.Open())
                {
                    // Each tuple holds the bar item, the expected header of cell A1, the column to
                    // check and that column's values from row 2 down.
                    foreach (var (item, caption, column, values) in new[]
                             {
                                 ("barExcelMain", "Байгууллага", 3, new[] { "P1", "P2" }),
                                 ("barExcelRefund", "Салбар", 2, new[] { "R0" }),
                                 ("barExcelReport", "Салбар", 3, new[] { "P2", "P1", "P1" })
                             })
                    {
                        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
                        // The save dialog's answer is queued before the click, so the export
                        // writes to path.
                        Host.Answer(Host.SaveAs(path));
                        Host.Get<BarButtonItem>(form, item).PerformClick();
                        using (var book = new XLWorkbook(path))
                        {
                            var sheet = book.Worksheet(1);
                            Assert.Equal(caption, sheet.Cell(1, 1).GetString());
                            Assert.Equal(values, Enumerable.Range(2, values.Length).Select(r => sheet.Cell(r, column).GetString()));
                            // The row after the last value must be empty, so the sheet holds no
                            // extra rows.
                            Assert.True(sheet.Cell(values.Length + 2, 1).IsEmpty());
                        }

                        File.Delete(path);
                    }
                }
            });
        }

        [Fact]
        public void Double_click_opens_the_refund_detail_and_reloads_when_it_answers_true()
        {
            Host.Run(() =>
            {
                Host.Reset();
                using (var form = Host.Open())
                {
                    var grid = Host.Get<GridControl>(form, "grid");
                    var view = Host.Get<GridView>(form, "gridView1");
                    // The first pixel row at x = 150 that falls inside a data row, which is row 0,
                    // bill B1.
                    var y = Enumerable.Range(0, grid.Height).First(i => view.CalcHitInfo(new Point(150, i)).InRow);
                    string shown = null;
                    foreach (var (answer, bill, rows) in new[] { ("OK", "B5", 3), ("Cancel", "B6", 3) })
                    {
                        // converted_date is the later of the start of this month and three hours
                        // ago, so the new bill falls inside the default period.
                        Host.Exec((Npgsql.NpgsqlConnection)PluginInterface.FormPlugin.Conn,
                            "INSERT INTO ejor_bill (num, bill_id, w_id, converted_date) VALUES ('" + bill + "', '" + bill + "', 1, greatest(date_trunc('month', localtimestamp), localtimestamp - interval '3 hours'))");
                        // The module window stands in for the refund detail; its label text is
                        // kept and then closed with the given button.
                        Host.Answer(f =>
                        {
                            shown = string.Join("|", f.Controls.OfType<Label>().Select(l => l.Text));
                            Host.Button(answer)(f);
                        });
                        // A mouse-down comes before the double-click, as in a real click sequence.
                        Raise(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 150, y, 0));
                        Raise(grid, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 150, y, 0));
                        // The window names RefundDetailForm.rf and receives B1 and 7.
                        Assert.Equal("RefundDetailForm.rf: B1, 7", shown);
                        // The count is 3 both times. After OK the list reloads and shows B5 next
                        // to B1 and B2. After Cancel B6 is inserted but the list isn't reloaded,
                        // so it stays at 3 rows.
                        Assert.Equal(rows, view.RowCount);
                    }
                }
            });
        }

        [Fact]
        public void Ctrl_C_copies_the_selected_cells()
        {
            Host.Run(() =>
            {
                Host.Reset();
                using (var form = Host.Open())
                {
                    var view = Host.Get<GridView>(form, "gridView1");
                    // The bill id and total cells are selected in rows 0 and 1.
                    foreach (var row in new[] { 0, 1 })
                    foreach (var column in new[] { "colTotalAmount", "colBillId" })
                        view.SelectCell(row, Host.Get<GridColumn>(form, column));
                    Raise(Host.Get<GridControl>(form, "grid"), "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.C));
                    // Each row's cells are joined by ";" in column order, bill id first. Rows are
                    // joined by CRLF, and totals keep their display format, e.g. 5,200.00.
                    Assert.Equal("P1;5,200.00\r\nP2;3,000.00", Clipboard.GetText());
                }
            });
        }
    }
}
