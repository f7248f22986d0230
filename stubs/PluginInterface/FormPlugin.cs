// Stand-in for the host ERP's PluginInterface: the plug-in contract that the host program hands
// in to its modules. Not the host's code; only the members that the module calls. The host's
// SQL Server is stood in for by PostgreSQL (Npgsql); see DBResource and tsql.sql beside this file.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraReports.UI;

namespace PluginInterface
{
    public class PluginSettings
    {
        public int active_warehouse_id = -1;
        public bool is_enable_VAT;
    }

    public class ModuleResult
    {
        public object[] resultList;
    }

    public class FormPlugin : Form
    {
        public static DBResource DBRes;
        public static PluginSettings DefaultSettings = new PluginSettings();
        public static DbConnection Conn;
        public static int UserID;
        public List<object> NULL = new List<object> { null, DBNull.Value, string.Empty };
        public bool isLoading = true;

        public void ShowLoading(Action process, string text)
        {
            ShowLoading(process, null, text);
        }

        // Runs process, then completed, and returns when both are done; a failure of process is
        // shown and completed is skipped.
        public void ShowLoading(Action process, Action completed, string text)
        {
            using (var loading = new Form { Text = text, ControlBox = false, ShowInTaskbar = false,
                       FormBorderStyle = FormBorderStyle.FixedToolWindow, ClientSize = new Size(240, 60),
                       StartPosition = FormStartPosition.CenterParent })
            {
                loading.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
                if (Visible)
                {
                    loading.Show(this);
                    loading.Refresh();
                }

                try
                {
                    process();
                }
                catch (Exception ex)
                {
                    loading.Close();
                    SetOrShowErrMsg(ex.Message);
                    return;
                }

                loading.Close();
            }

            completed?.Invoke();
        }

        public void SetOrShowErrMsg(string text)
        {
            MessageBox.Show(text, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ShowPrint(XtraReport report)
        {
            report.CreateDocument();
            new ReportPrintTool(report).ShowPreviewDialog();
        }

        public void ToExcel(string fileName, GridControl grid)
        {
            using (var dialog = new SaveFileDialog { FileName = fileName + ".xlsx", Filter = "Excel Workbook|*.xlsx", DefaultExt = ".xlsx" })
            {
                if (dialog.ShowDialog() == DialogResult.OK) grid.ExportToXlsx(dialog.FileName);
            }
        }

        // Opens a module of another assembly. None ships here, so a plain window names the module
        // and its arguments; OK and Cancel answer as the module would.
        public ModuleResult ShowModule(string moduleName, object[] args)
        {
            using (var window = new Form { Text = moduleName, ClientSize = new Size(360, 120), StartPosition = FormStartPosition.CenterParent })
            {
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(190, 85) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(275, 85) };
                window.Controls.Add(new Label { Text = moduleName + ": " + string.Join(", ", args), Location = new Point(10, 10), Size = new Size(340, 60) });
                window.Controls.Add(ok);
                window.Controls.Add(cancel);
                window.AcceptButton = ok;
                window.CancelButton = cancel;
                var answer = window.ShowDialog(this) == DialogResult.OK;
                return new ModuleResult { resultList = new object[] { moduleName, answer } };
            }
        }
    }
}
