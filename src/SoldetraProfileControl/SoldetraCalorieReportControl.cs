/*
 * Builds a calorie report panel for one date: it reads the latest profile row on or before that
 * date, fills the stats labels with daily calories and macro grams, and draws four ZedGraph line
 * charts of daily nutrition totals. The constructor stores the connection string and date, and
 * contructor() hooks the Load and Resize events, so the report is built when the control loads,
 * not during construction. initialiseReport() runs the profile read, the label arithmetic and the
 * four chart builders in that order. The period buttons change the shared countDays window and
 * rerun it, and gbReport_Resize keeps the charts in proportion to the group box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using PrintControl;
using ZedGraph;

namespace FendeNo {
	/// <summary>
	/// User control shown by the report switcher; the General and Physique buttons hand control
	/// back through the inherited OnUpdateControl.
	/// </summary>
	public class SoldetraCalorieReportControl : BaseReportConrtol {
		// Parameters
		private String conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=newuser.soldetra";
		/// <summary>
		/// Overwritten from the profile row on each initialiseReport run.
		/// </summary>
		private String measurementSystem = "Metric";
		/// <summary>
		/// Report end date; the profile lookup and every chart window are measured back from it.
		/// </summary>
		private DateTime date = new DateTime(2006, 6, 30);
		/// <summary>
		/// Reused across runs; refreshDTProfile resets it before each fill, so it holds at most the
		/// rows matching one date.
		/// </summary>
		private DataTable dtProfile = new DataTable();

		// Designer vars
		private System.ComponentModel.IContainer components;
        private PrintPreviewDialog printPreviewDialog1;  
        private ZedGraph.ZedGraphControl zgcCaloriesFromProtein;
        private ZedGraph.ZedGraphControl zgcCaloriesFromCarbs;
        private ZedGraph.ZedGraphControl zgcCaloriesFromFat;
        private ZedGraph.ZedGraphControl zgcDailyCalories;
        private GroupBox gbReport;
        private Label lHeight;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnGeneralreport;
        private System.Windows.Forms.Button btnPhysiqueReport;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;        
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lProteinPerLeanWeight;
        private System.Windows.Forms.Label label45;       
        private System.Windows.Forms.Label lDailyCalories;
        private System.Windows.Forms.Label lProtein;
        private System.Windows.Forms.Label lCarb;
        private System.Windows.Forms.Label lFat;       
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;

		// Variables
		NumberFormatInfo nfi0 = new NumberFormatInfo();
		/// <summary>
		/// Fixed-format number style with "." as decimal mark, no grouping and one decimal, so "N"
		/// always gives text such as "2250.0" whatever the user's culture.
		/// </summary>
		NumberFormatInfo nfi1 = new NumberFormatInfo();
		/// <summary>
		/// Current culture format, used to turn the fixed "." back into the local decimal mark
		/// before parsing.
		/// </summary>
		NumberFormatInfo nf = NumberFormatInfo.CurrentInfo;
		/// <summary>
		/// Length of the chart window in days, stored as text and parsed by each chart builder;
		/// starts as the day count of the report date's month.
		/// </summary>
		string countDays;
		string separator = String.Empty;
		/// <summary>
		/// Set by tbInt_KeyDown and read by tbInt_KeyPress for the same keystroke.
		/// </summary>
		bool allowedCharEntered;
		public static DateTime selectedDate = DateTime.Now;

		// Consturctors
		public SoldetraCalorieReportControl() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must follow InitializeComponent because it hooks gbReport.Resize, which needs
			// gbReport to exist.
			contructor();
		}

		/// <summary>
		/// Both values are assigned before contructor() because countDays is derived from date
		/// there.
		/// </summary>
		public SoldetraCalorieReportControl(String conn, DateTime date) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.conn = conn;
			this.date = date;
			contructor();
		}

		public SoldetraCalorieReportControl(String conn, DateTime date, Boolean printWithFoto) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.conn = conn;
			this.date = date;
			contructor();
			// Opens the print preview at once, after the same setup as the two-argument
			// constructor.
			print(printWithFoto);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// components is only non-null when the designer added container-owned components.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoldetraCalorieReportControl));
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.zgcCaloriesFromProtein = new ZedGraph.ZedGraphControl();
			this.zgcCaloriesFromCarbs = new ZedGraph.ZedGraphControl();
			this.zgcCaloriesFromFat = new ZedGraph.ZedGraphControl();
			this.zgcDailyCalories = new ZedGraph.ZedGraphControl();
			this.gbReport = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label27 = new System.Windows.Forms.Label();
			this.lProteinPerLeanWeight = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.lDailyCalories = new System.Windows.Forms.Label();
			this.lProtein = new System.Windows.Forms.Label();
			this.lCarb = new System.Windows.Forms.Label();
			this.lFat = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.button3 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnGeneralreport = new System.Windows.Forms.Button();
			this.btnPhysiqueReport = new System.Windows.Forms.Button();
			this.lHeight = new System.Windows.Forms.Label();
			this.gbReport.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// printPreviewDialog1
			// 
			this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog1.Enabled = true;
			this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			this.printPreviewDialog1.Visible = false;
			// 
			// zgcCaloriesFromProtein
			// 
			this.zgcCaloriesFromProtein.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.zgcCaloriesFromProtein.IsAutoScrollRange = false;
			this.zgcCaloriesFromProtein.IsEnableHPan = true;
			this.zgcCaloriesFromProtein.IsEnableHZoom = true;
			this.zgcCaloriesFromProtein.IsEnableVPan = true;
			this.zgcCaloriesFromProtein.IsEnableVZoom = true;
			this.zgcCaloriesFromProtein.IsPrintFillPage = true;
			this.zgcCaloriesFromProtein.IsPrintKeepAspectRatio = true;
			this.zgcCaloriesFromProtein.IsScrollY2 = false;
			this.zgcCaloriesFromProtein.IsShowContextMenu = true;
			this.zgcCaloriesFromProtein.IsShowCopyMessage = true;
			this.zgcCaloriesFromProtein.IsShowCursorValues = false;
			this.zgcCaloriesFromProtein.IsShowHScrollBar = false;
			this.zgcCaloriesFromProtein.IsShowPointValues = false;
			this.zgcCaloriesFromProtein.IsShowVScrollBar = false;
			this.zgcCaloriesFromProtein.IsZoomOnMouseCenter = false;
			this.zgcCaloriesFromProtein.Location = new System.Drawing.Point(510, 235);
			this.zgcCaloriesFromProtein.Name = "zgcCaloriesFromProtein";
			this.zgcCaloriesFromProtein.PanButtons = System.Windows.Forms.MouseButtons.Left;
			this.zgcCaloriesFromProtein.PanButtons2 = System.Windows.Forms.MouseButtons.Middle;
			this.zgcCaloriesFromProtein.PanModifierKeys2 = System.Windows.Forms.Keys.None;
			this.zgcCaloriesFromProtein.PointDateFormat = "g";
			this.zgcCaloriesFromProtein.PointValueFormat = "G";
			this.zgcCaloriesFromProtein.ScrollMaxX = 0;
			this.zgcCaloriesFromProtein.ScrollMaxY = 0;
			this.zgcCaloriesFromProtein.ScrollMaxY2 = 0;
			this.zgcCaloriesFromProtein.ScrollMinX = 0;
			this.zgcCaloriesFromProtein.ScrollMinY = 0;
			this.zgcCaloriesFromProtein.ScrollMinY2 = 0;
			this.zgcCaloriesFromProtein.Size = new System.Drawing.Size(288, 209);
			this.zgcCaloriesFromProtein.TabIndex = 205;
			this.zgcCaloriesFromProtein.ZoomButtons = System.Windows.Forms.MouseButtons.Left;
			this.zgcCaloriesFromProtein.ZoomButtons2 = System.Windows.Forms.MouseButtons.None;
			this.zgcCaloriesFromProtein.ZoomModifierKeys = System.Windows.Forms.Keys.None;
			this.zgcCaloriesFromProtein.ZoomModifierKeys2 = System.Windows.Forms.Keys.None;
			this.zgcCaloriesFromProtein.ZoomStepFraction = 0.1;
			// 
			// zgcCaloriesFromCarbs
			// 
			this.zgcCaloriesFromCarbs.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.zgcCaloriesFromCarbs.IsAutoScrollRange = false;
			this.zgcCaloriesFromCarbs.IsEnableHPan = true;
			this.zgcCaloriesFromCarbs.IsEnableHZoom = true;
			this.zgcCaloriesFromCarbs.IsEnableVPan = true;
			this.zgcCaloriesFromCarbs.IsEnableVZoom = true;
			this.zgcCaloriesFromCarbs.IsPrintFillPage = true;
			this.zgcCaloriesFromCarbs.IsPrintKeepAspectRatio = true;
			this.zgcCaloriesFromCarbs.IsScrollY2 = false;
			this.zgcCaloriesFromCarbs.IsShowContextMenu = true;
			this.zgcCaloriesFromCarbs.IsShowCopyMessage = true;
			this.zgcCaloriesFromCarbs.IsShowCursorValues = false;
			this.zgcCaloriesFromCarbs.IsShowHScrollBar = false;
			this.zgcCaloriesFromCarbs.IsShowPointValues = false;
			this.zgcCaloriesFromCarbs.IsShowVScrollBar = false;
			this.zgcCaloriesFromCarbs.IsZoomOnMouseCenter = false;
			this.zgcCaloriesFromCarbs.Location = new System.Drawing.Point(510, 22);
			this.zgcCaloriesFromCarbs.Name = "zgcCaloriesFromCarbs";
			this.zgcCaloriesFromCarbs.PanButtons = System.Windows.Forms.MouseButtons.Left;
			this.zgcCaloriesFromCarbs.PanButtons2 = System.Windows.Forms.MouseButtons.Middle;
			this.zgcCaloriesFromCarbs.PanModifierKeys2 = System.Windows.Forms.Keys.None;
			this.zgcCaloriesFromCarbs.PointDateFormat = "g";
			this.zgcCaloriesFromCarbs.PointValueFormat = "G";
			this.zgcCaloriesFromCarbs.ScrollMaxX = 0;
			this.zgcCaloriesFromCarbs.ScrollMaxY = 0;
			this.zgcCaloriesFromCarbs.ScrollMaxY2 = 0;
			this.zgcCaloriesFromCarbs.ScrollMinX = 0;
			this.zgcCaloriesFromCarbs.ScrollMinY = 0;
			this.zgcCaloriesFromCarbs.ScrollMinY2 = 0;
			this.zgcCaloriesFromCarbs.Size = new System.Drawing.Size(288, 209);
			this.zgcCaloriesFromCarbs.TabIndex = 204;
			this.zgcCaloriesFromCarbs.ZoomButtons = System.Windows.Forms.MouseButtons.Left;
			this.zgcCaloriesFromCarbs.ZoomButtons2 = System.Windows.Forms.MouseButtons.None;
			this.zgcCaloriesFromCarbs.ZoomModifierKeys = System.Windows.Forms.Keys.None;
			this.zgcCaloriesFromCarbs.ZoomModifierKeys2 = System.Windows.Forms.Keys.None;
			this.zgcCaloriesFromCarbs.ZoomStepFraction = 0.1;
			// 
			// zgcCaloriesFromFat
			// 
			this.zgcCaloriesFromFat.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.zgcCaloriesFromFat.IsAutoScrollRange = false;
			this.zgcCaloriesFromFat.IsEnableHPan = true;
			this.zgcCaloriesFromFat.IsEnableHZoom = true;
			this.zgcCaloriesFromFat.IsEnableVPan = true;
			this.zgcCaloriesFromFat.IsEnableVZoom = true;
			this.zgcCaloriesFromFat.IsPrintFillPage = true;
			this.zgcCaloriesFromFat.IsPrintKeepAspectRatio = true;
			this.zgcCaloriesFromFat.IsScrollY2 = false;
			this.zgcCaloriesFromFat.IsShowContextMenu = true;
			this.zgcCaloriesFromFat.IsShowCopyMessage = true;
			this.zgcCaloriesFromFat.IsShowCursorValues = false;
			this.zgcCaloriesFromFat.IsShowHScrollBar = false;
			this.zgcCaloriesFromFat.IsShowPointValues = false;
			this.zgcCaloriesFromFat.IsShowVScrollBar = false;
			this.zgcCaloriesFromFat.IsZoomOnMouseCenter = false;
			this.zgcCaloriesFromFat.Location = new System.Drawing.Point(9, 235);
			this.zgcCaloriesFromFat.Name = "zgcCaloriesFromFat";
			this.zgcCaloriesFromFat.PanButtons = System.Windows.Forms.MouseButtons.Left;
			this.zgcCaloriesFromFat.PanButtons2 = System.Windows.Forms.MouseButtons.Middle;
			this.zgcCaloriesFromFat.PanModifierKeys2 = System.Windows.Forms.Keys.None;
			this.zgcCaloriesFromFat.PointDateFormat = "g";
			this.zgcCaloriesFromFat.PointValueFormat = "G";
			this.zgcCaloriesFromFat.ScrollMaxX = 0;
			this.zgcCaloriesFromFat.ScrollMaxY = 0;
			this.zgcCaloriesFromFat.ScrollMaxY2 = 0;
			this.zgcCaloriesFromFat.ScrollMinX = 0;
			this.zgcCaloriesFromFat.ScrollMinY = 0;
			this.zgcCaloriesFromFat.ScrollMinY2 = 0;
			this.zgcCaloriesFromFat.Size = new System.Drawing.Size(288, 209);
			this.zgcCaloriesFromFat.TabIndex = 203;
			this.zgcCaloriesFromFat.ZoomButtons = System.Windows.Forms.MouseButtons.Left;
			this.zgcCaloriesFromFat.ZoomButtons2 = System.Windows.Forms.MouseButtons.None;
			this.zgcCaloriesFromFat.ZoomModifierKeys = System.Windows.Forms.Keys.None;
			this.zgcCaloriesFromFat.ZoomModifierKeys2 = System.Windows.Forms.Keys.None;
			this.zgcCaloriesFromFat.ZoomStepFraction = 0.1;
			// 
			// zgcDailyCalories
			// 
			this.zgcDailyCalories.IsAutoScrollRange = false;
			this.zgcDailyCalories.IsEnableHPan = true;
			this.zgcDailyCalories.IsEnableHZoom = true;
			this.zgcDailyCalories.IsEnableVPan = true;
			this.zgcDailyCalories.IsEnableVZoom = true;
			this.zgcDailyCalories.IsPrintFillPage = true;
			this.zgcDailyCalories.IsPrintKeepAspectRatio = true;
			this.zgcDailyCalories.IsScrollY2 = false;
			this.zgcDailyCalories.IsShowContextMenu = true;
			this.zgcDailyCalories.IsShowCopyMessage = true;
			this.zgcDailyCalories.IsShowCursorValues = false;
			this.zgcDailyCalories.IsShowHScrollBar = false;
			this.zgcDailyCalories.IsShowPointValues = false;
			this.zgcDailyCalories.IsShowVScrollBar = false;
			this.zgcDailyCalories.IsZoomOnMouseCenter = false;
			this.zgcDailyCalories.Location = new System.Drawing.Point(6, 19);
			this.zgcDailyCalories.Name = "zgcDailyCalories";
			this.zgcDailyCalories.PanButtons = System.Windows.Forms.MouseButtons.Left;
			this.zgcDailyCalories.PanButtons2 = System.Windows.Forms.MouseButtons.Middle;
			this.zgcDailyCalories.PanModifierKeys2 = System.Windows.Forms.Keys.None;
			this.zgcDailyCalories.PointDateFormat = "g";
			this.zgcDailyCalories.PointValueFormat = "G";
			this.zgcDailyCalories.ScrollMaxX = 0;
			this.zgcDailyCalories.ScrollMaxY = 0;
			this.zgcDailyCalories.ScrollMaxY2 = 0;
			this.zgcDailyCalories.ScrollMinX = 0;
			this.zgcDailyCalories.ScrollMinY = 0;
			this.zgcDailyCalories.ScrollMinY2 = 0;
			this.zgcDailyCalories.Size = new System.Drawing.Size(288, 209);
			this.zgcDailyCalories.TabIndex = 202;
			this.zgcDailyCalories.ZoomButtons = System.Windows.Forms.MouseButtons.Left;
			this.zgcDailyCalories.ZoomButtons2 = System.Windows.Forms.MouseButtons.None;
			this.zgcDailyCalories.ZoomModifierKeys = System.Windows.Forms.Keys.None;
			this.zgcDailyCalories.ZoomModifierKeys2 = System.Windows.Forms.Keys.None;
			this.zgcDailyCalories.ZoomStepFraction = 0.1;
			// 
			// gbReport
			// 
			this.gbReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(231)))), ((int)(((byte)(230)))));
			this.gbReport.Controls.Add(this.groupBox4);
			this.gbReport.Controls.Add(this.panel2);
			this.gbReport.Controls.Add(this.panel1);
			this.gbReport.Controls.Add(this.zgcCaloriesFromProtein);
			this.gbReport.Controls.Add(this.zgcCaloriesFromCarbs);
			this.gbReport.Controls.Add(this.zgcCaloriesFromFat);
			this.gbReport.Controls.Add(this.zgcDailyCalories);
			this.gbReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbReport.Location = new System.Drawing.Point(0, 0);
			this.gbReport.Name = "gbReport";
			this.gbReport.Size = new System.Drawing.Size(807, 452);
			this.gbReport.TabIndex = 146;
			this.gbReport.TabStop = false;
			this.gbReport.Text = "Report";
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.groupBox4.Controls.Add(this.label27);
			this.groupBox4.Controls.Add(this.lProteinPerLeanWeight);
			this.groupBox4.Controls.Add(this.label45);
			this.groupBox4.Controls.Add(this.lDailyCalories);
			this.groupBox4.Controls.Add(this.lProtein);
			this.groupBox4.Controls.Add(this.lCarb);
			this.groupBox4.Controls.Add(this.lFat);
			this.groupBox4.Controls.Add(this.label32);
			this.groupBox4.Controls.Add(this.label34);
			this.groupBox4.Controls.Add(this.label35);
			this.groupBox4.Controls.Add(this.label39);
			this.groupBox4.Controls.Add(this.label38);
			this.groupBox4.Controls.Add(this.label37);
			this.groupBox4.Controls.Add(this.label36);
			this.groupBox4.Location = new System.Drawing.Point(304, 62);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(202, 250);
			this.groupBox4.TabIndex = 219;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Stats";
			// 
			// label27
			// 
			this.label27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(178, 169);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(13, 13);
			this.label27.TabIndex = 119;
			this.label27.Text = "g";
			// 
			// lProteinPerLeanWeight
			// 
			this.lProteinPerLeanWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lProteinPerLeanWeight.Location = new System.Drawing.Point(141, 169);
			this.lProteinPerLeanWeight.Name = "lProteinPerLeanWeight";
			this.lProteinPerLeanWeight.Size = new System.Drawing.Size(37, 13);
			this.lProteinPerLeanWeight.TabIndex = 118;
			this.lProteinPerLeanWeight.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(6, 169);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(137, 13);
			this.label45.TabIndex = 117;
			this.label45.Text = "Protein per 1lb of lean mass";
			// 
			// lDailyCalories
			// 
			this.lDailyCalories.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lDailyCalories.Location = new System.Drawing.Point(136, 69);
			this.lDailyCalories.Name = "lDailyCalories";
			this.lDailyCalories.Size = new System.Drawing.Size(60, 23);
			this.lDailyCalories.TabIndex = 113;
			this.lDailyCalories.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lProtein
			// 
			this.lProtein.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lProtein.Location = new System.Drawing.Point(141, 92);
			this.lProtein.Name = "lProtein";
			this.lProtein.Size = new System.Drawing.Size(37, 13);
			this.lProtein.TabIndex = 112;
			this.lProtein.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lCarb
			// 
			this.lCarb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lCarb.Location = new System.Drawing.Point(141, 118);
			this.lCarb.Name = "lCarb";
			this.lCarb.Size = new System.Drawing.Size(37, 13);
			this.lCarb.TabIndex = 111;
			this.lCarb.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lFat
			// 
			this.lFat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lFat.Location = new System.Drawing.Point(141, 145);
			this.lFat.Name = "lFat";
			this.lFat.Size = new System.Drawing.Size(37, 13);
			this.lFat.TabIndex = 110;
			this.lFat.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(6, 66);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(110, 13);
			this.label32.TabIndex = 90;
			this.label32.Text = "Your daily calories are";
			// 
			// label34
			// 
			this.label34.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(178, 145);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(13, 13);
			this.label34.TabIndex = 100;
			this.label34.Text = "g";
			// 
			// label35
			// 
			this.label35.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(178, 118);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(13, 13);
			this.label35.TabIndex = 99;
			this.label35.Text = "g";
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(6, 92);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(40, 13);
			this.label39.TabIndex = 93;
			this.label39.Text = "Protein";
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(6, 118);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(29, 13);
			this.label38.TabIndex = 94;
			this.label38.Text = "Carb";
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(6, 145);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(22, 13);
			this.label37.TabIndex = 95;
			this.label37.Text = "Fat";
			// 
			// label36
			// 
			this.label36.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(178, 92);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(13, 13);
			this.label36.TabIndex = 96;
			this.label36.Text = "g";
			// 
			// panel2
			// 
			this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.button3);
			this.panel2.Controls.Add(this.button2);
			this.panel2.Controls.Add(this.button1);
			this.panel2.Location = new System.Drawing.Point(304, 390);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(200, 54);
			this.panel2.TabIndex = 215;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(28, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(134, 13);
			this.label1.TabIndex = 218;
			this.label1.Text = "Select time period (months)";
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(70, 26);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(52, 23);
			this.button3.TabIndex = 217;
			this.button3.Text = "2";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(12, 26);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(52, 23);
			this.button2.TabIndex = 216;
			this.button2.Text = "1";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(131, 26);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(58, 23);
			this.button1.TabIndex = 215;
			this.button1.Text = "6";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// panel1
			// 
			this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.panel1.Controls.Add(this.btnGeneralreport);
			this.panel1.Controls.Add(this.btnPhysiqueReport);
			this.panel1.Location = new System.Drawing.Point(304, 22);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(200, 34);
			this.panel1.TabIndex = 210;
			// 
			// btnGeneralreport
			// 
			this.btnGeneralreport.Location = new System.Drawing.Point(12, 6);
			this.btnGeneralreport.Name = "btnGeneralreport";
			this.btnGeneralreport.Size = new System.Drawing.Size(83, 23);
			this.btnGeneralreport.TabIndex = 211;
			this.btnGeneralreport.Text = "General";
			this.btnGeneralreport.UseVisualStyleBackColor = true;
			this.btnGeneralreport.Click += new System.EventHandler(this.btnGeneralreport_Click);
			// 
			// btnPhysiqueReport
			// 
			this.btnPhysiqueReport.Location = new System.Drawing.Point(100, 6);
			this.btnPhysiqueReport.Name = "btnPhysiqueReport";
			this.btnPhysiqueReport.Size = new System.Drawing.Size(89, 23);
			this.btnPhysiqueReport.TabIndex = 210;
			this.btnPhysiqueReport.Text = "Physique";
			this.btnPhysiqueReport.UseVisualStyleBackColor = true;
			this.btnPhysiqueReport.Click += new System.EventHandler(this.btnPhysiqueReport_Click);
			// 
			// lHeight
			// 
			this.lHeight.AutoSize = true;
			this.lHeight.Location = new System.Drawing.Point(-26, 124);
			this.lHeight.Name = "lHeight";
			this.lHeight.Size = new System.Drawing.Size(38, 13);
			this.lHeight.TabIndex = 145;
			this.lHeight.Text = "inches";
			// 
			// SoldetraCalorieReportControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gbReport);
			this.Controls.Add(this.lHeight);
			this.Name = "SoldetraCalorieReportControl";
			this.Size = new System.Drawing.Size(807, 452);
			this.gbReport.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		// Contructor
		private void contructor() {
			// Properties and event handlers
			separator = nf.CurrencyDecimalSeparator;
			// Deferring initialiseReport to Load keeps the database reads out of the constructor.
			this.Load += new EventHandler(SoldetraCalorieReportControl_Load);
			gbReport.Resize += new System.EventHandler(this.gbReport_Resize);

			// Profile
			countDays = DateTime.DaysInMonth(date.Year, date.Month).ToString();

			// Properties
			nfi0.NumberDecimalSeparator = ".";
			// No group separator, so a value like 1500 prints as "1500.0" and parses back without
			// stripping commas.
			nfi0.NumberGroupSeparator = "";
			nfi0.NumberDecimalDigits = 0;
			nfi1.NumberDecimalSeparator = ".";
			nfi1.NumberGroupSeparator = "";
			nfi1.NumberDecimalDigits = 1;
		}

		// Form Resize
		private void gbReport_Resize(object sender, System.EventArgs e) {
			// Skips layout while the control itself has no area, which would size every chart to
			// zero.
			if (this.Size.Width == 0 || this.Size.Height == 0)
				return;

			// Every chart position and size is a fixed fraction of the group box; at the designed
			// 807 x 452 the daily chart lands at (6, 19) with size 290 x 211, and the carbs chart
			// at x = 807 * 0.632958 = 510, matching the designer layout.
			double gbWidth = gbReport.Size.Width;
			double gbHeight = gbReport.Size.Height;
			zgcDailyCalories.Location = new Point((int)(gbWidth * 0.00749), (int)(gbHeight * 0.0426));
			zgcDailyCalories.Size = new Size((int)(gbWidth * 0.35955), (int)(gbHeight * 0.468609));
			// Lower-left slot: y = 452 * 0.520179 = 235, directly under the daily chart.
			zgcCaloriesFromFat.Location = new Point((int)(gbWidth * 0.00749), (int)(gbHeight * 0.520179));
			zgcCaloriesFromFat.Size = new Size((int)(gbWidth * 0.35955), (int)(gbHeight * 0.468609));
			zgcCaloriesFromCarbs.Location = new Point((int)(gbWidth * 0.632958), (int)(gbHeight * 0.0426));
			zgcCaloriesFromCarbs.Size = new Size((int)(gbWidth * 0.35955), (int)(gbHeight * 0.468609));
			zgcCaloriesFromProtein.Location = new Point((int)(gbWidth * 0.632958), (int)(gbHeight * 0.520179));
			zgcCaloriesFromProtein.Size = new Size((int)(gbWidth * 0.35955), (int)(gbHeight * 0.468609));
		}

		// Form_Load
		private void SoldetraCalorieReportControl_Load(object sender, System.EventArgs e) {
			// Runs only on Load; later runs come from the period and recalculate buttons.
			initialiseReport();
		}

		#region Char Check
		/// <summary>
		/// KeyDown fires before KeyPress, so this decides per keystroke whether the following
		/// KeyPress is kept; only top-row digits, keypad digits and Backspace pass.
		/// </summary>
		private void tbInt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			allowedCharEntered = false;
			if ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) || e.KeyCode == Keys.Back) {
				allowedCharEntered = true;
			}
		}

		private void tbInt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if (!allowedCharEntered) {
				// Marking the press handled stops the character from reaching the text box.
				e.Handled = true;
			}
		}
		#endregion

		
		// Initialise Report
		private void initialiseReport() {
			//read the profileTable (only one row)
			refreshDTProfile();
			// Without a profile row the method returns before the graph calls, leaving labels and
			// charts as they were.
			if (dtProfile.Rows.Count == 0) return;

			DataRow rProfile = dtProfile.Rows[0];
			measurementSystem = rProfile["fMeasurementSystem"].ToString();
			// Both stay 0 when their column is empty, which makes leanWeight 0 and skips the
			// protein-per-pound label.
			Double totalWeight = 0;
			Double percentBodyFat = 0;
			// A DBNull field converts to "", so this treats missing and empty values alike.
			if (rProfile["fDailyCalories"].ToString() != "") {
				Double dailyCalories = Convert.ToDouble(rProfile["fDailyCalories"]);
				lDailyCalories.Text = dailyCalories.ToString("N", nfi1);
				}
			if (rProfile["fBodyFatPercentage"].ToString() != "") {
					percentBodyFat = Convert.ToDouble(rProfile["fBodyFatPercentage"]);
			}
			if (rProfile["fGrossWeightKg"].ToString() != "") {
				totalWeight = Convert.ToDouble(rProfile["fGrossWeightKg"]);
			}
			// Fat mass removed from total weight; 80 kg at 20 % body fat gives 80 - 16 = 64 kg.
			Double leanWeight = totalWeight - ((totalWeight * percentBodyFat) / 100);
			// Reads calories back from the label text instead of the row, so the label must have
			// been filled first.
			if (rProfile["fProteinPercentage"].ToString() != "" && rProfile["fCarbsPercentage"].ToString() != "" && rProfile["fFatPercentage"].ToString() != "" && lDailyCalories.Text != "") {
				Double dailyCalories;
                // The label uses "." from nfi1; swapping it for the culture's separator lets
                // Double.Parse read it under the current culture.
                if (lDailyCalories.Text.IndexOf('.') != -1)
                    dailyCalories =  Double.Parse(lDailyCalories.Text.Replace(".", separator));
                else if (lDailyCalories.Text.IndexOf(',') != -1)
                    dailyCalories =  Double.Parse(lDailyCalories.Text.Replace(",", separator));
                else
                    dailyCalories =  Double.Parse(lDailyCalories.Text);
				// Calories to grams, 4 kcal per gram for protein and carbs and 9 for fat: 2000
				// kcal at 30 % protein gives 2000 * 30 / 400 = 150 g; at 25 % fat, 2000 * 25 / 900
				// = 55.5, truncated by the int cast to 55.
				int txtIntProtein = (int)((dailyCalories * Convert.ToDouble(rProfile["fProteinPercentage"])) / (100 * 4));
				int txtIntCarbs = (int)((dailyCalories * Convert.ToDouble(rProfile["fCarbsPercentage"])) / (100 * 4));
				int txtIntFat = (int)((dailyCalories * Convert.ToDouble(rProfile["fFatPercentage"])) / (100 * 9));
				lProtein.Text = txtIntProtein.ToString();
				lCarb.Text = txtIntCarbs.ToString();
				lFat.Text = txtIntFat.ToString();
			}
			// The zero check keeps the division below from running on a missing weight.
			if (leanWeight != 0 && lProtein.Text != "") {
				double protein = Double.Parse(lProtein.Text);
				// Lean mass is converted from kilograms to pounds; 150 g over 64 kg (141.1 lb)
				// gives 1.06, shown as "1.1".
				Double proteinPerLb = protein / (leanWeight * 2.20462155342102);
				lProteinPerLeanWeight.Text = proteinPerLb.ToString("N", nfi1);
			}
            // Each builder runs its own query over the same countDays window ending at date.
            CreateGraphDilayCalories();
            CreateGraphCaloriesFromFat();
            CreateGraphcaloriesFromCarbs();
            CreateGraphCaloriesFromProtein();
		}

		// refreshDTProfile
		private void refreshDTProfile() {
			// Reset drops columns as well as rows, so Fill rebuilds the schema from the query.
			dtProfile.Reset();
			//define the last row
			String sql = "SELECT MAX(fDate) FROM ProfileTable WHERE [fDate] <= @Date";
			OleDbConnection connection = new OleDbConnection(conn);
			OleDbCommand cmd = new OleDbCommand(sql, connection);
			// OLE DB binds parameters by position, so the named placeholder only has to appear
			// once in the right order.
			cmd.Parameters.Add("@Date", OleDbType.Date).Value = date;
			connection.Open();
			DateTime maxDateFromProfileTable = new DateTime();
			try {
				// With no matching row MAX returns DBNull, the cast throws, and the empty catch
				// leaves the date at its default DateTime value.
				maxDateFromProfileTable = (DateTime)cmd.ExecuteScalar();
			} catch {
			} finally {
				connection.Close();
			}
			sql = "SELECT * FROM ProfileTable WHERE [fDate] = @Date";
			OleDbCommand cmd1 = new OleDbCommand(sql, connection);
			cmd1.Parameters.Add("@Date", OleDbType.Date).Value = maxDateFromProfileTable;
			OleDbDataAdapter adapter1 = new OleDbDataAdapter(cmd1);
			// Fill opens and closes the connection itself, so it runs after the earlier Close.
			adapter1.Fill(dtProfile);
		}

        /*------------------------------------------------------------
		 * Create Graph Dialy Calories
		 * ----------------------------------------------------------*/
		private void CreateGraphDilayCalories() {
            // Clearing first lets repeated runs from the period buttons replace the pane instead
            // of stacking a new one.
            zgcDailyCalories.MasterPane.PaneList.Clear();
			GraphPane pane1 = new GraphPane(this.zgcDailyCalories.ClientRectangle, "", "", "");
            this.zgcDailyCalories.MasterPane.PaneList.Add(pane1);
            pane1.FontSpec.FontColor = Color.Green;
			pane1.XAxis.IsShowGrid = true;
			pane1.YAxis.IsShowGrid = true;
			pane1.XAxis.GridColor = Color.LightGray;
			pane1.YAxis.GridColor = Color.LightGray;
            pane1.AxisFill = new Fill(Color.White, Color.FromArgb(255, 255, 210), -45F);
            // Set the Titles
            pane1.Title = "Total Daily Calories";
            pane1.XAxis.Type = AxisType.Date;
            pane1.XAxis.Title = "Date";
			PointPairList list1 = new PointPairList();
            // Result columns by index: 0 date, 1 calories, 2 carbs, 3 protein, 4 fat, each summed
            // per day; the chart builders read them by number.
            String sql = "SELECT fDate, SUM(fCalories), SUM(fTotalCarbohydrates), SUM(fProtein), SUM(fTotalFat) " +
						 "FROM NutritionTable " +
                         "WHERE [fDate] > @Date1 AND [fDate] <= @Date2 GROUP BY [fDate]";
			OleDbConnection connection = new OleDbConnection(conn);
            OleDbCommand myCommand = new OleDbCommand(sql, connection);
			// The window excludes its start date: with 30 days, the rows from the 30 days ending
			// on date, inclusive, are returned.
			TimeSpan ts = new TimeSpan(int.Parse(countDays), 0, 0, 0);
			DateTime newDate = date - ts;
			// Parameters are added in the order the placeholders appear, as OLE DB binding by
			// position requires.
			myCommand.Parameters.Add("@Date1", OleDbType.Date).Value = newDate;
			myCommand.Parameters.Add("@Date2", OleDbType.Date).Value = date;
            OleDbDataAdapter adapter = new OleDbDataAdapter(myCommand);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
			DataView dv = new DataView(dt);
			// Sorting by date makes the line run left to right across the date axis.
			dv.Sort = "fDate ASC";
			for (int row = 0; row < dv.Count; row++) {
				// XDate turns the day into the numeric date value the Date axis plots.
				double x1 = new XDate(Convert.ToDateTime(dv[row]["fDate"]));
				double y1 = Convert.ToDouble(dv[row][1]);
				list1.Add(x1, y1);
			}
			// The builders differ only in title, column, calorie factor, colour and symbol.
			LineItem curve2 = pane1.AddCurve("Total Calories", list1, Color.Black, SymbolType.Default);
			curve2.Line.Width = 2.0F;
			curve2.Symbol.Size = 9.0F;
			curve2.Symbol.Fill = new Fill(Color.White);

            // Set the Legend fonts
			pane1.Legend.FontSpec.Size = 17F;
			
			// Set the Title and Axis label fonts
            pane1.FontSpec.Size = 21F;

            // Calculate the Axis Scale Ranges
            this.zgcDailyCalories.AxisChange();
			
            // Make sure the Graph gets redrawn
            this.zgcDailyCalories.Refresh();
        }

		/*------------------------------------------------------------
		 * Create Graph Calories From Fat 
		 * ----------------------------------------------------------*/
		private void CreateGraphCaloriesFromFat() {
            zgcCaloriesFromFat.MasterPane.PaneList.Clear();
			GraphPane pane1 = new GraphPane(this.zgcCaloriesFromFat.ClientRectangle, "", "", "");
            this.zgcCaloriesFromFat.MasterPane.PaneList.Add(pane1);
            pane1.FontSpec.FontColor = Color.Green;
			pane1.XAxis.IsShowGrid = true;
			pane1.YAxis.IsShowGrid = true;
			pane1.XAxis.GridColor = Color.LightGray;
			pane1.YAxis.GridColor = Color.LightGray;
            pane1.AxisFill = new Fill(Color.White, Color.FromArgb(255, 255, 210), -45F);
            // Set the Titles
            pane1.Title = "Calories From Fat";
            pane1.XAxis.Type = AxisType.Date;
            pane1.XAxis.Title = "Date";
			pane1.YAxis.Title = "Calories";
			PointPairList list1 = new PointPairList();
            String sql = "SELECT fDate, SUM(fCalories), SUM(fTotalCarbohydrates), SUM(fProtein), SUM(fTotalFat) " +
						 "FROM NutritionTable " +
                         "WHERE [fDate] > @Date1 AND [fDate] <= @Date2 GROUP BY [fDate]";
			OleDbConnection connection = new OleDbConnection(conn);
            OleDbCommand myCommand = new OleDbCommand(sql, connection);
			TimeSpan ts = new TimeSpan(int.Parse(countDays), 0, 0, 0);
			DateTime newDate = date - ts;
			myCommand.Parameters.Add("@Date1", OleDbType.Date).Value = newDate;
			myCommand.Parameters.Add("@Date2", OleDbType.Date).Value = date;
            OleDbDataAdapter adapter = new OleDbDataAdapter(myCommand);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
			DataView dv = new DataView(dt);
			dv.Sort = "fDate ASC";
			for (int row = 0; row < dv.Count; row++) {
				double x1 = new XDate(Convert.ToDateTime(dv[row]["fDate"]));
				// Column 4 is grams of fat; times 9 gives calories, so 60 g plots as 540.
				double y1 = Convert.ToDouble(dv[row][4])*9;
				list1.Add(x1, y1);
			}
			LineItem curve2 = pane1.AddCurve("From fat", list1, Color.Blue, SymbolType.Triangle);
			curve2.Line.Width = 2.0F;
			curve2.Symbol.Size = 9.0F;
			curve2.Symbol.Fill = new Fill(Color.White);

            // Set the Legend fonts
			pane1.Legend.FontSpec.Size = 17F;

			// Set the Title and Axis label fonts
			pane1.FontSpec.Size = 21F;

            // Calculate the Axis Scale Ranges
            this.zgcCaloriesFromFat.AxisChange();
            // Make sure the Graph gets redrawn
            this.zgcCaloriesFromFat.Refresh();
        }

		/*------------------------------------------------------------
		 * Create Graph Calories From Carbs
		 * ----------------------------------------------------------*/
		private void CreateGraphcaloriesFromCarbs() {
            zgcCaloriesFromCarbs.MasterPane.PaneList.Clear();
			GraphPane pane1 = new GraphPane(this.zgcCaloriesFromCarbs.ClientRectangle, "", "", "");
            this.zgcCaloriesFromCarbs.MasterPane.PaneList.Add(pane1);
            pane1.FontSpec.FontColor = Color.Green;
			pane1.XAxis.IsShowGrid = true;
			pane1.YAxis.IsShowGrid = true;
			pane1.XAxis.GridColor = Color.LightGray;
			pane1.YAxis.GridColor = Color.LightGray;
            pane1.AxisFill = new Fill(Color.White, Color.FromArgb(255, 255, 210), -45F);
            // Set the Titles
            pane1.Title = "Calories From Carbs";
            pane1.XAxis.Type = AxisType.Date;
            pane1.XAxis.Title = "Date";
			pane1.YAxis.Title = "Calories";
			PointPairList list1 = new PointPairList();
            String sql = "SELECT fDate, SUM(fCalories), SUM(fTotalCarbohydrates), SUM(fProtein), SUM(fTotalFat) " +
						 "FROM NutritionTable " +
                         "WHERE [fDate] > @Date1 AND [fDate] <= @Date2 GROUP BY [fDate]";
			OleDbConnection connection = new OleDbConnection(conn);
            OleDbCommand myCommand = new OleDbCommand(sql, connection);
			TimeSpan ts = new TimeSpan(int.Parse(countDays), 0, 0, 0);
			DateTime newDate = date - ts;
			myCommand.Parameters.Add("@Date1", OleDbType.Date).Value = newDate;
			myCommand.Parameters.Add("@Date2", OleDbType.Date).Value = date;
            OleDbDataAdapter adapter = new OleDbDataAdapter(myCommand);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
			DataView dv = new DataView(dt);
			dv.Sort = "fDate ASC";
			//Carbs
			for (int row = 0; row < dv.Count; row++) {
				double x1 = new XDate(Convert.ToDateTime(dv[row]["fDate"]));
				// Column 2 is grams of carbohydrate, times 4 for calories.
				double y1 = Convert.ToDouble(dv[row][2])*4;
				list1.Add(x1, y1);
			}
			LineItem curve3 = pane1.AddCurve("From carbs", list1, Color.Red, SymbolType.Diamond);
			curve3.Line.Width = 2.0F;
			curve3.Symbol.Size = 9.0F;
			curve3.Symbol.Fill = new Fill(Color.White);
            // Set the Legend fonts
			pane1.Legend.FontSpec.Size = 17F;

			// Set the Title and Axis label fonts
			pane1.FontSpec.Size = 21F;

            // Calculate the Axis Scale Ranges
            this.zgcCaloriesFromCarbs.AxisChange();
            // Make sure the Graph gets redrawn
            this.zgcCaloriesFromCarbs.Refresh();
        }

		/*------------------------------------------------------------
		 * Create Graph CaloriesFromProtein
		 * ----------------------------------------------------------*/
		private void CreateGraphCaloriesFromProtein() {
            zgcCaloriesFromProtein.MasterPane.PaneList.Clear();
			GraphPane pane1 = new GraphPane(this.zgcCaloriesFromProtein.ClientRectangle, "", "", "");
            this.zgcCaloriesFromProtein.MasterPane.PaneList.Add(pane1);
            pane1.FontSpec.FontColor = Color.Green;
			pane1.XAxis.IsShowGrid = true;
			pane1.YAxis.IsShowGrid = true;
			pane1.XAxis.GridColor = Color.LightGray;
			pane1.YAxis.GridColor = Color.LightGray;
            pane1.AxisFill = new Fill(Color.White, Color.FromArgb(255, 255, 210), -45F);
            // Set the Titles
            pane1.Title = "Calories From Protein";
            pane1.XAxis.Type = AxisType.Date;
            pane1.XAxis.Title = "Date";
			pane1.YAxis.Title = "Calories";
			PointPairList list1 = new PointPairList();
            String sql = "SELECT fDate, SUM(fCalories), SUM(fTotalCarbohydrates), SUM(fProtein), SUM(fTotalFat) " +
						 "FROM NutritionTable " +
                         "WHERE [fDate] > @Date1 AND [fDate] <= @Date2 GROUP BY [fDate]";
			OleDbConnection connection = new OleDbConnection(conn);
            OleDbCommand myCommand = new OleDbCommand(sql, connection);
			TimeSpan ts = new TimeSpan(int.Parse(countDays), 0, 0, 0);
			DateTime newDate = date - ts;
			myCommand.Parameters.Add("@Date1", OleDbType.Date).Value = newDate;
			myCommand.Parameters.Add("@Date2", OleDbType.Date).Value = date;
            OleDbDataAdapter adapter = new OleDbDataAdapter(myCommand);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
			DataView dv = new DataView(dt);
			dv.Sort = "fDate ASC";
			//Protein
			for (int row = 0; row < dv.Count; row++) {
				double x1 = new XDate(Convert.ToDateTime(dv[row]["fDate"]));
				// Column 3 is grams of protein, times 4 for calories.
				double y1 = Convert.ToDouble(dv[row][3])*4;
				list1.Add(x1, y1);
			}
			LineItem curve2 = pane1.AddCurve("From protein", list1, Color.Green, SymbolType.Circle);
			curve2.Line.Width = 2.0F;
			curve2.Symbol.Size = 9.0F;
			curve2.Symbol.Fill = new Fill(Color.White);
            // Set the Legend fonts
			pane1.Legend.FontSpec.Size = 17F;

			// Set the Title and Axis label fonts
			pane1.FontSpec.Size = 21F;

            // Calculate the Axis Scale Ranges
            this.zgcCaloriesFromProtein.AxisChange();
            // Make sure the Graph gets redrawn
            this.zgcCaloriesFromProtein.Refresh();
        }
		
		/*------------------------------------------------------------
		 * Recalculate
		 * ----------------------------------------------------------*/
		private void btnRecalculate_Click(object sender, System.EventArgs e) {
			// Rereads the profile and rebuilds all four charts with the current countDays.
			initialiseReport();
		}

		/*------------------------------------------------------------
		 * Print
		 * ----------------------------------------------------------*/
		private void print(Boolean printWithFoto) {
			// This must happen here!
			gbReport.BackColor = Color.White;
            // Enlarging the control relays out the docked group box, which raises gbReport_Resize
            // and scales the four charts up with it.
            this.Size = new Size(3000, 3000);
			gbReport.Size = new Size(2828, 2000);
			// Resize fonts
			lHeight.Font = new Font("Microsoft Sans Serif", 24F);
			// Larger fonts keep labels readable at the enlarged print size.
			gbReport.Font = new Font("Microsoft Sans Serif", 24F);
			// Control Print
			ControlPrint cPrint = new ControlPrint();
			// Landscape, colour, and a stretched control, sized from CalculateSize, printed
			// through the modal preview dialog.
			cPrint.DefaultPageSettings.Margins = new Margins(10, 10, 10, 10);
			cPrint.DefaultPageSettings.Landscape = true;
			cPrint.StretchControl = true;
			cPrint.SetControl(gbReport);
			cPrint.PrintWidth = cPrint.CalculateSize().Width;
			cPrint.PrintHeight = cPrint.CalculateSize().Height;
			cPrint.DefaultPageSettings.Color = true;
			printPreviewDialog1.Document = cPrint;
			printPreviewDialog1.ShowDialog();
		}
	
		/// <summary>
		/// Records the chosen report in the shared switcher before asking the base control to
		/// update.
		/// </summary>
		private void btnGeneralreport_Click(object sender, System.EventArgs e) {
			SwithReport.SetReport = SwReport.general;
			OnUpdateControl();
		}

		/// <summary>
		/// Converts a month count into days back from date; one month back from the 15th of a month
		/// that follows a 30-day month gives 30 days, and six months can give 181 to 184 days
		/// depending on month lengths.
		/// </summary>
		private void SetCountdays(int countMonth ) {
		 // Keeps only the calendar date, so any time of day on date adds to the difference and
		 // Days keeps whole days only.
		 DateTime dateProfile = new DateTime(date.Year,date.Month,date.Day);
		   dateProfile = dateProfile.AddMonths(-countMonth);   
	      TimeSpan days ;  
		     days=date-dateProfile;  
		     countDays = days.Days.ToString();
		     // Rebuilds the labels and all charts for the new window.
		     initialiseReport();
		}
		/// <summary>
		/// Button labelled "1": one-month window.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e) {
			SetCountdays(1);
		}

		/// <summary>
		/// Button labelled "2": two-month window.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e) {
			SetCountdays(2);
		}
		/// <summary>
		/// Button labelled "6": six-month window.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e) {
			SetCountdays(6);
		}

		/// <summary>
		/// Same pattern as the General button, selecting the physique report instead.
		/// </summary>
		private void btnPhysiqueReport_Click(object sender, System.EventArgs e) {
			SwithReport.SetReport = SwReport.physique;
			OnUpdateControl();
		}

		/// <summary>
		/// Same full rerun as btnRecalculate_Click.
		/// </summary>
		private void btnRecalculate_Click_1(object sender, System.EventArgs e) {
		 initialiseReport();
		}
    }
}
