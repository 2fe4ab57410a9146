/*
 * Hosts each report control in a window and reads the result back by control name: label texts,
 * and chart curves turned into "day:value" strings. Buttons are driven with PerformClick. Modal
 * dialogs are caught and closed by a timer, and print documents are rendered through a preview
 * controller so their pixels can be counted. Parallel runs are disabled because CloseModal scans
 * the process-wide Application.OpenForms and one test reads the static SwithReport.SetReport.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FendeNo.Tests
{
	public class ReportTests : IDisposable
	{
		/// <summary>
		/// xunit builds a new instance for each test, so each test gets its own database file and
		/// window; a theory that needs another measurement system replaces db.
		/// </summary>
		private ReportDatabase db = new ReportDatabase("Metric");
		private Form window = new Form();

		public void Dispose()
		{
			window.Dispose();
			db.Dispose();
		}

		// Hosts the report as the Soldetra program does: docked in a shown window
		private T Show<T>(T report) where T : Control
		{
			report.Dock = DockStyle.Fill;
			window.ClientSize = new Size(807, 452);
			window.Controls.Add(report);
			window.Show();
			// Lets the window handle the messages queued by Show before the test reads the report.
			Application.DoEvents();
			return report;
		}

		private static T Find<T>(Control report, string name) where T : Control
		{
			// Searches all descendants; if no control has the name, the empty array makes [0]
			// throw and the test fails.
			return (T)report.Controls.Find(name, true)[0];
		}

		private static string Text(Control report, string name)
		{
			return Find<Control>(report, name).Text;
		}

		private static List<CurveItem> Curves(Control report, string chart)
		{
			return Find<ZedGraphControl>(report, chart).MasterPane.PaneList[0].CurveList;
		}

		// The points of a chart's curve, in date order, as (day from the report date, value)
		private static List<string> Points(Control report, string chart, int curve)
		{
			// X values are OLE Automation dates; the point at the day before with 500 becomes
			// "-1:500".
			List<PointPair> points = new List<PointPair>(Curves(report, chart)[curve].Points);
			points.Sort((a, b) => a.X.CompareTo(b.X));
			return points.ConvertAll(p => (DateTime.FromOADate(p.X) - ReportDatabase.ReportDate).Days + ":" + Math.Round(p.Y, 2));
		}

		// Runs the action, and closes each modal window that it opens once that is shown; gives the first
		private static Form CloseModal(Action action)
		{
			Form modal = null;
			// A Windows Forms timer, so Tick runs on this thread inside the message loop that the
			// modal dialog runs while action is blocked in it.
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form.Modal && form.Visible)
					{
						// Keeps the first dialog found; each tick closes at most one form.
						modal = modal ?? form;
						form.Close();
						return;
					}
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				// Disposing stops the timer once action returns or throws.
				timer.Dispose();
			}
			return modal;
		}

		// What Mono's message box says
		private static string Message(Form messageBox)
		{
			// If the message box lacks this field, GetField gives null and the call throws.
			return (string)messageBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(messageBox);
		}

		private static Bitmap PrintPage(PrintDocument document)
		{
			// Pages are rendered to images instead of a printer; only the first page is examined.
			PreviewPrintController controller = new PreviewPrintController();
			document.PrintController = controller;
			document.Print();
			return (Bitmap)controller.GetPreviewPageInfo()[0].Image;
		}

		private static int Pixels(Bitmap page, Func<Color, bool> match)
		{
			int count = 0;
			// Samples every second pixel in each direction, a quarter of the page, so the counts
			// compared with 1000 stand for about four times that area.
			for (int x = 0; x < page.Width; x += 2)
			{
				for (int y = 0; y < page.Height; y += 2)
				{
					if (match(page.GetPixel(x, y)))
					{
						count++;
					}
				}
			}
			return count;
		}

		private static bool Photo(Color c)
		{
			return c.R == 255 && c.G == 0 && c.B == 255;
		}

		// The pale yellow fill of a chart's axes
		private static bool AxisFill(Color c)
		{
			return c.R > 240 && c.G > 240 && c.B < 230;
		}

		[Theory]
		[InlineData("Metric", "74.0", "kg", 1.0)]
		[InlineData("Imperial", "163.1", "lbs", 2.2046215)]
		public void GeneralReportShowsLatestProfileAndCharts(string measurementSystem, string weight, string units, double factor)
		{
			// Rebuilt so the profile rows carry this theory's measurement system.
			db.Dispose();
			db = new ReportDatabase(measurementSystem);
			// A profile row in the range with no weight recorded gives no point on the weight chart
			db.Execute("INSERT INTO ProfileTable (fDate, fUserName) VALUES (@p0, 'Anna')", ReportDatabase.Day(-5));
			FendeNo report = Show(new FendeNo(db.Conn, ReportDatabase.ReportDate));

			Assert.Equal("Anna", Text(report, "lUserName"));
			Assert.Equal("23.7", Text(report, "lBMI"));
			// Imperial: 74 × 2.2046215 = 163.14, shown as "163.1".
			Assert.Equal(weight, Text(report, "lWeight"));
			Assert.Equal(units, Text(report, "lWeightUnits"));
			Assert.Equal("19.0", Text(report, "lBodyFatPercentage"));
			Assert.Equal("67.9", Text(report, "lBBI"));
			Assert.NotNull(Find<PictureBox>(report, "pbPhoto").Image);
			// 28 days up to the date: the rows of 10 days before and of the date itself
			Assert.Equal(new[] { "-10:" + Math.Round(75 * factor, 2), "0:" + Math.Round(74 * factor, 2) }, Points(report, "zgcWeights", 0));
			// The second and third curves split weight by body fat: at day 0, 74 × 0.81 = 59.94
			// and 74 × 0.19 = 14.06; at day -10, 75 at 20% gives 60 and 15.
			Assert.Equal(new[] { "-10:" + Math.Round(60 * factor, 2), "0:" + Math.Round(59.94 * factor, 2) }, Points(report, "zgcWeights", 1));
			Assert.Equal(new[] { "-10:" + Math.Round(15 * factor, 2), "0:" + Math.Round(14.06 * factor, 2) }, Points(report, "zgcWeights", 2));
			Assert.Equal(new[] { "-2:250", "-1:500" }, Points(report, "zgcCalories", 0));
			// Day -1 sums the two nutrition rows, 1500 + 500; the 1600 row at day -30 lies outside
			// the 28 days.
			Assert.Equal(new[] { "-2:1800", "-1:2000" }, Points(report, "zgcExercises", 0));
			Assert.Equal(new[] { "-10:68", "0:67.9" }, Points(report, "zgcBBI", 0));
			// Over days -2 and -1: carbs 380 g × 4 = 1520, protein 210 g × 4 = 840 and fat 120 g ×
			// 9 = 1080, of 3440 in all, giving 44.2%, 24.4% and 31.4%.
			Assert.Equal(new[] { "Carbs: 44.2%", "Protein: 24.4%", "Fat: 31.4%" },
				Curves(report, "zgcPieCalories").ConvertAll(slice => slice.Label));
		}

		[Fact]
		public void GeneralReportBeforeEveryProfileStaysBlank()
		{
			// A date 400 days back precedes every profile row, so the labels stay empty and the
			// weight chart gets no pane.
			FendeNo report = Show(new FendeNo(db.Conn, ReportDatabase.Day(-400)));

			Assert.Equal("", Text(report, "lWeight"));
			Assert.Empty(Find<ZedGraphControl>(report, "zgcWeights").MasterPane.PaneList);
		}

		[Fact]
		public void GeneralReportRecalculatesForNewDate()
		{
			FendeNo report = Show(new FendeNo(db.Conn, ReportDatabase.ReportDate));

			// Ten days earlier, the day -10 row becomes the latest profile (75 kg, BMI 24), and
			// the window holds only that row.
			Find<MaskedTextBox>(report, "mtbDate").Text = "05/03/2026";
			Find<Button>(report, "btnRecalculate").PerformClick();

			Assert.Equal("75.0", Text(report, "lWeight"));
			Assert.Equal("24.0", Text(report, "lBMI"));
			Assert.Equal(new[] { "-10:75" }, Points(report, "zgcWeights", 0));
		}

		[Theory]
		[InlineData("", "Please enter report date")]
		[InlineData("15/  /2026", "Please enter report date")]
		[InlineData("45/13/2026", "Please enter report date properly in day/month/year format")]
		[InlineData("31/02/2026", "Please enter report date properly in day/month/year format")]
		public void GeneralReportRefusesWrongDate(string date, string message)
		{
			FendeNo report = Show(new FendeNo(db.Conn, ReportDatabase.ReportDate));

			Find<MaskedTextBox>(report, "mtbDate").Text = date;
			// PerformClick blocks in the message box until CloseModal's timer closes it.
			Form messageBox = CloseModal(() => Find<Button>(report, "btnRecalculate").PerformClick());

			Assert.Equal(message, Message(messageBox));
			Assert.Equal("74.0", Text(report, "lWeight"));
			// After a refused date, the report keeps everything it drew for its first date.
			Assert.Equal(new[] { "-10:75", "0:74" }, Points(report, "zgcWeights", 0));
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void GeneralReportPrintPreviewHoldsFilledReport(bool printWithFoto)
		{
			FendeNo report = null;
			// The print constructor opens a modal PrintPreviewDialog, so it runs inside
			// CloseModal, which returns that dialog and its Document.
			Form preview = CloseModal(() => report = new FendeNo(db.Conn, ReportDatabase.ReportDate, printWithFoto));
			Bitmap page = PrintPage(((PrintPreviewDialog)preview).Document);

			Assert.Equal(new[] { "-10:75", "0:74" }, Points(report, "zgcWeights", 0));
			Assert.True(Pixels(page, AxisFill) > 1000);
			// The magenta photo reaches the page only when printWithFoto is set.
			Assert.Equal(printWithFoto, Pixels(page, Photo) > 1000);
			// Never added to the window, so window.Dispose does not dispose it.
			report.Dispose();
		}

		[Fact]
		public void CalorieReportShowsStatsAndChartsOverItsMonth()
		{
			SoldetraCalorieReportControl report = Show(new SoldetraCalorieReportControl(db.Conn, ReportDatabase.ReportDate));

			// The profile's 2000 calories a day: 30% protein, 50% carbs, 20% fat
			Assert.Equal("2000.0", Text(report, "lDailyCalories"));
			// Grams at 4 calories each for protein and carbs and 9 for fat: 600 / 4 = 150, 1000 /
			// 4 = 250, 400 / 9 ≈ 44.
			Assert.Equal("150", Text(report, "lProtein"));
			Assert.Equal("250", Text(report, "lCarb"));
			Assert.Equal("44", Text(report, "lFat"));
			// Lean mass of the latest profile: 74 kg less 19% fat
			Assert.Equal((150 / (74 * 0.81 * 2.20462155342102)).ToString("0.0"), Text(report, "lProteinPerLeanWeight"));
			// The 31 days of March up to the date
			Assert.Equal(new[] { "-30:1600", "-2:1800", "-1:2000" }, Points(report, "zgcDailyCalories", 0));
			// Day -30's row of 40 g fat, 160 g carbs and 80 g protein gives 360, 640 and 320; day
			// -1 first sums its two rows, and 60 g fat gives 540.
			Assert.Equal(new[] { "-30:360", "-2:540", "-1:540" }, Points(report, "zgcCaloriesFromFat", 0));
			Assert.Equal(new[] { "-30:640", "-2:720", "-1:800" }, Points(report, "zgcCaloriesFromCarbs", 0));
			Assert.Equal(new[] { "-30:320", "-2:360", "-1:480" }, Points(report, "zgcCaloriesFromProtein", 0));
		}

		[Theory]
		[InlineData("button2", new[] { "-2:1800", "-1:2000" })]
		[InlineData("button3", new[] { "-40:3000", "-30:1600", "-2:1800", "-1:2000" })]
		[InlineData("button1", new[] { "-100:2500", "-40:3000", "-30:1600", "-2:1800", "-1:2000" })]
		public void CalorieReportPeriodButtonsRedrawCharts(string button, string[] dailyCalories)
		{
			SoldetraCalorieReportControl report = Show(new SoldetraCalorieReportControl(db.Conn, ReportDatabase.ReportDate));

			// Each button changes how far back the charts reach: button2 drops day -30, button3
			// reaches day -40, button1 reaches day -100.
			Find<Button>(report, button).PerformClick();

			Assert.Equal(dailyCalories, Points(report, "zgcDailyCalories", 0));
			Assert.Equal(dailyCalories.Length, Points(report, "zgcCaloriesFromProtein", 0).Count);
		}

		[Fact]
		public void CalorieReportButtonsAskHostForReport()
		{
			// Built without a database; the test checks that each button sets the static
			// SwithReport.SetReport and raises UpdateControl once, which a host reads to swap
			// reports.
			SoldetraCalorieReportControl report = new SoldetraCalorieReportControl();
			int raised = 0;
			report.UpdateControl += delegate { raised++; };

			Find<Button>(report, "btnGeneralreport").PerformClick();
			Assert.Equal(SwReport.general, SwithReport.SetReport);
			Assert.Equal(1, raised);

			Find<Button>(report, "btnPhysiqueReport").PerformClick();
			Assert.Equal(SwReport.physique, SwithReport.SetReport);
			Assert.Equal(2, raised);
			report.Dispose();
		}

		[Fact]
		public void CalorieReportPrintPreviewHoldsFilledReport()
		{
			SoldetraCalorieReportControl report = null;
			// The false flag prints without the photo, and the preview dialog is caught in the
			// same way as for the general report.
			Form preview = CloseModal(() => report = new SoldetraCalorieReportControl(db.Conn, ReportDatabase.ReportDate, false));
			Bitmap page = PrintPage(((PrintPreviewDialog)preview).Document);

			Assert.Equal(new[] { "-30:1600", "-2:1800", "-1:2000" }, Points(report, "zgcDailyCalories", 0));
			Assert.True(Pixels(page, AxisFill) > 1000);
			report.Dispose();
		}
	}
}
