/*
 * Tests the custom controls without real input. Key handlers are invoked by reflection through
 * Keyboard and UI, and painting is checked by rendering to bitmaps with DrawToBitmap and comparing
 * pixels.
 */
using System.Drawing;
using System.Windows.Forms;
using Launcher;
using Trestan;
using Xunit;

public class ControlTests
{
    static Bitmap Draw(Control c)
    {
        var bmp = new Bitmap(c.Width, c.Height);
        c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
        return bmp;
    }

    /// <summary>
    /// Assumes both bitmaps have the same size, which holds because each test compares renderings
    /// of one control.
    /// </summary>
    static bool SamePixels(Bitmap a, Bitmap b)
    {
        for (int y = 0; y < a.Height; ++y)
            for (int x = 0; x < a.Width; ++x)
                if (a.GetPixel(x, y) != b.GetPixel(x, y))
                    return false;
        return true;
    }

    [Fact]
    public void TCTextBox_TypesEditsSelectsMasksAndCallsBack()
    {
        var tb = new TCTextBox { Size = new Size(300, 30), ForeColor = Color.Black, PlaceHolderText = "Email" };
        Keyboard.Type(tb, "abcd");
        Assert.Equal("abcd", tb.Value);
        Keyboard.Press(tb, Keys.Left);
        Keyboard.Press(tb, Keys.Back);
        Assert.Equal("abd", tb.Value);
        Assert.Equal(2, tb.CharIndex);
        Keyboard.Press(tb, Keys.Home);
        Keyboard.Press(tb, Keys.Delete);
        Assert.Equal("bd", tb.Value);

        // After Delete the caret is at 0, so Shift+End selects all of "bd". Shift+Left then
        // shrinks the selection from the same anchor to "b".
        Keyboard.Press(tb, Keys.End | Keys.Shift);
        Assert.Equal("bd", tb.SelectText);
        Keyboard.Press(tb, Keys.Left | Keys.Shift);
        Assert.Equal("b", tb.SelectText);
        // 'x' replaces the selected "b", then 'y' is inserted at caret 1, giving "xyd" with no
        // selection.
        Keyboard.Type(tb, "xy");
        Assert.Equal("xyd", tb.Value);
        Assert.Equal(-1, tb.SelectionStart);

        int tabs = 0, enters = 0;
        tb.onPressTab = () => ++tabs;
        tb.onPressEnter = () => ++enters;
        // IsInputKey is protected, so it is called by reflection.
        Assert.True((bool)UI.Call(tb, "IsInputKey", Keys.Tab));
        Assert.True((bool)UI.Call(tb, "IsInputKey", Keys.Enter));
        Keyboard.Press(tb, Keys.Tab);
        Keyboard.Press(tb, Keys.Enter);
        Assert.Equal(1, tabs);
        Assert.Equal(1, enters);

        // Masked "xyd" is drawn as three asterisks, so it must match the unmasked "***" pixel for
        // pixel.
        tb.isUseMask = true;
        var masked = Draw(tb);
        tb.isUseMask = false;
        Assert.False(SamePixels(masked, Draw(tb)));
        tb.Value = "***";
        Assert.True(SamePixels(masked, Draw(tb)));

        // Null shows the gray placeholder. The real text "Email" matches it only once ForeColor is
        // gray too; no caret is drawn because the box is unfocused.
        tb.Value = null;
        var placeholder = Draw(tb);
        tb.Value = "Email";
        Assert.False(SamePixels(placeholder, Draw(tb)));
        tb.ForeColor = Color.Gray;
        Assert.True(SamePixels(placeholder, Draw(tb)));
    }

    [Fact]
    public void CTextBox_ShowsPlaceholderWhileEmptyAndUnfocused()
    {
        using (var form = new Form())
        {
            // The test expects the placeholder to be put into Text in gray when the empty box
            // loses focus, and removed again on focus.
            var tb = new CTextBox { PlaceHolderText = "Email" };
            var other = new Button();
            form.Controls.Add(tb);
            form.Controls.Add(other);
            form.Show();

            tb.Focus();
            other.Focus();
            Assert.Equal("Email", tb.Text);
            Assert.Equal(Color.Gray, tb.ForeColor);

            tb.Focus();
            Assert.Equal("", tb.Text);
            tb.Text = "abc";
            other.Focus();
            Assert.Equal("abc", tb.Text);
        }
    }

    [Fact]
    public void ProgressBarEx_FillsInProportionToValueFromMinimum_AlsoWhenPartlyRepainted()
    {
        // The asserted pixels put the fill edge between x 49 and 50 for value 75 in a range
        // starting at 50, with a two-pixel background edge on the left.
        var pb = new ProgressBarEx { Size = new Size(104, 20), ColorFill = Color.Red, ColorBack = Color.Black, Minimum = 50, Value = 75 };
        var bmp = Draw(pb);
        Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(1, 10).ToArgb());
        Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(2, 10).ToArgb());
        Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(49, 10).ToArgb());
        Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(50, 10).ToArgb());
        Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(100, 10).ToArgb());

        // The clip rectangle excludes the fill edge, yet the edge is expected at the same place,
        // so the fill must be sized from the control and not from the clip.
        var part = new Bitmap(104, 20);
        using (var g = Graphics.FromImage(part))
            UI.Call(pb, "OnPaint", new PaintEventArgs(g, new Rectangle(60, 0, 44, 20)));
        Assert.Equal(Color.Red.ToArgb(), part.GetPixel(49, 10).ToArgb());
        Assert.Equal(Color.Black.ToArgb(), part.GetPixel(50, 10).ToArgb());
    }
}
