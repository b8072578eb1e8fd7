// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's throws
// NotImplementedException on ChartAreas.Add, Series.Add and Points.AddXY). Only the members that
// the Smart Touch code calls: it keeps the series' points and draws them as plain lines over the
// first chart area, with the axes' ranges and major grid.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public enum SeriesChartType { Point, Line, Spline }
	public enum AxisType { Primary, Secondary }
	public enum AxisEnabled { Auto, True, False }
	public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
	public enum LabelOutsidePlotAreaStyle { Partial, Yes, No }
	public enum LabelCalloutStyle { Underlined, Box, None }
	public enum TextAntiAliasingQuality { Normal, High, SystemDefault }

	public class Grid
	{
		public bool Enabled { get; set; } = true;
		public double Interval { get; set; }
		public Color LineColor { get; set; } = Color.Black;
		public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
	}

	public class TickMark : Grid
	{
	}

	public class AxisScaleView
	{
		public double Size { get; set; } = double.NaN;
	}

	public class LabelStyle
	{
		public Font Font { get; set; }
		public Color ForeColor { get; set; } = Color.Black;
		public string Format { get; set; } = "";
	}

	public class Axis
	{
		public AxisEnabled Enabled { get; set; }
		public double Minimum { get; set; } = double.NaN;
		public double Maximum { get; set; } = double.NaN;
		public double Interval { get; set; }
		public bool IsMarginVisible { get; set; } = true;
		public bool IsStartedFromZero { get; set; } = true;
		public Color InterlacedColor { get; set; }
		public string Title { get; set; } = "";
		public Font TitleFont { get; set; }
		public Color TitleForeColor { get; set; } = Color.Black;
		public Grid MajorGrid { get; } = new Grid();
		public Grid MinorGrid { get; } = new Grid { Enabled = false };
		public TickMark MajorTickMark { get; } = new TickMark();
		public TickMark MinorTickMark { get; } = new TickMark { Enabled = false };
		public AxisScaleView ScaleView { get; } = new AxisScaleView();
		public LabelStyle LabelStyle { get; } = new LabelStyle();

		// The range drawn: the set Minimum/Maximum, else the data's own.
		internal void Range(IEnumerable<double> values, out double min, out double max)
		{
			double[] v = values.ToArray();
			min = !double.IsNaN(Minimum) ? Minimum : (v.Length > 0 ? Math.Min(v.Min(), IsStartedFromZero ? 0 : v.Min()) : 0);
			max = !double.IsNaN(Maximum) ? Maximum : (v.Length > 0 ? v.Max() : 1);
			if (max <= min) max = min + 1;
		}
	}

	public class ChartArea
	{
		public string Name { get; set; } = "";
		public int BorderWidth { get; set; } = 1;
		public Axis AxisX { get; } = new Axis();
		public Axis AxisY { get; } = new Axis();
		public Axis AxisY2 { get; } = new Axis { Enabled = AxisEnabled.False };
	}

	public class DataPoint
	{
		public double XValue { get; set; }
		public double YValue { get; set; }
	}

	public class DataPointCollection : Collection<DataPoint>
	{
		internal Chart Owner;

		public int AddXY(object xValue, object yValue)
		{
			Add(new DataPoint { XValue = Convert.ToDouble(xValue), YValue = Convert.ToDouble(yValue) });
			Owner?.Invalidate();
			return Count - 1;
		}
	}

	public class SmartLabelStyle
	{
		public bool Enabled { get; set; } = true;
		public LabelOutsidePlotAreaStyle AllowOutsidePlotArea { get; set; }
		public LabelCalloutStyle CalloutStyle { get; set; }
	}

	public class Series
	{
		public Series()
		{
		}

		public Series(string name)
		{
			Name = name;
		}

		public string Name { get; set; } = "";
		public string ChartArea { get; set; } = "";
		public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
		public Color Color { get; set; } = Color.Empty;
		public int BorderWidth { get; set; } = 1;
		public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
		public AxisType YAxisType { get; set; }
		public bool IsVisibleInLegend { get; set; } = true;
		public bool IsValueShownAsLabel { get; set; }
		public SmartLabelStyle SmartLabelStyle { get; } = new SmartLabelStyle();
		public DataPointCollection Points { get; } = new DataPointCollection();
	}

	public class ChartAreaCollection : Collection<ChartArea>
	{
		public ChartArea this[string name]
		{
			get { return this.First(a => a.Name == name); }
		}
	}

	public class SeriesCollection : Collection<Series>
	{
		internal Chart Owner;

		public Series Add(string name)
		{
			Series s = new Series(name);
			Add(s);
			return s;
		}

		protected override void InsertItem(int index, Series item)
		{
			item.Points.Owner = Owner;
			base.InsertItem(index, item);
			Owner?.Invalidate();
		}

		protected override void SetItem(int index, Series item)
		{
			item.Points.Owner = Owner;
			base.SetItem(index, item);
			Owner?.Invalidate();
		}
	}

	public class Chart : Control, ISupportInitialize
	{
		/// <summary>
		/// A series whose Color is left empty takes these four colors in turn, by its place among
		/// the series that have points; the library instead takes series colors from its own
		/// default palette.
		/// </summary>
		private static readonly Color[] Palette = { Color.SteelBlue, Color.DarkOrange, Color.SeaGreen, Color.Crimson };

		public Chart()
		{
			Series.Owner = this;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
		public SeriesCollection Series { get; } = new SeriesCollection();
		public TextAntiAliasingQuality TextAntiAliasingQuality { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (ChartAreas.Count == 0) return;
			ChartArea area = ChartAreas[0];
			Graphics g = e.Graphics;
			Rectangle plot = new Rectangle(50, 10, Math.Max(1, Width - 100), Math.Max(1, Height - 40));
			g.FillRectangle(Brushes.White, plot);

			List<Series> shown = Series.Where(s => s.Points.Count > 0).ToList();
			double xMin, xMax, yMin, yMax, y2Min, y2Max;
			area.AxisX.Range(shown.SelectMany(s => s.Points).Select(p => p.XValue), out xMin, out xMax);
			area.AxisY.Range(shown.Where(s => s.YAxisType == AxisType.Primary).SelectMany(s => s.Points).Select(p => p.YValue), out yMin, out yMax);
			area.AxisY2.Range(shown.Where(s => s.YAxisType == AxisType.Secondary).SelectMany(s => s.Points).Select(p => p.YValue), out y2Min, out y2Max);
			double xData = shown.SelectMany(s => s.Points).Select(p => p.XValue).DefaultIfEmpty(xMax).Max();
			if (xData > xMax) xMax = xData;

			// The grid lines are drawn only for the primary Y axis, and MajorGrid.Enabled and
			// LineDashStyle are not read, so they show as solid lines even when disabled. The
			// library hides a disabled grid, draws its dash style, and also draws the X axis grid.
			using (Pen gridPen = new Pen(area.AxisY.MajorGrid.LineColor))
			{
				double step = area.AxisY.Interval > 0 ? area.AxisY.Interval : (yMax - yMin) / 10;
				for (int i = 0; step > 0 && i <= 100 && yMin + i * step <= yMax + step / 1000; i++)
				{
					double v = yMin + i * step;
					float y = (float)(plot.Bottom - (v - yMin) / (yMax - yMin) * plot.Height);
					g.DrawLine(gridPen, plot.Left, y, plot.Right, y);
					g.DrawString(v.ToString("0.##"), Font, Brushes.Black, 2, y - Font.Height / 2);
				}
			}
			g.DrawRectangle(Pens.Black, plot);
			g.DrawString(xMin.ToString("0.##"), Font, Brushes.Black, plot.Left, plot.Bottom + 2);
			g.DrawString(xMax.ToString("0.##"), Font, Brushes.Black, plot.Right - 30, plot.Bottom + 2);
			if (area.AxisY2.Enabled == AxisEnabled.True)
			{
				g.DrawString(area.AxisY2.Title + " " + y2Max.ToString("0.##"), Font, Brushes.Black, plot.Right + 2, plot.Top);
				g.DrawString(y2Min.ToString("0.##"), Font, Brushes.Black, plot.Right + 2, plot.Bottom - Font.Height);
			}

			g.SetClip(plot);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			for (int i = 0; i < shown.Count; i++)
			{
				Series s = shown[i];
				bool secondary = s.YAxisType == AxisType.Secondary;
				double lo = secondary ? y2Min : yMin, hi = secondary ? y2Max : yMax;
				PointF[] pts = s.Points.Select(p => new PointF(
					(float)(plot.Left + (p.XValue - xMin) / (xMax - xMin) * plot.Width),
					(float)(plot.Bottom - (p.YValue - lo) / (hi - lo) * plot.Height))).ToArray();
				Color color = s.Color.IsEmpty ? Palette[i % Palette.Length] : s.Color;
				using (Pen pen = new Pen(color, Math.Max(1, s.BorderWidth)))
				{
					if (pts.Length > 1) g.DrawLines(pen, pts);
					else g.DrawEllipse(pen, pts[0].X - 2, pts[0].Y - 2, 4, 4);
				}
				if (s.IsValueShownAsLabel)
				{
					for (int k = 0; k < pts.Length; k++)
					{
						g.DrawString(s.Points[k].YValue.ToString("0.##"), Font, Brushes.Black, pts[k].X, pts[k].Y - Font.Height);
					}
				}
			}
		}
	}
}
