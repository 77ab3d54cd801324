/*
 * Defines a round control that can be dragged by its inner disc or turned by its outer ring, plus
 * event-argument classes for its results. Mouse-down picks the mode from where the press lands and
 * records the start angle. Mouse-move either moves the control or adds the angle turned since the
 * previous move to a running total. Mouse-up reports the centre in parent coordinates and the
 * total turn in degrees through clic. A red line is drawn from the centre to the last cursor
 * position on every paint, and a right click hides or shows the discs.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using JALBETRO;
namespace ENMob432_03_DirecciónAzar
{
	/// <summary>
	/// Filled by Rotorlx just before clic fires; each field holds -1 until the first mouse-up.
	/// </summary>
	public class ArgumentosEventoRotor:EventArgs
	{
		public Cantidad h = new Cantidad(-1);
		public Cantidad k = new Cantidad(-1);
		public Cantidad ángulo = new Cantidad(-1);
	}
}
//End of ArgumentosEventoRotor

namespace ENMob432_03_DirecciónAzar
{
public class Rotorlx:UserControl
{
	/// <summary>
	/// Raised on every mouse-up with the same argumentos instance, whether or not the control was
	/// dragged or turned.
	/// </summary>
	public event EventHandler clic;
		public Cantidad áng = new Cantidad(0);
		public Cantidad ángulo = new Cantidad(0);
		public Cantidad ángulo1 = new Cantidad(0);
		public Cantidad ángulo2 = new Cantidad(0);
		public Cantidad h = new Cantidad(0);
		public Cantidad k = new Cantidad(0);
		public Cantidad x1 = new Cantidad(0);
		public Cantidad y1 = new Cantidad(0);
		public Cantidad x2 = new Cantidad(0);
		public Cantidad y2 = new Cantidad(0);
		public Cantidad x = new Cantidad(0);
		public Cantidad y = new Cantidad(0);
		/// <summary>
		/// Running total in radians of the turns made in ring mode; this control never resets it.
		/// </summary>
		public Cantidad ánguloAcumulado =
			new Cantidad(0);
		public Cantidad radioArrastre =
			new Cantidad(0);
		public Cantidad radioGiro = new Cantidad(0);
		public Cantidad dx = new Cantidad(0);
		public Cantidad dy = new Cantidad(0);
		public SolidBrush BrochaArrastre =
			new SolidBrush(Color.Blue);
		public SolidBrush BrochaGiro =
			new SolidBrush(Color.Blue);
		public SolidBrush PincelAzul =
			new SolidBrush(Color.Blue);
		public Pen lápizParaSeñalarÁngulo =
			new Pen(Color.Red, 3);
		/// <summary>
		/// Sign flag: negative draws the discs, positive hides them; each right click flips it.
		/// </summary>
		public Cantidad sino = new Cantidad(0);
		/// <summary>
		/// Mode string: "si" drags, "giro" turns, "no" ignores moves.
		/// </summary>
		public Caracter Arrastre = new Caracter("");
		public ArgumentosEventoRotor argumentos =
			new ArgumentosEventoRotor();
	
	//Constructor
	public Rotorlx ():
		base()
	{
		sino.set(-1);
		h.set(30);
		k.set(30);
		radioArrastre.set(20);
		radioGiro.set(h);
		// The control is a square of side 2·h, 60 pixels, with the disc centre at (h, k) and the
		// outer disc filling it.
		this.Size = new Size((int)(2 * h), (int)(2 * h));
		BrochaArrastre.Color = Color.FromArgb(-1242497190);
		BrochaGiro.Color = Color.FromArgb(1239154723);
		Arrastre.set("no");
		Paint += new PaintEventHandler(this.PinteRotorlx);
		MouseDown += new MouseEventHandler(this.RatónP);	
		MouseMove += new MouseEventHandler(this.RatónM);	
		MouseUp += new MouseEventHandler(this.RatónS);
	}
public virtual void PinteRotorlx (Object nc, PaintEventArgs paq)
{
Graphics g;
g = paq.Graphics;

	this.BackColor = Color.Transparent;
	if (sino < 0)
	{
		g.FillEllipse(BrochaGiro, (int)(h - radioGiro), 
				(int)(k - radioGiro), (int)(2 * radioGiro), (int)(2 * radioGiro));
		g.FillEllipse(BrochaArrastre, (int)(h - radioArrastre), 
			(int)(k - radioArrastre), (int)(2 * radioArrastre), (int)(2 * radioArrastre));

		g.FillEllipse(PincelAzul, (int)(h - 1), (int)(k - 1), 3, 3);
	}

	g.DrawLine(lápizParaSeñalarÁngulo, (int)h, (int)k, (int)x, (int)y);
	}

public virtual void RatónP (Object nc, MouseEventArgs paq)
{
	Console.WriteLine( paq.X+" rotor "+ paq.Y);
	if (paq.Button == MouseButtons.Right)
	{
	sino.set(sino * (-1));
	}
// A press inside the outer radius but outside the inner one selects turning; a press outside both
// leaves the mode as it was, which after a mouse-up is "no".
if (Math.Pow(paq.X - h,2) + Math.Pow(paq.Y - k,2) < Math.Pow(radioGiro,2))
	{
	if (Math.Pow(paq.X - h, 2) + Math.Pow(paq.Y - k, 2) <
		Math.Pow(radioArrastre, 2))
	{
	// Grab offset from the centre, kept so the centre follows the cursor without jumping to it.
	dx.set(paq.X - h);
	dy.set(paq.Y - k);
	Arrastre.set("si");
	}
else
		{
	Arrastre.set("giro");
		}
	}                 
// Atan2 takes the x offset first here, so angles are measured from the downward vertical; setting
// this on every press makes the first move count only from the press point.
ángulo1.set(System.Math.Atan2(paq.X - h, paq.Y - k));		
}

public virtual void RatónM (Object nc, MouseEventArgs paq)
{
x.set(paq.X);
y.set(paq.Y);

	if (Arrastre == "si")
	{
	// The new centre is the cursor minus the grab offset, and the control moves by how far that
	// centre lies from radioGiro: a 5-pixel move right from centre 30 shifts Location by 5.
	h.set(paq.X - dx);
	k.set(paq.Y - dy);
	this.Location = new Point(this.Location.X + h - radioGiro, this.Location.Y + k
				- radioGiro);
			}                        
	else if (Arrastre == "giro")
			{   
	ángulo2.set(System.Math.Atan2(paq.X - h, paq.Y - k));	
	// Only the change since the last move is added, then ángulo1 advances, so the total follows
	// the cursor step by step.
	ángulo.set(ángulo1 - ángulo2);
	ánguloAcumulado.set(ánguloAcumulado + ángulo);	
	Console.WriteLine( "Rotorlx, hecho con Lexico 3.0 - Ángulo: "
		+ángulo1.demeCaracteres() + " : "+ ángulo2.demeCaracteres());				
	ángulo1.set(ángulo2);
	}
	Refresh ();
}

public virtual void RatónS (Object nc, MouseEventArgs paq)
{
Arrastre.set("no");
argumentos.h.set(this.Location.X + h);
argumentos.k.set(this.Location.Y + k);
// Radians to degrees: a quarter turn of π/2 is reported as 90.
argumentos.ángulo.set(ánguloAcumulado * 180
/Math.PI); 
	if (clic != null)
	{
clic(this, argumentos);
	}
}
}
}
//End of Rotorlx

namespace ENMob432_03_DirecciónAzar
{
	/// <summary>
	/// Holds a cursor position, starting at -1, and a text value.
	/// </summary>
	public class ArgumentosEventoRatón:EventArgs
	{
		public Cantidad x_cursor = 
			new Cantidad(-1);
		public Cantidad y_cursor = new Cantidad(-1);
		public Caracter texto = new Caracter("lexico 3.0");
	}
}
//End of ArgumentosEventoRatón
