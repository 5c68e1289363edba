/*
 * A painted drop-down. A mouse press rebuilds a context menu from DataSource and shows it under
 * the control. Clicking a menu item sets DropDownSelectItem, which shows the item's name, and then
 * writes the item's value into the bound Value. Setting DropDownSelectItem from code only changes
 * the text, so code that mirrors the model through it never writes back. The face picture follows
 * the state (disabled, menu open, or closed), and the menu's Closed event repaints so the face
 * returns to the closed picture.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ixdenex.bas.NetData;
using Ixdenex.gui.Lib;

namespace Ixdenex.gui.UserControls
{
    /// <summary>
    /// A painted drop-down list. A click opens the items; picking one shows its name and writes its
    /// value into the bound Value.
    /// </summary>
    public class ComboFormBox : UserControl
    {
        private readonly ContextMenuStrip _itemList = new ContextMenuStrip();
        private DropDownPair<string, object> _dropDownSelectItem;
        private string _myText;

        public ComboFormBox()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            // Closing the menu does not invalidate this control. This repaint is what swaps the
            // open picture back to the closed one.
            _itemList.Closed += (sender, e) => Invalidate();
        }

        public Image CheckedBackPic { get; set; }
        public Image UnCheckedBackPic { get; set; }
        public Image UnEnablePic { get; set; }
        public ushort ControlId { get; set; }
        public ushort LinkControlId { get; set; }
        public bool IsExternalPaint { get; set; }
        public bool IsSetp { get; set; }
        public int ListItemHeight { get; set; }

        public Color ListBackColor
        {
            get { return _itemList.BackColor; }
            set { _itemList.BackColor = value; }
        }

        /// <summary>
        /// The items; each value is a boxed short.
        /// </summary>
        public List<DropDownPair<string, object>> DataSource { get; set; }

        /// <summary>
        /// The model value that a pick writes.
        /// </summary>
        public NotifyValue<short> Value { get; set; }

        /// <summary>
        /// The item shown. Setting it shows the item's name and writes nothing.
        /// </summary>
        public DropDownPair<string, object> DropDownSelectItem
        {
            get { return _dropDownSelectItem; }
            set
            {
                _dropDownSelectItem = value;
                // A null item clears the text rather than throwing.
                MyText = value == null ? string.Empty : value.Name;
            }
        }

        public string MyText
        {
            get { return _myText; }
            set
            {
                _myText = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The face and the menu get the same font. The menu is not a child of this control, so
        /// setting Font alone leaves its items unchanged.
        /// </summary>
        public void SetFont(Font font)
        {
            Font = font;
            _itemList.Font = font;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (DataSource == null)
            {
                return;
            }
            // The menu is rebuilt on every press, so changes to DataSource show the next time it
            // opens. An empty list still opens an empty menu.
            _itemList.Items.Clear();
            foreach (var item in DataSource)
            {
                var pair = item;
                // Each handler captures its own pair, so a click writes the item it was built for.
                _itemList.Items.Add(pair.Name, null, (sender, args) => Pick(pair));
            }
            // The menu is placed at (0, Height) in client coordinates, just below the face. The
            // Invalidate that follows redraws with the open picture because the menu is now
            // visible.
            _itemList.Show(this, 0, Height);
            Invalidate();
        }

        /// <summary>
        /// The item is shown first and its value written second. The value must be a boxed short:
        /// unboxing any other type throws InvalidCastException after the text has changed but
        /// before Value changes. With no Value bound, only the text changes.
        /// </summary>
        private void Pick(DropDownPair<string, object> item)
        {
            DropDownSelectItem = item;
            if (Value != null)
            {
                Value.Value = (short)item.Value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var picture = !Enabled ? UnEnablePic : _itemList.Visible ? CheckedBackPic : UnCheckedBackPic;
            if (picture != null)
            {
                e.Graphics.DrawImage(picture, ClientRectangle);
            }
            // The text stops 20 pixels short of the right edge, leaving room for the arrow at
            // Width - 12.
            TextRenderer.DrawText(e.Graphics, MyText, Font, new Rectangle(4, 0, Width - 20, Height), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            var x = Width - 12;
            // The arrow is a downward triangle 8 wide and 4 high. For a 25-pixel-high box, y is 25
            // / 2 - 2 = 10, so it spans x from Width - 12 to Width - 4 and y from 10 to 14.
            var y = Height / 2 - 2;
            using (var brush = new SolidBrush(ForeColor))
            {
                e.Graphics.FillPolygon(brush, new[] { new Point(x, y), new Point(x + 8, y), new Point(x + 4, y + 4) });
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The menu is not in Controls, so base disposal would not reach it; it is released
                // here.
                _itemList.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
