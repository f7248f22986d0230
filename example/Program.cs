// The example host: does the host ERP's part for the module and no more. It reads the database
// connection and the host's settings from App.config, hands them to FormPlugin and shows FeJorList as a dialog.
using System;
using System.Configuration;
using System.Windows.Forms;
using eJor;
using Npgsql;
using PluginInterface;

static class Program
{
    [STAThread]
    static void Main()
    {
        var settings = ConfigurationManager.AppSettings;
        FormPlugin.Conn = new NpgsqlConnection(settings["ConnectionString"]);
        FormPlugin.Conn.Open();
        FormPlugin.DBRes = new DBResource(FormPlugin.Conn);
        FormPlugin.UserID = int.Parse(settings["UserID"]);
        FormPlugin.DefaultSettings.active_warehouse_id = int.Parse(settings["active_warehouse_id"]);
        FormPlugin.DefaultSettings.is_enable_VAT = bool.Parse(settings["is_enable_VAT"]);
        new FeJorList().ShowDialog();
    }
}
