/*
 * A control that only stores settings for a checked picture button: its state, texts per state,
 * images, colours, ids and layout flags. None of its properties paint, raise events or invalidate,
 * so setting them changes nothing on screen by itself. The control draws only what Control draws
 * by default.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Ixdenex.gui.UserControls
{
    /// <summary>
    /// A picture button with a checked state. AfcMixerView's designer part makes three and sets them
    /// up, but no view shows them: its routing buttons are painted MixButtons.
    /// </summary>
    public class CheckedButton : Control
    {
        public CheckedButton()
        {
            // With transparent back colour support on, BackColor accepts an alpha below 255
            // instead of the Control setter throwing.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// This is a plain auto-property, so flipping it neither repaints nor notifies anyone.
        /// </summary>
        public bool Checked { get; set; }
        public string MyText { get; set; }
        public string CheckText { get; set; }
        public string UnCheckText { get; set; }
        public string UnEnableText { get; set; }
        public Image CheckedBackPic { get; set; }
        public Image UnCheckedBackPic { get; set; }
        public Image UnEnablePic { get; set; }
        public Color CheckedColor { get; set; }
        public Color UnCheckedColor { get; set; }
        public Color UnEnabledColor { get; set; }
        public Color[] UnEnabledColors { get; set; }
        public Color DefaultColor { get; set; }
        public Color EnterColor { get; set; }
        public ushort ControlId { get; set; }
        public ushort LinkControlId { get; set; }
        public int ImageLeftRightSplitWidth { get; set; }
        public bool IsAutoSplitStretchGb { get; set; }
        public bool IsChangeMvColor { get; set; }
        public bool IsExternalPaint { get; set; }
        public bool IsSetp { get; set; }
        public bool ShowCheckedPic { get; set; }
        public bool ShowMyText { get; set; }
        public bool ShowPic { get; set; }
        public bool ShowRound { get; set; }
        public bool ShowText { get; set; }
        public ContentAlignment TextAlign { get; set; }
        public StringAlignment TextHAlign { get; set; }
        public StringAlignment TextVAlign { get; set; }
    }
}
