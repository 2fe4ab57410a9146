using System;
using System.Globalization;
using System.Windows.Forms;
using FendeNo;

namespace ReportViewer
{
	// Does the Soldetra program's part: shows a report of a .soldetra database for a date.
	// ReportViewer.exe <database> <dd/mm/yyyy> [calorie] [print|printphoto]
	static class Program
	{
		static string conn;
		static DateTime date;
		static Form window = new Form();

		[STAThread]
		static void Main(string[] args)
		{
			// Needs at least the database and the date; with fewer arguments args[1] throws
			// IndexOutOfRangeException before any window exists.
			conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + args[0];
			date = DateTime.ParseExact(args[1], "dd/MM/yyyy", CultureInfo.InvariantCulture);
			// "calorie" counts only as the third argument; anywhere else the general report is
			// shown.
			SwReport report = Array.IndexOf(args, "calorie") == 2 ? SwReport.calorie : SwReport.general;
			string last = args[args.Length - 1];
			bool print = args.Length > 2 && (last == "print" || last == "printphoto");
			window.Text = "Soldetra report";
			window.ClientSize = new System.Drawing.Size(807, 452);
			// Only the first report may print; reports switched to later never do.
			Show(Create(report, print, last == "printphoto"));
			Application.Run(window);
		}

		static BaseReportConrtol Create(SwReport report, bool print, bool printWithFoto)
		{
			if (report == SwReport.calorie)
			{
				return print ? new SoldetraCalorieReportControl(conn, date, printWithFoto) : new SoldetraCalorieReportControl(conn, date);
			}
			return print ? new FendeNo.FendeNo(conn, date, printWithFoto) : new FendeNo.FendeNo(conn, date);
		}

		static void Show(BaseReportConrtol report)
		{
			report.Dock = DockStyle.Fill;
			report.UpdateControl += Report_UpdateControl;
			// Controls.Clear removes controls without disposing them, so the old report is
			// disposed here first.
			if (window.Controls.Count > 0)
			{
				window.Controls[0].Dispose();
			}
			window.Controls.Clear();
			window.Controls.Add(report);
		}

		// The physique report is not part of this library: for it the window keeps what it shows
		static void Report_UpdateControl(object sender, EventArgs e)
		{
			if (SwithReport.SetReport != SwReport.physique)
			{
				Show(Create(SwithReport.SetReport, false, false));
			}
		}
	}
}
