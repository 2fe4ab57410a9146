using System;
using System.Windows.Forms;

namespace FendeNo
{
	public enum SwReport { general, calorie, physique};

	// The report the host shows next, set before a report raises its update event
	public static class SwithReport
	{
		/// <summary>
		/// Shared by every report; defaults to general until set.
		/// </summary>
		public static SwReport SetReport;
	}

	// Base of the reports: the host listens to UpdateControl to change the report shown
	public class BaseReportConrtol : UserControl
	{
		public event EventHandler UpdateControl;

		protected void OnUpdateControl()
		{
			// Null when no handler is attached; raising it then would throw.
			if (UpdateControl != null)
			{
				UpdateControl(this, EventArgs.Empty);
			}
		}
	}
}
