/*
 * Wraps one Pen, black and 1 wide by default, whose color, dash style and width are edited as
 * properties and written straight into that pen, which the drawing code then takes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;



namespace SpPerfChart
{
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ChartPen
    {
        private Pen pen;

        public ChartPen()
        {
            // standard values
            this.pen = new Pen(Color.Black);
        }

        // exported properties.
        public Color Color
        {
            get { return this.pen.Color; }
            set { this.pen.Color = value; }
        }
        public DashStyle DashStyle
        {
            get { return this.pen.DashStyle; }
            set { this.pen.DashStyle = value; }
        }

        public float Width
        {
            get { return this.pen.Width; }
            set { this.pen.Width = value; }
        }

        /// <summary>
        /// Hidden from the designer; callers get this same Pen instance.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Pen Pen
        {
            get { return this.pen; }
        }
    }
}
