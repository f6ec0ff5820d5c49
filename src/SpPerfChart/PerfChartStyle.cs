/*
 * Holds the chart's drawing options and starts them with defaults: both grids and the average line
 * shown, anti-aliasing on, green grid pens, a dashed red average pen, a yellow data pen of width 2
 * and a dark green to black background. The four pens are created with the object and exposed only
 * through getters, so callers change a pen's color, width or dash in place rather than replace it.
 * The expandable converter lets a property grid open the style as a nested group.
 */
using System.ComponentModel;
using System.Drawing;

namespace SpPerfChart
{
    /// <summary>
    /// Appearance of the chart: which lines are drawn, their pens and the background gradient.
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class PerfChartStyle
    {
        /// <summary>
        /// Each getter below returns this same instance, so editing it changes this style's pen.
        /// </summary>
        private ChartPen verticalGridPen = new ChartPen();
        private ChartPen horizontalGridPen = new ChartPen();
        private ChartPen avgLinePen = new ChartPen();
        private ChartPen chartLinePen = new ChartPen();

        public PerfChartStyle()
        {
            // standard values
            this.ShowVerticalGridLines = true;
            this.ShowHorizontalGridLines = true;
            this.ShowAverageLine = true;
            this.AntiAliasing = true;
            this.verticalGridPen.Color = Color.Green;
            this.horizontalGridPen.Color = Color.Green;
            this.avgLinePen.Color = Color.Red;
            this.avgLinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chartLinePen.Color = Color.Yellow;
            this.chartLinePen.Width = 2;
            this.BackgroundColorTop = Color.DarkGreen;
            this.BackgroundColorBottom = Color.Black;
        }

        public bool ShowVerticalGridLines { get; set; }
        public bool ShowHorizontalGridLines { get; set; }
        public bool ShowAverageLine { get; set; }
        public bool AntiAliasing { get; set; }
        public Color BackgroundColorTop { get; set; }
        public Color BackgroundColorBottom { get; set; }

        public ChartPen VerticalGridPen
        {
            get { return this.verticalGridPen; }
        }
        public ChartPen HorizontalGridPen
        {
            get { return this.horizontalGridPen; }
        }
        public ChartPen AvgLinePen
        {
            get { return this.avgLinePen; }
        }
        public ChartPen ChartLinePen
        {
            get { return this.chartLinePen; }
        }
    }
}
