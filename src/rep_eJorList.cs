/*
 * Builds an A4 list report whose data is loaded at print time. The caller sets w_id, date_start
 * and date_end, and then the BeforePrint handler runs its queries through FormPlugin.DBRes into
 * one shared DataSet. It fills the header texts, numbers the rows that EJorPrintOut returns, binds
 * the detail cells and adds a report-wide sum to the footer. InitializeComponent only lays out the
 * bands and wires up the handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraReports.UI;
using PluginInterface;


namespace eJor
{
	public class rep_eJorList : DevExpress.XtraReports.UI.XtraReport
	{
		/// <summary>
		/// Shared by every query in OnBeforePrint: each Fill targets the table name tbl1, and the
		/// report binds to that same table.
		/// </summary>
		private DataSet ds = new DataSet();
		/// <summary>
		/// Passed to EJorPrintOut as the parameter named city, while the header's business unit
		/// comes from the active warehouse setting.
		/// </summary>
		public int w_id;
		public DateTime date_start;
		public DateTime date_end;
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
		private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
		private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
		private DevExpress.XtraReports.UI.XRLabel lbl_date_created;
		private DevExpress.XtraReports.UI.XRLabel lbl_period_value;
		private DevExpress.XtraReports.UI.XRLabel lbl_period;
		private DevExpress.XtraReports.UI.XRTable tbl_header;
		private DevExpress.XtraReports.UI.XRTableRow row_header;
		private DevExpress.XtraReports.UI.XRTableCell hdr_n;
		private DevExpress.XtraReports.UI.XRTableCell hdr_Topic_date;
		private DevExpress.XtraReports.UI.XRTableCell hdr_EJorEvent_date;
		private DevExpress.XtraReports.UI.XRTable tbl_detail;
		private DevExpress.XtraReports.UI.XRTableRow row_detail;
		private DevExpress.XtraReports.UI.XRTableCell n;
		private DevExpress.XtraReports.UI.XRTableCell Topic_date;
		private DevExpress.XtraReports.UI.XRTableCell EJorEvent_date;
		private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
		private DevExpress.XtraReports.UI.XRTable tbl_footer;
		private DevExpress.XtraReports.UI.XRTableRow row_footer;
		private DevExpress.XtraReports.UI.XRTableCell cell_total_caption;
		private DevExpress.XtraReports.UI.XRTableCell sum_Quantity_ceaseCost;
		private DevExpress.XtraReports.UI.XRTableCell Quantity_ceaseCost;
		private DevExpress.XtraReports.UI.XRTableCell hdr_Quantity_ceaseCost;
		private DevExpress.XtraReports.UI.XRTableCell hdr_Quantity_total;
		private DevExpress.XtraReports.UI.XRTableCell hdr_total;
		private DevExpress.XtraReports.UI.XRTableCell Quantity_total;
		private DevExpress.XtraReports.UI.XRTableCell total;
		private DevExpress.XtraReports.UI.XRTableCell cell_footer_empty;
		private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
		private DevExpress.XtraReports.UI.XRPageInfo pageInfo_date;
		private DevExpress.XtraReports.UI.XRPageInfo pageInfo_pages;
		private DevExpress.XtraReports.UI.XRLabel lbl_title;
		private DevExpress.XtraReports.UI.XRLabel lbl_sign1;
		private DevExpress.XtraReports.UI.XRLabel lbl_sign2;
		private DevExpress.XtraReports.UI.XRLabel lbl_sign3;
		private DevExpress.XtraReports.UI.XRTableCell reason;
		private DevExpress.XtraReports.UI.XRTableCell hdr_reason;
		public rep_eJorList()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Runs on BeforePrint, so w_id and both dates must be set before printing starts.
		/// </summary>
		private void OnBeforePrint(object sender, PrintEventArgs args)
		{
			//Current date time
			FormPlugin.DBRes.Fill(ds, "SELECT DateAdd(dd, DateDiff(d, 0, GETDATE()), 0) dades", "tbl1");
			if (ds.Tables["tbl1"].Rows.Count > 0)
			{
				
				this.lbl_date_created.Text = ds.Tables["tbl1"].Rows[0]["dades"].ToString();
				
			}
			FormPlugin.DBRes.Fill(ds, "select ad_department from list_of_warehouses where list_of_warehouses_id = " + FormPlugin.DefaultSettings.active_warehouse_id.ToString(), "tbl1");
			if (ds.Tables["tbl1"].Rows.Count > 0) {
				string business = ds.Tables["tbl1"].Rows[0][0].ToString();
				// The department is appended only when its text is neither empty nor N/A.
				if (business != "" && business != "N/A")lbl_date_created.Text += " - " + business;
			}
			this.lbl_period_value.Text = string.Format("{0:yyyy.MM.dd}", date_start) + " - " + string.Format("{0:yyyy.MM.dd}", date_end);
			
			FormPlugin.DBRes.AddParam(new SqlParameter("city", SqlDbType.Int)).Value = w_id;

			FormPlugin.DBRes.AddParam(new SqlParameter("dateStart", SqlDbType.DateTime)).Value = date_start;
			FormPlugin.DBRes.AddParam(new SqlParameter("dateEnd", SqlDbType.DateTime)).Value = date_end;
			FormPlugin.DBRes.Fill(ds, "EJorPrintOut", "tbl1");
			// Numbers the rows 1, 2, 3 in result order. The result must include a column named n,
			// or the DataRow indexer throws.
			int rowNumber = 1;
			foreach (DataRow row in ds.Tables["tbl1"].Rows) {
				row["n"] = rowNumber;
				rowNumber++;
			}
			// Bound after the numbering, so the n values reach the detail cells.
			DataSource = ds;
			DataMember = "tbl1";
			n.DataBindings.Add("Text", ds, "n", "{0:n0}");
			Topic_date.DataBindings.Add("Text", ds, "Topic_date");
			EJorEvent_date.DataBindings.Add("Text", ds, "EJorEvent_date", "{0:yyyy-MM-dd}");
			Quantity_ceaseCost.DataBindings.Add("Text", ds, "Quantity_ceaseCost", "{0:n0}");
			reason.DataBindings.Add("Text", ds, "reason");
			Quantity_total.DataBindings.Add("Text", ds, "Quantity_total");
			total.DataBindings.Add("Text", ds, "total");
			sum_Quantity_ceaseCost.DataBindings.Add("Text", ds, "Quantity_ceaseCost");
			// Runs over the whole report, so the footer shows a single grand total.
			sum_Quantity_ceaseCost.Summary = new DevExpress.XtraReports.UI.XRSummary(DevExpress.XtraReports.UI.SummaryRunning.Report, DevExpress.XtraReports.UI.SummaryFunc.Sum, "{0:n0}");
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
		/// Cell weights set relative widths. The footer caption's 0.6428 equals n 0.1021 +
		/// Topic_date 0.3002 + EJorEvent_date 0.2405, so the sum cell (0.2702) sits under the
		/// quantity column.
		/// </summary>
		private void InitializeComponent()
		{
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.tbl_detail = new DevExpress.XtraReports.UI.XRTable();
			this.row_detail = new DevExpress.XtraReports.UI.XRTableRow();
			this.n = new DevExpress.XtraReports.UI.XRTableCell();
			this.Topic_date = new DevExpress.XtraReports.UI.XRTableCell();
			this.EJorEvent_date = new DevExpress.XtraReports.UI.XRTableCell();
			this.Quantity_ceaseCost = new DevExpress.XtraReports.UI.XRTableCell();
			this.reason = new DevExpress.XtraReports.UI.XRTableCell();
			this.Quantity_total = new DevExpress.XtraReports.UI.XRTableCell();
			this.total = new DevExpress.XtraReports.UI.XRTableCell();
			this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
			this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
			this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
			this.lbl_title = new DevExpress.XtraReports.UI.XRLabel();
			this.tbl_header = new DevExpress.XtraReports.UI.XRTable();
			this.row_header = new DevExpress.XtraReports.UI.XRTableRow();
			this.hdr_n = new DevExpress.XtraReports.UI.XRTableCell();
			this.hdr_Topic_date = new DevExpress.XtraReports.UI.XRTableCell();
			this.hdr_EJorEvent_date = new DevExpress.XtraReports.UI.XRTableCell();
			this.hdr_Quantity_ceaseCost = new DevExpress.XtraReports.UI.XRTableCell();
			this.hdr_reason = new DevExpress.XtraReports.UI.XRTableCell();
			this.hdr_Quantity_total = new DevExpress.XtraReports.UI.XRTableCell();
			this.hdr_total = new DevExpress.XtraReports.UI.XRTableCell();
			this.lbl_period = new DevExpress.XtraReports.UI.XRLabel();
			this.lbl_period_value = new DevExpress.XtraReports.UI.XRLabel();
			this.lbl_date_created = new DevExpress.XtraReports.UI.XRLabel();
			this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
			this.lbl_sign1 = new DevExpress.XtraReports.UI.XRLabel();
			this.lbl_sign2 = new DevExpress.XtraReports.UI.XRLabel();
			this.lbl_sign3 = new DevExpress.XtraReports.UI.XRLabel();
			this.tbl_footer = new DevExpress.XtraReports.UI.XRTable();
			this.row_footer = new DevExpress.XtraReports.UI.XRTableRow();
			this.cell_total_caption = new DevExpress.XtraReports.UI.XRTableCell();
			this.sum_Quantity_ceaseCost = new DevExpress.XtraReports.UI.XRTableCell();
			this.cell_footer_empty = new DevExpress.XtraReports.UI.XRTableCell();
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
			this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// tbl_detail
			// 
			this.tbl_detail.BorderColor = System.Drawing.Color.WhiteSmoke;
			this.tbl_detail.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)));
			this.tbl_detail.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbl_detail.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.tbl_detail.Name = "tbl_detail";
			this.tbl_detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 0, 0, 0, 100F);
			this.tbl_detail.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
			this.row_detail});
			this.tbl_detail.SizeF = new System.Drawing.SizeF(746.799F, 18F);
			this.tbl_detail.StylePriority.UseBorderColor = false;
			this.tbl_detail.StylePriority.UseBorders = false;
			this.tbl_detail.StylePriority.UseFont = false;
			this.tbl_detail.StylePriority.UsePadding = false;
			this.tbl_detail.StylePriority.UseTextAlignment = false;
			this.tbl_detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// row_detail
			// 
			this.row_detail.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
			this.n,
			this.Topic_date,
			this.EJorEvent_date,
			this.Quantity_ceaseCost,
			this.reason,
			this.Quantity_total,
			this.total});
			this.row_detail.Name = "row_detail";
			this.row_detail.Weight = 0.72000000000000008D;
			// 
			// n
			// 
			this.n.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.n.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.n.Name = "n";
			this.n.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 3, 0, 0, 100F);
			this.n.StylePriority.UseBorders = false;
			this.n.StylePriority.UseFont = false;
			this.n.StylePriority.UsePadding = false;
			this.n.StylePriority.UseTextAlignment = false;
			this.n.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.n.Weight = 0.10206661738732625D;
			// 
			// Topic_date
			// 
			this.Topic_date.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.Topic_date.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Topic_date.Name = "Topic_date";
			this.Topic_date.StylePriority.UseBorders = false;
			this.Topic_date.StylePriority.UseFont = false;
			this.Topic_date.Weight = 0.30023376082581776D;
			// 
			// EJorEvent_date
			// 
			this.EJorEvent_date.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.EJorEvent_date.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.EJorEvent_date.Name = "EJorEvent_date";
			this.EJorEvent_date.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
			this.EJorEvent_date.StylePriority.UseBorders = false;
			this.EJorEvent_date.StylePriority.UseFont = false;
			this.EJorEvent_date.StylePriority.UsePadding = false;
			this.EJorEvent_date.Weight = 0.2404864944098929D;
			// 
			// Quantity_ceaseCost
			// 
			this.Quantity_ceaseCost.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.Quantity_ceaseCost.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Quantity_ceaseCost.Name = "Quantity_ceaseCost";
			this.Quantity_ceaseCost.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
			this.Quantity_ceaseCost.StylePriority.UseBorders = false;
			this.Quantity_ceaseCost.StylePriority.UseFont = false;
			this.Quantity_ceaseCost.StylePriority.UsePadding = false;
			this.Quantity_ceaseCost.StylePriority.UseTextAlignment = false;
			this.Quantity_ceaseCost.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.Quantity_ceaseCost.Weight = 0.2702103787627309D;
			// 
			// reason
			// 
			this.reason.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.reason.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.reason.Name = "reason";
			this.reason.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
			this.reason.StylePriority.UseBorders = false;
			this.reason.StylePriority.UseFont = false;
			this.reason.StylePriority.UsePadding = false;
			this.reason.StylePriority.UseTextAlignment = false;
			this.reason.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.reason.Weight = 0.5798263561129051D;
			// 
			// Quantity_total
			// 
			this.Quantity_total.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.Quantity_total.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Quantity_total.Name = "Quantity_total";
			this.Quantity_total.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
			this.Quantity_total.StylePriority.UseBorders = false;
			this.Quantity_total.StylePriority.UseFont = false;
			this.Quantity_total.StylePriority.UsePadding = false;
			this.Quantity_total.StylePriority.UseTextAlignment = false;
			this.Quantity_total.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.Quantity_total.Weight = 0.4822795173898991D;
			// 
			// total
			// 
			this.total.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.total.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.total.Name = "total";
			this.total.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
			this.total.StylePriority.UseBorders = false;
			this.total.StylePriority.UseFont = false;
			this.total.StylePriority.UsePadding = false;
			this.total.StylePriority.UseTextAlignment = false;
			this.total.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.total.Weight = 0.2670396549517452D;
			// 
			// TopMargin
			// 
			this.TopMargin.HeightF = 35F;
			this.TopMargin.Name = "TopMargin";
			this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// BottomMargin
			// 
			this.BottomMargin.HeightF = 34F;
			this.BottomMargin.Name = "BottomMargin";
			this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// ReportHeader
			// 
			this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.lbl_title,
			this.tbl_header,
			this.lbl_period,
			this.lbl_period_value,
			this.lbl_date_created});
			this.ReportHeader.HeightF = 77.16667F;
			this.ReportHeader.Name = "ReportHeader";
			// 
			// lbl_title
			// 
			this.lbl_title.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_title.LocationFloat = new DevExpress.Utils.PointFloat(133.9957F, 0F);
			this.lbl_title.Name = "lbl_title";
			this.lbl_title.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lbl_title.SizeF = new System.Drawing.SizeF(168.0878F, 23F);
			this.lbl_title.StylePriority.UseFont = false;
			this.lbl_title.StylePriority.UseTextAlignment = false;
			this.lbl_title.Text = "Record list";
			this.lbl_title.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// tbl_header
			// 
			this.tbl_header.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.tbl_header.Borders = DevExpress.XtraPrinting.BorderSide.All;
			this.tbl_header.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbl_header.LocationFloat = new DevExpress.Utils.PointFloat(0F, 43F);
			this.tbl_header.Name = "tbl_header";
			this.tbl_header.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
			this.row_header});
			this.tbl_header.SizeF = new System.Drawing.SizeF(746.799F, 34.16667F);
			this.tbl_header.StylePriority.UseBackColor = false;
			this.tbl_header.StylePriority.UseBorders = false;
			this.tbl_header.StylePriority.UseFont = false;
			this.tbl_header.StylePriority.UseTextAlignment = false;
			this.tbl_header.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// row_header
			// 
			this.row_header.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
			this.hdr_n,
			this.hdr_Topic_date,
			this.hdr_EJorEvent_date,
			this.hdr_Quantity_ceaseCost,
			this.hdr_reason,
			this.hdr_Quantity_total,
			this.hdr_total});
			this.row_header.Name = "row_header";
			this.row_header.Weight = 1D;
			// 
			// hdr_n
			// 
			this.hdr_n.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.hdr_n.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.hdr_n.Name = "hdr_n";
			this.hdr_n.StylePriority.UseBorders = false;
			this.hdr_n.StylePriority.UseFont = false;
			this.hdr_n.Text = "No.";
			this.hdr_n.Weight = 0.10383565791388806D;
			// 
			// hdr_Topic_date
			// 
			this.hdr_Topic_date.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.hdr_Topic_date.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.hdr_Topic_date.Multiline = true;
			this.hdr_Topic_date.Name = "hdr_Topic_date";
			this.hdr_Topic_date.StylePriority.UseBorders = false;
			this.hdr_Topic_date.StylePriority.UseFont = false;
			this.hdr_Topic_date.Text = "Topic date";
			this.hdr_Topic_date.Weight = 0.3054379757938043D;
			// 
			// hdr_EJorEvent_date
			// 
			this.hdr_EJorEvent_date.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.hdr_EJorEvent_date.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.hdr_EJorEvent_date.Name = "hdr_EJorEvent_date";
			this.hdr_EJorEvent_date.StylePriority.UseBorders = false;
			this.hdr_EJorEvent_date.StylePriority.UseFont = false;
			this.hdr_EJorEvent_date.Text = "Event date";
			this.hdr_EJorEvent_date.Weight = 0.2446550876015979D;
			// 
			// hdr_Quantity_ceaseCost
			// 
			this.hdr_Quantity_ceaseCost.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.hdr_Quantity_ceaseCost.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.hdr_Quantity_ceaseCost.Name = "hdr_Quantity_ceaseCost";
			this.hdr_Quantity_ceaseCost.StylePriority.UseBorders = false;
			this.hdr_Quantity_ceaseCost.StylePriority.UseFont = false;
			this.hdr_Quantity_ceaseCost.Text = "Quantity";
			this.hdr_Quantity_ceaseCost.Weight = 0.27489410929941605D;
			// 
			// hdr_reason
			// 
			this.hdr_reason.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.hdr_reason.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.hdr_reason.Name = "hdr_reason";
			this.hdr_reason.StylePriority.UseBorders = false;
			this.hdr_reason.StylePriority.UseFont = false;
			this.hdr_reason.Text = "Reason";
			this.hdr_reason.Weight = 0.589877021002176D;
			// 
			// hdr_Quantity_total
			// 
			this.hdr_Quantity_total.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.hdr_Quantity_total.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.hdr_Quantity_total.Name = "hdr_Quantity_total";
			this.hdr_Quantity_total.StylePriority.UseBorders = false;
			this.hdr_Quantity_total.StylePriority.UseFont = false;
			this.hdr_Quantity_total.Text = "Quantity total";
			this.hdr_Quantity_total.Weight = 0.4906392852091214D;
			// 
			// hdr_total
			// 
			this.hdr_total.Borders = DevExpress.XtraPrinting.BorderSide.All;
			this.hdr_total.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.hdr_total.Name = "hdr_total";
			this.hdr_total.StylePriority.UseBorders = false;
			this.hdr_total.StylePriority.UseFont = false;
			this.hdr_total.Text = "Total";
			this.hdr_total.Weight = 0.27166845386202126D;
			// 
			// lbl_period
			// 
			this.lbl_period.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_period.LocationFloat = new DevExpress.Utils.PointFloat(214.0955F, 23F);
			this.lbl_period.Name = "lbl_period";
			this.lbl_period.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lbl_period.SizeF = new System.Drawing.SizeF(87.98807F, 18F);
			this.lbl_period.StylePriority.UseFont = false;
			this.lbl_period.StylePriority.UseTextAlignment = false;
			this.lbl_period.Text = "Period:";
			this.lbl_period.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// lbl_period_value
			// 
			this.lbl_period_value.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_period_value.LocationFloat = new DevExpress.Utils.PointFloat(302.0835F, 23F);
			this.lbl_period_value.Name = "lbl_period_value";
			this.lbl_period_value.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lbl_period_value.SizeF = new System.Drawing.SizeF(195.1368F, 18F);
			this.lbl_period_value.StylePriority.UseFont = false;
			this.lbl_period_value.StylePriority.UseTextAlignment = false;
			this.lbl_period_value.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// lbl_date_created
			// 
			this.lbl_date_created.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_date_created.LocationFloat = new DevExpress.Utils.PointFloat(302.0835F, 0F);
			this.lbl_date_created.Name = "lbl_date_created";
			this.lbl_date_created.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lbl_date_created.SizeF = new System.Drawing.SizeF(444.7155F, 23F);
			this.lbl_date_created.StylePriority.UseFont = false;
			this.lbl_date_created.StylePriority.UseTextAlignment = false;
			this.lbl_date_created.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// ReportFooter
			// 
			this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.lbl_sign1,
			this.lbl_sign2,
			this.lbl_sign3,
			this.tbl_footer});
			this.ReportFooter.HeightF = 97.95856F;
			this.ReportFooter.Name = "ReportFooter";
			// 
			// lbl_sign1
			// 
			this.lbl_sign1.Font = new System.Drawing.Font("Arial", 10F);
			this.lbl_sign1.LocationFloat = new DevExpress.Utils.PointFloat(133.9957F, 32.4585F);
			this.lbl_sign1.Name = "lbl_sign1";
			this.lbl_sign1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lbl_sign1.SizeF = new System.Drawing.SizeF(363.2247F, 18.83335F);
			this.lbl_sign1.StylePriority.UseFont = false;
			this.lbl_sign1.StylePriority.UseTextAlignment = false;
			this.lbl_sign1.Text = "Prepared by: ..........................";
			this.lbl_sign1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// lbl_sign2
			// 
			this.lbl_sign2.Font = new System.Drawing.Font("Arial", 10F);
			this.lbl_sign2.LocationFloat = new DevExpress.Utils.PointFloat(133.9957F, 51.29185F);
			this.lbl_sign2.Name = "lbl_sign2";
			this.lbl_sign2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lbl_sign2.SizeF = new System.Drawing.SizeF(363.2247F, 18.83335F);
			this.lbl_sign2.StylePriority.UseFont = false;
			this.lbl_sign2.StylePriority.UseTextAlignment = false;
			this.lbl_sign2.Text = "Checked by: ..........................";
			this.lbl_sign2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// lbl_sign3
			// 
			this.lbl_sign3.Font = new System.Drawing.Font("Arial", 10F);
			this.lbl_sign3.LocationFloat = new DevExpress.Utils.PointFloat(133.9957F, 70.1252F);
			this.lbl_sign3.Name = "lbl_sign3";
			this.lbl_sign3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lbl_sign3.SizeF = new System.Drawing.SizeF(363.2247F, 18.83335F);
			this.lbl_sign3.StylePriority.UseFont = false;
			this.lbl_sign3.StylePriority.UseTextAlignment = false;
			this.lbl_sign3.Text = "Approved by: ..........................";
			this.lbl_sign3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// tbl_footer
			// 
			this.tbl_footer.BorderColor = System.Drawing.Color.WhiteSmoke;
			this.tbl_footer.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.tbl_footer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbl_footer.LocationFloat = new DevExpress.Utils.PointFloat(2.384186E-05F, 0F);
			this.tbl_footer.Name = "tbl_footer";
			this.tbl_footer.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 0, 0, 0, 100F);
			this.tbl_footer.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
			this.row_footer});
			this.tbl_footer.SizeF = new System.Drawing.SizeF(746.7988F, 18F);
			this.tbl_footer.StylePriority.UseBorderColor = false;
			this.tbl_footer.StylePriority.UseBorders = false;
			this.tbl_footer.StylePriority.UseFont = false;
			this.tbl_footer.StylePriority.UsePadding = false;
			this.tbl_footer.StylePriority.UseTextAlignment = false;
			this.tbl_footer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// row_footer
			// 
			this.row_footer.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
			this.cell_total_caption,
			this.sum_Quantity_ceaseCost,
			this.cell_footer_empty});
			this.row_footer.Name = "row_footer";
			this.row_footer.Weight = 0.72000000000000008D;
			// 
			// cell_total_caption
			// 
			this.cell_total_caption.Borders = DevExpress.XtraPrinting.BorderSide.Top;
			this.cell_total_caption.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cell_total_caption.Name = "cell_total_caption";
			this.cell_total_caption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.cell_total_caption.StylePriority.UseBorders = false;
			this.cell_total_caption.StylePriority.UseFont = false;
			this.cell_total_caption.StylePriority.UsePadding = false;
			this.cell_total_caption.StylePriority.UseTextAlignment = false;
			this.cell_total_caption.Text = "Total:";
			this.cell_total_caption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.cell_total_caption.Weight = 0.6427867858270596D;
			// 
			// sum_Quantity_ceaseCost
			// 
			this.sum_Quantity_ceaseCost.Borders = DevExpress.XtraPrinting.BorderSide.Top;
			this.sum_Quantity_ceaseCost.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sum_Quantity_ceaseCost.Name = "sum_Quantity_ceaseCost";
			this.sum_Quantity_ceaseCost.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
			this.sum_Quantity_ceaseCost.StylePriority.UseBorders = false;
			this.sum_Quantity_ceaseCost.StylePriority.UseFont = false;
			this.sum_Quantity_ceaseCost.StylePriority.UsePadding = false;
			this.sum_Quantity_ceaseCost.StylePriority.UseTextAlignment = false;
			this.sum_Quantity_ceaseCost.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.sum_Quantity_ceaseCost.Weight = 0.2702104013231984D;
			// 
			// cell_footer_empty
			// 
			this.cell_footer_empty.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cell_footer_empty.Name = "cell_footer_empty";
			this.cell_footer_empty.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
			this.cell_footer_empty.StylePriority.UseFont = false;
			this.cell_footer_empty.StylePriority.UsePadding = false;
			this.cell_footer_empty.StylePriority.UseTextAlignment = false;
			this.cell_footer_empty.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.cell_footer_empty.Weight = 1.329145278544351D;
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
			this.pageInfo_date.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.pageInfo_date.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.pageInfo_date.Format = "{0:yyyy.MM.dd HH:mm}";
			this.pageInfo_date.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.pageInfo_date.Name = "pageInfo_date";
			this.pageInfo_date.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.pageInfo_date.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
			this.pageInfo_date.SizeF = new System.Drawing.SizeF(214.0954F, 18F);
			this.pageInfo_date.StylePriority.UseFont = false;
			this.pageInfo_date.StylePriority.UseForeColor = false;
			this.pageInfo_date.StylePriority.UseTextAlignment = false;
			this.pageInfo_date.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// pageInfo_pages
			// 
			this.pageInfo_pages.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.pageInfo_pages.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.pageInfo_pages.Format = "Page {0} of {1}";
			this.pageInfo_pages.LocationFloat = new DevExpress.Utils.PointFloat(497.2204F, 0F);
			this.pageInfo_pages.Name = "pageInfo_pages";
			this.pageInfo_pages.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.pageInfo_pages.SizeF = new System.Drawing.SizeF(249.5784F, 18F);
			this.pageInfo_pages.StylePriority.UseFont = false;
			this.pageInfo_pages.StylePriority.UseForeColor = false;
			this.pageInfo_pages.StylePriority.UseTextAlignment = false;
			this.pageInfo_pages.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// rep_eJorList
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
