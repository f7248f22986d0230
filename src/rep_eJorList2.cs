/*
 * Builds an A4 report of the e-prescription drug lines of one warehouse and period, loaded at print
 * time. The caller sets warehouse_id, date_start and date_end; the BeforePrint handler reads the
 * warehouse name and runs rep_eJor through FormPlugin.DBRes, binds a detail row to each drug line
 * and sums the amount in the footer. InitializeComponent only lays out the bands and wires up the
 * handler.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;

using DevExpress.XtraReports.UI;
using PluginInterface;


namespace eJor
{
	/// <summary>
	/// No load method has to be called: setting the three public fields before the document is
	/// created is enough.
	/// </summary>
	public class rep_eJorList2 : DevExpress.XtraReports.UI.XtraReport
	{
		/// <summary>
		/// Holds two tables, warehouse from the name query and tbl1 for the drug lines, both filled
		/// into this one DataSet.
		/// </summary>
		private DataSet ds = new DataSet();
		public int warehouse_id;
		public DateTime date_start;
		public DateTime date_end;
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
		private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
		private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
		private DevExpress.XtraReports.UI.XRLabel lbl_title;
		private DevExpress.XtraReports.UI.XRLabel lbl_warehouse;
		private DevExpress.XtraReports.UI.XRLabel lbl_period;
		private DevExpress.XtraReports.UI.XRTable tbl_header;
		private DevExpress.XtraReports.UI.XRTableRow row_header;
		private DevExpress.XtraReports.UI.XRTableCell hdr_date;
		private DevExpress.XtraReports.UI.XRTableCell hdr_bill_id;
		private DevExpress.XtraReports.UI.XRTableCell hdr_customer_name;
		private DevExpress.XtraReports.UI.XRTableCell hdr_product_name;
		private DevExpress.XtraReports.UI.XRTableCell hdr_quantity;
		private DevExpress.XtraReports.UI.XRTableCell hdr_price;
		private DevExpress.XtraReports.UI.XRTableCell hdr_amount;
		private DevExpress.XtraReports.UI.XRTable tbl_detail;
		private DevExpress.XtraReports.UI.XRTableRow row_detail;
		private DevExpress.XtraReports.UI.XRTableCell date;
		private DevExpress.XtraReports.UI.XRTableCell bill_id;
		private DevExpress.XtraReports.UI.XRTableCell customer_name;
		private DevExpress.XtraReports.UI.XRTableCell product_name;
		private DevExpress.XtraReports.UI.XRTableCell quantity;
		private DevExpress.XtraReports.UI.XRTableCell price;
		private DevExpress.XtraReports.UI.XRTableCell amount;
		private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
		private DevExpress.XtraReports.UI.XRTable tbl_footer;
		private DevExpress.XtraReports.UI.XRTableRow row_footer;
		/// <summary>
		/// Its weight, 6.518, is the sum of the six detail weights before amount (0.75 + 0.85 + 1.5
		/// + 1.968 + 0.6 + 0.85), so sum_amount, weighted 0.95 like amount, sits under that column.
		/// </summary>
		private DevExpress.XtraReports.UI.XRTableCell cell_total_caption;
		private DevExpress.XtraReports.UI.XRTableCell sum_amount;
		private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
		private DevExpress.XtraReports.UI.XRPageInfo pageInfo_date;
		private DevExpress.XtraReports.UI.XRPageInfo pageInfo_pages;
		public rep_eJorList2()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Runs on BeforePrint, so warehouse_id and both dates must be set before printing starts.
		/// </summary>
		private void OnBeforePrint(object sender, PrintEventArgs args)
		{
			FormPlugin.DBRes.AddParam(new SqlParameter("@w_id", SqlDbType.Int)).Value = warehouse_id;
			// @w_id is added here for this query and is added again, together with the dates,
			// before the rep_eJor Fill.
			FormPlugin.DBRes.Fill(ds, "SELECT w_name FROM qcp01007 WHERE w_id = @w_id", "warehouse");
			// When no row matches warehouse_id, lbl_warehouse keeps its empty design-time text and
			// the report still prints. Otherwise the caption is followed by the first column of
			// the first row, w_name.
			if (ds.Tables["warehouse"].Rows.Count > 0)
				lbl_warehouse.Text = "Агуулах: " + ds.Tables["warehouse"].Rows[0][0];
			lbl_period.Text = string.Format("{0:yyyy.MM.dd} - {1:yyyy.MM.dd}", date_start, date_end);

			FormPlugin.DBRes.AddParam(new SqlParameter("@Start", SqlDbType.DateTime)).Value = date_start;
			FormPlugin.DBRes.AddParam(new SqlParameter("@End", SqlDbType.DateTime)).Value = date_end;
			FormPlugin.DBRes.AddParam(new SqlParameter("@w_id", SqlDbType.Int)).Value = warehouse_id;
			// Binding to tbl1 makes the detail band print once per drug line.
			FormPlugin.DBRes.Fill(ds, "rep_eJor;", "tbl1");
			DataSource = ds;
			DataMember = "tbl1";
			date.DataBindings.Add("Text", ds, "date", "{0:yyyy-MM-dd}");
			bill_id.DataBindings.Add("Text", ds, "bill_id");
			customer_name.DataBindings.Add("Text", ds, "customer_name");
			product_name.DataBindings.Add("Text", ds, "product_name");
			// quantity uses n0 while price and amount use n2, so under en-US 1234.4 shows as 1,234
			// and 1,234.40.
			quantity.DataBindings.Add("Text", ds, "quantity", "{0:n0}");
			price.DataBindings.Add("Text", ds, "price", "{0:n2}");
			amount.DataBindings.Add("Text", ds, "amount", "{0:n2}");
			// The footer binds amount with no format and lets the report-wide Sum format it as n2,
			// giving one total over every row, e.g. 10.00 and 2.50 give 12.50.
			sum_amount.DataBindings.Add("Text", ds, "amount");
			sum_amount.Summary = new DevExpress.XtraReports.UI.XRSummary(DevExpress.XtraReports.UI.SummaryRunning.Report, DevExpress.XtraReports.UI.SummaryFunc.Sum, "{0:n2}");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Stacks the header items at y 0, 23, 41 and 63, so the band's height of 93 is the table's
		/// top of 63 plus its height of 30. OnBeforePrint is attached here, so every instance loads
		/// its data at print time.
		/// </summary>
		private void InitializeComponent()
		{
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
			this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
			this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
			this.lbl_title = new DevExpress.XtraReports.UI.XRLabel();
			this.lbl_warehouse = new DevExpress.XtraReports.UI.XRLabel();
			this.lbl_period = new DevExpress.XtraReports.UI.XRLabel();
			this.tbl_header = new DevExpress.XtraReports.UI.XRTable();
			this.row_header = new DevExpress.XtraReports.UI.XRTableRow();
			this.hdr_date = new DevExpress.XtraReports.UI.XRTableCell();
			this.hdr_bill_id = new DevExpress.XtraReports.UI.XRTableCell();
			this.hdr_customer_name = new DevExpress.XtraReports.UI.XRTableCell();
			this.hdr_product_name = new DevExpress.XtraReports.UI.XRTableCell();
			this.hdr_quantity = new DevExpress.XtraReports.UI.XRTableCell();
			this.hdr_price = new DevExpress.XtraReports.UI.XRTableCell();
			this.hdr_amount = new DevExpress.XtraReports.UI.XRTableCell();
			this.tbl_detail = new DevExpress.XtraReports.UI.XRTable();
			this.row_detail = new DevExpress.XtraReports.UI.XRTableRow();
			this.date = new DevExpress.XtraReports.UI.XRTableCell();
			this.bill_id = new DevExpress.XtraReports.UI.XRTableCell();
			this.customer_name = new DevExpress.XtraReports.UI.XRTableCell();
			this.product_name = new DevExpress.XtraReports.UI.XRTableCell();
			this.quantity = new DevExpress.XtraReports.UI.XRTableCell();
			this.price = new DevExpress.XtraReports.UI.XRTableCell();
			this.amount = new DevExpress.XtraReports.UI.XRTableCell();
			this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
			this.tbl_footer = new DevExpress.XtraReports.UI.XRTable();
			this.row_footer = new DevExpress.XtraReports.UI.XRTableRow();
			this.cell_total_caption = new DevExpress.XtraReports.UI.XRTableCell();
			this.sum_amount = new DevExpress.XtraReports.UI.XRTableCell();
			this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
			this.pageInfo_date = new DevExpress.XtraReports.UI.XRPageInfo();
			this.pageInfo_pages = new DevExpress.XtraReports.UI.XRPageInfo();
			((System.ComponentModel.ISupportInitialize)(this.tbl_detail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbl_header)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbl_footer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.tbl_detail});
			this.Detail.HeightF = 18F;
			this.Detail.Name = "Detail";
			// 
			// tbl_detail
			// 
			this.tbl_detail.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.tbl_detail.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.tbl_detail.Name = "tbl_detail";
			this.tbl_detail.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
			this.row_detail});
			this.tbl_detail.SizeF = new System.Drawing.SizeF(746.8F, 18F);
			// 
			// row_detail
			// 
			this.row_detail.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
			this.date,
			this.bill_id,
			this.customer_name,
			this.product_name,
			this.quantity,
			this.price,
			this.amount});
			this.row_detail.Name = "row_detail";
			this.row_detail.Weight = 1D;
			// 
			// date
			// 
			this.date.Name = "date";
			this.date.Weight = 0.75D;
			// 
			// bill_id
			// 
			this.bill_id.Name = "bill_id";
			this.bill_id.Weight = 0.85D;
			// 
			// customer_name
			// 
			this.customer_name.Name = "customer_name";
			this.customer_name.Weight = 1.5D;
			// 
			// product_name
			// 
			this.product_name.Name = "product_name";
			this.product_name.Weight = 1.968D;
			// 
			// quantity
			// 
			this.quantity.Name = "quantity";
			this.quantity.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.quantity.Weight = 0.6D;
			// 
			// price
			// 
			this.price.Name = "price";
			this.price.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.price.Weight = 0.85D;
			// 
			// amount
			// 
			this.amount.Name = "amount";
			this.amount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.amount.Weight = 0.95D;
			// 
			// TopMargin
			// 
			this.TopMargin.HeightF = 35F;
			this.TopMargin.Name = "TopMargin";
			// 
			// BottomMargin
			// 
			this.BottomMargin.HeightF = 34F;
			this.BottomMargin.Name = "BottomMargin";
			// 
			// ReportHeader
			// 
			this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.lbl_title,
			this.lbl_warehouse,
			this.lbl_period,
			this.tbl_header});
			this.ReportHeader.HeightF = 93F;
			this.ReportHeader.Name = "ReportHeader";
			// 
			// lbl_title
			// 
			this.lbl_title.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_title.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.lbl_title.Name = "lbl_title";
			this.lbl_title.SizeF = new System.Drawing.SizeF(746.8F, 23F);
			this.lbl_title.Text = "Жорын тайлан";
			this.lbl_title.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// lbl_warehouse
			// 
			this.lbl_warehouse.LocationFloat = new DevExpress.Utils.PointFloat(0F, 23F);
			this.lbl_warehouse.Name = "lbl_warehouse";
			this.lbl_warehouse.SizeF = new System.Drawing.SizeF(746.8F, 18F);
			this.lbl_warehouse.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// lbl_period
			// 
			this.lbl_period.LocationFloat = new DevExpress.Utils.PointFloat(0F, 41F);
			this.lbl_period.Name = "lbl_period";
			this.lbl_period.SizeF = new System.Drawing.SizeF(746.8F, 18F);
			this.lbl_period.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// tbl_header
			// 
			this.tbl_header.Borders = DevExpress.XtraPrinting.BorderSide.All;
			this.tbl_header.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.tbl_header.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			this.tbl_header.LocationFloat = new DevExpress.Utils.PointFloat(0F, 63F);
			this.tbl_header.Name = "tbl_header";
			this.tbl_header.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
			this.row_header});
			this.tbl_header.SizeF = new System.Drawing.SizeF(746.8F, 30F);
			// 
			// row_header
			// 
			this.row_header.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
			this.hdr_date,
			this.hdr_bill_id,
			this.hdr_customer_name,
			this.hdr_product_name,
			this.hdr_quantity,
			this.hdr_price,
			this.hdr_amount});
			this.row_header.Name = "row_header";
			this.row_header.Weight = 1D;
			// 
			// hdr_date
			// 
			this.hdr_date.Name = "hdr_date";
			this.hdr_date.Text = "Огноо";
			this.hdr_date.Weight = 0.75D;
			// 
			// hdr_bill_id
			// 
			this.hdr_bill_id.Name = "hdr_bill_id";
			this.hdr_bill_id.Text = "Баримт";
			this.hdr_bill_id.Weight = 0.85D;
			// 
			// hdr_customer_name
			// 
			this.hdr_customer_name.Name = "hdr_customer_name";
			this.hdr_customer_name.Text = "Үйлчлүүлэгч";
			this.hdr_customer_name.Weight = 1.5D;
			// 
			// hdr_product_name
			// 
			this.hdr_product_name.Name = "hdr_product_name";
			this.hdr_product_name.Text = "Эм";
			this.hdr_product_name.Weight = 1.968D;
			// 
			// hdr_quantity
			// 
			this.hdr_quantity.Name = "hdr_quantity";
			this.hdr_quantity.Text = "Тоо";
			this.hdr_quantity.Weight = 0.6D;
			// 
			// hdr_price
			// 
			this.hdr_price.Name = "hdr_price";
			this.hdr_price.Text = "Үнэ";
			this.hdr_price.Weight = 0.85D;
			// 
			// hdr_amount
			// 
			this.hdr_amount.Name = "hdr_amount";
			this.hdr_amount.Text = "Дүн";
			this.hdr_amount.Weight = 0.95D;
			// 
			// ReportFooter
			// 
			this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.tbl_footer});
			this.ReportFooter.HeightF = 18F;
			this.ReportFooter.Name = "ReportFooter";
			// 
			// tbl_footer
			// 
			this.tbl_footer.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.tbl_footer.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.tbl_footer.Name = "tbl_footer";
			this.tbl_footer.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
			this.row_footer});
			this.tbl_footer.SizeF = new System.Drawing.SizeF(746.8F, 18F);
			// 
			// row_footer
			// 
			this.row_footer.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
			this.cell_total_caption,
			this.sum_amount});
			this.row_footer.Name = "row_footer";
			this.row_footer.Weight = 1D;
			// 
			// cell_total_caption
			// 
			this.cell_total_caption.Name = "cell_total_caption";
			this.cell_total_caption.Text = "Нийт:";
			this.cell_total_caption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.cell_total_caption.Weight = 6.518D;
			// 
			// sum_amount
			// 
			this.sum_amount.Name = "sum_amount";
			this.sum_amount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.sum_amount.Weight = 0.95D;
			// 
			// PageFooter
			// 
			this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.pageInfo_date,
			this.pageInfo_pages});
			this.PageFooter.HeightF = 18F;
			this.PageFooter.Name = "PageFooter";
			// 
			// pageInfo_date
			// 
			this.pageInfo_date.Format = "{0:yyyy.MM.dd HH:mm}";
			this.pageInfo_date.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.pageInfo_date.Name = "pageInfo_date";
			this.pageInfo_date.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
			this.pageInfo_date.SizeF = new System.Drawing.SizeF(214F, 18F);
			// 
			// pageInfo_pages
			// 
			this.pageInfo_pages.Format = "{0} / {1}";
			this.pageInfo_pages.LocationFloat = new DevExpress.Utils.PointFloat(497.2F, 0F);
			this.pageInfo_pages.Name = "pageInfo_pages";
			this.pageInfo_pages.SizeF = new System.Drawing.SizeF(249.6F, 18F);
			this.pageInfo_pages.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// rep_eJorList2
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
			this.Detail,
			this.TopMargin,
			this.BottomMargin,
			this.ReportHeader,
			this.ReportFooter,
			this.PageFooter});
			this.Margins = new System.Drawing.Printing.Margins(38, 23, 35, 34);
			this.PageHeight = 1169;
			this.PageWidth = 827;
			this.PaperKind = System.Drawing.Printing.PaperKind.A4;
			this.Version = "15.2";
			this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.OnBeforePrint);
			((System.ComponentModel.ISupportInitialize)(this.tbl_detail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbl_header)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbl_footer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}
