/*
 * Keeps the text in _value and the caret and selection in CharIndex, SelectionStart,
 * SelectionLength and _anchor. Every key, mouse and Value change goes through MoveCaret, which
 * clamps the position, recomputes the selection and repaints. Editing has one path, SelectText:
 * typing, Backspace and Delete all replace the current selection with a string. CharX and IndexAt
 * convert between character indices and pixel x by measuring the shown string (asterisks when
 * masked), and OnPaint uses them to place the highlight and caret.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Trestan
{
    // Поле ввода, которое рисует себя само: прозрачный фон, своя каретка и выделение,
    // текст-подсказка пока поле пустое и маска для пароля
    public class TCTextBox : Control
    {
        const char MASK_CHAR = '*';
        /// <summary>
        /// The same flags are used to measure and to draw, so the caret and highlight line up with
        /// the drawn glyphs.
        /// </summary>
        const TextFormatFlags TEXT_FLAGS = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;

        public Action onPressTab;
        public Action onPressEnter;
        public bool isUseMask;

        public string PlaceHolderText { get; set; }
        public int CharIndex { get; set; }
        public int SelectionStart { get; set; }     // -1 - выделения нет
        public int SelectionLength { get; set; }
        public bool Selecting { get; set; }         // идёт выделение мышью

        string _value;
        int _anchor;    // откуда началось выделение

        public TCTextBox()
        {
            // SupportsTransparentBackColor must be set before BackColor is made Transparent below,
            // or WinForms throws; double buffering keeps the frequent caret repaints from
            // flickering.
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.ResizeRedraw |
                     ControlStyles.SupportsTransparentBackColor |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.Selectable, true);

            Font = new Font("Arial", 14.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            BackColor = Color.Transparent;
            SelectionStart = -1;
        }

        public string Value
        {
            get { return _value; }
            set
            {
                _value = value;
                MoveCaret(Str.Length, false);
            }
        }

        // Выделенная часть Value; присваивание заменяет выделение (без выделения - вставка в позицию каретки)
        public string SelectText
        {
            get { return SelectionStart < 0 ? "" : Str.Substring(SelectionStart, SelectionLength); }
            set
            {
                // With no selection the string is inserted at the caret. For example, "abd" with
                // start 1, length 1 and value "xy" becomes "axyd" with the caret at 3.
                var start = SelectionStart < 0 ? CharIndex : SelectionStart;
                var len = SelectionStart < 0 ? 0 : SelectionLength;
                var ins = value ?? "";
                _value = Str.Remove(start, len).Insert(start, ins);
                MoveCaret(start + ins.Length, false);
            }
        }

        /// <summary>
        /// Turns a null _value into an empty string, so the length and substring arithmetic needs
        /// no null checks.
        /// </summary>
        string Str
        {
            get { return _value ?? ""; }
        }

        string Shown
        {
            // The mask keeps the length, so character indices stay the same and only pixel widths
            // change.
            get { return isUseMask ? new string(MASK_CHAR, Str.Length) : Str; }
        }

        public void OnSelect()
        {
            Focus();
            MoveCaret(Str.Length, false);
        }

        void MoveCaret(int pos, bool isExtend)
        {
            // Clamping makes Left at 0, Right at the end and Backspace at 0 leave the caret where
            // it is.
            pos = Math.Max(0, Math.Min(Str.Length, pos));
            if (isExtend)
            {
                // The anchor is taken only when a selection begins, so repeated Shift moves extend
                // from one point. For example, caret 2 then Shift+Right twice gives anchor 2,
                // start 2, length 2.
                if (SelectionStart < 0)
                    _anchor = CharIndex;
                SelectionStart = Math.Min(_anchor, pos);
                SelectionLength = Math.Abs(pos - _anchor);
            }
            else
            {
                SelectionLength = 0;
            }
            // A zero-length selection collapses to -1, so SelectText and OnPaint treat it as none.
            if (SelectionLength == 0)
                SelectionStart = -1;

            CharIndex = pos;
            Invalidate();
        }

        int CharX(int index)
        {
            if (index == 0)
                return 0;
            return TextRenderer.MeasureText(Shown.Substring(0, index), Font, Size.Empty, TEXT_FLAGS).Width;
        }

        int IndexAt(int x)
        {
            // Finds the index whose x is nearest the click, so a click past a character's middle
            // lands after it. On a tie the strict comparison keeps the earlier index.
            var best = 0;
            for (int i = 1; i <= Str.Length; ++i)
            {
                if (Math.Abs(CharX(i) - x) < Math.Abs(CharX(best) - x))
                    best = i;
            }
            return best;
        }

        /// <summary>
        /// Claiming these keys keeps the form from using them for focus moves and navigation, so
        /// they reach OnKeyDown.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Tab:
                case Keys.Enter:
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Tab:
                    if (onPressTab != null)
                        onPressTab();
                    break;
                case Keys.Enter:
                    if (onPressEnter != null)
                        onPressEnter();
                    break;
                case Keys.Back:
                    // Without a selection, Backspace first selects the character left of the
                    // caret, then clears it. For example, "abcd" with caret 3 selects "c" and
                    // leaves "abd" with caret 2.
                    if (SelectionStart < 0)
                        MoveCaret(CharIndex - 1, true);
                    SelectText = "";
                    break;
                case Keys.Delete:
                    // Delete does the same to the right. At the end of the text the clamp leaves
                    // nothing selected, so nothing is removed.
                    if (SelectionStart < 0)
                        MoveCaret(CharIndex + 1, true);
                    SelectText = "";
                    break;
                case Keys.Left:  MoveCaret(CharIndex - 1, e.Shift); break;
                case Keys.Right: MoveCaret(CharIndex + 1, e.Shift); break;
                case Keys.Home:  MoveCaret(0, e.Shift); break;
                case Keys.End:   MoveCaret(Str.Length, e.Shift); break;
                // Other keys stay unhandled, so their characters arrive through OnKeyPress.
                default:
                    base.OnKeyDown(e);
                    return;
            }
            e.Handled = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters are skipped because OnKeyDown already handles those keys.
            if (!char.IsControl(e.KeyChar))
            {
                SelectText = e.KeyChar.ToString();
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            // The first drag move takes the anchor from this caret, since the selection was
            // cleared here.
            MoveCaret(IndexAt(e.X), false);
            Selecting = true;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (Selecting)
                MoveCaret(IndexAt(e.X), true);
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Selecting = false;
            base.OnMouseUp(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // OnPaint draws the caret only while Focused, so focus changes need a repaint.
            Invalidate();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            Invalidate();
            base.OnLostFocus(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The caret is still drawn at x 0 over the placeholder when focused.
            if (Str.Length == 0)
            {
                TextRenderer.DrawText(g, PlaceHolderText, Font, Point.Empty, Color.Gray, TEXT_FLAGS);
            }
            else
            {
                // The highlight is filled before the text so the glyphs stay visible on it.
                if (SelectionStart >= 0)
                {
                    var x0 = CharX(SelectionStart);
                    g.FillRectangle(SystemBrushes.Highlight, x0, 0, CharX(SelectionStart + SelectionLength) - x0, Height);
                }
                TextRenderer.DrawText(g, Shown, Font, Point.Empty, ForeColor, TEXT_FLAGS);
            }

            if (Focused)
            {
                var x = CharX(CharIndex);
                using (var pen = new Pen(ForeColor))
                    g.DrawLine(pen, x, 1, x, Height - 2);
            }
        }
    }
}
