/*
 * Builds a printable health report control: it finds the profile row in effect on a chosen report
 * date in an OLE DB database, fills the user-info labels from it, and draws five ZedGraph charts
 * over the window of days ending on that date (weight breakdown, exercise calories, food calories,
 * a combined body index and a macronutrient pie). The constructors run contructor, which wires
 * handlers, writes the date into the masked box and sets up number formats. The Load event or the
 * Recalculate button then runs initialiseReport, which parses the box back into the date field
 * before any query. The chart methods read the shared conn, date, tbDays and measurementSystem
 * fields, so initialiseReport must set them before calling the charts. The print path enlarges and
 * restyles the report group box and shows it in a print preview.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using PrintControl;
using ZedGraph;

namespace FendeNo
{
	/// <summary>
	/// Report user control; every data load flows through initialiseReport, which refreshes the
	/// profile table and then redraws all five charts.
	/// </summary>
	public class FendeNo : BaseReportConrtol
	{
		public FendeNo()
		{
			InitializeComponent();
			contructor();
		}

		/// <summary>
		/// Uses the caller's connection string and report date in place of the field defaults, so
		/// the later Load-time queries and date box use them.
		/// </summary>
		public FendeNo(string conn, DateTime date)
		{
			InitializeComponent();
			this.conn = conn;
			this.date = date;
			contructor();
		}

		/// <summary>
		/// Calls print inside the constructor, right after setup, so the modal preview dialog opens
		/// before the constructor returns.
		/// </summary>
		public FendeNo(string conn, DateTime date, bool printWithFoto)
		{
			InitializeComponent();
			this.conn = conn;
			this.date = date;
			contructor();
			print(printWithFoto);
		}

		/// <summary>
		/// Handlers are attached here rather than in InitializeComponent, so every constructor must
		/// call this after InitializeComponent has created the controls.
		/// </summary>
		private void contructor()
		{
			this.Load += new System.EventHandler(this.FendeNo_Load);
			this.gbReport.Resize += new System.EventHandler(this.gbReport_Resize);
			this.tbDays.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbInt_KeyDown);
			this.tbDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbInt_KeyPress);
			// Pads day and month to two digits so the text lines up with the "00/00/0000" mask,
			// e.g. day 5 and month 3 become "05" and "03".
			string d;
			if (this.date.Day > 9)
			{
				d = this.date.Day.ToString();
			}
			else
			{
				d = "0" + this.date.Day.ToString();
			}
			string m;
			if (this.date.Month > 9)
			{
				m = this.date.Month.ToString();
			}
			else
			{
				m = "0" + this.date.Month.ToString();
			}
			string y;
			if (this.date.Year > 999)
			{
				y = this.date.Year.ToString();
			}
			else if (this.date.Year > 99)
			{
				y = "00" + this.date.Year.ToString();
			}
			else if (this.date.Year > 9)
			{
				y = "000" + this.date.Year.ToString();
			}
			else
			{
				y = "0000" + this.date.Year.ToString();
			}
			// initialiseReport later reads this text back by position, so the separators must stay
			// at index 2 and 5.
			this.mtbDate.Text = d + '/' + m + '/' + y;
			// Both formats use "." as the decimal point with no grouping whatever the machine
			// culture; with "N" and nfi1, 1234.56 prints as "1234.6".
			this.nfi0.NumberDecimalSeparator = ".";
			this.nfi0.NumberGroupSeparator = "";
			this.nfi0.NumberDecimalDigits = 0;
			this.nfi1.NumberDecimalSeparator = ".";
			this.nfi1.NumberGroupSeparator = "";
			this.nfi1.NumberDecimalDigits = 1;
		}

		/// <summary>
		/// Lays out every chart, the photo and the info panel as fixed fractions of gbReport, so
		/// the report scales with the group box, including the large size set by print.
		/// </summary>
		private void gbReport_Resize(object sender, System.EventArgs e)
		{
			// Skips layout while the control has no area, e.g. when minimized, so no child gets a
			// zero or negative size.
			if (this.Size.Width == 0 || this.Size.Height == 0)
			{
				return;
			}
			double width = gbReport.Size.Width;
			double height = gbReport.Size.Height;
			// At the design size of 801 by 446 the fractions reproduce the designer layout: 801 ×
			// 0.00749 ≈ 6, 446 × 0.0426 ≈ 19, and 801 × 0.35955 ≈ 288.
			zgcWeights.Location = new System.Drawing.Point((int)(width * 0.00749), (int)(height * 0.0426));
			zgcWeights.Size = new System.Drawing.Size((int)(width * 0.35955), (int)(height * 0.468609));
			zgcCalories.Location = new System.Drawing.Point((int)(width * 0.00749), (int)(height * 0.520179));
			zgcCalories.Size = new System.Drawing.Size((int)(width * 0.35955), (int)(height * 0.468609));
			zgcExercises.Location = new System.Drawing.Point((int)(width * 0.632958), (int)(height * 0.0426));
			zgcExercises.Size = new System.Drawing.Size((int)(width * 0.35955), (int)(height * 0.468609));
			zgcBBI.Location = new System.Drawing.Point((int)(width * 0.632958), (int)(height * 0.520179));
			zgcBBI.Size = new System.Drawing.Size((int)(width * 0.35955), (int)(height * 0.468609));
			pbPhoto.Location = new System.Drawing.Point((int)(width * 0.368289), (int)(height * 0.020179));
			pbPhoto.Size = new System.Drawing.Size((int)(width * 0.263420), (int)(height * 0.286995));
			zgcPieCalories.Location = new System.Drawing.Point((int)(width * 0.368289), (int)(height * 0.307174));
			zgcPieCalories.Size = new System.Drawing.Size((int)(width * 0.263420), (int)(height * 0.322869));

			panelUserInfo.Location = new System.Drawing.Point((int)(width * 0.368289), (int)(height * 0.632286));
			panelUserInfo.Size = new System.Drawing.Size((int)(width * 0.263420), (int)(height * 0.363228));
		}

		/// <summary>
		/// tbDays must hold a number before initialiseReport runs, because every chart method
		/// parses it as the day count of its window.
		/// </summary>
		private void FendeNo_Load(object sender, System.EventArgs e)
		{
			tbDays.Text = "28";
			initialiseReport();
		}

		/// <summary>
		/// Runs before KeyPress for the same keystroke and records whether the key is a digit (top
		/// row or keypad) or Backspace.
		/// </summary>
		private void tbInt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			allowedCharEntered = false;
			if ((e.KeyCode >= System.Windows.Forms.Keys.D0 && e.KeyCode <= System.Windows.Forms.Keys.D9)
			    || (e.KeyCode >= System.Windows.Forms.Keys.NumPad0 && e.KeyCode <= System.Windows.Forms.Keys.NumPad9)
			    || e.KeyCode == System.Windows.Forms.Keys.Back)
			{
				allowedCharEntered = true;
			}
		}

		/// <summary>
		/// Rejects any character whose KeyDown did not mark it as allowed, so tbDays only ever
		/// receives digits; pasted text is not filtered here.
		/// </summary>
		private void tbInt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (allowedCharEntered == false)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Parses the date box, loads the latest profile on or before that date into the labels,
		/// then redraws all charts; any validation failure shows a message and leaves the previous
		/// report on screen.
		/// </summary>
		private void initialiseReport()
		{
			// Positions 0-1, 3-4 and 6 onward match the dd/mm/yyyy mask; Trim removes blanks so an
			// unfilled part comes out empty.
			string sDay = mtbDate.Text.Substring(0, 2).Trim();
			string sMonth = mtbDate.Text.Substring(3, 2).Trim();
			string sYear = mtbDate.Text.Substring(6).Trim();
			if (sDay == "" || sMonth == "" || sYear == "")
			{
				System.Windows.Forms.MessageBox.Show("Please enter report date", "Error", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Hand);
				return;
			}
			int day = int.Parse(sDay);
			int month = int.Parse(sMonth);
			int year = int.Parse(sYear);
			// The range check catches plain out-of-range parts; day 31 with month 2 passes here
			// and is caught instead when DateTime rejects it below.
			if (day < 1 || day > 31 || month < 1 || month > 12)
			{
				System.Windows.Forms.MessageBox.Show("Please enter report date properly in day/month/year format", "Error",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				return;
			}
			try
			{
				date = new DateTime(year, month, day);
			}
			catch (Exception)
			{
				System.Windows.Forms.MessageBox.Show("Please enter report date properly in day/month/year format", "Error",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				return;
			}
			refreshDTProfile();
			// No profile row on or before the date leaves the labels and charts as they were.
			if (dtProfile.Rows.Count == 0)
			{
				return;
			}
			DataRow dr = dtProfile.Rows[0];
			// Stored in a field because CreateGraphWeights reads it to pick kilograms or pounds.
			measurementSystem = dr["fMeasurementSystem"].ToString();
			// The photo is only loaded when a user name is present; a load failure is ignored and
			// the picture box keeps whatever image it had.
			if (dr["fUserName"].ToString() != "")
			{
				try
				{
					pbPhoto.Load(Convert.ToString(dr["fPicturePath"]));
				}
				catch (Exception)
				{
				}
			}
			lUserName.Text = Convert.ToString(dr["fUserName"]);
			// Empty fields leave the matching label unchanged rather than clearing it.
			if (dr["fBMI"].ToString() != "")
			{
				double bmi = Convert.ToDouble(dr["fBMI"]);
				lBMI.Text = bmi.ToString("N", nfi1);
			}
			if (dr["fMeasurementSystem"].ToString() == "Imperial")
			{
				if (dr["fGrossWeightKg"].ToString() != "")
				{
					// Converts kilograms to pounds, e.g. 80 kg × 2.2046215 = 176.37, shown as
					// "176.4".
					double c = Convert.ToDouble(dr["fGrossWeightKg"]) * 2.2046215;
					lWeight.Text = c.ToString("N", nfi1);
				}
				lWeightUnits.Text = "lbs";
			}
			else
			{
				if (dr["fGrossWeightKg"].ToString() != "")
				{
					double c = Convert.ToDouble(dr["fGrossWeightKg"]);
					lWeight.Text = c.ToString("N", nfi1);
				}
				lWeightUnits.Text = "kg";
			}
			if (dr["fBodyFatPercentage"].ToString() != "")
			{
				double bodyFatPercentage = Convert.ToDouble(dr["fBodyFatPercentage"]);
				lBodyFatPercentage.Text = bodyFatPercentage.ToString("N", nfi1);
			}
			// All chart methods use the date just parsed and the profile's measurement system, so
			// they run last.
			CreateGraphWeights();
			CreateGraphCalories();
			CreateGraphExercises();
			CreateGraphBBI();
			CreateGraphPieCalories();
		}

		IContainer components;
		System.Windows.Forms.Label lHeight;
		System.Windows.Forms.GroupBox gbReport;
		System.Windows.Forms.PictureBox pbPhoto;
		ZedGraph.ZedGraphControl zgcWeights;
		ZedGraph.ZedGraphControl zgcCalories;
		ZedGraph.ZedGraphControl zgcExercises;
		ZedGraph.ZedGraphControl zgcBBI;
		ZedGraph.ZedGraphControl zgcPieCalories;
		System.Windows.Forms.Panel panelUserInfo;
		System.Windows.Forms.MaskedTextBox mtbDate;
		System.Windows.Forms.TextBox tbDays;
		System.Windows.Forms.Label label2;
		System.Windows.Forms.Label label1;
		System.Windows.Forms.Button btnRecalculate;
		System.Windows.Forms.Label lUserName;
		System.Windows.Forms.Label lBBI;
		System.Windows.Forms.Label label4;
		System.Windows.Forms.Label label5;
		System.Windows.Forms.Label lWeight;
		System.Windows.Forms.Label lBMI;
		System.Windows.Forms.Label lBodyFatPercentage;
		System.Windows.Forms.Label label41;
		System.Windows.Forms.Label label29;
		System.Windows.Forms.Label label33;
		System.Windows.Forms.Label lWeightUnits;
		System.Windows.Forms.Label label7;
		System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;

		/// <summary>
		/// Default connection used by the parameterless constructor; the other constructors
		/// overwrite it.
		/// </summary>
		private string conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=newuser.soldetra";
		private string measurementSystem = "Metric";
		private DateTime date = new System.DateTime(2006, 06, 30);
		private DataTable dtProfile = new DataTable();
		private NumberFormatInfo nfi0 = new System.Globalization.NumberFormatInfo();
		private NumberFormatInfo nfi1 = new System.Globalization.NumberFormatInfo();
		/// <summary>
		/// Set by tbInt_KeyDown and read by tbInt_KeyPress for the same keystroke.
		/// </summary>
		private bool allowedCharEntered;

		/// <summary>
		/// Two queries: the first finds the latest profile date on or before the report date, the
		/// second loads every row stored with exactly that date into dtProfile.
		/// </summary>
		private void refreshDTProfile()
		{
			// Reset clears both rows and columns, so the table takes the schema of the new query
			// each time.
			dtProfile.Reset();
			string sql1 = "SELECT MAX(fDate) FROM ProfileTable WHERE [fDate] <= @Date";
			OleDbConnection cnn = new OleDbConnection(conn);
			OleDbCommand cmd1 = new OleDbCommand(sql1, cnn);
			cmd1.Parameters.Add("@Date", OleDbType.Date).Value = date;
			cnn.Open();
			DateTime maxDate = new DateTime();
			try
			{
				// With no earlier profile the scalar is DBNull, the cast throws, the catch
				// swallows it, and maxDate keeps the DateTime default, which the second query then
				// looks up.
				maxDate = (DateTime)cmd1.ExecuteScalar();
			}
			catch
			{
			}
			finally
			{
				cnn.Close();
			}
			sql1 = "SELECT * FROM ProfileTable WHERE [fDate] = @Date";
			OleDbCommand cmd2 = new OleDbCommand(sql1, cnn);
			cmd2.Parameters.Add("@Date", OleDbType.Date).Value = maxDate;
			OleDbDataAdapter adapter = new OleDbDataAdapter(cmd2);
			// The connection is closed here; Fill opens it for the query and closes it again.
			adapter.Fill(dtProfile);
		}

		/// <summary>
		/// Plots gross weight, and lean and fat mass where body fat is known, for profile rows
		/// dated after report date minus tbDays days and up to and including the report date.
		/// </summary>
		private void CreateGraphWeights()
		{
			zgcWeights.MasterPane.PaneList.Clear();
			GraphPane myPane = new GraphPane(zgcWeights.ClientRectangle, "", "", "");
			zgcWeights.MasterPane.PaneList.Add(myPane);
			myPane.FontSpec.FontColor = Color.Green;
			// set the x and y axis grids to true
			myPane.XAxis.IsShowGrid = true;
			myPane.YAxis.IsShowGrid = true;
			myPane.XAxis.GridColor = Color.LightGray;
			myPane.YAxis.GridColor = Color.LightGray;
			myPane.AxisFill = new Fill(Color.White, Color.FromArgb(255, 255, 210), -45.0f);
			myPane.Title = "Body weight";
			myPane.XAxis.Type = AxisType.Date;
			myPane.XAxis.Title = "Date";
			if (measurementSystem == "Metric")
			{
				myPane.YAxis.Title = "Kg";
			}
			else
			{
				myPane.YAxis.Title = "Lbs";
			}
			double x;
			double y1, y2, y3;
			PointPairList list1 = new PointPairList();
			PointPairList list2 = new PointPairList();
			PointPairList list3 = new PointPairList();
			string sql1 = "SELECT * FROM ProfileTable WHERE [fDate] > @Date1 AND [fDate] <= @Date2";
			OleDbConnection cnn = new OleDbConnection(conn);
			OleDbCommand cmd1 = new OleDbCommand(sql1, cnn);
			// The lower bound is exclusive: with 28 days the window holds the report date and the
			// 27 days before it.
			TimeSpan ts = new TimeSpan(int.Parse(tbDays.Text), 0, 0, 0);
			DateTime date0 = date - ts;
			cmd1.Parameters.Add("@Date1", OleDbType.Date).Value = date0;
			cmd1.Parameters.Add("@Date2", OleDbType.Date).Value = date;
			OleDbDataAdapter adapter = new OleDbDataAdapter(cmd1);
			DataTable dt = new DataTable();
			adapter.Fill(dt);
			DataView dv = new DataView(dt);
			// The query has no ORDER BY, so the view sorts by date to draw the lines left to
			// right.
			dv.Sort = "fDate ASC";
			for (int i = 0; i < dv.Count; i++)
			{
				// Rows without a weight are skipped entirely; rows without body fat add only a
				// gross point, so the Lean and Fat curves can have fewer points than Gross.
				if (dv[i]["fGrossWeightKg"].ToString() == "")
				{
					continue;
				}
				x = new XDate(Convert.ToDateTime(dv[i]["fDate"]));
				double weight;
				if (measurementSystem == "Metric")
				{
					weight = Convert.ToDouble(dv[i]["fGrossWeightKg"]);
				}
				else
				{
					weight = Convert.ToDouble(dv[i]["fGrossWeightKg"])*2.2046215;
				}
				y1 = weight;
				list1.Add(x, y1);
				if (dv[i]["fBodyFatPercentage"].ToString() != "")
				{
					double f = Convert.ToDouble(dv[i]["fBodyFatPercentage"]);
					// Splits weight by fat percentage, e.g. 80 kg at 25% gives 20 kg fat and 60 kg
					// lean.
					y3 = weight * f/100;
					y2 = weight - weight * f/100;
					list2.Add(x, y2);
					list3.Add(x, y3);
				}
			}
			LineItem myCurve1 = myPane.AddCurve("Gross", list1, Color.Red, SymbolType.Default);
			myCurve1.Line.Width = 2.0f;
			myCurve1.Symbol.Size = 9f;
			myCurve1.Symbol.Fill = new Fill(Color.White);
			LineItem myCurve2 = myPane.AddCurve("Lean", list2, Color.Green, SymbolType.Diamond);
			myCurve2.Line.Width = 2.0f;
			myCurve2.Symbol.Size = 9f;
			myCurve2.Symbol.Fill = new Fill(Color.White);
			LineItem myCurve3 = myPane.AddCurve("Fat", list3, Color.Blue, SymbolType.Circle);
			myCurve3.Line.Width = 2.0f;
			myCurve3.Symbol.Size = 9f;
			myCurve3.Symbol.Fill = new Fill(Color.White);
			myPane.Legend.FontSpec.Size = 17f;
			myPane.FontSpec.Size = 21f;
			zgcWeights.AxisChange();
			zgcWeights.Refresh();
		}

		/// <summary>
		/// Plots the sum of calories burned per workout date over the same window of days.
		/// </summary>
		private void CreateGraphCalories()
		{
			zgcCalories.MasterPane.PaneList.Clear();
			GraphPane myPane = new GraphPane(zgcCalories.ClientRectangle, "", "", "");
			zgcCalories.MasterPane.PaneList.Add(myPane);
			myPane.FontSpec.FontColor = Color.Green;
			// set the x and y axis grids to true
			myPane.XAxis.IsShowGrid = true;
			myPane.YAxis.IsShowGrid = true;
			myPane.XAxis.GridColor = Color.LightGray;
			myPane.YAxis.GridColor = Color.LightGray;
			myPane.AxisFill = new Fill(Color.White, Color.FromArgb(255, 255, 210), -45.0f);
			myPane.Title = "Calories from exercise";
			myPane.XAxis.Type = AxisType.Date;
			myPane.XAxis.Title = "Date";
			myPane.YAxis.Title = "Calories";
			double x, y;
			PointPairList list = new PointPairList();
			string sql = "SELECT fDate, SUM( fCaloriesBurned) FROM WorkoutTable WHERE [fDate] > @Date1 AND [fDate] <= @Date2 GROUP BY [fDate]";
			OleDbConnection cnn = new OleDbConnection(conn);
			OleDbCommand cmd = new OleDbCommand(sql, cnn);
			TimeSpan ts = new TimeSpan(int.Parse(tbDays.Text), 0, 0, 0);
			DateTime date0 = date - ts;
			cmd.Parameters.Add("@Date1", OleDbType.Date).Value = date0;
			cmd.Parameters.Add("@Date2", OleDbType.Date).Value = date;
			OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
			DataTable dt = new DataTable();
			adapter.Fill(dt);
			DataView dv = new DataView(dt);
			// No sort is applied here, so points follow the order in which the grouped query
			// returns dates.
			for (int i = 0; i < dv.Count; i++)
			{
				x = new XDate(Convert.ToDateTime(dv[i]["fDate"]));
				// Column 1 is the unnamed SUM of fCaloriesBurned, read by index because it has no
				// alias.
				y = Convert.ToDouble(dv[i][1]);
				list.Add(x, y);
			}
			LineItem myCurve = myPane.AddCurve("From exercise", list, Color.Blue, SymbolType.Triangle);
			myCurve.Line.Width = 2.0f;
			myCurve.Symbol.Size = 9f;
			myCurve.Symbol.Fill = new Fill(Color.White);
			myPane.Legend.FontSpec.Size = 17f;
			myPane.FontSpec.Size = 21f;
			zgcCalories.AxisChange();
			zgcCalories.Refresh();
		}

		/// <summary>
		/// Plots daily total food calories from the nutrition table over the window; only the first
		/// summed column, calories, is drawn.
		/// </summary>
		private void CreateGraphExercises()
		{
			zgcExercises.MasterPane.PaneList.Clear();
			GraphPane myPane = new GraphPane(zgcExercises.ClientRectangle, "", "", "");
			zgcExercises.MasterPane.PaneList.Add(myPane);
			myPane.FontSpec.FontColor = Color.Green;
			// set the x and y axis grids to true
			myPane.XAxis.IsShowGrid = true;
			myPane.YAxis.IsShowGrid = true;
			myPane.XAxis.GridColor = Color.LightGray;
			myPane.YAxis.GridColor = Color.LightGray;
			myPane.AxisFill = new Fill(Color.White, Color.FromArgb(255, 255, 210), -45.0f);
			myPane.Title = "Total Calories";
			myPane.XAxis.Type = AxisType.Date;
			myPane.XAxis.Title = "Date";
			double x, y;
			PointPairList list = new PointPairList();
			string sql = "SELECT fDate, SUM(fCalories), SUM(fTotalCarbohydrates), SUM(fProtein), SUM(fTotalFat) FROM NutritionTable WHERE [fDate] > @Date1 AND [fDate] <= @Date2 GROUP BY [fDate]";
			OleDbConnection cnn = new OleDbConnection(conn);
			OleDbCommand cmd = new OleDbCommand(sql, cnn);
			TimeSpan ts = new TimeSpan(int.Parse(tbDays.Text), 0, 0, 0);
			DateTime date0 = date - ts;
			cmd.Parameters.Add("@Date1", OleDbType.Date).Value = date0;
			cmd.Parameters.Add("@Date2", OleDbType.Date).Value = date;
			OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
			DataTable dt = new DataTable();
			adapter.Fill(dt);
			DataView dv = new DataView(dt);
			dv.Sort = "fDate ASC";
			for (int i = 0; i < dv.Count; i++)
			{
				x = new XDate(Convert.ToDateTime(dv[i]["fDate"]));
				y = Convert.ToDouble(dv[i][1]);
				list.Add(x, y);
			}
			LineItem myCurve = myPane.AddCurve("Total Calories", list, Color.Red, SymbolType.Default);
			myCurve.Line.Width = 2.0f;
			myCurve.Symbol.Size = 9f;
			myCurve.Symbol.Fill = new Fill(Color.White);
			myPane.Legend.FontSpec.Size = 17f;
			myPane.FontSpec.Size = 21f;
			zgcExercises.AxisChange();
			zgcExercises.Refresh();
		}

		/// <summary>
		/// Plots a per-row index averaged from a waist score, a caliper score and the BMI, each
		/// clamped to 0..100, and shows the last plotted value in lBBI.
		/// </summary>
		private void CreateGraphBBI()
		{
			zgcBBI.MasterPane.PaneList.Clear();
			GraphPane myPane = new GraphPane(zgcBBI.ClientRectangle, "", "", "");
			zgcBBI.MasterPane.PaneList.Add(myPane);
			myPane.FontSpec.FontColor = Color.Green;
			// set the x and y axis grids to true
			myPane.XAxis.IsShowGrid = true;
			myPane.YAxis.IsShowGrid = true;
			myPane.XAxis.GridColor = Color.LightGray;
			myPane.YAxis.GridColor = Color.LightGray;
			myPane.AxisFill = new Fill(Color.White, Color.FromArgb(255, 255, 210), -45.0f);
			myPane.Title = "Soldetra Body Index";
			myPane.XAxis.Type = AxisType.Date;
			myPane.XAxis.Title = "Date";
			myPane.YAxis.Title = "";
			double x, y;
			PointPairList list = new PointPairList();
			string sql = "SELECT * FROM ProfileTable WHERE [fDate] > @Date1 AND [fDate] <= @Date2";
			OleDbConnection cnn = new OleDbConnection(conn);
			OleDbCommand cmd = new OleDbCommand(sql, cnn);
			TimeSpan ts = new TimeSpan(int.Parse(tbDays.Text), 0, 0, 0);
			DateTime date0 = date - ts;
			cmd.Parameters.Add("@Date1", OleDbType.Date).Value = date0;
			cmd.Parameters.Add("@Date2", OleDbType.Date).Value = date;
			OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
			DataTable dt = new DataTable();
			adapter.Fill(dt);
			DataView dv = new DataView(dt);
			dv.Sort = "fDate ASC";
			double waistAverage;
			double absFatAverage;
			double bmiAverage;
			for (int i = 0; i < dv.Count; i++)
			{
				// Rows missing any of the four inputs add no point and do not change lBBI.
				if (dv[i]["fHipCm"].ToString() != "" && dv[i]["fWaistCm"].ToString() != "" && dv[i]["fBMI"].ToString() != ""
				    && dv[i]["fBodyfatCaliperAboveHipMm"].ToString() != "")
				{
					x = new XDate(Convert.ToDateTime(dv[i]["fDate"]));
					if (dv[i]["fSex"].ToString() == "Male")
					{
						double waist = Convert.ToDouble(dv[i]["fWaistCm"]);
						double hip = Convert.ToDouble(dv[i]["fHipCm"]);
						// Waist score for males: 100 minus ten points per inch that the waist
						// exceeds the hip, e.g. waist 100 cm and hip 95 cm give 100 − 5/2.54 × 10
						// ≈ 80.3.
						waistAverage = 100 - (waist - hip)/2.54*10;
						if (waistAverage < 0)
						{
							waistAverage = 0;
						}
						else if (waistAverage > 100)
						{
							waistAverage = 100;
						}
						double absFat = Convert.ToDouble(dv[i]["fBodyfatCaliperAboveHipMm"]);
						// Caliper score: 9 mm scores 100 and 18 mm scores 50; readings under 9 mm,
						// and a zero reading which gives infinity, clamp to 100.
						absFatAverage = 100/(absFat/9);
						if (absFatAverage < 0)
						{
							absFatAverage = 0;
						}
						else if (absFatAverage > 100)
						{
							absFatAverage = 100;
						}
						double bmi = Convert.ToDouble(dv[i]["fBMI"]);
						bmiAverage = bmi;
						if (bmiAverage < 0)
						{
							bmiAverage = 0;
						}
						else if (bmiAverage > 100)
						{
							bmiAverage = 100;
						}
						// Averages the three scores, e.g. 80.3, 50 and a BMI of 25 give 51.8;
						// because rows are sorted by date, lBBI ends on the latest qualifying row.
						y = (waistAverage + absFatAverage + bmiAverage)/3;
						lBBI.Text = y.ToString("N", nfi1);
					}
					else
					{
						double waist = Convert.ToDouble(dv[i]["fWaistCm"]);
						double hip = Convert.ToDouble(dv[i]["fHipCm"]);
						// The non-male branch compares the waist against 80% of the hip and uses a
						// 12 mm caliper reference instead of 9 mm.
						waistAverage = 100 - (waist - hip*0.8)/2.54*10;
						if (waistAverage < 0)
						{
							waistAverage = 0;
						}
						else if (waistAverage > 100)
						{
							waistAverage = 100;
						}
						double absFat = Convert.ToDouble(dv[i]["fBodyfatCaliperAboveHipMm"]);
						absFatAverage = 100/(absFat/12);
						if (absFatAverage < 0)
						{
							absFatAverage = 0;
						}
						else if (absFatAverage > 100)
						{
							absFatAverage = 100;
						}
						double bmi = Convert.ToDouble(dv[i]["fBMI"]);
						bmiAverage = bmi;
						if (bmiAverage < 0)
						{
							bmiAverage = 0;
						}
						else if (bmiAverage > 100)
						{
							bmiAverage = 100;
						}
						y = (waistAverage + absFatAverage + bmiAverage)/3;
						lBBI.Text = y.ToString("N", nfi1);
					}
					list.Add(x, y);
				}
			}
			LineItem myCurve = myPane.AddCurve("Soldetra Body Index", list, Color.Red, SymbolType.Default);
			myCurve.Line.Width = 2.0f;
			myCurve.Symbol.Size = 9f;
			myCurve.Symbol.Fill = new Fill(Color.White);
			myPane.Legend.FontSpec.Size = 17f;
			myPane.FontSpec.Size = 21f;
			myPane.FontSpec.IsBold = true;
			zgcBBI.AxisChange();
			zgcBBI.Refresh();
		}

		/// <summary>
		/// Shows the average share of energy from carbohydrate, protein and fat over the window as
		/// a pie; the aggregate query returns one row, holding nulls when no rows fall in the
		/// window.
		/// </summary>
		private void CreateGraphPieCalories()
		{
			zgcPieCalories.MasterPane.PaneList.Clear();
			GraphPane myPane = new GraphPane(zgcPieCalories.ClientRectangle, "", "", "");
			zgcPieCalories.MasterPane.PaneList.Add(myPane);
			myPane.FontSpec.FontColor = Color.Green;
			double carbs = 0;
			double protein = 0;
			double fat = 0;
			string sql = "SELECT AVG(fCalories), AVG(fTotalCarbohydrates), AVG(fProtein), AVG(fTotalFat) FROM NutritionTable WHERE [fDate] > @Date1 AND [fDate] <= @Date2";
			OleDbConnection cnn = new OleDbConnection(conn);
			OleDbCommand cmd = new OleDbCommand(sql, cnn);
			TimeSpan ts = new TimeSpan(int.Parse(tbDays.Text), 0, 0, 0);
			DateTime date0 = date - ts;
			cmd.Parameters.Add("@Date1", OleDbType.Date).Value = date0;
			cmd.Parameters.Add("@Date2", OleDbType.Date).Value = date;
			OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
			DataTable dt = new DataTable();
			adapter.Fill(dt);
			// The title is only set when there is an average calorie value, so an empty window
			// leaves the pie untitled.
			if (dt.Rows[0][0].ToString() != "")
			{
				myPane.Title = "Food Group Average";
			}
			if (dt.Rows[0][1].ToString() != "")
			{
				// Grams are converted to calories at 4 per gram for carbs and protein and 9 for
				// fat, e.g. 200 g, 50 g and 60 g give 800, 200 and 540.
				carbs = Convert.ToDouble(dt.Rows[0][1])*4;
			}
			if (dt.Rows[0][2].ToString() != "")
			{
				protein = Convert.ToDouble(dt.Rows[0][2])*4;
			}
			if (dt.Rows[0][3].ToString() != "")
			{
				fat = Convert.ToDouble(dt.Rows[0][3])*9;
			}
			// With the example above the sum is 1540, giving slice labels of 51.9%, 13.0% and
			// 35.1%.
			double sum = carbs + protein + fat;
			if (dt.Rows[0][1].ToString() != "")
			{
				double carbsPercent = carbs/sum*100;
				PieItem p1 = myPane.AddPieSlice(carbs, Color.FromArgb(252, 180, 5), 0.1d, "Carbs: " + carbsPercent.ToString("N", nfi1) + "%");
				p1.LabelDetail.FontSpec.Size = 24f;
			}
			if (dt.Rows[0][2].ToString() != "")
			{
				double proteinPercent = protein/sum*100;
				PieItem p2 = myPane.AddPieSlice(protein, Color.Red, 0.1d, "Protein: " + proteinPercent.ToString("N", nfi1) + "%");
				p2.LabelDetail.FontSpec.Size = 24f;
			}
			if (dt.Rows[0][3].ToString() != "")
			{
				double fatPercent = fat/sum*100;
				PieItem p3 = myPane.AddPieSlice(fat, Color.Blue, 0.1d, "Fat: " + fatPercent.ToString("N", nfi1) + "%");
				p3.LabelDetail.FontSpec.Size = 24f;
			}
			myPane.Legend.IsVisible = false;
			myPane.FontSpec.Size = 24f;
			zgcPieCalories.AxisChange();
			zgcPieCalories.Refresh();
		}

		/// <summary>
		/// Re-reads the date box and rebuilds the whole report.
		/// </summary>
		private void btnRecalculate_Click(object sender, System.EventArgs e)
		{
			initialiseReport();
		}

		/// <summary>
		/// Turns the on-screen report into a large print layout and shows it in a print preview;
		/// the changes are not reversed afterwards, so the control stays in print form.
		/// </summary>
		private void print(bool printWithFoto)
		{
			pbPhoto.Visible = printWithFoto;
			gbReport.BackColor = System.Drawing.Color.White;
			// The control is enlarged first; setting gbReport.Size then raises gbReport_Resize,
			// which scales every chart to the 2828 by 2000 box.
			this.Size = new Size(3000, 3000);
			gbReport.Size = new Size(2828, 2000);
			// 24-point fonts are needed at this scale, and the offsets below move each label down
			// so the larger text does not overlap.
			label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 24);
			label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 24);
			label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 24);
			label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 24);
			label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 24);
			label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 24);
			label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 24);
			label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 24);
			mtbDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 24);
			lBMI.Font = new System.Drawing.Font("Microsoft Sans Serif", 24);
			lBBI.Font = new System.Drawing.Font("Microsoft Sans Serif", 24);
			lBodyFatPercentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 24);
			lHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 24);
			lUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 24);
			lWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 24);
			lWeightUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 24);
			label1.Location = new Point(label1.Location.X, label1.Location.Y + 30);
			label2.Location = new Point(label2.Location.X, label2.Location.Y + 150);
			label29.Location = new Point(label29.Location.X, label29.Location.Y + 120);
			label33.Location = new Point(label33.Location.X, label33.Location.Y + 60);
			label4.Location = new Point(label4.Location.X - 25, label4.Location.Y + 30);
			label41.Location = new Point(label41.Location.X - 25, label41.Location.Y + 120);
			label5.Location = new Point(label5.Location.X, label5.Location.Y + 30);
			label7.Location = new Point(label7.Location.X, label7.Location.Y + 90);
			mtbDate.Location = new Point(mtbDate.Location.X - 115, mtbDate.Location.Y + 150);
			mtbDate.Size = new Size(mtbDate.Size.Width + 115, mtbDate.Size.Height);
			lBMI.Location = new Point(lBMI.Location.X - 60, lBMI.Location.Y + 60);
			lBBI.Location = new Point(lBBI.Location.X - 60, lBBI.Location.Y + 30);
			lBodyFatPercentage.Location = new Point(lBodyFatPercentage.Location.X - 60, lBodyFatPercentage.Location.Y + 120);
			lUserName.Location = new Point(lUserName.Location.X + 200, lUserName.Location.Y);
			lWeight.Location = new Point(lWeight.Location.X - 60, lWeight.Location.Y + 90);
			lWeightUnits.Location = new Point(lWeightUnits.Location.X - 25, lWeightUnits.Location.Y + 90);
			// The date box is hidden and its value is written into label2 instead, so the printout
			// shows the date as plain text.
			mtbDate.Visible = false;
			label2.Text = "Report date(dd/mm/yyyy)                      " + date.ToShortDateString();
			lBBI.AutoSize = true;
			lBMI.AutoSize = true;
			lBodyFatPercentage.AutoSize = true;
			lWeight.AutoSize = true;
			tbDays.Visible = false;
			label1.Visible = false;
			btnRecalculate.Visible = false;
			gbReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 24);
			ControlPrint cp = new ControlPrint();
			// Margins are in hundredths of an inch; the page is landscape, and the print size is
			// taken from the size of gbReport as ControlPrint calculates it.
			cp.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(10, 10, 10, 10);
			cp.DefaultPageSettings.Landscape = true;
			cp.StretchControl = true;
			cp.SetControl(this.gbReport);
			cp.PrintWidth = cp.CalculateSize().Width;
			cp.PrintHeight = cp.CalculateSize().Height;
			cp.DefaultPageSettings.Color = true;
			printPreviewDialog1.Document = cp;
			printPreviewDialog1.ShowDialog();
		}

		/// <summary>
		/// Disposes the designer component container when disposing from code, then lets the base
		/// class release its resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and places the controls at design size; gbReport is 801 by 446, and the
		/// fractions in gbReport_Resize reproduce these positions at that size, e.g. the photo at
		/// 295, 9.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FendeNo));
			this.lHeight = new System.Windows.Forms.Label();
			this.gbReport = new System.Windows.Forms.GroupBox();
			this.panelUserInfo = new System.Windows.Forms.Panel();
			this.mtbDate = new System.Windows.Forms.MaskedTextBox();
			this.tbDays = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnRecalculate = new System.Windows.Forms.Button();
			this.lUserName = new System.Windows.Forms.Label();
			this.lBBI = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lWeight = new System.Windows.Forms.Label();
			this.lBMI = new System.Windows.Forms.Label();
			this.lBodyFatPercentage = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.lWeightUnits = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.zgcPieCalories = new ZedGraph.ZedGraphControl();
			this.zgcBBI = new ZedGraph.ZedGraphControl();
			this.zgcExercises = new ZedGraph.ZedGraphControl();
			this.zgcCalories = new ZedGraph.ZedGraphControl();
			this.zgcWeights = new ZedGraph.ZedGraphControl();
			this.pbPhoto = new System.Windows.Forms.PictureBox();
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.gbReport.SuspendLayout();
			this.panelUserInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbPhoto)).BeginInit();
			this.SuspendLayout();
			// 
			// lHeight
			// 
			this.lHeight.AutoSize = true;
			this.lHeight.Location = new System.Drawing.Point(-55, 124);
			this.lHeight.Name = "lHeight";
			this.lHeight.Size = new System.Drawing.Size(38, 13);
			this.lHeight.TabIndex = 143;
			this.lHeight.Text = "inches";
			// 
			// gbReport
			// 
			this.gbReport.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			                                                            | System.Windows.Forms.AnchorStyles.Left)
			                                                           | System.Windows.Forms.AnchorStyles.Right);
			this.gbReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(231)))), ((int)(((byte)(230)))));
			this.gbReport.Controls.Add(this.panelUserInfo);
			this.gbReport.Controls.Add(this.zgcPieCalories);
			this.gbReport.Controls.Add(this.zgcBBI);
			this.gbReport.Controls.Add(this.zgcExercises);
			this.gbReport.Controls.Add(this.zgcCalories);
			this.gbReport.Controls.Add(this.zgcWeights);
			this.gbReport.Controls.Add(this.pbPhoto);
			this.gbReport.Location = new System.Drawing.Point(3, 3);
			this.gbReport.Name = "gbReport";
			this.gbReport.Size = new System.Drawing.Size(801, 446);
			this.gbReport.TabIndex = 144;
			this.gbReport.TabStop = false;
			this.gbReport.Text = "Report";
			// 
			// panelUserInfo
			// 
			this.panelUserInfo.Controls.Add(this.mtbDate);
			this.panelUserInfo.Controls.Add(this.tbDays);
			this.panelUserInfo.Controls.Add(this.label2);
			this.panelUserInfo.Controls.Add(this.label1);
			this.panelUserInfo.Controls.Add(this.btnRecalculate);
			this.panelUserInfo.Controls.Add(this.lUserName);
			this.panelUserInfo.Controls.Add(this.lBBI);
			this.panelUserInfo.Controls.Add(this.label4);
			this.panelUserInfo.Controls.Add(this.label5);
			this.panelUserInfo.Controls.Add(this.lWeight);
			this.panelUserInfo.Controls.Add(this.lBMI);
			this.panelUserInfo.Controls.Add(this.lBodyFatPercentage);
			this.panelUserInfo.Controls.Add(this.label41);
			this.panelUserInfo.Controls.Add(this.label29);
			this.panelUserInfo.Controls.Add(this.label33);
			this.panelUserInfo.Controls.Add(this.lWeightUnits);
			this.panelUserInfo.Controls.Add(this.label7);
			this.panelUserInfo.Location = new System.Drawing.Point(295, 282);
			this.panelUserInfo.Name = "panelUserInfo";
			this.panelUserInfo.Size = new System.Drawing.Size(211, 162);
			this.panelUserInfo.TabIndex = 207;
			// 
			// mtbDate
			// 
			this.mtbDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mtbDate.Location = new System.Drawing.Point(141, 110);
			this.mtbDate.Mask = "00/00/0000";
			this.mtbDate.Name = "mtbDate";
			this.mtbDate.Size = new System.Drawing.Size(64, 20);
			this.mtbDate.TabIndex = 228;
			this.mtbDate.ValidatingType = typeof(System.DateTime);
			// 
			// tbDays
			// 
			this.tbDays.Location = new System.Drawing.Point(11, 133);
			this.tbDays.Name = "tbDays";
			this.tbDays.Size = new System.Drawing.Size(29, 20);
			this.tbDays.TabIndex = 227;
			this.tbDays.Visible = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 113);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(127, 13);
			this.label2.TabIndex = 226;
			this.label2.Text = "Report date(dd/mm/yyyy)";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(45, 136);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(71, 13);
			this.label1.TabIndex = 225;
			this.label1.Text = "days to count";
			this.label1.Visible = false;
			// 
			// btnRecalculate
			// 
			this.btnRecalculate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRecalculate.Location = new System.Drawing.Point(134, 132);
			this.btnRecalculate.Name = "btnRecalculate";
			this.btnRecalculate.Size = new System.Drawing.Size(72, 23);
			this.btnRecalculate.TabIndex = 224;
			this.btnRecalculate.Text = "Recalculate";
			this.btnRecalculate.UseVisualStyleBackColor = true;
			this.btnRecalculate.Click += new System.EventHandler(this.btnRecalculate_Click);
			// 
			// lUserName
			// 
			this.lUserName.AutoSize = true;
			this.lUserName.Location = new System.Drawing.Point(70, 2);
			this.lUserName.Name = "lUserName";
			this.lUserName.Size = new System.Drawing.Size(55, 13);
			this.lUserName.TabIndex = 223;
			this.lUserName.Text = "Username";
			this.lUserName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lBBI
			// 
			this.lBBI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lBBI.Location = new System.Drawing.Point(144, 31);
			this.lBBI.Name = "lBBI";
			this.lBBI.Size = new System.Drawing.Size(39, 13);
			this.lBBI.TabIndex = 222;
			this.lBBI.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(185, 31);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(15, 13);
			this.label4.TabIndex = 221;
			this.label4.Text = "%";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 30);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(46, 13);
			this.label5.TabIndex = 220;
			this.label5.Text = "SOLDETRA";
			// 
			// lWeight
			// 
			this.lWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lWeight.Location = new System.Drawing.Point(144, 73);
			this.lWeight.Name = "lWeight";
			this.lWeight.Size = new System.Drawing.Size(39, 13);
			this.lWeight.TabIndex = 219;
			this.lWeight.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lBMI
			// 
			this.lBMI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lBMI.Location = new System.Drawing.Point(144, 52);
			this.lBMI.Name = "lBMI";
			this.lBMI.Size = new System.Drawing.Size(39, 13);
			this.lBMI.TabIndex = 218;
			this.lBMI.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lBodyFatPercentage
			// 
			this.lBodyFatPercentage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lBodyFatPercentage.Location = new System.Drawing.Point(144, 94);
			this.lBodyFatPercentage.Name = "lBodyFatPercentage";
			this.lBodyFatPercentage.Size = new System.Drawing.Size(39, 13);
			this.lBodyFatPercentage.TabIndex = 217;
			this.lBodyFatPercentage.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label41
			// 
			this.label41.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(185, 94);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(15, 13);
			this.label41.TabIndex = 216;
			this.label41.Text = "%";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(8, 93);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(46, 13);
			this.label29.TabIndex = 214;
			this.label29.Text = "Body fat";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(8, 53);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(26, 13);
			this.label33.TabIndex = 215;
			this.label33.Text = "BMI";
			// 
			// lWeightUnits
			// 
			this.lWeightUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lWeightUnits.AutoSize = true;
			this.lWeightUnits.Location = new System.Drawing.Point(185, 73);
			this.lWeightUnits.Name = "lWeightUnits";
			this.lWeightUnits.Size = new System.Drawing.Size(20, 13);
			this.lWeightUnits.TabIndex = 213;
			this.lWeightUnits.Text = "lbs";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 74);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(41, 13);
			this.label7.TabIndex = 212;
			this.label7.Text = "Weight";
			// 
			// zgcPieCalories
			// 
			this.zgcPieCalories.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.zgcPieCalories.IsAutoScrollRange = false;
			this.zgcPieCalories.IsEnableHPan = true;
			this.zgcPieCalories.IsEnableHZoom = true;
			this.zgcPieCalories.IsEnableVPan = true;
			this.zgcPieCalories.IsEnableVZoom = true;
			this.zgcPieCalories.IsPrintFillPage = true;
			this.zgcPieCalories.IsPrintKeepAspectRatio = true;
			this.zgcPieCalories.IsScrollY2 = false;
			this.zgcPieCalories.IsShowContextMenu = true;
			this.zgcPieCalories.IsShowCopyMessage = true;
			this.zgcPieCalories.IsShowCursorValues = false;
			this.zgcPieCalories.IsShowHScrollBar = false;
			this.zgcPieCalories.IsShowPointValues = false;
			this.zgcPieCalories.IsShowVScrollBar = false;
			this.zgcPieCalories.IsZoomOnMouseCenter = false;
			this.zgcPieCalories.Location = new System.Drawing.Point(295, 137);
			this.zgcPieCalories.Name = "zgcPieCalories";
			this.zgcPieCalories.PanButtons = System.Windows.Forms.MouseButtons.Left;
			this.zgcPieCalories.PanButtons2 = System.Windows.Forms.MouseButtons.Middle;
			this.zgcPieCalories.PanModifierKeys2 = System.Windows.Forms.Keys.None;
			this.zgcPieCalories.PointDateFormat = "g";
			this.zgcPieCalories.PointValueFormat = "G";
			this.zgcPieCalories.ScrollMaxX = 0;
			this.zgcPieCalories.ScrollMaxY = 0;
			this.zgcPieCalories.ScrollMaxY2 = 0;
			this.zgcPieCalories.ScrollMinX = 0;
			this.zgcPieCalories.ScrollMinY = 0;
			this.zgcPieCalories.ScrollMinY2 = 0;
			this.zgcPieCalories.Size = new System.Drawing.Size(211, 144);
			this.zgcPieCalories.TabIndex = 206;
			this.zgcPieCalories.ZoomButtons = System.Windows.Forms.MouseButtons.Left;
			this.zgcPieCalories.ZoomButtons2 = System.Windows.Forms.MouseButtons.None;
			this.zgcPieCalories.ZoomModifierKeys = System.Windows.Forms.Keys.None;
			this.zgcPieCalories.ZoomModifierKeys2 = System.Windows.Forms.Keys.None;
			this.zgcPieCalories.ZoomStepFraction = 0.1;
			// 
			// zgcBBI
			// 
			this.zgcBBI.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.zgcBBI.IsAutoScrollRange = false;
			this.zgcBBI.IsEnableHPan = true;
			this.zgcBBI.IsEnableHZoom = true;
			this.zgcBBI.IsEnableVPan = true;
			this.zgcBBI.IsEnableVZoom = true;
			this.zgcBBI.IsPrintFillPage = true;
			this.zgcBBI.IsPrintKeepAspectRatio = true;
			this.zgcBBI.IsScrollY2 = false;
			this.zgcBBI.IsShowContextMenu = true;
			this.zgcBBI.IsShowCopyMessage = true;
			this.zgcBBI.IsShowCursorValues = false;
			this.zgcBBI.IsShowHScrollBar = false;
			this.zgcBBI.IsShowPointValues = false;
			this.zgcBBI.IsShowVScrollBar = false;
			this.zgcBBI.IsZoomOnMouseCenter = false;
			this.zgcBBI.Location = new System.Drawing.Point(507, 232);
			this.zgcBBI.Name = "zgcBBI";
			this.zgcBBI.PanButtons = System.Windows.Forms.MouseButtons.Left;
			this.zgcBBI.PanButtons2 = System.Windows.Forms.MouseButtons.Middle;
			this.zgcBBI.PanModifierKeys2 = System.Windows.Forms.Keys.None;
			this.zgcBBI.PointDateFormat = "g";
			this.zgcBBI.PointValueFormat = "G";
			this.zgcBBI.ScrollMaxX = 0;
			this.zgcBBI.ScrollMaxY = 0;
			this.zgcBBI.ScrollMaxY2 = 0;
			this.zgcBBI.ScrollMinX = 0;
			this.zgcBBI.ScrollMinY = 0;
			this.zgcBBI.ScrollMinY2 = 0;
			this.zgcBBI.Size = new System.Drawing.Size(288, 209);
			this.zgcBBI.TabIndex = 205;
			this.zgcBBI.ZoomButtons = System.Windows.Forms.MouseButtons.Left;
			this.zgcBBI.ZoomButtons2 = System.Windows.Forms.MouseButtons.None;
			this.zgcBBI.ZoomModifierKeys = System.Windows.Forms.Keys.None;
			this.zgcBBI.ZoomModifierKeys2 = System.Windows.Forms.Keys.None;
			this.zgcBBI.ZoomStepFraction = 0.1;
			// 
			// zgcExercises
			// 
			this.zgcExercises.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.zgcExercises.IsAutoScrollRange = false;
			this.zgcExercises.IsEnableHPan = true;
			this.zgcExercises.IsEnableHZoom = true;
			this.zgcExercises.IsEnableVPan = true;
			this.zgcExercises.IsEnableVZoom = true;
			this.zgcExercises.IsPrintFillPage = true;
			this.zgcExercises.IsPrintKeepAspectRatio = true;
			this.zgcExercises.IsScrollY2 = false;
			this.zgcExercises.IsShowContextMenu = true;
			this.zgcExercises.IsShowCopyMessage = true;
			this.zgcExercises.IsShowCursorValues = false;
			this.zgcExercises.IsShowHScrollBar = false;
			this.zgcExercises.IsShowPointValues = false;
			this.zgcExercises.IsShowVScrollBar = false;
			this.zgcExercises.IsZoomOnMouseCenter = false;
			this.zgcExercises.Location = new System.Drawing.Point(507, 19);
			this.zgcExercises.Name = "zgcExercises";
			this.zgcExercises.PanButtons = System.Windows.Forms.MouseButtons.Left;
			this.zgcExercises.PanButtons2 = System.Windows.Forms.MouseButtons.Middle;
			this.zgcExercises.PanModifierKeys2 = System.Windows.Forms.Keys.None;
			this.zgcExercises.PointDateFormat = "g";
			this.zgcExercises.PointValueFormat = "G";
			this.zgcExercises.ScrollMaxX = 0;
			this.zgcExercises.ScrollMaxY = 0;
			this.zgcExercises.ScrollMaxY2 = 0;
			this.zgcExercises.ScrollMinX = 0;
			this.zgcExercises.ScrollMinY = 0;
			this.zgcExercises.ScrollMinY2 = 0;
			this.zgcExercises.Size = new System.Drawing.Size(288, 209);
			this.zgcExercises.TabIndex = 204;
			this.zgcExercises.ZoomButtons = System.Windows.Forms.MouseButtons.Left;
			this.zgcExercises.ZoomButtons2 = System.Windows.Forms.MouseButtons.None;
			this.zgcExercises.ZoomModifierKeys = System.Windows.Forms.Keys.None;
			this.zgcExercises.ZoomModifierKeys2 = System.Windows.Forms.Keys.None;
			this.zgcExercises.ZoomStepFraction = 0.1;
			// 
			// zgcCalories
			// 
			this.zgcCalories.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.zgcCalories.IsAutoScrollRange = false;
			this.zgcCalories.IsEnableHPan = true;
			this.zgcCalories.IsEnableHZoom = true;
			this.zgcCalories.IsEnableVPan = true;
			this.zgcCalories.IsEnableVZoom = true;
			this.zgcCalories.IsPrintFillPage = true;
			this.zgcCalories.IsPrintKeepAspectRatio = true;
			this.zgcCalories.IsScrollY2 = false;
			this.zgcCalories.IsShowContextMenu = true;
			this.zgcCalories.IsShowCopyMessage = true;
			this.zgcCalories.IsShowCursorValues = false;
			this.zgcCalories.IsShowHScrollBar = false;
			this.zgcCalories.IsShowPointValues = false;
			this.zgcCalories.IsShowVScrollBar = false;
			this.zgcCalories.IsZoomOnMouseCenter = false;
			this.zgcCalories.Location = new System.Drawing.Point(6, 232);
			this.zgcCalories.Name = "zgcCalories";
			this.zgcCalories.PanButtons = System.Windows.Forms.MouseButtons.Left;
			this.zgcCalories.PanButtons2 = System.Windows.Forms.MouseButtons.Middle;
			this.zgcCalories.PanModifierKeys2 = System.Windows.Forms.Keys.None;
			this.zgcCalories.PointDateFormat = "g";
			this.zgcCalories.PointValueFormat = "G";
			this.zgcCalories.ScrollMaxX = 0;
			this.zgcCalories.ScrollMaxY = 0;
			this.zgcCalories.ScrollMaxY2 = 0;
			this.zgcCalories.ScrollMinX = 0;
			this.zgcCalories.ScrollMinY = 0;
			this.zgcCalories.ScrollMinY2 = 0;
			this.zgcCalories.Size = new System.Drawing.Size(288, 209);
			this.zgcCalories.TabIndex = 203;
			this.zgcCalories.ZoomButtons = System.Windows.Forms.MouseButtons.Left;
			this.zgcCalories.ZoomButtons2 = System.Windows.Forms.MouseButtons.None;
			this.zgcCalories.ZoomModifierKeys = System.Windows.Forms.Keys.None;
			this.zgcCalories.ZoomModifierKeys2 = System.Windows.Forms.Keys.None;
			this.zgcCalories.ZoomStepFraction = 0.1;
			// 
			// zgcWeights
			// 
			this.zgcWeights.IsAutoScrollRange = false;
			this.zgcWeights.IsEnableHPan = true;
			this.zgcWeights.IsEnableHZoom = true;
			this.zgcWeights.IsEnableVPan = true;
			this.zgcWeights.IsEnableVZoom = true;
			this.zgcWeights.IsPrintFillPage = true;
			this.zgcWeights.IsPrintKeepAspectRatio = true;
			this.zgcWeights.IsScrollY2 = false;
			this.zgcWeights.IsShowContextMenu = true;
			this.zgcWeights.IsShowCopyMessage = true;
			this.zgcWeights.IsShowCursorValues = false;
			this.zgcWeights.IsShowHScrollBar = false;
			this.zgcWeights.IsShowPointValues = false;
			this.zgcWeights.IsShowVScrollBar = false;
			this.zgcWeights.IsZoomOnMouseCenter = false;
			this.zgcWeights.Location = new System.Drawing.Point(6, 19);
			this.zgcWeights.Name = "zgcWeights";
			this.zgcWeights.PanButtons = System.Windows.Forms.MouseButtons.Left;
			this.zgcWeights.PanButtons2 = System.Windows.Forms.MouseButtons.Middle;
			this.zgcWeights.PanModifierKeys2 = System.Windows.Forms.Keys.None;
			this.zgcWeights.PointDateFormat = "g";
			this.zgcWeights.PointValueFormat = "G";
			this.zgcWeights.ScrollMaxX = 0;
			this.zgcWeights.ScrollMaxY = 0;
			this.zgcWeights.ScrollMaxY2 = 0;
			this.zgcWeights.ScrollMinX = 0;
			this.zgcWeights.ScrollMinY = 0;
			this.zgcWeights.ScrollMinY2 = 0;
			this.zgcWeights.Size = new System.Drawing.Size(288, 209);
			this.zgcWeights.TabIndex = 202;
			this.zgcWeights.ZoomButtons = System.Windows.Forms.MouseButtons.Left;
			this.zgcWeights.ZoomButtons2 = System.Windows.Forms.MouseButtons.None;
			this.zgcWeights.ZoomModifierKeys = System.Windows.Forms.Keys.None;
			this.zgcWeights.ZoomModifierKeys2 = System.Windows.Forms.Keys.None;
			this.zgcWeights.ZoomStepFraction = 0.1;
			// 
			// pbPhoto
			// 
			this.pbPhoto.Location = new System.Drawing.Point(295, 9);
			this.pbPhoto.Name = "pbPhoto";
			this.pbPhoto.Size = new System.Drawing.Size(211, 128);
			this.pbPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pbPhoto.TabIndex = 198;
			this.pbPhoto.TabStop = false;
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
			// FendeNo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gbReport);
			this.Controls.Add(this.lHeight);
			this.Name = "FendeNo";
			this.Size = new System.Drawing.Size(807, 452);
			this.gbReport.ResumeLayout(false);
			this.panelUserInfo.ResumeLayout(false);
			this.panelUserInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbPhoto)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
