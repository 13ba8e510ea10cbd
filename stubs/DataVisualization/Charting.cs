// Stand-in for the .NET Framework's chart control (System.Windows.Forms.DataVisualization.Charting), whose
// Mono build throws NotImplementedException: the members the toolbox's performance header uses, drawing
// area series bound to a DataTable inside their chart area's position.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisEnabled { Auto, True, False }

    public enum ChartDashStyle { NotSet, Solid }

    public enum SeriesChartType { Area }

    public enum DateTimeIntervalType { Auto, Seconds }

    public class AxisScaleView
    {
        public bool Zoomable { get; set; } = true;
    }

    /// <summary>An axis; Minimum and Maximum are NaN until set, and then the data decides.</summary>
    public class Axis
    {
        public AxisEnabled Enabled { get; set; }
        public bool IsMarginVisible { get; set; } = true;
        public int LineWidth { get; set; } = 1;
        public float MaximumAutoSize { get; set; } = 75;
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public double Maximum { get; set; } = double.NaN;
        public double Minimum { get; set; } = double.NaN;
        public DateTimeIntervalType IntervalType { get; set; }
    }

    /// <summary>A rectangle in percent of its container.</summary>
    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; } = 100;
        public float Height { get; set; } = 100;

        /// <summary>
        /// An Auto position takes the whole container here, while the real chart's automatic layout
        /// leaves room for axis labels, titles and the legend.
        /// </summary>
        internal RectangleF Within(RectangleF outer) => Auto ? outer
            : new RectangleF(outer.X + outer.Width * X / 100, outer.Y + outer.Height * Y / 100, outer.Width * Width / 100, outer.Height * Height / 100);
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public Color BackColor { get; set; } = Color.Transparent;
        public int BorderWidth { get; set; } = 1;
        public ElementPosition Position { get; } = new ElementPosition();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; }
        public double[] YValues { get; }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; } = Color.SteelBlue;
        public Color BorderColor { get; set; } = Color.Empty;
        public bool IsVisibleInLegend { get; set; } = true;
        public string XValueMember { get; set; }
        public string YValueMembers { get; set; }
        public List<DataPoint> Points { get; } = new List<DataPoint>();
    }

    /// <summary>The chart: areas, series, a data source and its border.</summary>
    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();
        public Collection<Series> Series { get; } = new Collection<Series>();
        public object DataSource { get; set; }
        public Color BorderlineColor { get; set; } = Color.Black;
        public ChartDashStyle BorderlineDashStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Reads every series' points from the rows of the DataTable source (deleted rows left out) and redraws.</summary>
        public void DataBind()
        {
            var table = DataSource as DataTable;
            foreach (var series in Series)
            {
                series.Points.Clear();
                // Only a DataTable source is read, and YValueMembers is taken as one column name;
                // the real chart also binds other sources and accepts a comma-separated list of Y
                // columns.
                if (table == null || string.IsNullOrEmpty(series.XValueMember) || string.IsNullOrEmpty(series.YValueMembers)) continue;
                foreach (DataRowView row in table.DefaultView)
                {
                    var x = row[series.XValueMember];
                    series.Points.Add(new DataPoint(x is DateTime time ? time.ToOADate() : Convert.ToDouble(x), Convert.ToDouble(row[series.YValueMembers])));
                }
            }

            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var bounds = new RectangleF(0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            // Axes, tick labels, grid lines and legends are never drawn here, unlike in the real
            // chart, and of the Axis settings only AxisY Minimum and Maximum are read.
            foreach (var series in Series.Where(s => s.Points.Count > 1))
            {
                var area = ChartAreas.FirstOrDefault(a => a.Name == series.ChartArea) ?? ChartAreas.FirstOrDefault();
                if (area == null) continue;
                var outer = area.Position.Within(bounds);
                using (var fill = new SolidBrush(area.BackColor)) e.Graphics.FillRectangle(fill, outer);
                DrawArea(e.Graphics, series, area, area.InnerPlotPosition.Within(outer));
            }

            if (BorderlineDashStyle == ChartDashStyle.Solid)
            {
                using (var pen = new Pen(BorderlineColor)) e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }

        /// <summary>The series as a filled polygon down to the plot's bottom edge.</summary>
        private static void DrawArea(Graphics graphics, Series series, ChartArea area, RectangleF plot)
        {
            double xMin = series.Points.Min(p => p.XValue), xMax = series.Points.Max(p => p.XValue);
            // An unset Y range here runs from the lower of zero and the data minimum to exactly
            // the data maximum, and X always spans exactly the data; the real chart rounds axes to
            // whole intervals and honours AxisX limits.
            double yMin = double.IsNaN(area.AxisY.Minimum) ? Math.Min(0, series.Points.Min(p => p.YValues[0])) : area.AxisY.Minimum;
            double yMax = double.IsNaN(area.AxisY.Maximum) ? series.Points.Max(p => p.YValues[0]) : area.AxisY.Maximum;
            if (xMax <= xMin || yMax <= yMin) return;

            var line = series.Points.Select(p => new PointF(
                plot.Left + (float)((p.XValue - xMin) / (xMax - xMin) * plot.Width),
                plot.Bottom - (float)((Math.Max(yMin, Math.Min(yMax, p.YValues[0])) - yMin) / (yMax - yMin) * plot.Height))).ToList();
            var polygon = new List<PointF> { new PointF(line[0].X, plot.Bottom) };
            polygon.AddRange(line);
            polygon.Add(new PointF(line[line.Count - 1].X, plot.Bottom));

            using (var fill = new SolidBrush(series.Color)) graphics.FillPolygon(fill, polygon.ToArray());
            if (!series.BorderColor.IsEmpty)
            {
                using (var pen = new Pen(series.BorderColor)) graphics.DrawLines(pen, line.ToArray());
            }
        }
    }
}
