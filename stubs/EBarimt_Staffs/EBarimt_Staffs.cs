// Stand-in for EBarimt_Staffs, the maker's library for the state e-receipt (VAT) system, which
// can't be had here. Not the maker's code; only the members that the module calls. PUT_VAT stands
// in for the e-receipt system: it issues the receipt itself and records it on the bill.
using System;
using System.Data.Common;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace EBarimt_Staffs
{
    public static class _static
    {
        public static readonly ResourceManager rm = new ImageResources();

        // True only for a left-button double-click on a data row of view.
        public static bool _MouseCheck(MouseEventArgs e, GridView view)
        {
            if (e.Button != MouseButtons.Left || e.Clicks != 2) return false;
            var hit = view.CalcHitInfo(e.Location);
            return hit.InRow && hit.RowHandle >= 0;
        }

        // The buttons' images: blank placeholders.
        private class ImageResources : ResourceManager
        {
            public override object GetObject(string name)
            {
                return new Bitmap(16, 16);
            }
        }
    }

    public class _dateEdit : DateEdit
    {
    }

    public class VatAnswer
    {
        public bool is_succeeded;
        public string msg;
    }

    public class VatReceipt
    {
        public string bill_id;
        public DateTime date;
        public string lottery;
        public decimal amount;
    }

    public static class Actions
    {
        private static readonly Random random = new Random();
        public static VatReceipt vatDataResult;

        // Issues the receipt of bill billNum: 10% VAT included in the bill's total.
        public static VatAnswer PUT_VAT(string billNum, DbConnection conn, object data)
        {
            object total;
            using (var command = Command(conn, "SELECT total_amount FROM qcp15007 WHERE num = @num", "num", billNum))
                total = command.ExecuteScalar();
            if (total == null)
                return new VatAnswer { is_succeeded = false, msg = billNum + " дугаартай баримт олдсонгүй!" };

            var receipt = new VatReceipt
            {
                bill_id = Digits(33),
                date = DateTime.Now,
                lottery = ((char)('A' + random.Next(26))).ToString() + (char)('A' + random.Next(26)) + " " + Digits(8),
                amount = Math.Round(Convert.ToDecimal(total) * 10 / 110, 2)
            };
            using (var command = Command(conn, "UPDATE ejor_bill SET vat_bill_id = @id, vat_date = @date, vat_lottery = @lottery, vat_amount = @amount WHERE num = @num",
                       "id", receipt.bill_id, "date", receipt.date, "lottery", receipt.lottery, "amount", receipt.amount, "num", billNum))
                command.ExecuteNonQuery();
            vatDataResult = receipt;
            return new VatAnswer { is_succeeded = true, msg = receipt.bill_id };
        }

        private static DbCommand Command(DbConnection conn, string sql, params object[] parameters)
        {
            var command = conn.CreateCommand();
            command.CommandText = sql;
            for (var i = 0; i < parameters.Length; i += 2)
            {
                var parameter = command.CreateParameter();
                parameter.ParameterName = (string)parameters[i];
                parameter.Value = parameters[i + 1];
                command.Parameters.Add(parameter);
            }

            return command;
        }

        private static string Digits(int count)
        {
            var digits = new char[count];
            for (var i = 0; i < count; i++) digits[i] = (char)('0' + random.Next(10));
            return new string(digits);
        }
    }
}
