/*
 * A panel that, after the normal paint, draws each of its four edges as a separate line in its own
 * colour at PenWidth. While the panel is disabled, all four edges switch to UnEnabledColor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Ixdenex.gui.UserControls
{
    /// <summary>
    /// A separator panel that draws its edges with its own pens.
    /// </summary>
    public class UPanel : Panel
    {
        public bool IsDisplay3DBorder { get; set; }
        public bool IsOpenSign { get; set; }
        public bool Selected { get; set; }
        public string ShowText { get; set; }
        public Color TBackColor { get; set; }
        public Color UnEnabledColor { get; set; }
        public Color PenTopColor { get; set; }
        public Color PenBottomColor { get; set; }
        public Color PenLeftColor { get; set; }
        public Color PenRightColor { get; set; }
        public float PenWidth { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Edges sit on the last pixel column and row so they stay inside the client area. A
            // 100 by 20 panel gets its right line at x 99 and its bottom line at y 19.
            var right = Width - 1;
            var bottom = Height - 1;
            DrawEdge(e.Graphics, PenTopColor, 0, 0, right, 0);
            DrawEdge(e.Graphics, PenBottomColor, 0, bottom, right, bottom);
            DrawEdge(e.Graphics, PenLeftColor, 0, 0, 0, bottom);
            DrawEdge(e.Graphics, PenRightColor, right, 0, right, bottom);
        }

        private void DrawEdge(Graphics graphics, Color color, int x1, int y1, int x2, int y2)
        {
            // A new pen is made for each edge and disposed after its one line. PenWidth defaults
            // to 0, which GDI+ draws as a one-pixel line.
            using (var pen = new Pen(Enabled ? color : UnEnabledColor, PenWidth))
            {
                graphics.DrawLine(pen, x1, y1, x2, y2);
            }
        }
    }
}
