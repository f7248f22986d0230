/*
 * Builds the Excel report of the movement of drugs of one warehouse by date: for each day and drug,
 * what was sold on e-prescriptions and what was refunded. The caller sets warehouse_id, date_start
 * and date_end and runs LoadData, which reads rep_eJor_oz_tailan through FormPlugin.DBRes and binds
 * the detail cells and the footer totals; then the caller creates the document and exports it.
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
	/// Construction only builds the bands and empty cells. Data appears only after LoadData runs,
	/// so LoadData must come after the constructor and before the document is created.
	/// </summary>
	public class repOZ_Tailan : DevExpress.XtraReports.UI.XtraReport
	{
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
		private DevExpress.XtraReports.UI.XRLabel lbl_period;
		private DevExpress.XtraReports.UI.XRTable tbl_header;
		private DevExpress.XtraReports.UI.XRTableRow row_header;
		private DevExpress.XtraReports.UI.XRTableCell hdr_date;
		private DevExpress.XtraReports.UI.XRTableCell hdr_product_name;
		private DevExpress.XtraReports.UI.XRTableCell hdr_sale_quantity;
		private DevExpress.XtraReports.UI.XRTableCell hdr_sale_amount;
		private DevExpress.XtraReports.UI.XRTableCell hdr_refund_quantity;
		private DevExpress.XtraReports.UI.XRTableCell hdr_refund_amount;
		private DevExpress.XtraReports.UI.XRTable tbl_detail;
		private DevExpress.XtraReports.UI.XRTableRow row_detail;
		private DevExpress.XtraReports.UI.XRTableCell date;
		private DevExpress.XtraReports.UI.XRTableCell product_name;
		private DevExpress.XtraReports.UI.XRTableCell sale_quantity;
		private DevExpress.XtraReports.UI.XRTableCell sale_amount;
		private DevExpress.XtraReports.UI.XRTableCell refund_quantity;
		private DevExpress.XtraReports.UI.XRTableCell refund_amount;
		private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
		private DevExpress.XtraReports.UI.XRTable tbl_footer;
		private DevExpress.XtraReports.UI.XRTableRow row_footer;
		/// <summary>
		/// Its weight, 3.068, equals date's 0.8 plus product_name's 2.268, so the caption spans
		/// those two detail columns and each sum cell, weighted 1.0, 1.2, 1.0 and 1.2 like its
		/// detail cell, sits under its own column.
		/// </summary>
		private DevExpress.XtraReports.UI.XRTableCell cell_total_caption;
		private DevExpress.XtraReports.UI.XRTableCell sum_sale_quantity;
		private DevExpress.XtraReports.UI.XRTableCell sum_sale_amount;
		private DevExpress.XtraReports.UI.XRTableCell sum_refund_quantity;
		private DevExpress.XtraReports.UI.XRTableCell sum_refund_amount;
		private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
		private DevExpress.XtraReports.UI.XRPageInfo pageInfo_date;
		/// <summary>
		/// Prints the page number and page count as "{0} / {1}", e.g. 2 / 5. It starts at 497.2 and
		/// is 249.6 wide, so its right edge at 746.8 lines up with the tables.
		/// </summary>
		private DevExpress.XtraReports.UI.XRPageInfo pageInfo_pages;
		public repOZ_Tailan()
		{
			InitializeComponent();
		}
		public void LoadData()
		{
			lbl_period.Text = string.Format("{0:yyyy.MM.dd} - {1:yyyy.MM.dd}", date_start, date_end);
			// The three parameters are added to the shared FormPlugin.DBRes before Fill runs
			// rep_eJor_oz_tailan. Each Value is set on the object that AddParam returns.
			FormPlugin.DBRes.AddParam(new SqlParameter("@Start", SqlDbType.DateTime)).Value = date_start;
			FormPlugin.DBRes.AddParam(new SqlParameter("@End", SqlDbType.DateTime)).Value = date_end;
			FormPlugin.DBRes.AddParam(new SqlParameter("@w_id", SqlDbType.Int)).Value = warehouse_id;
			FormPlugin.DBRes.Fill(ds, "rep_eJor_oz_tailan;", "tbl1");
			// Binding the report to tbl1 makes the Detail band print once per row, so with no rows
			// no detail lines appear.
			DataSource = ds;
			DataMember = "tbl1";
			// Quantities use n0 and amounts use n2 in the current culture, so under en-US 1234.4
			// shows as 1,234 in a quantity cell and 1,234.40 in an amount cell.
			date.DataBindings.Add("Text", ds, "date", "{0:yyyy-MM-dd}");
			product_name.DataBindings.Add("Text", ds, "product_name");
			sale_quantity.DataBindings.Add("Text", ds, "sale_quantity", "{0:n0}");
			sale_amount.DataBindings.Add("Text", ds, "sale_amount", "{0:n2}");
			refund_quantity.DataBindings.Add("Text", ds, "refund_quantity", "{0:n0}");
			refund_amount.DataBindings.Add("Text", ds, "refund_amount", "{0:n2}");
			// Each total binds the bare column and puts its format in the XRSummary.
			// SummaryRunning.Report sums every row of the report, so the footer shows one grand
			// total, e.g. 3 and 2 give 5.
			sum_sale_quantity.DataBindings.Add("Text", ds, "sale_quantity");
			sum_sale_quantity.Summary = new DevExpress.XtraReports.UI.XRSummary(DevExpress.XtraReports.UI.SummaryRunning.Report, DevExpress.XtraReports.UI.SummaryFunc.Sum, "{0:n0}");
			sum_sale_amount.DataBindings.Add("Text", ds, "sale_amount");
			sum_sale_amount.Summary = new DevExpress.XtraReports.UI.XRSummary(DevExpress.XtraReports.UI.SummaryRunning.Report, DevExpress.XtraReports.UI.SummaryFunc.Sum, "{0:n2}");
			sum_refund_quantity.DataBindings.Add("Text", ds, "refund_quantity");
			sum_refund_quantity.Summary = new DevExpress.XtraReports.UI.XRSummary(DevExpress.XtraReports.UI.SummaryRunning.Report, DevExpress.XtraReports.UI.SummaryFunc.Sum, "{0:n0}");
			sum_refund_amount.DataBindings.Add("Text", ds, "refund_amount");
			sum_refund_amount.Summary = new DevExpress.XtraReports.UI.XRSummary(DevExpress.XtraReports.UI.SummaryRunning.Report, DevExpress.XtraReports.UI.SummaryFunc.Sum, "{0:n2}");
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
		/// Lays out an A4 page of 827 by 1169 with margins 38, 23, 35 and 34. The header, detail
		/// and footer tables are all 746.8 wide and use matching cell weights, so columns line up
		/// from band to band.
		/// </summary>
		private void InitializeComponent()
		{
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
			this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
			this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
			this.lbl_title = new DevExpress.XtraReports.UI.XRLabel();
			this.lbl_period = new DevExpress.XtraReports.UI.XRLabel();
			this.tbl_header = new DevExpress.XtraReports.UI.XRTable();
			this.row_header = new DevExpress.XtraReports.UI.XRTableRow();
			this.hdr_date = new DevExpress.XtraReports.UI.XRTableCell();
			this.hdr_product_name = new DevExpress.XtraReports.UI.XRTableCell();
			this.hdr_sale_quantity = new DevExpress.XtraReports.UI.XRTableCell();
			this.hdr_sale_amount = new DevExpress.XtraReports.UI.XRTableCell();
			this.hdr_refund_quantity = new DevExpress.XtraReports.UI.XRTableCell();
			this.hdr_refund_amount = new DevExpress.XtraReports.UI.XRTableCell();
			this.tbl_detail = new DevExpress.XtraReports.UI.XRTable();
			this.row_detail = new DevExpress.XtraReports.UI.XRTableRow();
			this.date = new DevExpress.XtraReports.UI.XRTableCell();
			this.product_name = new DevExpress.XtraReports.UI.XRTableCell();
			this.sale_quantity = new DevExpress.XtraReports.UI.XRTableCell();
			this.sale_amount = new DevExpress.XtraReports.UI.XRTableCell();
			this.refund_quantity = new DevExpress.XtraReports.UI.XRTableCell();
			this.refund_amount = new DevExpress.XtraReports.UI.XRTableCell();
			this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
			this.tbl_footer = new DevExpress.XtraReports.UI.XRTable();
			this.row_footer = new DevExpress.XtraReports.UI.XRTableRow();
			this.cell_total_caption = new DevExpress.XtraReports.UI.XRTableCell();
			this.sum_sale_quantity = new DevExpress.XtraReports.UI.XRTableCell();
			this.sum_sale_amount = new DevExpress.XtraReports.UI.XRTableCell();
			this.sum_refund_quantity = new DevExpress.XtraReports.UI.XRTableCell();
			this.sum_refund_amount = new DevExpress.XtraReports.UI.XRTableCell();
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
			this.product_name,
			this.sale_quantity,
			this.sale_amount,
			this.refund_quantity,
			this.refund_amount});
			this.row_detail.Name = "row_detail";
			this.row_detail.Weight = 1D;
			// 
			// date
			// 
			this.date.Name = "date";
			this.date.Weight = 0.8D;
			// 
			// product_name
			// 
			this.product_name.Name = "product_name";
			this.product_name.Weight = 2.268D;
			// 
			// sale_quantity
			// 
			this.sale_quantity.Name = "sale_quantity";
			this.sale_quantity.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.sale_quantity.Weight = 1.0D;
			// 
			// sale_amount
			// 
			this.sale_amount.Name = "sale_amount";
			this.sale_amount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.sale_amount.Weight = 1.2D;
			// 
			// refund_quantity
			// 
			this.refund_quantity.Name = "refund_quantity";
			this.refund_quantity.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.refund_quantity.Weight = 1.0D;
			// 
			// refund_amount
			// 
			this.refund_amount.Name = "refund_amount";
			this.refund_amount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.refund_amount.Weight = 1.2D;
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
			this.lbl_period,
			this.tbl_header});
			this.ReportHeader.HeightF = 75F;
			this.ReportHeader.Name = "ReportHeader";
			// 
			// lbl_title
			// 
			this.lbl_title.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_title.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.lbl_title.Name = "lbl_title";
			this.lbl_title.SizeF = new System.Drawing.SizeF(746.8F, 23F);
			this.lbl_title.Text = "Эмийн хөдөлгөөний тайлан (огноогоор)";
			this.lbl_title.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// lbl_period
			// 
			this.lbl_period.LocationFloat = new DevExpress.Utils.PointFloat(0F, 23F);
			this.lbl_period.Name = "lbl_period";
			this.lbl_period.SizeF = new System.Drawing.SizeF(746.8F, 18F);
			this.lbl_period.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// tbl_header
			// 
			this.tbl_header.Borders = DevExpress.XtraPrinting.BorderSide.All;
			this.tbl_header.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.tbl_header.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			this.tbl_header.LocationFloat = new DevExpress.Utils.PointFloat(0F, 45F);
			this.tbl_header.Name = "tbl_header";
			this.tbl_header.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
			this.row_header});
			this.tbl_header.SizeF = new System.Drawing.SizeF(746.8F, 30F);
			// 
			// row_header
			// 
			this.row_header.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
			this.hdr_date,
			this.hdr_product_name,
			this.hdr_sale_quantity,
			this.hdr_sale_amount,
			this.hdr_refund_quantity,
			this.hdr_refund_amount});
			this.row_header.Name = "row_header";
			this.row_header.Weight = 1D;
			// 
			// hdr_date
			// 
			this.hdr_date.Name = "hdr_date";
			this.hdr_date.Text = "Огноо";
			this.hdr_date.Weight = 0.8D;
			// 
			// hdr_product_name
			// 
			this.hdr_product_name.Name = "hdr_product_name";
			this.hdr_product_name.Text = "Эм";
			this.hdr_product_name.Weight = 2.268D;
			// 
			// hdr_sale_quantity
			// 
			this.hdr_sale_quantity.Name = "hdr_sale_quantity";
			this.hdr_sale_quantity.Text = "Борлуулсан тоо";
			this.hdr_sale_quantity.Weight = 1.0D;
			// 
			// hdr_sale_amount
			// 
			this.hdr_sale_amount.Name = "hdr_sale_amount";
			this.hdr_sale_amount.Text = "Борлуулсан дүн";
			this.hdr_sale_amount.Weight = 1.2D;
			// 
			// hdr_refund_quantity
			// 
			this.hdr_refund_quantity.Name = "hdr_refund_quantity";
			this.hdr_refund_quantity.Text = "Буцаасан тоо";
			this.hdr_refund_quantity.Weight = 1.0D;
			// 
			// hdr_refund_amount
			// 
			this.hdr_refund_amount.Name = "hdr_refund_amount";
			this.hdr_refund_amount.Text = "Буцаасан дүн";
			this.hdr_refund_amount.Weight = 1.2D;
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
			this.sum_sale_quantity,
			this.sum_sale_amount,
			this.sum_refund_quantity,
			this.sum_refund_amount});
			this.row_footer.Name = "row_footer";
			this.row_footer.Weight = 1D;
			// 
			// cell_total_caption
			// 
			this.cell_total_caption.Name = "cell_total_caption";
			this.cell_total_caption.Text = "Нийт:";
			this.cell_total_caption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.cell_total_caption.Weight = 3.068D;
			// 
			// sum_sale_quantity
			// 
			this.sum_sale_quantity.Name = "sum_sale_quantity";
			this.sum_sale_quantity.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.sum_sale_quantity.Weight = 1.0D;
			// 
			// sum_sale_amount
			// 
			this.sum_sale_amount.Name = "sum_sale_amount";
			this.sum_sale_amount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.sum_sale_amount.Weight = 1.2D;
			// 
			// sum_refund_quantity
			// 
			this.sum_refund_quantity.Name = "sum_refund_quantity";
			this.sum_refund_quantity.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.sum_refund_quantity.Weight = 1.0D;
			// 
			// sum_refund_amount
			// 
			this.sum_refund_amount.Name = "sum_refund_amount";
			this.sum_refund_amount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.sum_refund_amount.Weight = 1.2D;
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
			// repOZ_Tailan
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
			((System.ComponentModel.ISupportInitialize)(this.tbl_detail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbl_header)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbl_footer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}
