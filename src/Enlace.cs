/*
 * Holds one line segment, given by two end points, plus three texts, and draws the segment with
 * its public red pen when Píntese is given a Graphics. AgregarContenido stores the texts, but no
 * shown method reads them.
 */
using System.Drawing;
using System.Windows.Forms;
using JALBETRO;

namespace ENMob432_03_DirecciónAzar
{
	public class Enlace
	{
		private Cantidad x1=new Cantidad(0);
		private Cantidad y1=new Cantidad(0);
		private Cantidad x2=new Cantidad(0);
		private Cantidad y2=new Cantidad(0);

		private Caracter condición=new Caracter("");
		private Caracter acción=new Caracter("");
		private Caracter error=new Caracter("");

		public Pen lápiz=new Pen(Color.Red);

		public Enlace()
		{
			condición.set("");
			acción.set("");
			error.set("");
			x1.set(0);
			y1.set(0);
			x2.set(0);
			y2.set(0);
		}

		/// <summary>
		/// Only the end points are set here; the three texts keep their empty initial values.
		/// </summary>
		public Enlace(object a,object b,object c,object d) // Constructor
		{
			x1.set(a);
			y1.set(b);
			x2.set(c);
			y2.set(d);
		}

		public virtual void AgregarContenido(object condiciónE,object acciónE,object errorE)
		{
			condición.set(condiciónE);
			acción.set(acciónE);
			error.set(errorE);
		}

		public virtual void Píntese(Graphics graf)
		{
			graf.DrawLine(lápiz,(int)x1,(int)y1,(int)x2,(int)y2);
		}
	}
}
