// Stands in for CustomTabControl (the "TabControl with styles" control the main form's designer
// uses for cTab; its source is not part of this program). Only the members the designer sets:
// DisplayStyle and the DisplayStyleProvider's settings; the tabs are owner-drawn with its border
// and text colours, opacity, padding and radius (the closer, image and overlap settings are kept
// but not drawn: the designer turns the closer off and gives the tabs no images).
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms
{
    public enum TabStyle
    {
        Default,
        Rounded
    }

    public class TabStyleProvider
    {
        private readonly CustomTabControl owner;
        private Point padding = new Point(6, 3);

        internal TabStyleProvider(CustomTabControl owner)
        {
            this.owner = owner;
        }

        public Color BorderColor { get; set; } = SystemColors.ControlDark;
        public Color BorderColorHot { get; set; } = SystemColors.ControlDark;
        public Color BorderColorSelected { get; set; } = SystemColors.ControlDark;
        public Color CloserColor { get; set; } = Color.DarkGray;
        public bool FocusTrack { get; set; }
        public bool HotTrack { get; set; }
        public ContentAlignment ImageAlign { get; set; } = ContentAlignment.MiddleLeft;
        public float Opacity { get; set; } = 1f;
        public int Overlap { get; set; }
        public int Radius { get; set; } = 1;
        public bool ShowTabCloser { get; set; }
        public Color TextColor { get; set; } = SystemColors.ControlText;
        public Color TextColorDisabled { get; set; } = SystemColors.ControlDark;
        public Color TextColorSelected { get; set; } = SystemColors.ControlText;

        /// <summary>
        /// Space around each tab's text; the tab sizes follow it.
        /// </summary>
        public Point Padding
        {
            get { return padding; }
            set { padding = value; owner.Padding = value; }
        }
    }

    public class CustomTabControl : TabControl
    {
        private TabStyle displayStyle = TabStyle.Default;
        private int hotIndex = -1;

        public CustomTabControl()
        {
            DisplayStyleProvider = new TabStyleProvider(this);
        }

        public TabStyleProvider DisplayStyleProvider { get; }

        /// <summary>
        /// Default leaves the drawing to the system; Rounded draws each tab itself with the
        /// provider's colours and radius.
        /// </summary>
        public TabStyle DisplayStyle
        {
            get { return displayStyle; }
            set
            {
                displayStyle = value;
                DrawMode = value == TabStyle.Default ? TabDrawMode.Normal : TabDrawMode.OwnerDrawFixed;
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int index = -1;
            for (int i = 0; i < TabCount; i++)
            {
                if (GetTabRect(i).Contains(e.Location))
                {
                    index = i;
                }
            }
            if (index != hotIndex && DisplayStyleProvider.HotTrack)
            {
                hotIndex = index;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hotIndex = -1;
            Invalidate();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            TabStyleProvider style = DisplayStyleProvider;
            Rectangle bounds = GetTabRect(e.Index);
            bool selected = e.Index == SelectedIndex;
            bool hot = e.Index == hotIndex && style.HotTrack;
            int alpha = (int)(Math.Max(0f, Math.Min(1f, style.Opacity)) * 255);
            int radius = Math.Max(1, Math.Min(style.Radius, bounds.Height / 2));
            using (GraphicsPath path = new GraphicsPath())
            {
                // Rounded on top, square at the bottom where the tab meets the page.
                path.AddLine(bounds.Left, bounds.Bottom, bounds.Left, bounds.Top + radius);
                path.AddArc(bounds.Left, bounds.Top, radius * 2, radius * 2, 180, 90);
                path.AddArc(bounds.Right - radius * 2, bounds.Top, radius * 2, radius * 2, 270, 90);
                path.AddLine(bounds.Right, bounds.Top + radius, bounds.Right, bounds.Bottom);
                Color back = selected ? SystemColors.Window : SystemColors.Control;
                using (Brush fill = new SolidBrush(Color.FromArgb(alpha, back)))
                using (Pen border = new Pen(Color.FromArgb(alpha, selected ? style.BorderColorSelected : hot ? style.BorderColorHot : style.BorderColor)))
                {
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    e.Graphics.FillPath(fill, path);
                    e.Graphics.DrawPath(border, path);
                }
            }
            Color textColor = !Enabled || !TabPages[e.Index].Enabled ? style.TextColorDisabled : selected ? style.TextColorSelected : style.TextColor;
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, bounds, textColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            if (style.FocusTrack && Focused && selected)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(bounds, -3, -3));
            }
        }
    }
}
