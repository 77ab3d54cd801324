/*
 * Paints a color-picking palette into an off-screen 240×320 bitmap and shows it on the form: a
 * gray ramp as background, nine 51-pixel gradient blocks on top, and a 30-pixel swatch of the
 * chosen color. genere_paleta rebuilds the whole bitmap with SetPixel, then calls muestreColores
 * to draw the swatch through graf, which is bound to the same bitmap; repin only copies the bitmap
 * to the screen. A click samples a pixel into the brush and swatch. The scroll bar sets the alpha
 * of every palette pixel, so moving it rebuilds the palette.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using JALBETRO;
namespace ENMob432_03_DirecciónAzar
{
	public class PColores:Form
	{
	
		public Graphics graf;
		public Cantidad x = new Cantidad (0);
		public Cantidad y = new Cantidad (0);
		public Cantidad i = new Cantidad (0);
		public Cantidad j = new Cantidad (0);
		public Cantidad delta = new Cantidad (0);
		public Cantidad uno = new Cantidad (0);
		public Cantidad dos = new Cantidad (0);
		public Cantidad tres = new Cantidad (0);
		public Cantidad alfa = new Cantidad (0);
		/// <summary>
		/// Everything shown is drawn into this image; repin copies it to the form at (0,0).
		/// </summary>
		public Bitmap bm = new Bitmap (240, 320);
		
		public VScrollBar barralfa = new VScrollBar ();
		public Color colorActual = new Color ();
		public SolidBrush pincel = 
			new SolidBrush (Color.Black);
		public Pen lápiz = new Pen (Color.Black, 2);
		/// <summary>
		/// Twelve pixels wide, so the bar drawn in seleccionColor covers the middle band of the
		/// swatch.
		/// </summary>
		public Pen lápizFondo = 
			new Pen (Color.Black, 12);
		
	//Constructor
	public PColores ()
	{
		this.Text = "Colores";
		x.set (0);
		y.set (0);

    // Must be bound before genere_paleta runs, because muestreColores draws the swatch through it.
    graf = Graphics.FromImage(bm);

		// Step between gradient shades: 51 steps of 5 run from 0 to 250, which still fits in a
		// byte.
		delta.set (5);
		barralfa.Bounds = new Rectangle (204, 0, 18, 256);
		barralfa.Maximum = 255;
		barralfa.Value = 255;
		alfa.set (255);
		this.Size = new Size (230, 320);

		Controls.Add (barralfa);
		// The handler is attached only after Value is set to 255, so that first value raises no
		// ValueChanged and does not rebuild the palette early.
		barralfa.ValueChanged += new EventHandler (this.CambiarAlfa);		
		Paint += new PaintEventHandler (this.repin);
		MouseDown += new MouseEventHandler (this.seleccionColor);		
	
		genere_paleta ();
		colorActual = Color.Black;
    }
/// <summary>
/// Rewrites the bitmap in painting order: the gray ramp first, which also erases the old swatch,
/// then the nine blocks, then the swatch. BitConverter reads bytes in machine byte order; on a
/// little-endian machine bytes[0] becomes blue, [1] green, [2] red and [3] alpha, matching the
/// 0xAARRGGBB layout Color.FromArgb expects.
/// </summary>
public virtual void genere_paleta ()
{
Color uncolor;
uncolor = new Color ();
Byte[] bytes = new Byte[4];
int ki;
		for (ki = 0; ki < 4; ki++)
		{
		bytes[ki] = 0;
		}
i = 0;
    		// Rows 0..255 across the full width 0..239 get a gray level equal to the row; rows
    		// 256..319 are not painted here.
    		while (i <= 255)
    		{
j = 0;
        		while (j <= 239)
        		{ 
bytes[0] = (byte) i;
bytes[1] = (byte) i;
bytes[2] = (byte) i;
bytes[3] = (byte) alfa;
uncolor = Color.FromArgb (System.BitConverter.ToInt32(bytes, 0));
bm.SetPixel (j, i, uncolor);

j = j + 1;
        		}
i = i + 1;
    		}
    
i = 0;
    		// Block at column 0, row 0: blue rises by delta per row, so row 10 is blue 50.
    		while (i <= 50)
    		{
j = 0;
        		while (j <= 50)
        		{
// The byte cast wraps any product above 255, so delta times 50 must stay at or below 255.
bytes[0] = (byte) (i * delta);
bytes[1] = 0;
bytes[2] = 0;
bytes[3] = (byte) alfa;
uncolor = Color.FromArgb (System.BitConverter.ToInt32(bytes, 0));
bm.SetPixel (j, i, uncolor);

j = j + 1;
        		}
i = i + 1;
    		}

i = 0;
    		while (i <= 50)
    		{
j = 0;
       		while (j <= 50)
        		{
bytes[0] = 0;
bytes[1] = (byte) (i * delta);
bytes[2] = 0;
bytes[3] = (byte) alfa;
uncolor = Color.FromArgb (System.BitConverter.ToInt32(bytes, 0));
bm.SetPixel (j, i + 51, uncolor);

j = j + 1;
        		}
i = i + 1;
    		}
    
i = 0;
    		while (i <= 50)
    		{
j = 0;
        		while (j <= 50)
        		{
bytes[0] = 0;
bytes[1] = 0;
bytes[2] = (byte) (i * delta);
bytes[3] = (byte) alfa;
uncolor = Color.FromArgb (System.BitConverter.ToInt32(bytes, 0));
bm.SetPixel (j, i + 102, uncolor);

j = j + 1;
        		}
i = i + 1;
    		}

// The second column starts at x 51, and each of its blocks mixes two channels, the row setting one
// and the column the other; at i=10, j=20 this block gives blue 50, green 100.
i = 0;
    		while (i <= 50)
    		{
j = 0;
        		while (j <= 50)
        		{
bytes[0] = (byte) (i * delta);
bytes[1] = (byte) (j * delta);
bytes[2] = 0;
bytes[3] = (byte) alfa;
uncolor = Color.FromArgb (System.BitConverter.ToInt32(bytes, 0));
bm.SetPixel (j + 51, i, uncolor);

j = j + 1;
        		}
i = i + 1;
    		}
    
i = 0;
    		while (i <= 50)
    		{
j = 0;
        		while (j <= 50)
        		{
bytes[0] = (byte) (i * delta);
bytes[1] = 0;
bytes[2] = (byte) (j * delta);
bytes[3] = (byte) alfa;
uncolor = Color.FromArgb (System.BitConverter.ToInt32(bytes, 0));
bm.SetPixel (j + 51, i + 51, uncolor);

j = j + 1;
        		}
i = i + 1;
    		}

i = 0;
    		while (i <= 50)
    		{
j = 0;
        		while (j <= 50)
        		{
bytes[0] = 0;
bytes[1] = (byte) (i * delta);
bytes[2] = (byte) (j * delta);
bytes[3] = (byte) alfa;
uncolor = Color.FromArgb (System.BitConverter.ToInt32(bytes, 0));
bm.SetPixel (j + 51, i + 102, uncolor);

j = j + 1;
        		}
i = i + 1;
    		}

// The third column starts at x 103, leaving column 102 gray; each of its blocks holds one channel
// at 255 and ramps the other two.
i = 0;
    		while (i <= 50)
    		{
j = 0;
        		while (j <= 50)
        		{
bytes[0] = (byte) (i * delta);
bytes[1] = (byte) (j * delta);
bytes[2] = 255;
bytes[3] = (byte) alfa;
uncolor = Color.FromArgb (System.BitConverter.ToInt32(bytes, 0));
bm.SetPixel (j + 103, i, uncolor);

j = j + 1;
        		}
i = i + 1;
    		}

i = 0;
    		while (i <= 50)
    		{
j = 0;
        		while (j <= 50)
        		{
bytes[0] = (byte) (i * delta);
bytes[1] = 255;
bytes[2] = (byte) (j * delta);
bytes[3] = (byte) alfa;
uncolor = Color.FromArgb (System.BitConverter.ToInt32(bytes, 0));
bm.SetPixel (j + 103, i + 51, uncolor);

j = j + 1;
        		}
i = i + 1;
    		}

i = 0;
    		while (i <= 50)
    		{
j = 0;
        		while (j <= 50)
        		{
bytes[0] = 255;
bytes[1] = (byte) (i * delta);
bytes[2] = (byte) (j * delta);
bytes[3] = (byte) alfa;
uncolor = Color.FromArgb (System.BitConverter.ToInt32(bytes, 0));
bm.SetPixel (j + 103, i + 102, uncolor);

j = j + 1;
        		}
i = i + 1;
    		}
muestreColores ();
}

/// <summary>
/// Fills, then outlines, the 30×30 swatch at (0,155) over the gray ramp with the current brush;
/// Refresh then repaints the form from the bitmap.
/// </summary>
public virtual void muestreColores ()
{
graf.FillRectangle (pincel, 0, 155, 30, 30);		
graf.DrawRectangle (lápiz, 0, 155, 30, 30);
Refresh ();
}

/// <summary>
/// Scroll values become the alpha byte of every palette pixel, so the whole bitmap is rebuilt;
/// SetPixel replaces pixels outright, so the previous alpha leaves no trace.
/// </summary>
public virtual void CambiarAlfa (Object nc, EventArgs ch)	
{
alfa.set (barralfa.Value);
genere_paleta ();
}

public virtual void seleccionColor (Object nc, MouseEventArgs ch)	
{
// ch.X and ch.Y serve directly as bitmap coordinates, which holds because repin draws the bitmap
// at the client origin; GetPixel needs them inside 240×320.
colorActual = bm.GetPixel (ch.X, ch.Y);
pincel.Color = bm.GetPixel (ch.X, ch.Y);

// The title shows the sampled color as its signed ARGB integer.
this.Text = colorActual.ToArgb().ToString();

// A black bar goes under the new swatch; the fill blends over it, so a color with alpha below 255
// lets the bar and the previous swatch show through.
graf.DrawLine (lápizFondo, 8, 170, 22, 170);

muestreColores ();
Refresh ();
}

/// <summary>
/// Copies the bitmap to the form; all drawing happens on bm, so this is the only screen output.
/// </summary>
public virtual void repin (Object nc, PaintEventArgs ch)
{
ch.Graphics.DrawImage (bm, 0, 0);
}
}
}
