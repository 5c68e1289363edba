/*
 * Base control for the mixer views. It keeps the view type and the bound data. When IsShowTitle is
 * set, it paints an 18-pixel title strip with the title text and, if IsShowCloseBox is also set, a
 * cross in the strip's top-right square. A mouse press inside that square removes the view from
 * its parent through ViewDispose; every other press takes the normal path. Each display setter
 * invalidates, so a change shows on the next paint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Ixdenex.gui
{
    /// <summary>
    /// The base of the hand-painted views: a title strip along the top, with a close box where the
    /// view allows closing.
    /// </summary>
    public class BaseView : UserControl
    {
        /// <summary>
        /// This is both the strip height and the side of the close square, so the close area is 18
        /// by 18 at the right end.
        /// </summary>
        private const int TitleHeight = 18;
        private string _title;
        private bool _isShowTitle;
        private bool _isShowCloseBox;

        /// <summary>
        /// Hand-painted views get double buffering and full user painting. ResizeRedraw repaints
        /// the whole control on resize, which keeps the right-aligned close box drawn in the right
        /// place.
        /// </summary>
        public BaseView(EViewType viewType, bool isHandPainted)
        {
            ViewType = viewType;
            ForeColor = Color.White;
            if (isHandPainted)
            {
                SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
                         ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            }
        }

        public EViewType ViewType { get; private set; }

        /// <summary>
        /// Virtual; the base only stores the value.
        /// </summary>
        public virtual IViewData ViewData { get; set; }

        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                Invalidate();
            }
        }

        public bool IsShowTitle
        {
            get { return _isShowTitle; }
            set
            {
                _isShowTitle = value;
                Invalidate();
            }
        }

        public bool IsShowCloseBox
        {
            get { return _isShowCloseBox; }
            set
            {
                _isShowCloseBox = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The rectangle is recomputed from Width on each use. For a width of 858 it covers x 840
        /// to 857 and y 0 to 17.
        /// </summary>
        private Rectangle CloseBox
        {
            get { return new Rectangle(Width - TitleHeight, 0, TitleHeight, TitleHeight); }
        }

        public virtual void SetView(EViewType inOrOut)
        {
            ViewType = inOrOut;
        }

        public virtual void ChangeLanguage()
        {
            Invalidate();
        }

        /// <summary>
        /// Closes the view: it leaves the window it stands in.
        /// </summary>
        public virtual void ViewDispose()
        {
            if (Parent != null)
            {
                Parent.Controls.Remove(this);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!IsShowTitle)
            {
                return;
            }
            using (var brush = new SolidBrush(Color.FromArgb(24, 66, 99)))
            {
                e.Graphics.FillRectangle(brush, 0, 0, Width, TitleHeight);
            }
            TextRenderer.DrawText(e.Graphics, Title, Font, new Rectangle(4, 0, Width - 4, TitleHeight), Color.White,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            if (IsShowCloseBox)
            {
                var box = CloseBox;
                // Shrinking by 5 on every side leaves an 8-by-8 square for the cross, so the
                // 2-pixel pen stays inside the 18-pixel box.
                box.Inflate(-5, -5);
                using (var pen = new Pen(Color.White, 2))
                {
                    e.Graphics.DrawLine(pen, box.Left, box.Top, box.Right, box.Bottom);
                    e.Graphics.DrawLine(pen, box.Left, box.Bottom, box.Right, box.Top);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The press counts only when both the title and the close box are showing, which
            // matches what is painted. Any other press reaches base handling and the MouseDown
            // subscribers.
            if (IsShowTitle && IsShowCloseBox && CloseBox.Contains(e.Location))
            {
                ViewDispose();
                return;
            }
            base.OnMouseDown(e);
        }
    }
}
