// Stand-in for System.Windows.Forms.DataVisualization (the MS Chart control): Mono 6.8 ships the assembly, but its
// Chart throws NotImplementedException from BeginInit, ChartAreas.Add, Series and Points. Only the members the program
// calls (UCHome's dashboard, FormBase's theming). It draws the first series as labelled columns under the first title.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartColorPalette { None, Fire }
    public enum SeriesChartType { Column }
    public enum LegendStyle { Column, Row }
    public enum GradientStyle { None, TopBottom }
    public enum ChartImageAlignmentStyle { TopLeft, Left }
    public enum ChartImageWrapMode { Tile, Unscaled }
    public enum ChartDashStyle { Solid, Dash }

    public class ChartElementCollection<T> : Collection<T>
    {
        internal Chart Owner;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed();
        }

        internal void Changed()
        {
            if (Owner != null)
                Owner.Invalidate();
        }
    }

    public class ChartAreaCollection : ChartElementCollection<ChartArea> { }
    public class LegendCollection : ChartElementCollection<Legend> { }
    public class TitleCollection : ChartElementCollection<Title> { }

    public class SeriesCollection : ChartElementCollection<Series>
    {
        protected override void InsertItem(int index, Series item)
        {
            item.Points.Owner = Owner;
            base.InsertItem(index, item);
        }
    }

    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        public DataPoint Add(params double[] y)
        {
            DataPoint point = new DataPoint();
            point.YValues = y;
            Add(point);
            return point;
        }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
    }

    public class LabelStyle
    {
        public Color ForeColor { get; set; } = Color.Black;
    }

    public class Axis
    {
        public Grid MajorGrid { get; } = new Grid();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class ChartArea
    {
        public ChartArea() { }
        public ChartArea(string name) { Name = name; }
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Legend
    {
        public string Name { get; set; }
        public LegendStyle LegendStyle { get; set; }
    }

    public class Title
    {
        public Title() { }
        public Title(string text) { Text = text; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public GradientStyle BackGradientStyle { get; set; }
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }
        public ChartImageWrapMode BackImageWrapMode { get; set; }
    }

    public class DataPoint
    {
        public double[] YValues { get; set; } = new double[1];
        public string AxisLabel { get; set; }
        public string LegendText { get; set; }
        public string Label { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public Color Color { get; set; }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public string Label { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public SeriesChartType ChartType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] fire = { Color.Gold, Color.Red, Color.DarkOrange, Color.Yellow, Color.OrangeRed };

        public Chart()
        {
            ChartAreas = new ChartAreaCollection { Owner = this };
            Legends = new LegendCollection { Owner = this };
            Series = new SeriesCollection { Owner = this };
            Titles = new TitleCollection { Owner = this };
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public ChartAreaCollection ChartAreas { get; private set; }
        public LegendCollection Legends { get; private set; }
        public SeriesCollection Series { get; private set; }
        public TitleCollection Titles { get; private set; }
        public ChartColorPalette Palette { get; set; }

        /// <summary>
        /// Both do nothing; the real control suspends and resumes its layout between these calls.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// The real Chart draws every series in its chart type, along with legends, all titles,
        /// gridlines and axis dash styles. This one paints only the first title and the first
        /// series as columns. It ignores ChartType, Legends, Grid.Enabled, LineDashStyle and every
        /// ChartArea after the first.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle area = ClientRectangle;
            area.Inflate(-8, -4);
            if (Titles.Count > 0)
            {
                Title title = Titles[0];
                Font font = title.Font ?? Font;
                int height = TextRenderer.MeasureText(title.Text ?? string.Empty, font).Height;
                TextRenderer.DrawText(g, title.Text, font, new Rectangle(area.X, area.Y, area.Width, height), title.ForeColor,
                    TextFormatFlags.HorizontalCenter);
                area.Y += height + 4;
                area.Height -= height + 4;
            }
            if (Series.Count > 0 && Series[0].Points.Count > 0 && area.Width > 0 && area.Height > 0)
            {
                Axis axisX = ChartAreas.Count > 0 ? ChartAreas[0].AxisX : new Axis();
                DataPointCollection points = Series[0].Points;
                int labelHeight = Font.Height + 2;
                int baseY = area.Bottom - labelHeight;
                double max = Math.Max(1, points.Max(p => p.YValues[0]));
                int slot = area.Width / points.Count;
                for (int i = 0; i < points.Count; i++)
                {
                    DataPoint p = points[i];
                    int height = (int)((baseY - area.Y - labelHeight) * p.YValues[0] / max);
                    Rectangle bar = new Rectangle(area.X + i * slot + slot / 4, baseY - height, slot / 2, height);
                    // Palette is ignored, so a point without its own colour takes the next of the
                    // five fire colours. Colours therefore cycle per point, even under
                    // ChartColorPalette.None. In the real control a palette colours whole series,
                    // so all points of one series share a colour.
                    using (SolidBrush brush = new SolidBrush(p.Color.IsEmpty ? fire[i % fire.Length] : p.Color))
                        g.FillRectangle(brush, bar);
                    TextRenderer.DrawText(g, p.Label, Font, new Rectangle(area.X + i * slot, bar.Y - labelHeight, slot, labelHeight),
                        ForeColor, TextFormatFlags.HorizontalCenter);
                    TextRenderer.DrawText(g, p.AxisLabel, Font, new Rectangle(area.X + i * slot, baseY + 2, slot, labelHeight),
                        axisX.LabelStyle.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
                }
                using (Pen pen = new Pen(axisX.LineColor))
                    g.DrawLine(pen, area.X, baseY, area.Right, baseY);
            }
            base.OnPaint(e);
        }
    }
}
