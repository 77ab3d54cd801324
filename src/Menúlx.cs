/*
 * Provides a small draggable control with a Menu button, a close button and a picture box that
 * shows a scrolling list of option rows. Clicks, presses, releases and keys update the shared
 * selección text and argumentos object, then call Comando. Comando may open the color palette to
 * recolor the menu, and it then raises clic for the host. Each mouse move or key shifts the rows
 * through ControlDeAvanceDelMenú, and PintarMenú redraws them into an off-screen bitmap that is
 * copied onto the picture box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using JALBETRO;

namespace ENMob432_03_DirecciónAzar
{
	public class Menúlx:UserControl
	{
		public event EventHandler clic;		

		public Cantidad i=new Cantidad(0);
		public Cantidad x=new Cantidad(0);
		public Cantidad y=new Cantidad(0);
		public Cantidad dx=new Cantidad(0);
		public Cantidad dy=new Cantidad(0);

		public Cantidad Anchosub=new Cantidad(0);
		public Cantidad Altosub=new Cantidad(0);

		public Cantidad yi=new Cantidad(0);
		public Cantidad yactual=new Cantidad(0);
		public Cantidad cual=new Cantidad(0);

		public Cantidad xantSM=new Cantidad(0);
		public Cantidad yantSM=new Cantidad(0);
		/// <summary>
		/// xya and yya add up cursor travel since a row was pressed; MenúSoltado compares yya with
		/// one row height.
		/// </summary>
		public Cantidad xya=new Cantidad(0);
		public Cantidad yya=new Cantidad(0);
		public Cantidad yopciones=new Cantidad(0);

		public Caracter MenúDesplegado=new Caracter("no");
		public Caracter BaseArrastre=new Caracter("no");
		public Caracter MenúArrastre=new Caracter("no");

		public Caracter menú=new Caracter("no");
		public Caracter selección=new Caracter("no");

		public Button botónMenú=new Button();
		public Button botónCerrar=new Button();

		public PictureBox PictureBoxMenú=new PictureBox();
		public Bitmap ImagenMenú=new Bitmap(150,200);
		public Graphics graficador;

		public Font letraMenú=new Font("Times",10,FontStyle.Regular);
		public Font letra=new Font("Arial",12,FontStyle.Regular);
		public Pen lápiz=new Pen(Color.Blue,1);
		public Pen lápizFM=new Pen(Color.Red,132);
		public SolidBrush pincel=new SolidBrush(Color.Blue);
		public SolidBrush pincelFondoMenú=new SolidBrush(Color.Blue);
		public SolidBrush PincelSelección=new SolidBrush(Color.Yellow);
		public Color fondoMenú;
		public PColores paleta=new PColores();
		public ArrayList GM=new ArrayList();
		public ArgumentosEventoRatón argumentos=new ArgumentosEventoRatón();

		public Menúlx() // Constructor.
		{
			Anchosub.set(146);
			Altosub.set(16);
			x.set(1);
			yopciones.set(56);
			yactual.set(50);
			// The first entry is a header row; it scrolls and can be selected like any option.
			GM.Add(":-) OPCIONES :-)");
			GM.Add("Color Fondo Menú");
			GM.Add("Color recuadros");
			GM.Add("Color Texto Menú");
			GM.Add("Color Fondo Opciones");
			selección.set("seleccione");
			botónMenú.Click+=new EventHandler(ClickEnBotónMenú);
			botónCerrar.Click+=new EventHandler(ClickEnBotónCerrar);
			PictureBoxMenú.Paint+=new PaintEventHandler(PintarMenú);
			PictureBoxMenú.MouseDown+=new MouseEventHandler(MenúPresionado);
			PictureBoxMenú.MouseMove+=new MouseEventHandler(MenúMovido);
			PictureBoxMenú.MouseUp+=new MouseEventHandler(MenúSoltado);
			PictureBoxMenú.KeyDown+=new KeyEventHandler(TeclaMenúPresionada);
			this.Controls.Add(botónMenú);
			this.Controls.Add(botónCerrar);
			this.Controls.Add(PictureBoxMenú);
			graficador=Graphics.FromImage(ImagenMenú);
			botónMenú.Size=new Size(42,20);
			botónMenú.Location=new Point(4,26);
			botónMenú.Text="Menú";
			botónCerrar.Size=new Size(20,20);
			botónCerrar.Location=new Point(26,4);
			botónCerrar.ForeColor=Color.Red;
			botónCerrar.Font=new Font("Arial",8,FontStyle.Bold);
			botónCerrar.Text="X";
			this.Size=new Size(50,50);
			PictureBoxMenú.Size=new Size(150,200);
			this.BackColor=Color.FromArgb(1744885529);
			pincel.Color=Color.FromArgb(-1694498776);
			lápiz.Color=Color.FromArgb(-1694498776);
			fondoMenú=Color.FromArgb(1744885529);
			pincelFondoMenú.Color=Color.FromArgb(-1450704992);
		}

		public virtual void AgregueOpción(Caracter Opción) // Agregue un texto, que se presentará como opción del menú.
		{
			GM.Add(Opción);
		}

		public virtual void ClickEnBotónMenú(object nc,EventArgs ch)
		{
			// Toggles between 50 by 50 and the 150 by 200 size of the picture box; rows can only
			// be picked while this flag is "si".
			if(MenúDesplegado=="no")
			{
				this.Size=new Size(150,200);
				MenúDesplegado.set("si");
			}
			else
			{
				this.Size=new Size(50,50);
				MenúDesplegado.set("no");
			}
			selección.set("Menú");
			argumentos.texto="Menú";
			Comando();
		}

		public virtual void ClickEnBotónCerrar(object nc,EventArgs ch)
		{
			selección.set("Cerrar");
			argumentos.texto="Cerrar";
			Comando();
		}

		public virtual void MenúPresionado(object nc,MouseEventArgs ch)
		{
			selección.set("seleccione");
			cual.set(999);
			// A press selects a row only if the menu is open and the point lies in the
			// 146-pixel-wide list area, which starts at yactual and is GM.Count rows of Altosub
			// pixels tall. Any other press starts dragging the whole control.
			if(MenúDesplegado=="si" && ch.X>=4 && ch.X<=4+Anchosub && ch.Y>yactual && ch.Y<yactual+GM.Count*Altosub)
			{
				// The row is the vertical offset from yactual divided by the row height: with
				// yactual at 60, a press at Y 85 is 25 pixels down, inside the second 16-pixel
				// row.
				cual.set((ch.Y-yactual)/Altosub);
				selección.set(GM[cual]);
				xantSM.set(ch.X);
				yantSM.set(ch.Y);
				xya.set(0);
				yya.set(0);
			}
			else
			{
				MenúArrastre.set("si");
				argumentos.texto="Arrastrando Menúlx";
				dx.set(ch.X);
				dy.set(ch.Y);
				Console.WriteLine(ch.X+" Menúlx "+ch.Y);
			}
		}

		public virtual void MenúMovido(object nc,MouseEventArgs ch)
		{
			// The cursor is relative to this control, so adding its offset from the press point
			// dx, dy to the location keeps the control under the cursor.
			Point P=new Point(this.Location.X+ch.X-dx,this.Location.Y+ch.Y-dy);
			if(MenúArrastre=="si") this.Location=P;
			// MouseMove also fires with no button held, so hovering keeps scrolling the menu and
			// adding to the totals.
			xya.set(xya+ch.X-xantSM);
			yya.set(yya+ch.Y-yantSM);
			xantSM.set(ch.X);
			yantSM.set(ch.Y);
			ControlDeAvanceDelMenú();
		}

		public virtual void MenúSoltado(object nc,MouseEventArgs ch)
		{
			MenúArrastre.set("no");
			Console.WriteLine("Arrastrado aumentó: ("+xya+", "+yya+")");
			// Vertical travel under one row height since the press keeps the pressed row and
			// records the cursor. Larger travel counts as scrolling and resets the selection to
			// "seleccione".
			if(Math.Abs((int)yya)<Altosub)
			{
				argumentos.x_cursor=ch.X;
				argumentos.y_cursor=ch.Y;
			}
			else selección.set("seleccione");
			argumentos.texto=selección;
			Comando();
		}

		public virtual void TeclaMenúPresionada(object nc,KeyEventArgs ch)
		{
			selección.set(ch.KeyCode.ToString());
			ControlDeAvanceDelMenú();
		}

		public virtual void TeclaExterna(Caracter tecla)
		{
			Console.WriteLine(tecla);
			ControlDeAvanceDelMenú();
		}

		public virtual void ControlDeAvanceDelMenú()
		{
			yactual.set(yactual-1);
			// Rows rise one pixel per call. When yactual reaches yopciones, the first entry moves
			// to the end and yactual resets to 72, so the next rotation takes 16 calls. The
			// starting 50 is already below 56, so the first call rotates at once.
			if(yactual<=yopciones)
			{
				GM.Add(GM[0]);
				GM.RemoveAt(0);
				yactual.set(Altosub+yopciones);
			}
			this.Refresh();
		}

		public virtual void PintarMenú(object nc,PaintEventArgs ch)
		{
			graficador.Clear(Color.Transparent);
			for(i.set(0);i<=GM.Count-1;i.set(i+1))
			{
				menú.set(GM[i]);
				y.set(i*Altosub+yactual);
				graficador.FillRectangle(pincelFondoMenú,x,y,Anchosub,Altosub);
				graficador.DrawRectangle(lápiz,x,y,Anchosub,Altosub);
				graficador.DrawString(menú,letra,pincel,(float)x,(float)(y-1));
			}
			graficador.DrawString("http://menu-demo.example",letraMenú,pincel,50,6);
			graficador.DrawString(selección,letraMenú,PincelSelección,50,26);
			ch.Graphics.DrawImage(ImagenMenú,0,0);
		}

		public virtual void Comando()
		{
			if(selección=="Color recuadros")
			{
				paleta.ShowDialog();
				lápiz.Color=paleta.colorActual;
			}
			else if(selección=="Color Texto Menú")
			{
				// Both the text brush and the outline pen change, so row borders take the text
				// color too.
				paleta.ShowDialog();
				lápiz.Color=paleta.colorActual;
				pincel.Color=paleta.colorActual;
			}
			else if(selección=="Color Fondo Menú")
			{
				paleta.ShowDialog();
				this.BackColor=paleta.colorActual;
			}
			else if(selección=="Color Fondo Opciones")
			{
				paleta.ShowDialog();
				pincelFondoMenú.Color=paleta.colorActual;
			}
			else if(selección=="Cerrar")
			{
				// Cerrar only prints a text banner to the console; the control stays open.
				Caracter t1,t2,t3,t4,t5;
				t1=new Caracter("\n _                       _                            _____       ___                              _       _  _");
				t2=new Caracter("\n|  |   __    _   _ (_)   ___    ___      |___  /      /   _   \\     _ __ __   __ | |_   (_)|  |  __");
				t3=new Caracter("\n|  | /  _ \\ \\  \\ /  / |  |  / __|   /  _  \\          |_ \\      |   |   |   |   |  '_ ` _ \\ / _ \\ | '_ \\ |  ||  | /  _ \\ ");	
				t4=new Caracter("\n|  ||  __/  >  <    |  | | (__   |  (_)  |     ___) |  _ |   |_|   |   |  | |  | |  | | (_) || |_)| |  ||  ||  __/");
				t5=new Caracter("\n|_| \\__|  /_/\\_\\ |_|  \\___| \\___/     |____/(_)\\____/   |_| |_| |_| \\__/ |_._/|_||_| \\__|");
				Console.WriteLine(t1);
				Console.WriteLine(t2);
				Console.WriteLine(t3);
				Console.WriteLine(t4);
				Console.WriteLine(t5);
				Console.WriteLine("\n\n\n                                                     http://menu-demo.example");
			}
			// The event is raised for every selection, including "Menú", "seleccione" and key
			// names, so the host must check argumentos.texto.
			clic(this,argumentos);
		}
	}
}
