using System.Drawing;
using Ixdenex.bas.NetData;

namespace Ixdenex.gui.Lib
{
    /// <summary>
    /// A routing button that a view paints and hit-tests itself. IsChecked is the model value it
    /// is bound to, null while unbound.
    /// </summary>
    public class MixButton
    {
        /// <summary>
        /// A field, so that views can move it in place through MixRect.Location.
        /// </summary>
        public Rectangle MixRect;

        public int InIndex { get; set; }
        public int OutIndex { get; set; }
        public string MyText { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsShowPic { get; set; } = true;
        public NotifyValue<bool> IsChecked { get; set; }
        public Color CheckedColor { get; set; } = Color.FromArgb(231, 217, 144);
        public Color UnCheckedColor { get; set; } = Color.DarkGray;
        public Color UnEnabledColor { get; set; } = Color.DimGray;
        public Image CheckedBackPic { get; set; }
        public Image UnCheckedBackPic { get; set; }
        public Image UnEnablePic { get; set; }
    }
}
