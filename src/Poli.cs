/*
 * Keeps a polygon as parallel lists of x and y vertex coordinates plus their mean point. Píntese
 * fills and outlines the polygon and marks that point, and Rote turns the vertices about it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using JALBETRO;
namespace ENMob432_03_DirecciónAzar
{
	public class Poli
	{
		private ArrayList GX=new ArrayList();
		private ArrayList GY=new ArrayList();
		private Cantidad i=new Cantidad(0);
		private Cantidad x=new Cantidad(0);
		private Cantidad y=new Cantidad(0);
		private Cantidad xc=new Cantidad(0);
		private Cantidad yc=new Cantidad(0);
		private Cantidad sumax=new Cantidad(0);
		private Cantidad sumay=new Cantidad(0);
		private Cantidad ángulo=new Cantidad(0);
		private Pen LápizAzul=new Pen(Color.Blue);
		private Pen LápizNegro=new Pen(Color.Black);
		private SolidBrush pincelAmarillo=new SolidBrush(Color.Yellow);

		public Poli()
		{
			ángulo.set(0);
		}

		public Poli(ArrayList GXE,ArrayList GYE)
		{
			ángulo.set(0);
			// The caller's lists are kept, not copied, so later changes to them change this
			// polygon.
			GX=GXE;
			GY=GYE;
			for(i.set(0);i<=GX.Count-1;i.set(i+1))
			{
				x.set(GX[i]);
				y.set(GY[i]);
				sumax.set(sumax+x);
				sumay.set(sumay+y);
			}
			xc.set(sumax/i);
			yc.set(sumay/i);
		}

		public virtual void AgregueVértice(object xv,object yv)
		{
			GX.Add(xv);
			GY.Add(yv);
			sumax.set(0);
			sumay.set(0);
			for(i.set(0);i<=GX.Count-1;i.set(i+1))
			{
				x.set(GX[i]);
				y.set(GY[i]);
				sumax.set(sumax+x);
				sumay.set(sumay+y);
			}
			// After the loop i equals the vertex count, so this is the mean. For (0,0), (10,0),
			// (10,10) the sums are 20 and 10, and i is 3.
			xc.set(sumax/i);
			yc.set(sumay/i);
		}

		public virtual void Píntese(Graphics g)
		{
			Point[] A=new Point[GX.Count];
			
			for(i.set(0);i<=GX.Count-1;i.set(i+1))
			{
				Cantidad u=new Cantidad(0);
				Cantidad v=new Cantidad(0);
				u.set(GX[i]);
				v.set(GY[i]);
				A[i]=new Point((int)u,(int)v);
			}
			g.FillPolygon(pincelAmarillo,A);
			g.DrawPolygon(LápizAzul,A);
			g.DrawEllipse(LápizNegro,(int)xc,(int)yc,2,2);
		}

		public virtual void modifiqueAngulo(object nuevoAngulo)
		{
			ángulo.set(nuevoAngulo);
		}

		public virtual void modifiqueColorLápiz(Color nuevoColor)
		{
			LápizAzul.Color=nuevoColor;
		}

		public virtual void modifiqueColorRelleno(Color nuevoColor)
		{
			pincelAmarillo.Color=nuevoColor;
		}

		public virtual void Rote(object nuevo_ángulo)
		{
			// The angle goes to Math.Cos and Math.Sin, so it is in radians. Each call turns the
			// current vertices further, so two calls with 0.1 turn them 0.2 in total.
			ángulo.set(nuevo_ángulo);
			for(i.set(0);i<=GX.Count-1;i.set(i+1))
			{
				x.set(GX[i]);
				y.set(GY[i]);
				// Removing and inserting at the same index keeps the vertex order.
				GX.RemoveAt(i);
				GY.RemoveAt(i);
				GX.Insert(i,xc+(x-xc)*(Cantidad)Math.Cos(ángulo)-(y-yc)*(Cantidad)Math.Sin(ángulo));
				GY.Insert(i,yc+(x-xc)*(Cantidad)Math.Sin(ángulo)+(y-yc)*(Cantidad)Math.Cos(ángulo));
			}
		}
	}
}
