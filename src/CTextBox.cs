/*
 * Text box that paints its own text over a transparent background and shows a gray placeholder
 * when left empty. Losing focus with empty text puts PlaceHolderText into Text, and gaining focus
 * restores the saved text, so while isPlaceHolder is true, Text holds the placeholder rather than
 * user input. Every text change forces an immediate repaint.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public class CTextBox : TextBox
{
    private const int WM_ERASEBKGND = 0x0014;
    private const int WM_CTLCOLOREDIT = 0x0133;
    private const int TRANSPARENT = 1;
    private const int NULL_BRUSH = 5;

    [DllImport("gdi32")] private static extern int SetBkMode(IntPtr hdc, int bkMode);
    [DllImport("gdi32")] private static extern int SetTextColor(IntPtr hdc, int color);
	[DllImport("gdi32")] private static extern IntPtr GetStockObject(int fnobject); 

    public string PlaceHolderText 
    {
        get {
            return _placeHolderText;
        }
        set {
            _placeHolderText = value;
        }
    }
    string _placeHolderText;
    string _inputTextBackup;

    void setPlaceholder()
    {
        // The text is saved before it is replaced, so removePlaceHolder can restore it (empty in
        // this case) when focus returns.
        _inputTextBackup = Text;

        if (string.IsNullOrEmpty(_inputTextBackup)) 
        {
            Text = PlaceHolderText;
            ForeColor = Color.Gray;
            isPlaceHolder = true;
        }
        else isPlaceHolder = false;
    }

    void removePlaceHolder()
    {
        if (isPlaceHolder)
        {
            Text = _inputTextBackup;
            // ForeColor is set to SystemColors.GrayText, not to whatever color was in use before
            // the placeholder appeared.
            ForeColor = SystemColors.GrayText;
            isPlaceHolder = false;
        }
    }

    void setPlaceholder(object sender, EventArgs e)
    {
        setPlaceholder();
    }

    void removePlaceHolder(object sender, EventArgs e)
    {
       removePlaceHolder();
    }
    
    Font fnt;
    public bool isPlaceHolder = true;

    public CTextBox()
    {
        fnt = new Font("Arial", 14.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));

		SetStyle(ControlStyles.UserPaint |
				 ControlStyles.ResizeRedraw |
				 ControlStyles.SupportsTransparentBackColor |
				 ControlStyles.AllPaintingInWmPaint |
				 ControlStyles.OptimizedDoubleBuffer, true);

		BackColor = Color.Transparent;

        this.TextChanged += UserControl2_OnTextChanged;
        this.GotFocus += removePlaceHolder;
        this.LostFocus += setPlaceholder;
    }

 
    public void UserControl2_OnTextChanged(object sender, EventArgs e)
    {
        // Invalidate followed by Update repaints synchronously, so the custom OnPaint shows each
        // keystroke at once.
        Invalidate();
        Update();
    }
    


    private void CTextBox_TextChanged(object sender, EventArgs e)
    {
        Invalidate();
        Update();
    }

    protected override CreateParams CreateParams 
	{
		get 
        { 
            CreateParams p = base.CreateParams;
			p.ExStyle |= 32;
			return p;
		}
	}

    /// <summary>
    /// Text is drawn at the top-left corner in ForeColor, using fnt from the constructor rather
    /// than the Font property; both brushes are created and disposed on every paint.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
	{
		SolidBrush brTransparent  =  new  SolidBrush(Color.Transparent);
		SolidBrush brText = new SolidBrush(ForeColor);
		
		Graphics g = e.Graphics;
		g.FillRectangle(brTransparent,0, 0, Width, Height);
		g.DrawString(Text, fnt, brText, new Point(0, 0));
		brTransparent.Dispose();
		brText.Dispose();

	}

}
