using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SpPerfChart
{
    /// <summary>
    /// Scrolling line chart: the newest value is drawn at the right edge and older values move
    /// left, with an optional grid, an average line and, in relative mode, min/max labels.
    /// </summary>
    public class PerfChart : UserControl
    {
        /// <summary>
        /// Horizontal pixels between two chart points. Each appended value also shifts the vertical
        /// grid by this amount.
        /// </summary>
        private int valueSpacing = 5;
        private Border3DStyle b3dstyle = Border3DStyle.Sunken; // Use to force the sunken or raised border style.

        /// <summary>
        /// maximum total value count
        /// </summary>
        private const int MAX_VALUE_COUNT = 512;      

        /// <summary>
        /// storage of all chart entries
        /// </summary>
        private List<decimal> drawValues = new List<decimal>(MAX_VALUE_COUNT);

        /// <summary>
        /// queue containing all incoming value entries.
        /// </summary>
        private Queue<decimal> waitingValues = new Queue<decimal>();

        /// <summary>
        /// number of visible chart values.
        /// </summary>
        private int visibleValues;

        /// <summary>
        /// This value defines the size of a single grid cell.
        /// </summary>
        private const int GRID_SPACING = 16;

        /// <summary>
        /// when in relative mode the highest and lowest values are
        /// positionated at least this amount of pixel from the edge.
        /// </summary>
        private const int MIN_MAX_VALUE_SPACE = 16;

        /// <summary>
        /// the lowest value in relative mode.
        /// </summary>
        private decimal currentMinValue;

        /// <summary>
        /// the highest value in relative mode.
        /// </summary>
        private decimal currentMaxValue;

        /// <summary>
        /// defines vertical grid offset in pixels
        /// </summary>
        private int gridScrollOffset;

        /// <summary>
        /// Average of all the displayed values.
        /// </summary>
        private decimal averageValue;

        /// <summary>
        /// Defines how values are scaled.
        /// </summary>
        private ScaleMode scaleMode;

        /// <summary>
        /// Sets how values are updated to the chart.
        /// </summary>
        private TimerMode timerMode;

        /// <summary>
        /// holds values for chart appearance and style.
        /// </summary>
        private PerfChartStyle perfChartStyle;

        /// <summary>
        /// initializes the control and sets some dran drawing specific
        /// options.
        /// </summary>
        public PerfChart()
        {
            // necessary for the UI Designer.
            this.InitializeComponent();

            // create a new instance of PerfChartStyle
            this.perfChartStyle = new PerfChartStyle();

            // optimizing for flicker free redraw.
            this.SetStyle(ControlStyles.UserPaint, true);
            // Together with UserPaint, these flags do all drawing in OnPaint into an off-screen
            // buffer, and ResizeRedraw repaints the whole control after a resize.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            // set font size to default.
            this.Font = SystemInformation.MenuFont;
        }

        #region properties (visible in designer)

        /// <summary>
        /// holds values for chart appearance and style.
        /// access this property in the designer.
        /// </summary>
        [Description("Appearance and Style")]
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PerfChartStyle PerfChartStyle
        {
            get { return this.perfChartStyle; }
            set { this.perfChartStyle = value; }
        }

        [DefaultValue(typeof(Border3DStyle), "Sunken")]
        [Description("BorderStyle")]
        [Category("Appearance")]
        public Border3DStyle BorderStyle
        {
            get { return this.b3dstyle; }
            set
            {
                this.b3dstyle = value;
                this.Invalidate();
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// Controls how values are scaled.
        /// In relative mode automatic scaling avaliable.
        /// </summary>
        public ScaleMode ScaleMode
        {
            get { return this.scaleMode; }
            set { this.scaleMode = value; }
        }


        /// <summary>
        /// Sets how new values are chart updates.
        /// </summary>
        public TimerMode TimerMode
        {
            get { return this.timerMode; }
            set
            {
                if (value == TimerMode.Simple)
                {
                    // Setting Simple again while already in Simple does nothing, so the queue is
                    // flushed only on the actual switch.
                    if (this.timerMode != TimerMode.Simple)
                    {
                        // stop refresh timer.
                        this.timerMode = value;
                        this.tmrRefresh.Stop();

                        // process values still in queue.
                        this.ChartAppendFromQueue();
                    }
                }
                else // timer mode queue method.
                {
                    // Every non-Simple mode (re)starts the timer, and each tick then moves the
                    // queue into the chart.
                    this.timerMode = value;
                    this.tmrRefresh.Start();
                }
            }
        }

        /// <summary>
        /// Returns the Timer Interval setting (that was set in properties).
        /// </summary>
        public int TimerInterval
        {
            get { return this.tmrRefresh.Interval; }
            set
            {
                // 15 ms itself is accepted; only smaller intervals are rejected.
                if (value < 15)
                {
                    throw new ArgumentOutOfRangeException("TimerInterval", value, "The Timer interval must be greater then 15");
                }

                this.tmrRefresh.Interval = value;
            }
        }

        #endregion

        #region public functions

        /// <summary>
        /// call this method to clear all chart values.
        /// </summary>
        public void Clear()
        {
            // Only drawn values are cleared; values still waiting in the queue appear on the next
            // tick.
            this.drawValues.Clear();
            this.Invalidate();
        }

        /// <summary>
        /// Appended after a space to the min/max labels; it is empty until SetUnit is called.
        /// </summary>
        private string DisplayUnit = "";
        public void SetUnit(string Unit)
        {
            DisplayUnit = Unit;
        }

        /// <summary>
        /// call this method to add a new value to the chart.
        /// </summary>
        public void AddValue(decimal value)
        {
            // important check.
            if ((this.scaleMode == ScaleMode.Absolute) && (value > 100))
            {
                // Absolute mode maps 0..100 onto the control height, so larger values are
                // rejected. Negative values are not checked.
                throw new Exception(String.Format("Values greater then 100 not allowed in ScaleMode: Absolute ({0})", value));
            }

            // add value depending on timer method.
            switch (this.timerMode)
            {
                case TimerMode.Simple:
                    // append to chart immediately.
                    this.ChartAppend(value);
                    // In Simple mode every added value causes a repaint.
                    this.Invalidate();
                    break;

                case TimerMode.Queue:
                case TimerMode.SynchronizedAverage:
                case TimerMode.SynchronizedSum:
                    // add value to queue, timer handles the rest.
                    this.AddValueToQueue(value);
                    break;

                default:
                    throw new Exception(String.Format("Unsupported TimerMode: {0}", this.timerMode));
            }
        }

        /// <summary>
        /// Adds the value to the internal queue.
        /// </summary>
        private void AddValueToQueue(decimal value)
        {
            this.waitingValues.Enqueue(value);
        }

        /// <summary>
        /// The newest value always sits at index 0. Beyond MAX_VALUE_COUNT the oldest value is
        /// dropped, e.g. with 513 entries index 512 is removed.
        /// </summary>
        private void ChartAppend(decimal value)
        {
            // add a new value to the list.
            this.drawValues.Insert(0, value);

            // remove excess values.
            if (this.drawValues.Count > MAX_VALUE_COUNT)
            {
                this.drawValues.RemoveAt(MAX_VALUE_COUNT);
            }

            // update grid offset.
            this.gridScrollOffset += this.valueSpacing;
            // Keeps the offset within 1..16. For example 15+5=20 becomes 4, while 11+5=16 stays 16
            // because the test is > rather than >=.
            if (this.gridScrollOffset > GRID_SPACING)
            {
                this.gridScrollOffset %= GRID_SPACING;
            }
        }

        /// <summary>
        /// Runs on each timer tick. Queue mode appends every waiting value; the synchronized modes
        /// collapse everything waiting into one point. An empty queue appends zero, so the chart
        /// keeps scrolling at the timer rate.
        /// </summary>
        private void ChartAppendFromQueue()
        {
            // only if we have elements in queue, we append.
            if (this.waitingValues.Count > 0)
            {
                if (this.timerMode == TimerMode.Simple || this.timerMode == TimerMode.Queue)
                {
                    while (this.waitingValues.Count > 0)
                    {
                        this.ChartAppend(this.waitingValues.Dequeue());
                    }
                }
                else if (this.timerMode == TimerMode.SynchronizedAverage ||
                         this.timerMode == TimerMode.SynchronizedSum)
                {
                    decimal result = 0;
                    // The count is taken before dequeuing and is at least 1 because of the check
                    // above. Example: 2, 4, 9 queued gives a sum of 15 and an average of 5.
                    int count = this.waitingValues.Count;
                    while (this.waitingValues.Count > 0)
                    {
                        result += this.waitingValues.Dequeue();
                    }

                    // compute average value only if this is asked for.
                    if (this.timerMode == TimerMode.SynchronizedAverage)
                    {
                        result = result / count;
                    }

                    this.ChartAppend(result);
                }
            }
            else
            {
                this.ChartAppend(decimal.Zero);
            }
            this.Invalidate();
        }

        #endregion

        #region drawing chart lines

        //#### calculate the vertical position in the chart display ####
        private int CalcVerticalPosition(decimal value)
        {
            // Maps a value to a y pixel; y grows downward, so larger values get smaller y.
            // Both modes map onto Height-16 (0 or min) up to 16 (100 or max): absolute with Height
            // 100 puts 50 at 100-34-16 = 50, relative with Height 87 puts min at 71 and max at 16.
            // Relative mode needs max != min, which DrawChart ensures.
            decimal positionValue = 0;

            if (this.scaleMode == ScaleMode.Absolute)
            {
                // in absolute mode its always 1 to 100.
                positionValue = (value * (this.Height - (2 * MIN_MAX_VALUE_SPACE))) / 100;
            }
            else if (scaleMode == ScaleMode.Relative)
            {
                // remove the offset to the lowest value.
                value = value - currentMinValue;

                // lowest value is at position 0
                positionValue = (value * (this.Height - (2 * MIN_MAX_VALUE_SPACE))) / (currentMaxValue - currentMinValue);
            }

            // height of the drawing area - position gives flipped offset to bottom.
            positionValue = this.Height - positionValue - MIN_MAX_VALUE_SPACE;

            // Convert.ToInt32 on a decimal rounds to the nearest integer, with halves going to the
            // even neighbour.
            return Convert.ToInt32(positionValue);
        }

        // get the min value from all the values displayed.
        private decimal GetLowestValueForRelativeMode()
        {
            // Only the first visibleValues entries are scanned, i.e. the points currently on
            // screen. With none visible, 0 is returned.
            decimal lowest = 9999999999;
            for (int i = 0; i < this.visibleValues; i++)
            {
                if (this.drawValues[i] < lowest)
                {
                    lowest = this.drawValues[i];
                }
            }

            if (this.visibleValues == 0)
            {
                lowest = 0;
            }

            return lowest;
        }

        // get the max value from all the values displayed.
        private decimal GetHighestValueForRelativeMode()
        {
            decimal highest = -9999999999;
            for (int i = 0; i < this.visibleValues; i++)
            {
                if (this.drawValues[i] > highest)
                {
                    highest = this.drawValues[i];
                }
            }

            if (this.visibleValues == 0)
            {
                highest = 0;
            }

            return highest;
        }

        // important: this method is performancecritical 
        // we need extremely fast drawing in respect to timing
        // precision.
        private void DrawChart(Graphics g)
        {
            // calculate number of visible values.
            this.visibleValues = Math.Min(this.Width / this.valueSpacing,
                                          this.drawValues.Count);


            // calc values when in relative mode.
            if (this.scaleMode == ScaleMode.Relative)
            {
                // Must follow the visibleValues calculation, because the scans use it, and must
                // precede any CalcVerticalPosition call, because relative positions depend on
                // these bounds.
                this.currentMinValue = this.GetLowestValueForRelativeMode();
                this.currentMaxValue = this.GetHighestValueForRelativeMode();
                // Flat data, or no visible data, would make the relative range zero and
                // CalcVerticalPosition would divide by it. Widening by 1 puts a flat line on the
                // bottom margin.
                if (this.currentMinValue == this.currentMaxValue)
                {
                    this.currentMaxValue = this.currentMinValue + 1;
                }
            }

            // The first segment starts one spacing right of the visible area at the bottom edge
            // and ends at the newest value at x = Width. Example: Width 235 shows at most 235/5 =
            // 47 points, at x = 235, 230, 225 …
            Point currentPosition = new Point(this.Width + this.valueSpacing, this.Height);
            Point nextPosition = new Point();

            // draw average line
            if (this.visibleValues > 0 && this.perfChartStyle.ShowAverageLine)
            {
                // averageValue is a field that DrawAverageLine adds into, so it must be reset on
                // every paint. The visibleValues > 0 guard keeps its division away from zero.
                this.averageValue = 0;
                this.DrawAverageLine(g);
            }

            for (int i = 0; i < this.visibleValues; i++)
            {
                nextPosition.X = currentPosition.X - this.valueSpacing;
                nextPosition.Y = this.CalcVerticalPosition(this.drawValues[i]);

                // draw the line.
                g.DrawLine(this.perfChartStyle.ChartLinePen.Pen, currentPosition, nextPosition);

                currentPosition = nextPosition; // start point for next line
            }

            // show min / max values when in relative mode.
            if (this.scaleMode == ScaleMode.Relative)
            {
                SolidBrush textBrush_max = new SolidBrush(this.perfChartStyle.ChartLinePen.Color);
                // The max label goes at the top and the min label near the bottom. For flat data
                // the max shown is min+1 because of the widening above.
                g.DrawString(this.currentMaxValue.ToString() + " " + DisplayUnit, this.Font, textBrush_max, 4, 1);

                SolidBrush textBrush_min = new SolidBrush(this.perfChartStyle.ChartLinePen.Color);
                g.DrawString(this.currentMinValue.ToString()+ " " + DisplayUnit, this.Font, textBrush_min, 4, this.Height - 14);
                textBrush_max.Dispose();
                textBrush_min.Dispose();
            }


            // Draw border
           ControlPaint.DrawBorder3D(g, 0, 0, this.Width, this.Height, b3dstyle);
        }


        // called from DrawChart (same performance demands)
        private void DrawAverageLine(Graphics g)
        {
            // calculate value sum.
            for (int i = 0; i < this.visibleValues; i++)
            {
                // The average covers only the visible values, e.g. 10, 20, 30 gives 20.
                this.averageValue += this.drawValues[i];
            }

            // calculate average value.
            this.averageValue = this.averageValue / this.visibleValues;

            // draw average line.
            int averagePosition = this.CalcVerticalPosition(this.averageValue);
            g.DrawLine(this.perfChartStyle.AvgLinePen.Pen, 0, averagePosition,
                       this.Width, averagePosition);
        }

        // not critical performance wise.
        private void DrawBackgroundAndGrid(Graphics g)
        {
            // draw background
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            using (Brush fillBrush = new LinearGradientBrush(
                  rect,
                  this.perfChartStyle.BackgroundColorTop, // von
                  this.perfChartStyle.BackgroundColorBottom, // bis
                  LinearGradientMode.Vertical))
            {
                g.FillRectangle(fillBrush, rect);
            }

            // draw vertical grid lines
            if (this.perfChartStyle.ShowVerticalGridLines)
            {
                // Vertical lines start gridScrollOffset left of the right edge and step 16 px
                // leftward, so the grid moves with the data. Example: Width 235 and offset 5 give
                // lines at 230, 214, … 6.
                for (int i = this.Width - this.gridScrollOffset; i >= 0; i -= GRID_SPACING)
                {
                    g.DrawLine(this.perfChartStyle.VerticalGridPen.Pen,
                               i, 0, i, this.Height);
                }
            }

            // draw horizontal grid lines
            if (this.perfChartStyle.ShowHorizontalGridLines)
            {
                // Horizontal lines stay fixed at y = 0, 16, 32, … and do not scroll.
                for (int i = 0; i < this.Height; i += GRID_SPACING)
                {
                    g.DrawLine(this.perfChartStyle.HorizontalGridPen.Pen,
                               0, i, this.Width, i);
                }
            }
        }

        #endregion

        #region overrides

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // antialising ?
            if (this.perfChartStyle.AntiAliasing)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            }

            // The background and grid come first so the chart lines and labels are drawn over
            // them.
            this.DrawBackgroundAndGrid(e.Graphics);
            this.DrawChart(e.Graphics);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // make sure drawing area is completly redrawn.
            this.Invalidate();
        }

        private void colorSet_ColorSetChanged(object sender, EventArgs e)
        {
            // make sure drawing area is completly redrawn.
            this.Invalidate();
        }

        #endregion

        #region event handlers

        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            // Ticks are ignored in the designer, so no zero points pile up at design time.
            if (this.DesignMode)
            {
                return;
            }

            // add new entry to chart
            ChartAppendFromQueue();
        }

        #endregion

        #region bootstrap methods

        /// <summary>
        /// tmrRefresh is owned by components, so disposing the container also stops and releases
        /// the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Windows Forms timer starts disabled and raises Tick on the UI thread, the same
        /// thread that paints.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // PerfChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PerfChart";
            this.Size = new System.Drawing.Size(235, 87);
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.Timer tmrRefresh;
        private System.ComponentModel.IContainer components;
        #endregion



    }
}
