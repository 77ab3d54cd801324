/*
 * Defines a draggable node control, drawn as a labeled ellipse, and the event data it sends.
 * Pressing, moving and releasing the mouse drag the node, keeping x and y in step with its
 * location. On release the node writes its location and Id into its argumentos object and raises
 * clic for the host. Neighbors can be recorded through agregarNuevoVecino.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using JALBETRO;

namespace ENMob432_03_DirecciónAzar

{
	/// <summary>
	/// Carries a node's position and Id; each starts at -1 until a release fills it.
	/// </summary>
	public class ArgumentosEventoNodo:EventArgs
	{
		public Cantidad x=new Cantidad(-1);
		public Cantidad y=new Cantidad(-1);
		public Cantidad id=new Cantidad(-1);
		public Caracter texto=new Caracter("lexico 3.0");
	}

	public class Nodo:UserControl
	{
		public event EventHandler clic;
		private Cantidad x=new Cantidad(0);
		private Cantidad y=new Cantidad(0);
		private Cantidad dx=new Cantidad(0);
		private Cantidad dy=new Cantidad(0);
		private Cantidad Id=new Cantidad(0);
		private Cantidad c=new Cantidad(0);
		private Caracter nombre=new Caracter("");
		private Caracter NodoArrastre=new Caracter("");
		private Pen lápiz=new Pen(Color.Blue);
		private SolidBrush pincel=new SolidBrush(Color.Blue);
		private SolidBrush pincelNodo=new SolidBrush(Color.Yellow);
		private Font letra=new Font("Arial",12,FontStyle.Regular);
		private ArrayList vecinos=new ArrayList();
		private ArrayList enlaces=new ArrayList();
		private Size tamaño=new Size(40,20);
		public ArgumentosEventoNodo argumentos=new ArgumentosEventoNodo();

		public Nodo() // Constructor.
		{
			Inicie();
		}

		/// <summary>
		/// The label drawn in the ellipse is the Id's text. Inicie must run after x and y are set,
		/// because it places the control at them.
		/// </summary>
		public Nodo(object xe,object ye,object num) // Constructor.
		{
			x.set(xe);
			y.set(ye);
			Id.set(num);
			nombre.set(Id.demeCaracteres());
			Inicie();
			Console.WriteLine("creado Nodo "+Id);
		}

		public virtual void Inicie()
		{
			this.Size=tamaño;
			this.Location=new Point(x,y);
			NodoArrastre.set("no");
			this.Paint+=new PaintEventHandler(Pintar);
			this.MouseDown+=new MouseEventHandler(NodoPresionado);
			this.MouseMove+=new MouseEventHandler(NodoMovido);
			this.MouseUp+=new MouseEventHandler(NodoSoltado);
			pincelNodo.Color=Color.FromArgb(-1460601003);
		}

		public virtual void Pintar(object nc,PaintEventArgs ch)
		{
			for(c.set(0);c<=vecinos.Count-1;c.set(c+1))
			{
				Cantidad vecino=new Cantidad(0);
				vecino.set(vecinos[c]);
			}
			this.BackColor=Color.Transparent;
			// Sizes are reduced by one so the outline fits inside the 40 by 20 control; the last
			// line crosses it diagonally from corner to corner.
			ch.Graphics.FillEllipse(pincelNodo,0,0,tamaño.Width-1,tamaño.Height-1);
			ch.Graphics.DrawEllipse(lápiz,0,0,tamaño.Width-1,tamaño.Height-1);
			ch.Graphics.DrawString(nombre,letra,pincel,5,2);
			ch.Graphics.DrawLine(lápiz,0,0,tamaño.Width-1,tamaño.Height-1);
		}

		public virtual void vaya_a(object xe,object ye) // Cambie la posición del nodo.
		{
			x.set(xe);
			y.set(ye);
			// Keeps x and y equal to the on-screen location, which deme_posicion and
			// deme_sus_datos report.
			this.Location=new Point(x,y);
		}

		public virtual void deme_posicion(out Cantidad x,out Cantidad y) // Entregue la ubicación del nodo.
		{
			x=this.x;
			y=this.y;
		}

		public virtual void deme_sus_datos(out Cantidad x,out Cantidad y,out Cantidad Id) // Entregue los datos (x,y) del nodo y la Id del mismo.
		{
			x=this.x;
			y=this.y;
			Id=this.Id;
		}

		public virtual void agregarNuevoVecino(object estado) // Adicione una referencia nueva al arreglo de nodos vecinos.
		{
			vecinos.Add(estado);
		}

		public virtual void NodoPresionado(object nc,MouseEventArgs ch)
		{
			dx.set(ch.X);
			dy.set(ch.Y);
			NodoArrastre.set("si");
		}

		public virtual void NodoMovido(object nc,MouseEventArgs ch)
		{
			// The offset from the press point dx, dy is added to the location, so the node keeps
			// the same spot under the cursor.
			Point P=new Point(this.Location.X+ch.X-dx,this.Location.Y+ch.Y-dy);
			if(NodoArrastre=="si")
			{
				this.Location=P;
				x.set(this.Location.X);
				y.set(this.Location.Y);
			}
		}

		public virtual void NodoSoltado(object nc,MouseEventArgs ch)
		{
			NodoArrastre.set("no");
			// The same argumentos object is filled on every release, so a handler that keeps it
			// will see later values.
			argumentos.x.set(this.Location.X);
			argumentos.y.set(this.Location.Y);
			argumentos.id.set(Id);
			clic(this,argumentos);
			Console.WriteLine("Desde Nodo"+Id+"("+x+", "+y+")");
		}

	}
}
