/*
 * Creates a fresh ejor_test database, loads the module's schema into it and sets FormPlugin's
 * shared connection, DBResource and user id, then starts a UI thread that runs a message loop for
 * the rest of the process. Tests call Reset to refill the tables, then Run to execute their body
 * on that thread, where Open shows the module form. Answer queues handlers that a 100 ms timer on
 * the UI thread applies, one per newly seen visible modal form, while recording each dialog's text
 * in Messages. Test parallelization is switched off for the assembly, so this static state serves
 * one test at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using PluginInterface;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace eJor.Tests
{
    // Joins the module to a database of the tests' own as the example host does, runs it on one UI
    // thread, and answers the dialogs that it opens as a user would.
    public static class Host
    {
        /// <summary>
        /// Created on the UI thread, so Invoke on it runs delegates there; assigned only after the
        /// thread signals that it exists.
        /// </summary>
        private static Control pump;
        /// <summary>
        /// First in, first out: each new modal dialog takes the next handler.
        /// </summary>
        private static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        /// <summary>
        /// Dialogs already handled, so one still open on a later tick is neither recorded nor
        /// answered twice.
        /// </summary>
        private static readonly HashSet<Form> seen = new HashSet<Form>();
        /// <summary>
        /// Read from the form's msgbox_text field when it has one, otherwise from its caption;
        /// Reset clears it.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();

        static Host()
        {
            // EJOR_TEST_DB overrides the admin connection; the test database is always recreated
            // under the name ejor_test.
            var cs = new NpgsqlConnectionStringBuilder(Environment.GetEnvironmentVariable("EJOR_TEST_DB")
                ?? "Host=127.0.0.1;Username=postgres;Password=postgres;Database=postgres");
            using (var admin = new NpgsqlConnection(cs.ToString()))
            {
                admin.Open();
                // WITH (FORCE) ends other sessions on the database, so the drop does not fail when
                // a previous run left a connection open.
                Exec(admin, "DROP DATABASE IF EXISTS ejor_test WITH (FORCE)");
                Exec(admin, "CREATE DATABASE ejor_test");
            }

            // Same server and credentials, pointed at the new database.
            cs.Database = "ejor_test";
            FormPlugin.Conn = new NpgsqlConnection(cs.ToString());
            FormPlugin.Conn.Open();
            // Both scripts run as one command, schema first; the files are read from the working
            // directory.
            Exec((NpgsqlConnection)FormPlugin.Conn, File.ReadAllText("schema.sql") + File.ReadAllText("tsql.sql"));
            FormPlugin.DBRes = new DBResource(FormPlugin.Conn);
            // The refund test checks user_id = 7 on the rows it records.
            FormPlugin.UserID = 7;

            // Blocks the static constructor until the control and timer exist, so pump is never
            // null once Host is usable.
            var ready = new ManualResetEvent(false);
            Control ui = null;
            var thread = new Thread(() =>
            {
                ui = new Control();
                // Forces the handle on this thread, which Invoke needs and which ties the control
                // to this thread.
                ui.CreateControl();
                // A WinForms timer ticks on this thread's message loop, including the nested loop
                // of a modal dialog, so Answer reaches dialogs opened from inside Run while the
                // action is still blocked on them.
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => Answer();
                timer.Start();
                ready.Set();
                Application.Run();
            });
            // STA is required for WinForms dialogs such as the file dialog; as a background
            // thread, the endless Application.Run does not keep the process alive.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            pump = ui;
        }

        public static void Exec(NpgsqlConnection connection, string sql)
        {
            using (var command = new NpgsqlCommand(sql, connection)) command.ExecuteNonQuery();
        }

        /// <summary>
        /// Uses the module's shared connection; PostgreSQL count comes back as long, hence the 1L
        /// comparisons in tests.
        /// </summary>
        public static object Scalar(string sql)
        {
            using (var command = new NpgsqlCommand(sql, (NpgsqlConnection)FormPlugin.Conn)) return command.ExecuteScalar();
        }

        // The tests' data: warehouse 1 holds bills B1 and B2 of this month (B2 refunded as R0) and B4
        // of last month; warehouse 2 holds B3.
        public static void Reset(int activeWarehouse = -1, bool vat = true)
        {
            FormPlugin.DefaultSettings.active_warehouse_id = activeWarehouse;
            FormPlugin.DefaultSettings.is_enable_VAT = vat;
            Messages.Clear();
            answers.Clear();
            // The greatest(...) terms keep this month's rows inside the current month even just
            // after midnight on the 1st: at 00:30, one hour earlier would fall in last month, so
            // the month start is used instead. B4 is three days before the month start, so it
            // always falls in last month.
            Exec((NpgsqlConnection)FormPlugin.Conn, @"
TRUNCATE ejor_refund, ejor_bill_line, ejor_bill, list_of_warehouses;
INSERT INTO list_of_warehouses VALUES (1, 'Төв салбар', 'Эмийн сан 1'), (2, 'Баянзүрх салбар', NULL);
INSERT INTO ejor_bill (num, bill_id, w_id, converted_date, customer_name, pa_name) VALUES
 ('B1', 'P1', 1, greatest(date_trunc('month', localtimestamp), localtimestamp - interval '1 hour'), 'Бат', 'Цахим жор'),
 ('B2', 'P2', 1, greatest(date_trunc('month', localtimestamp), localtimestamp - interval '2 hours'), 'Дорж', 'Цахим жор'),
 ('B3', 'P3', 2, greatest(date_trunc('month', localtimestamp), localtimestamp - interval '1 hour'), 'Сараа', 'Цахим жор'),
 ('B4', 'P4', 1, date_trunc('month', localtimestamp) - interval '3 days', 'Нараа', 'Цахим жор');
INSERT INTO ejor_bill_line VALUES ('B1', 1, 'Парацетамол', 2, 1500, 3000), ('B1', 2, 'Ибупрофен', 1, 2200, 2200),
 ('B2', 1, 'Лоратадин', 4, 750, 3000), ('B3', 1, 'Метформин', 1, 4500, 4500), ('B4', 1, 'Омепразол', 1, 4100, 4100);
INSERT INTO ejor_refund VALUES ('R0', 'B2', 1, 4, 3000, greatest(date_trunc('month', localtimestamp), localtimestamp - interval '30 minutes'), 1);");
        }

        // Runs action on the UI thread and hands back what it threw.
        public static void Run(Action action)
        {
            Exception error = null;
            // Catching inside the delegate and rethrowing through ExceptionDispatchInfo keeps the
            // original stack trace on the test thread.
            pump.Invoke((MethodInvoker)(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    error = e;
                }
            }));
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        // Opens the module as the host does and waits until its Shown handler has loaded the lists.
        public static FeJorList Open()
        {
            var form = new FeJorList();
            form.Show();
            // Called on the UI thread inside Run, so DoEvents is what lets Shown fire; after 100
            // waits of 20 ms (about 2 s) the form is returned even if still loading.
            for (var i = 0; i < 100 && form.isLoading; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }

            return form;
        }

        public static T Get<T>(object owner, string field)
        {
            var type = owner.GetType();
            while (type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null) type = type.BaseType;
            return (T)type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        // The next dialogs are answered in this order; an unexpected one is closed.
        public static void Answer(params Action<Form>[] handlers)
        {
            foreach (var handler in handlers) answers.Enqueue(handler);
        }

        public static Action<Form> Button(string text)
        {
            // Mnemonic ampersands are ignored, so a button captioned "&Yes" matches "Yes".
            return form => Buttons(form).First(b => b.Text.Replace("&", "") == text).PerformClick();
        }

        // A file dialog: the file name typed and saved.
        public static Action<Form> SaveAs(string path)
        {
            return form =>
            {
                // Reads the FileDialog that the modal form holds in its owner field, then types
                // the path into its name box and clicks its save button.
                var dialog = Get<FileDialog>(form, "owner");
                Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Get<Button>(dialog, "openSaveButton").PerformClick();
            };
        }

        private static IEnumerable<Button> Buttons(Control control)
        {
            // Depth first: each control contributes itself if it is a Button, then the buttons
            // among its children.
            return control.Controls.Cast<Control>().SelectMany(c => (c is Button b ? new[] { b } : new Button[0]).Concat(Buttons(c)));
        }

        private static void Answer()
        {
            // A snapshot, because closing a form changes OpenForms during the loop.
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            {
                // Add returns false for a form already handled, which skips it.
                if (!form.Visible || !form.Modal || !seen.Add(form)) continue;
                var message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                Messages.Add(message != null ? (string)message.GetValue(form) : form.Text);
                // With nothing queued, the dialog is closed unanswered.
                if (answers.Count > 0) answers.Dequeue()(form);
                else form.Close();
            }
        }
    }
}
