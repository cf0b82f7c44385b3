// Stand-in for the PieChart control library: a plain control that draws the slices of Values in
// Colors, clockwise from InitialAngle, inside the margins; the 3-D and shadow settings are kept
// but not drawn.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace System.Drawing.PieChart
{
    public enum ShadowStyle
    {
        NoShadow,
        UniformShadow,
        GradualShadow
    }

    public class PieChartControl : Control
    {
        private decimal[] values;
        private Color[] colors;
        private float initialAngle;

        /// <summary>
        /// Kept but never read in this stub, so no slice is pulled out and no tool tip shows,
        /// unlike the library, which offsets slices by these fractions and shows the tips.
        /// </summary>
        public float[] SliceRelativeDisplacements;
        public string[] ToolTips;
        public float LeftMargin;
        public float RightMargin;
        public float TopMargin;
        public float BottomMargin;
        public float SliceRelativeHeight;
        public ShadowStyle ShadowStyle;
        public float EdgeLineWidth;

        public PieChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public decimal[] Values
        {
            get { return values; }
            set { values = value; Invalidate(); }
        }

        public Color[] Colors
        {
            get { return colors; }
            set { colors = value; Invalidate(); }
        }

        public float InitialAngle
        {
            get { return initialAngle; }
            set { initialAngle = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (values == null || colors == null)
            {
                return;
            }
            decimal total = 0;
            foreach (decimal value in values)
            {
                total += value;
            }
            if (total <= 0)
            {
                return;
            }
            RectangleF area = new RectangleF(LeftMargin, TopMargin, Width - LeftMargin - RightMargin - 1, Height - TopMargin - BottomMargin - 1);
            if (area.Width <= 0 || area.Height <= 0)
            {
                return;
            }
            float angle = initialAngle;
            using (Pen edge = new Pen(Color.Black, EdgeLineWidth))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    float sweep = (float)(values[i] / total * 360);
                    using (Brush brush = new SolidBrush(colors[i % colors.Length]))
                    {
                        e.Graphics.FillPie(brush, area.X, area.Y, area.Width, area.Height, angle, sweep);
                    }
                    if (EdgeLineWidth > 0)
                    {
                        e.Graphics.DrawPie(edge, area.X, area.Y, area.Width, area.Height, angle, sweep);
                    }
                    angle += sweep;
                }
            }
        }
    }
}
