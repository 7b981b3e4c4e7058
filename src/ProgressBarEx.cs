/*
 * Progress bar that paints itself: a background rectangle across the whole control, and a fill
 * rectangle inset by two pixels whose width follows Value. Changing either color replaces the
 * cached brush and repaints; both brushes are released in Dispose.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Launcher {
public class ProgressBarEx : ProgressBar
{
    Color _fillColor = Color.Red;
    Color _backColor = Color.Black;

    SolidBrush brFill;
    SolidBrush brBack;
  
    public ProgressBarEx()
    {
		SetStyle(ControlStyles.UserPaint, true);
		SetStyle(ControlStyles.SupportsTransparentBackColor, true);

        brFill = new SolidBrush(_fillColor);
        brBack = new SolidBrush(_backColor);
    }

    public Color ColorFill
    {
        get { return _fillColor; }
        set {
            _fillColor = value;
            brFill.Dispose();
            brFill = new SolidBrush(_fillColor);
            Invalidate();
        }
    }


    public Color ColorBack
    {
        get { return _backColor; }
        set 
        {
            _backColor = value;
            brBack.Dispose();
            brBack = new SolidBrush(_backColor);
            Invalidate();
        }
    }


    protected override void OnPaint(PaintEventArgs e)
    {
		Rectangle rec = ClientRectangle;     // всю полосу, даже когда перерисовывается её часть
		e.Graphics.FillRectangle(brBack, 0, 0, rec.Width, rec.Height);
		// The fill width is the value fraction of the full width minus 4 for the two-pixel
		// margins; e.g. width 200, Minimum 0, Maximum 100 and Value 50 give 200*0.5-4 = 96.
		rec.Width = (int)(rec.Width * ((Value - Minimum) / (double)(Maximum - Minimum))) - 4;
		rec.Height = rec.Height - 4;
		e.Graphics.FillRectangle(brFill, 2, 2, rec.Width, rec.Height);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            brFill.Dispose();
            brBack.Dispose();
        }
        base.Dispose(disposing);
    }
}
}
