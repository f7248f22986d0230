/*
 * Each test resets the data, opens the module on the UI thread, produces a report and compares its
 * rows as displayed text. Printed reports are caught by queuing a handler for their modal preview
 * that exports the report to a temporary .xlsx; the Excel report is written to a path typed into
 * the save dialog. Both kinds are then read back through Lines.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTab;
using EBarimt_Staffs;
using Xunit;

namespace eJor.Tests
{
    // The printed reports (barPrintList_ItemClick, barPrintList2_ItemClick) and the Excel report
    // (Date_print_Click), read from the .xlsx of their documents.
    public class ReportTests
    {
        private static string[][] Lines(string path)
        {
            using (var book = new XLWorkbook(path))
                return book.Worksheet(1).RowsUsed().Select(r => r.CellsUsed().Select(c => c.GetFormattedString()).ToArray()).ToArray();
        }

        // Runs the menu item and reads the document that its preview shows.
        private static string[][] Printed(Form form, string item)
        {
            // The preview is modal, so PerformClick returns only after the handler has exported
            // and closed it; lines is filled by then.
            string[][] lines = null;
            Host.Answer(f =>
            {
                var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
                ((ReportPreviewForm)f).Report.ExportToXlsx(path);
                lines = Lines(path);
                File.Delete(path);
                f.Close();
            });
            Host.Get<BarButtonItem>(form, item).PerformClick();
            return lines;
        }

        private static string[] Line(string[][] lines, string cell)
        {
            // Single throws unless exactly one row contains the cell, so the label must be unique
            // in the report.
            return lines.Single(l => l.Contains(cell));
        }

        [Fact]
        public void Record_list_prints_the_quantities_of_the_bills_and_their_total()
        {
            Host.Run(() =>
            {
                Host.Reset();
                using (var form = Host.Open())
                {
                    var lines = Printed(form, "barPrintList");
                    // P2 is B2's 4 units; P1 is B1's 2 + 1; the total 7 = 4 + 3 shows that B3 and
                    // B4 add nothing.
                    Assert.Contains("4", Line(lines, "P2"));
                    Assert.Contains("3", Line(lines, "P1"));
                    Assert.Equal(new[] { "Total:", "7" }, Line(lines, "Total:"));
                }
            });
        }

        [Fact]
        public void Report_2_prints_the_drug_lines_of_the_warehouse_and_period()
        {
            Host.Run(() =>
            {
                Host.Reset();
                using (var form = Host.Open())
                {
                    var lines = Printed(form, "barPrintList2");
                    Assert.Contains(new[] { "Агуулах: Төв салбар" }, lines);
                    // The first cell is skipped and not compared.
                    Assert.Equal(new[] { "P2", "Дорж", "Лоратадин", "4", "750.00", "3,000.00" }, Line(lines, "Лоратадин").Skip(1));
                    Assert.Contains("2,200.00", Line(lines, "Ибупрофен"));
                    Assert.DoesNotContain(lines, l => l.Contains("Метформин") || l.Contains("Омепразол"));
                    // 8,200.00 = 3,000 + 2,200 from B1 plus 3,000 from B2; B3 (warehouse 2) and B4
                    // (last month) are excluded.
                    Assert.Equal(new[] { "Нийт:", "8,200.00" }, Line(lines, "Нийт:"));
                }
            });
        }

        [Fact]
        public void Excel_report_saves_the_movement_of_drugs_by_date()
        {
            Host.Run(() =>
            {
                Host.Reset();
                using (var form = Host.Open())
                {
                    var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
                    // The period starts on the first day of last month, so B4 falls inside it.
                    Host.Get<_dateEdit>(form, "edFirst").EditValue = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-1);
                    Host.Get<XtraTabControl>(form, "xtraTabControl1").SelectedTabPage = Host.Get<XtraTabPage>(form, "xtraTabPage2");
                    // The save dialog gets the path, then the following dialog gets "No".
                    Host.Answer(Host.SaveAs(path), Host.Button("No"));
                    Host.Get<SimpleButton>(form, "simpleButton2").PerformClick();
                    var lines = Lines(path);
                    File.Delete(path);
                    // Omeprazole (B4): 1 unit, 4,100.00, and no refund.
                    Assert.Equal(new[] { "1", "4,100.00", "0", "0.00" }, Line(lines, "Омепразол").Skip(2));
                    Assert.DoesNotContain(lines, l => l.Contains("Метформин"));
                    // 8 units = 2 + 1 + 4 + 1 and 12,300.00 = 3,000 + 2,200 + 3,000 + 4,100 from
                    // warehouse 1; the refund columns hold R0's 4 units and 3,000.00.
                    Assert.Equal(new[] { "Нийт:", "8", "12,300.00", "4", "3,000.00" }, Line(lines, "Нийт:"));
                }
            });
        }
    }
}
