/*
 * Draws a Windows Forms button with rounded corners and an optional coloured border. The border
 * properties store their value and call Invalidate, so each change triggers a repaint. OnPaint
 * builds rounded paths from the radius and border width, clips the control's Region to the outer
 * shape and strokes the edges. When the radius is 2 or less it falls back to a plain rectangle.
 * Resize caps the radius at the control height, and the parent's back colour is both used to paint
 * the outer edge and watched so the button repaints when it changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace EvroTo
{
    public class RoundButton : Button
    {
        /// <summary>
        /// Border width in pixels. Zero draws no border line and leaves the outer smoothing pen at
        /// 2 pixels.
        /// </summary>
        private int borderSize = 0;
        /// <summary>
        /// Corner radius in pixels. A value of 2 or less makes OnPaint draw square corners.
        /// </summary>
        private int borderRadius = 20;
        private Color borderColor = Color.PaleVioletRed;
        [Category("GS Code Advance")]
        public int BorderSize
        {
            get
            {
                return borderSize;
            }
            set
            {
                borderSize = value;
                Invalidate();
            }
        }
        [Category("GS Code Advance")]
        public int BorderRadius
        {
            get
            {
                return borderRadius;
            }
            set
            {
                borderRadius = value;
                Invalidate();
            }
        }
        [Category("GS Code Advance")]
        public Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
                Invalidate();
            }
        }
        /// <summary>
        /// BackgroundColor and TextColor only forward to BackColor and ForeColor, exposing them
        /// under the same designer category as the border settings.
        /// </summary>
        [Category("GS Code Advance")]
        public Color BackgroundColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }
        [Category("GS Code Advance")]
        public Color TextColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

        /// <summary>
        /// Starts flat with no system border, so only the edges drawn in OnPaint show. The size is
        /// 150x40 with default colours, which a form's designer code can override afterwards.
        /// </summary>
        public RoundButton()
        {
            base.FlatStyle = FlatStyle.Flat;
            base.FlatAppearance.BorderSize = 0;
            base.Size = new Size(150, 40);
            base.BackColor = Color.MediumSlateBlue;
            base.ForeColor = Color.White;
            base.Resize += Button_Resize;
        }

        /// <summary>
        /// Caps the radius at the control height. For example, radius 20 on a 33-pixel-high button
        /// stays 20, but resizing to 15 high sets it to 15. Only the field changes, so the lower
        /// radius remains if the button grows again.
        /// </summary>
        private void Button_Resize(object sender, EventArgs e)
        {
            if (borderRadius > base.Height)
            {
                borderRadius = base.Height;
            }
        }

        /// <summary>
        /// Builds a closed outline from four quarter arcs, each in a box twice the radius wide,
        /// going clockwise from the top-left corner. GDI+ joins consecutive arcs with straight
        /// sides. For example, a 108x33 rectangle with radius 10 has 20x20 arc boxes in each
        /// corner.
        /// </summary>
        private GraphicsPath GetFigurePath(Rectangle rect, float radius)
        {
            GraphicsPath path = new GraphicsPath();
            float curveSize = radius * 2f;
            path.StartFigure();
            path.AddArc(rect.X, rect.Y, curveSize, curveSize, 180f, 90f);
            path.AddArc(rect.Right - curveSize, rect.Y, curveSize, curveSize, 270f, 90f);
            path.AddArc(rect.Right - curveSize, rect.Bottom - curveSize, curveSize, curveSize, 0f, 90f);
            path.AddArc(rect.X, rect.Bottom - curveSize, curveSize, curveSize, 90f, 90f);
            path.CloseFigure();
            return path;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Rectangle rectSurface = base.ClientRectangle;
            // The border path is inset by the border width on every side, and its radius shrinks
            // by the same amount to follow the outer curve. For example, radius 10 with border 1
            // gives an inner radius of 9.
            Rectangle rectBorder = Rectangle.Inflate(rectSurface, -borderSize, -borderSize);
            // Width of the pen that strokes the outer edge in the parent's back colour over the
            // clipped rim. It matches the border width when a border is set.
            int smoothSize = 2;
            if (borderSize > 0)
            {
                smoothSize = borderSize;
            }
            if (borderRadius > 2)
            {
                using (GraphicsPath pathSurface = GetFigurePath(rectSurface, borderRadius))
                using (GraphicsPath pathBorder = GetFigurePath(rectBorder, (float)borderRadius - (float)borderSize))
                using (Pen penSurface = new Pen(base.Parent.BackColor, smoothSize))
                using (Pen penBorder = new Pen(borderColor, borderSize))
                {
                    pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    // Setting the Region to the outer path leaves the pixels outside the rounded
                    // corners to the parent rather than the button.
                    base.Region = new Region(pathSurface);
                    pevent.Graphics.DrawPath(penSurface, pathSurface);
                    if (borderSize >= 1)
                    {
                        pevent.Graphics.DrawPath(penBorder, pathBorder);
                    }
                    return;
                }
            }
            // For square corners the Region is reset to the full client rectangle, replacing any
            // earlier rounded clip. An inset pen keeps the border within the last pixel row and
            // column.
            pevent.Graphics.SmoothingMode = SmoothingMode.None;
            base.Region = new Region(rectSurface);
            if (borderSize >= 1)
            {
                using (Pen penBorder2 = new Pen(borderColor, borderSize))
                {
                    penBorder2.Alignment = PenAlignment.Inset;
                    pevent.Graphics.DrawRectangle(penBorder2, 0, 0, base.Width - 1, base.Height - 1);
                }
            }
        }

        /// <summary>
        /// Subscribes to the parent's BackColorChanged once the handle exists, because the outer
        /// edge is painted in the parent's colour and must be redrawn when that colour changes.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            base.Parent.BackColorChanged += new EventHandler(Container_BackColorChanged);
        }

        private void Container_BackColorChanged(object sender, EventArgs e)
        {
            Invalidate();
        }
    }
}
