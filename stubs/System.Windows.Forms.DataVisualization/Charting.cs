// Stand-in for the column chart of System.Windows.Forms.DataVisualization, whose Mono build leaves
// it unimplemented: the members the quiz views call, drawing each point of the first series as a
// column with its axis label and value, and telling which column a point of the control falls on.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Imitates the column chart with one drawing. The series and point collections ask the control
    /// to repaint when points are added or cleared. HitTest and OnPaint share one column layout of
    /// the first series. Axes, grids, legends, palette and chart type are kept as settable values
    /// but are not drawn.
    /// </summary>
    public enum Docking { Top = 0, Right = 1, Bottom = 2, Left = 3 }

    public enum ChartColorPalette { None = 0, Bright = 1 }

    public enum AxisEnabled { Auto = 0, True = 1, False = 2 }

    public enum ChartElementType { Nothing = 0, DataPoint = 16, LegendItem = 21 }

    public enum SeriesChartType { Column = 10 }

    public class ChartNamedElement
    {
        public string Name { get; set; }
    }

    public class Grid
    {
        public Color LineColor { get; set; }
        public double Interval { get; set; }
    }

    public class Axis
    {
        public AxisEnabled Enabled { get; set; }
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid();
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea() { }

        public ChartArea(string name) { Name = name; }

        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Legend : ChartNamedElement
    {
        public Docking Docking { get; set; }
        public bool Enabled { get; set; }
    }

    public class LegendItem { }

    public class DataPointCustomProperties : ChartNamedElement
    {
        public Color Color { get; set; }
        public string AxisLabel { get; set; }
        public bool IsValueShownAsLabel { get; set; }
    }

    public class DataPoint : DataPointCustomProperties
    {
        internal double[] yValues;
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal Chart chart;

        public int AddXY(object xValue, params object[] yValue)
        {
            Add(new DataPoint { AxisLabel = Convert.ToString(xValue), yValues = yValue.Select(v => Convert.ToDouble(v)).ToArray() });
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            chart?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chart?.Invalidate();
        }
    }

    public class Series : DataPointCustomProperties
    {
        public Series() { }

        public Series(string name) { Name = name; }

        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class ChartAreaCollection : Collection<ChartArea> { }

    public class LegendCollection : Collection<Legend> { }

    public class SeriesCollection : Collection<Series>
    {
        internal Chart chart;

        protected override void InsertItem(int index, Series item)
        {
            item.Points.chart = chart;
            base.InsertItem(index, item);
        }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; internal set; }
        public object Object { get; internal set; }
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Series = new SeriesCollection { chart = this };
        }

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public LegendCollection Legends { get; } = new LegendCollection();
        public SeriesCollection Series { get; }
        public ChartColorPalette Palette { get; set; }

        public new Size Size
        {
            get { return base.Size; }
            set { base.Size = value; }
        }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>
        /// Only columns are found here, so every other position gives Nothing, and LegendItem is
        /// never reported. The real Chart also reports legend items, axes and the plot area.
        /// </summary>
        public HitTestResult HitTest(int x, int y)
        {
            foreach (var column in Columns())
            {
                if (column.Item2.Contains(x, y))
                {
                    return new HitTestResult { ChartElementType = ChartElementType.DataPoint, Object = column.Item1 };
                }
            }
            return new HitTestResult();
        }

        /// <summary>
        /// The first series' points with their columns: equal slots across the control, heights in
        /// proportion to the largest value, room below for the axis labels and above for the values.
        /// </summary>
        private Tuple<DataPoint, Rectangle>[] Columns()
        {
            if (Series.Count == 0 || Series[0].Points.Count == 0)
            {
                return new Tuple<DataPoint, Rectangle>[0];
            }
            DataPointCollection points = Series[0].Points;
            int slot = ClientSize.Width / points.Count, bottom = ClientSize.Height - Font.Height - 4, top = Font.Height + 4;
            double max = Math.Max(1, points.Max(p => p.yValues.Length > 0 ? p.yValues[0] : 0));
            return points.Select((p, i) =>
            {
                int height = (int)((bottom - top) * (p.yValues.Length > 0 ? p.yValues[0] : 0) / max);
                return Tuple.Create(p, new Rectangle(i * slot + slot / 5, bottom - height, slot * 3 / 5, height));
            }).ToArray();
        }

        /// <summary>
        /// Only the first series is drawn, always as columns. A point without a color is filled
        /// SteelBlue. The real Chart takes unset colors from Palette and also draws axes, grid
        /// lines and enabled legends.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool showValues = Series.Count > 0 && Series[0].IsValueShownAsLabel;
            bool showLabels = ChartAreas.Count == 0 || ChartAreas[0].AxisX.Enabled != AxisEnabled.False;
            using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center })
            {
                foreach (var column in Columns())
                {
                    Rectangle r = column.Item2;
                    using (Brush fill = new SolidBrush(column.Item1.Color.IsEmpty ? Color.SteelBlue : column.Item1.Color))
                    {
                        e.Graphics.FillRectangle(fill, r);
                    }
                    if (showValues)
                    {
                        e.Graphics.DrawString(column.Item1.yValues[0].ToString(), Font, Brushes.Black, new RectangleF(r.X - r.Width, r.Y - Font.Height - 2, r.Width * 3, Font.Height + 2), centre);
                    }
                    if (showLabels)
                    {
                        e.Graphics.DrawString(column.Item1.AxisLabel, Font, Brushes.Black, new RectangleF(r.X - r.Width, r.Bottom + 2, r.Width * 3, Font.Height + 2), centre);
                    }
                }
            }
        }
    }
}
