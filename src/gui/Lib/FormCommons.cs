using System.Drawing;
using System.Windows.Forms;
using Ixdenex.bas.Manager;

namespace Ixdenex.gui.Lib
{
    public static class FormCommons
    {
        /// <summary>
        /// Draws a button's text in its rectangle, centred.
        /// </summary>
        public static void UpdateContent(Graphics graphics, string text, Rectangle rect)
        {
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                UpdateContent(graphics, text, rect, format);
            }
        }

        public static void UpdateContent(Graphics graphics, string text, Rectangle rect, StringFormat format)
        {
            graphics.DrawString(text, DevManager.GlobalFont, Brushes.Black, rect, format);
        }

        /// <summary>
        /// Gives the controls, and the controls within them, the size of the global font.
        /// </summary>
        public static void ChangeFontSize(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                control.Font = new Font(control.Font.FontFamily, DevManager.GlobalFont.Size, control.Font.Style);
                ChangeFontSize(control.Controls);
            }
        }
    }
}
