// Stand-in for the PrintControl library, which no package registry serves: a PrintDocument that
// draws the control it was given on the page, stretched to the margins when StretchControl is set.
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PrintControl
{
	public class ControlPrint : PrintDocument
	{
		private Control control;
		public bool StretchControl;
		public int PrintWidth;
		public int PrintHeight;

		public void SetControl(Control control)
		{
			this.control = control;
		}

		public Size CalculateSize()
		{
			return control.Size;
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			// A control whose top-level parent was never shown is created first: that raises its Load
			Control top = control;
			while (top.Parent != null)
			{
				top = top.Parent;
			}
			if (!top.Created)
			{
				top.CreateControl();
			}
			using (Bitmap bitmap = new Bitmap(control.Width, control.Height))
			{
				Draw(control, bitmap, Point.Empty);
				// Within the margins, as far as the page drawn on reaches (Mono's preview pages stay portrait)
				Rectangle bounds = Rectangle.Intersect(e.MarginBounds, Rectangle.Truncate(e.Graphics.VisibleClipBounds));
				if (!StretchControl)
				{
					bounds.Size = new Size(PrintWidth, PrintHeight);
				}
				e.Graphics.DrawImage(bitmap, bounds);
			}
		}

		// Mono's DrawToBitmap draws a control alone: its visible children (an empty label has no size) are drawn in turn, each at its place
		private static void Draw(Control control, Bitmap page, Point location)
		{
			using (Bitmap bitmap = new Bitmap(control.Width, control.Height))
			using (Graphics g = Graphics.FromImage(page))
			{
				control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
				g.DrawImage(bitmap, location);
			}
			for (int i = control.Controls.Count - 1; i >= 0; i--)
			{
				Control child = control.Controls[i];
				if (child.Visible && child.Width > 0 && child.Height > 0)
				{
					Draw(child, page, new Point(location.X + child.Left, location.Y + child.Top));
				}
			}
		}
	}
}
