/*
 * Covers sending VAT receipts from the bill list and from the report tab's menu, the cases where
 * nothing is recorded, and recording refunds. Each test resets the data and opens the module on
 * the UI thread, queues "Yes" for the confirmation dialog, clicks the control and then checks the
 * grids, the database and the dialogs gathered in Host.Messages. A second send of the same bill
 * checks that its receipt id stays unchanged.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Xunit;

namespace eJor.Tests
{
    // "НӨАТ илгээх" (btnGroup_Click, SendVatProcess) and "Буцаалт" (btnRefund_Click, RefundProcess).
    public class VatRefundTests
    {
        [Fact]
        public void Send_VAT_records_the_receipt_and_the_list_shows_it_on_the_focused_bill()
        {
            Host.Run(() =>
            {
                Host.Reset();
                using (var form = Host.Open())
                {
                    var list = Host.Get<GridView>(form, "gridView1");
                    // Row 1 of the list holds B2, as the assertion below confirms.
                    list.FocusedRowHandle = 1;
                    Host.Answer(Host.Button("Yes"));
                    Host.Get<SimpleButton>(form, "btnGroup").PerformClick();
                    // Only the confirmation appears; a successful send shows no further dialog.
                    Assert.Equal(new[] { "НӨАТ илгээх үү?" }, Host.Messages);
                    Assert.Equal(1, list.FocusedRowHandle);
                    var receipt = list.GetFocusedDataRow();
                    var vatBillId = receipt["vat_bill_id"];
                    Assert.Equal("B2", receipt["num"]);
                    // The receipt id is stored as 33 digits.
                    Assert.Matches("^[0-9]{33}$", vatBillId.ToString());
                    // 272.73 = 3,000 × 10 / 110 = 272.727…, rounded to two places.
                    Assert.Equal(272.73m, receipt["vat_amount"]);
                    Assert.Equal(vatBillId, Host.Scalar("SELECT vat_bill_id FROM ejor_bill WHERE num = 'B2'"));
                    // The unfocused row is left without a receipt.
                    Assert.Equal(DBNull.Value, list.GetRowCellValue(0, "vat_bill_id"));

                    // A bill that has its receipt is not sent again.
                    Host.Answer(Host.Button("Yes"));
                    Host.Get<SimpleButton>(form, "btnGroup").PerformClick();
                    Assert.Equal(vatBillId, list.GetFocusedDataRow()["vat_bill_id"]);
                }
            });
        }

        [Fact]
        public void Send_VAT_from_the_report_tab_menu_sends_the_bill_focused_there_once()
        {
            Host.Run(() =>
            {
                Host.Reset();
                using (var form = Host.Open())
                {
                    var tabs = Host.Get<XtraTabControl>(form, "xtraTabControl1");
                    // The bill grid sits on xtraTabPage3, where row 1 holds B1.
                    tabs.SelectedTabPage = Host.Get<XtraTabPage>(form, "xtraTabPage3");
                    var report = Host.Get<BandedGridView>(form, "bandedGridView1");
                    report.FocusedRowHandle = 1;
                    Assert.Equal("B1", report.GetFocusedDataRow()["num"]);
                    Host.Answer(Host.Button("Yes"));
                    Host.Get<ToolStripMenuItem>(form, "toolStripMenuItem1").PerformClick();
                    var vatBillId = Host.Scalar("SELECT vat_bill_id FROM ejor_bill WHERE num = 'B1'");
                    Assert.Matches("^[0-9]{33}$", vatBillId.ToString());
                    Assert.Equal(vatBillId, report.GetRowCellValue(1, "vat_bill_id"));

                    Host.Answer(Host.Button("Yes"));
                    Host.Get<ToolStripMenuItem>(form, "toolStripMenuItem1").PerformClick();
                    // Both clicks ask for confirmation, yet the second leaves the id unchanged and
                    // the count at 1, so nothing new is recorded.
                    Assert.Equal(new[] { "НӨАТ илгээх үү?", "НӨАТ илгээх үү?" }, Host.Messages);
                    Assert.Equal(vatBillId, Host.Scalar("SELECT vat_bill_id FROM ejor_bill WHERE num = 'B1'"));
                    Assert.Equal(1L, Host.Scalar("SELECT count(vat_bill_id) FROM ejor_bill"));
                }
            });
        }

        [Fact]
        public void Send_VAT_shows_why_nothing_is_recorded()
        {
            Host.Run(() =>
            {
                Host.Reset(vat: false);
                using (var form = Host.Open())
                {
                    Host.Answer(Host.Button("Yes"));
                    Host.Get<SimpleButton>(form, "btnGroup").PerformClick();
                    // Messages[0] is the confirmation; the reason is the second dialog.
                    Assert.Equal("НӨАТ-ын тохиргоо идэвхгүй байна!", Host.Messages[1]);
                }

                Host.Reset();
                using (var form = Host.Open())
                {
                    // B1 is deleted after the form has loaded, so the grid still offers it while
                    // the send cannot find it.
                    Host.Exec((Npgsql.NpgsqlConnection)PluginInterface.FormPlugin.Conn, "DELETE FROM ejor_bill_line WHERE num = 'B1'; DELETE FROM ejor_bill WHERE num = 'B1'");
                    Host.Answer(Host.Button("Yes"));
                    Host.Get<SimpleButton>(form, "btnGroup").PerformClick();
                    Assert.Equal("B1 дугаартай баримт олдсонгүй!", Host.Messages[1]);
                }

                // Neither case recorded a receipt.
                Assert.Equal(0L, Host.Scalar("SELECT count(vat_bill_id) FROM ejor_bill"));
            });
        }

        [Fact]
        public void Refund_records_each_line_of_the_focused_bill_and_the_refunds_grid_shows_them()
        {
            Host.Run(() =>
            {
                Host.Reset();
                using (var form = Host.Open())
                {
                    // No answer is queued, and the empty Messages below shows that no dialog
                    // opened.
                    Host.Get<SimpleButton>(form, "btnRefund").PerformClick();
                    var refunds = Host.Get<GridView>(form, "gridView2");
                    // Three rows: R0 from Reset plus B1's two lines.
                    Assert.Equal(3, refunds.RowCount);
                    Assert.Equal(new object[] { "Парацетамол", "Ибупрофен" }, new[] { refunds.GetRowCellValue(1, "w_name"), refunds.GetRowCellValue(2, "w_name") });
                    Assert.Equal(2L, Host.Scalar("SELECT count(*) FROM ejor_refund WHERE num = 'B1' AND user_id = 7"));
                    Assert.Empty(Host.Messages);
                }
            });
        }
    }
}
