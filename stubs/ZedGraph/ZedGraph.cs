// Stand-in for the ZedGraph charting library, which no package registry serves: only the members
// that the reports call. It really draws: each pane over the control's whole client area, with its
// title, axis fill, grid, axis labels, curves with their symbols, legend, and pie slices with labels.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ZedGraph
{
	/// <summary>
	/// Mimics a small part of ZedGraph. Panes hold line curves or pie slices. The control's
	/// AxisChange scales each pane's axes to that pane's line points, and OnPaint draws every pane
	/// in turn with GDI+. A pane is drawn with axes and lines if it has any line curve or no curves
	/// at all, and as a pie otherwise. Font, symbol and line sizes grow with the pane's width,
	/// measured against a base of 576 pixels. Callers must run AxisChange after adding points, or
	/// the axes keep 0 to 1 or their earlier limits.
	/// </summary>
	public enum AxisType { Linear, Date }

	/// <summary>
	/// Only four of ZedGraph's symbol types exist here, and there is no None, so every point always
	/// gets a marker.
	/// </summary>
	public enum SymbolType { Default, Diamond, Circle, Triangle }

	// A date as a number of days since 30 December 1899 (OLE Automation date)
	public struct XDate
	{
		private readonly double value;

		public XDate(DateTime date)
		{
			value = date.ToOADate();
		}

		public static implicit operator double(XDate date)
		{
			return date.value;
		}
	}

	public class PointPair
	{
		public double X;
		public double Y;
	}

	public class PointPairList : List<PointPair>
	{
		public void Add(double x, double y)
		{
			Add(new PointPair { X = x, Y = y });
		}
	}

	public class FontSpec
	{
		public Color FontColor = Color.Black;
		public float Size = 12f;
		public bool IsBold;

		// Sizes are given for a pane 8 inches wide at 72 dpi, and scaled to the pane drawn
		internal Font MakeFont(float scale, bool bold)
		{
			return new Font(FontFamily.GenericSansSerif, Math.Max(Size * scale, 1f), bold || IsBold ? FontStyle.Bold : FontStyle.Regular);
		}
	}

	public class Fill
	{
		public Color Color;
		public Color SecondColor;
		public float Angle;

		public Fill(Color color) : this(color, color, 0f)
		{
		}

		public Fill(Color color, Color secondColor, float angle)
		{
			Color = color;
			SecondColor = secondColor;
			Angle = angle;
		}
	}

	public class Axis
	{
		public bool IsShowGrid;
		public Color GridColor = Color.Black;
		public AxisType Type;
		public string Title;
		public double Min;
		public double Max = 1;

		/// <summary>
		/// This always spans the data plus a 5% margin. All-equal values get 1 on each side, and no
		/// values give 0 to 1. The span is then split into five even steps, whereas ZedGraph rounds
		/// the range out to tidy step sizes.
		/// </summary>
		internal void Scale(List<double> values)
		{
			if (values.Count == 0)
			{
				Min = 0;
				Max = 1;
				return;
			}
			Min = values[0];
			Max = values[0];
			foreach (double value in values)
			{
				Min = Math.Min(Min, value);
				Max = Math.Max(Max, value);
			}
			double margin = Min == Max ? 1 : (Max - Min) * 0.05;
			Min -= margin;
			Max += margin;
		}

		internal string Label(double value)
		{
			// Dates always show as day/month here, whereas ZedGraph chooses a date format from the
			// span unless one is set.
			if (Type == AxisType.Date)
			{
				return DateTime.FromOADate(value).ToString("dd/MM");
			}
			// Enough decimals to tell the five grid steps apart
			int digits = Math.Max(0, Math.Min(6, 1 - (int)Math.Floor(Math.Log10((Max - Min) / 5))));
			return value.ToString("F" + digits);
		}
	}

	public class Legend
	{
		public FontSpec FontSpec = new FontSpec();
		public bool IsVisible = true;
	}

	public class Line
	{
		public float Width = 1f;
	}

	public class Symbol
	{
		public float Size = 7f;
		public Fill Fill = new Fill(Color.White);
		public SymbolType Type;
	}

	public abstract class CurveItem
	{
		public string Label;
		public Color Color;
		public PointPairList Points = new PointPairList();
	}

	public class LineItem : CurveItem
	{
		public Line Line = new Line();
		public Symbol Symbol = new Symbol();
	}

	public class TextObj
	{
		public FontSpec FontSpec = new FontSpec();
	}

	public class PieItem : CurveItem
	{
		public double Value;
		public double Displacement;
		public TextObj LabelDetail = new TextObj();
	}

	public class GraphPane
	{
		public string Title;
		public Axis XAxis = new Axis();
		public Axis YAxis = new Axis();
		public Fill AxisFill = new Fill(Color.White);
		public FontSpec FontSpec = new FontSpec();
		public Legend Legend = new Legend();
		public List<CurveItem> CurveList = new List<CurveItem>();

		// The control draws the pane over its whole client area, whatever rectangle it was made with
		public GraphPane(RectangleF rect, string title, string xTitle, string yTitle)
		{
			Title = title;
			XAxis.Title = xTitle;
			YAxis.Title = yTitle;
		}

		public LineItem AddCurve(string label, PointPairList points, Color color, SymbolType symbolType)
		{
			LineItem curve = new LineItem { Label = label, Points = points, Color = color };
			curve.Symbol.Type = symbolType;
			CurveList.Add(curve);
			return curve;
		}

		public PieItem AddPieSlice(double value, Color color, double displacement, string label)
		{
			PieItem slice = new PieItem { Label = label, Value = value, Color = color, Displacement = displacement };
			CurveList.Add(slice);
			return slice;
		}

		private List<LineItem> Lines()
		{
			return CurveList.OfType<LineItem>().ToList();
		}

		// Scales the axes to the points of the curves
		public void AxisChange()
		{
			// Min and Max set by a caller are always overwritten here. In ZedGraph, setting them
			// turns off autoscaling for that end.
			List<double> xs = new List<double>();
			List<double> ys = new List<double>();
			foreach (LineItem line in Lines())
			{
				foreach (PointPair point in line.Points)
				{
					xs.Add(point.X);
					ys.Add(point.Y);
				}
			}
			XAxis.Scale(xs);
			YAxis.Scale(ys);
		}

		public void Draw(Graphics g, RectangleF rect)
		{
			float scale = Math.Max(rect.Width / 576f, 0.3f);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.FillRectangle(Brushes.White, rect);
			g.DrawRectangle(Pens.Gray, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
			float top = rect.Top + 4;
			using (Font font = FontSpec.MakeFont(scale, true))
			using (Brush brush = new SolidBrush(FontSpec.FontColor))
			{
				if (!string.IsNullOrEmpty(Title))
				{
					StringFormat centre = new StringFormat { Alignment = StringAlignment.Center };
					g.DrawString(Title, font, brush, new RectangleF(rect.Left, top, rect.Width, font.Height), centre);
					top += font.Height + 4;
				}
			}
			RectangleF area = RectangleF.FromLTRB(rect.Left + 4, top, rect.Right - 4, rect.Bottom - 4);
			if (area.Width <= 0 || area.Height <= 0)
			{
				return;
			}
			List<LineItem> lines = Lines();
			if (lines.Count > 0 || CurveList.Count == 0)
			{
				DrawAxes(g, area, scale, lines);
			}
			else
			{
				DrawPie(g, area, scale);
			}
		}

		private void DrawAxes(Graphics g, RectangleF area, float scale, List<LineItem> lines)
		{
			using (Font font = FontSpec.MakeFont(scale * 0.7f, false))
			using (Font legendFont = Legend.FontSpec.MakeFont(scale * 0.7f, false))
			using (Brush brush = new SolidBrush(FontSpec.FontColor))
			{
				float labelWidth = Math.Max(g.MeasureString(YAxis.Label(YAxis.Min), font).Width,
					g.MeasureString(YAxis.Label(YAxis.Max), font).Width);
				float left = area.Left + labelWidth + (string.IsNullOrEmpty(YAxis.Title) ? 0 : font.Height);
				float bottom = area.Bottom - font.Height * (string.IsNullOrEmpty(XAxis.Title) ? 1 : 2)
				               - (Legend.IsVisible && lines.Count > 0 ? legendFont.Height + 4 : 0);
				RectangleF axisRect = RectangleF.FromLTRB(left, area.Top, area.Right - labelWidth / 2, bottom);
				if (axisRect.Width <= 0 || axisRect.Height <= 0)
				{
					return;
				}
				using (Brush fill = new LinearGradientBrush(axisRect, AxisFill.Color, AxisFill.SecondColor, AxisFill.Angle))
				{
					g.FillRectangle(fill, axisRect);
				}
				StringFormat centre = new StringFormat { Alignment = StringAlignment.Center };
				StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
				using (Pen xGrid = new Pen(XAxis.GridColor))
				using (Pen yGrid = new Pen(YAxis.GridColor))
				{
					for (int i = 0; i <= 5; i++)
					{
						float x = axisRect.Left + axisRect.Width * i / 5;
						float y = axisRect.Bottom - axisRect.Height * i / 5;
						if (XAxis.IsShowGrid)
						{
							g.DrawLine(xGrid, x, axisRect.Top, x, axisRect.Bottom);
						}
						if (YAxis.IsShowGrid)
						{
							g.DrawLine(yGrid, axisRect.Left, y, axisRect.Right, y);
						}
						g.DrawString(XAxis.Label(XAxis.Min + (XAxis.Max - XAxis.Min) * i / 5), font, brush, x, axisRect.Bottom + 2, centre);
						g.DrawString(YAxis.Label(YAxis.Min + (YAxis.Max - YAxis.Min) * i / 5), font, brush, axisRect.Left - 2, y, right);
					}
				}
				g.DrawRectangle(Pens.Black, axisRect.X, axisRect.Y, axisRect.Width, axisRect.Height);
				if (!string.IsNullOrEmpty(XAxis.Title))
				{
					g.DrawString(XAxis.Title, font, brush, axisRect.Left + axisRect.Width / 2, axisRect.Bottom + font.Height + 2, centre);
				}
				if (!string.IsNullOrEmpty(YAxis.Title))
				{
					GraphicsState state = g.Save();
					g.TranslateTransform(area.Left, axisRect.Top + axisRect.Height / 2);
					g.RotateTransform(-90);
					g.DrawString(YAxis.Title, font, brush, 0, 0, centre);
					g.Restore(state);
				}
				GraphicsState clip = g.Save();
				g.SetClip(axisRect);
				foreach (LineItem line in lines)
				{
					PointF[] points = line.Points.ConvertAll(p => new PointF(
						axisRect.Left + (float)((p.X - XAxis.Min) / (XAxis.Max - XAxis.Min)) * axisRect.Width,
						axisRect.Bottom - (float)((p.Y - YAxis.Min) / (YAxis.Max - YAxis.Min)) * axisRect.Height)).ToArray();
					DrawLine(g, line, points, scale);
				}
				g.Restore(clip);
				if (Legend.IsVisible && lines.Count > 0)
				{
					DrawLegend(g, lines, legendFont, new PointF(area.Left, area.Bottom - legendFont.Height), scale);
				}
			}
		}

		private static void DrawLine(Graphics g, LineItem line, PointF[] points, float scale)
		{
			using (Pen pen = new Pen(line.Color, Math.Max(line.Line.Width * scale, 1f)))
			using (Brush symbolFill = new SolidBrush(line.Symbol.Fill.Color))
			{
				if (points.Length > 1)
				{
					g.DrawLines(pen, points);
				}
				float r = Math.Max(line.Symbol.Size * scale, 3f) / 2;
				foreach (PointF p in points)
				{
					PointF[] shape;
					switch (line.Symbol.Type)
					{
						case SymbolType.Circle:
							g.FillEllipse(symbolFill, p.X - r, p.Y - r, 2 * r, 2 * r);
							g.DrawEllipse(pen, p.X - r, p.Y - r, 2 * r, 2 * r);
							continue;
						case SymbolType.Diamond:
							shape = new PointF[] { new PointF(p.X, p.Y - r), new PointF(p.X + r, p.Y), new PointF(p.X, p.Y + r), new PointF(p.X - r, p.Y) };
							break;
						case SymbolType.Triangle:
							shape = new PointF[] { new PointF(p.X, p.Y - r), new PointF(p.X + r, p.Y + r), new PointF(p.X - r, p.Y + r) };
							break;
						default:
							shape = new PointF[] { new PointF(p.X - r, p.Y - r), new PointF(p.X + r, p.Y - r), new PointF(p.X + r, p.Y + r), new PointF(p.X - r, p.Y + r) };
							break;
					}
					g.FillPolygon(symbolFill, shape);
					g.DrawPolygon(pen, shape);
				}
			}
		}

		private void DrawLegend(Graphics g, List<LineItem> lines, Font font, PointF at, float scale)
		{
			using (Brush brush = new SolidBrush(Legend.FontSpec.FontColor))
			{
				float x = at.X;
				float y = at.Y + font.Height / 2f;
				foreach (LineItem line in lines)
				{
					float sample = font.Height * 2;
					DrawLine(g, line, new PointF[] { new PointF(x, y), new PointF(x + sample / 2, y), new PointF(x + sample, y) }, scale);
					g.DrawString(line.Label, font, brush, x + sample + 2, at.Y);
					x += sample + g.MeasureString(line.Label, font).Width + font.Height;
				}
			}
		}

		private void DrawPie(Graphics g, RectangleF area, float scale)
		{
			double total = 0;
			foreach (PieItem slice in CurveList)
			{
				total += slice.Value;
			}
			if (total <= 0)
			{
				return;
			}
			float radius = Math.Min(area.Width, area.Height) * 0.3f;
			PointF centre = new PointF(area.Left + area.Width / 2, area.Top + area.Height / 2);
			float start = 0;
			foreach (PieItem slice in CurveList)
			{
				float sweep = (float)(slice.Value / total * 360);
				double middle = (start + sweep / 2) * Math.PI / 180;
				float offset = (float)slice.Displacement * radius;
				float cx = centre.X + (float)Math.Cos(middle) * offset;
				float cy = centre.Y + (float)Math.Sin(middle) * offset;
				using (Brush brush = new SolidBrush(slice.Color))
				{
					g.FillPie(brush, cx - radius, cy - radius, 2 * radius, 2 * radius, start, sweep);
				}
				g.DrawPie(Pens.White, cx - radius, cy - radius, 2 * radius, 2 * radius, start, sweep);
				using (Font font = slice.LabelDetail.FontSpec.MakeFont(scale * 0.7f, false))
				using (Brush brush = new SolidBrush(slice.LabelDetail.FontSpec.FontColor))
				{
					StringFormat side = new StringFormat { Alignment = Math.Cos(middle) < 0 ? StringAlignment.Far : StringAlignment.Near, LineAlignment = StringAlignment.Center };
					g.DrawString(slice.Label, font, brush, cx + (float)Math.Cos(middle) * radius * 1.1f, cy + (float)Math.Sin(middle) * radius * 1.1f, side);
				}
				start += sweep;
			}
		}
	}

	public class MasterPane
	{
		public readonly List<GraphPane> PaneList = new List<GraphPane>();
	}

	public class ZedGraphControl : Control
	{
		// Settings of panning, zooming, scrolling and the context menu: kept, as the stand-in draws only
		public bool IsAutoScrollRange, IsEnableHPan, IsEnableHZoom, IsEnableVPan, IsEnableVZoom, IsPrintFillPage, IsPrintKeepAspectRatio,
			IsScrollY2, IsShowContextMenu, IsShowCopyMessage, IsShowCursorValues, IsShowHScrollBar, IsShowPointValues, IsShowVScrollBar,
			IsZoomOnMouseCenter;
		public MouseButtons PanButtons, PanButtons2, ZoomButtons, ZoomButtons2;
		public Keys PanModifierKeys2, ZoomModifierKeys, ZoomModifierKeys2;
		public string PointDateFormat, PointValueFormat;
		public double ScrollMaxX, ScrollMaxY, ScrollMaxY2, ScrollMinX, ScrollMinY, ScrollMinY2, ZoomStepFraction;

		public readonly MasterPane MasterPane = new MasterPane();

		public ZedGraphControl()
		{
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		public void AxisChange()
		{
			foreach (GraphPane pane in MasterPane.PaneList)
			{
				pane.AxisChange();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			foreach (GraphPane pane in MasterPane.PaneList)
			{
				pane.Draw(e.Graphics, ClientRectangle);
			}
		}
	}
}
