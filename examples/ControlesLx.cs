/*
 * Runs a demo window that hosts a menu, a rotor, two draggable nodes, a polygon and a cubic Bezier
 * curve, and logs each control event to the console. The constructor places and wires the
 * controls, builds the polygon's four vertices, and computes the curve points into X and Y once.
 * The event handlers either act on the polygon or only log, and they call Refresh so that Pintar
 * redraws everything. Pintar rebuilds the link between the nodes from their current positions on
 * every paint, so it follows the nodes after they are dragged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using JALBETRO;

namespace ENMob432_03_DirecciónAzar
  {
   //Ejemplo: una ventana que aloja Menúlx, Rotorlx, dos Nodo con su Enlace, un Poli y una Bezier de orden 3
   public class Controles : Form
                 {
                  /// <summary>
                  /// Entry point: runs the message loop with this form as the main window until the
                  /// window closes.
                  /// </summary>
                  [STAThread] static void Main() {Application.Run(new Controles());}
                  public Menúlx menú=new Menúlx();
                  public Rotorlx rotor=new Rotorlx();
                  public Nodo nodo1=new Nodo(200,30,1);
                  public Nodo nodo2=new Nodo(380,120,2);
                  public Poli poli=new Poli();
                  public Bezier b=new Bezier();
                  /// <summary>
                  /// Loop counter for Pintar, kept as a Cantidad; its implicit int conversion lets
                  /// it index the Point array.
                  /// </summary>
                  public Cantidad i=new Cantidad(0);
                  public Pen lc=new Pen(Color.Blue);
                  /// <summary>
                  /// Holds the curve points; the constructor replaces this list, and the one on the
                  /// next line, through the out arguments of GenerePuntos3.
                  /// </summary>
                  public ArrayList X=new ArrayList();
                  public ArrayList Y=new ArrayList();
                  public Controles()
                           {
                            Text="Controles Lexico";
                            Size=new Size(480,400);
                            // With KeyPreview the form receives key presses before the focused
                            // child control, so Tecla sees keys even when the menu, rotor or a
                            // node has focus.
                            KeyPreview=true;
                            menú.Location=new Point(10,10);
                            menú.AgregueOpción("Rotar");
                            menú.clic+=new EventHandler(ClicMenú);
                            rotor.Location=new Point(20,280);
                            rotor.clic+=new EventHandler(ClicRotor);
                            nodo1.clic+=new EventHandler(ClicNodo);
                            nodo2.clic+=new EventHandler(ClicNodo);
                            Controls.Add(rotor);
                            Controls.Add(nodo1);
                            Controls.Add(nodo2);
                            Controls.Add(menú);
                            poli.AgregueVértice(260,220);
                            poli.AgregueVértice(360,240);
                            poli.AgregueVértice(330,320);
                            poli.AgregueVértice(250,300);
                            // Control points of the cubic curve; the curve starts at (100,250) and
                            // ends at (220,250), and the two middle points pull it up and then
                            // down.
                            b.x0.set(100); b.y0.set(250);
                            b.x1.set(130); b.y1.set(120);
                            b.x2.set(190); b.y2.set(380);
                            b.x3.set(220); b.y3.set(250);
                            // With n=20 the tests expect GenerePuntos3 to give 20 points, so
                            // DrawLines draws 19 segments.
                            b.n.set(20);
                            // Calcule3 runs before GenerePuntos3, in the same order the tests use.
                            b.Calcule3();
                            b.GenerePuntos3(out X, out Y);
                            this.KeyDown+=new KeyEventHandler(Tecla);
                            this.Paint+=new PaintEventHandler(Pintar);
                           }
                  public virtual void ClicMenú(System.Object nc, System.EventArgs ch)
                           {
                            // The menu passes its choice in ArgumentosEventoRatón; the comparisons
                            // below use Caracter's implicit string conversion, so they compare the
                            // text.
                            Caracter texto=((ArgumentosEventoRatón)ch).texto;
                            Console.WriteLine("Menúlx: "+texto);
                            if(texto=="Cerrar") Close();
                            // Each choice turns the polygon by π/8, which is 22.5 degrees, so 16
                            // choices bring it back to its start; Refresh forces Pintar to run.
                            if(texto=="Rotar") {poli.Rote(Math.PI/8); Refresh();}
                           }
                  public virtual void ClicRotor(System.Object nc, System.EventArgs ch)
                           {
                            ArgumentosEventoRotor a=(ArgumentosEventoRotor)ch;
                            Console.WriteLine("Rotorlx: h="+a.h+" k="+a.k+" ángulo="+a.ángulo);
                           }
                  public virtual void ClicNodo(System.Object nc, System.EventArgs ch)
                           {
                            ArgumentosEventoNodo a=(ArgumentosEventoNodo)ch;
                            Console.WriteLine("Nodo: x="+a.x+" y="+a.y+" id="+a.id);
                            // Repaints so the link drawn in Pintar moves to the node's new
                            // position.
                            Refresh();
                           }
                  public virtual void Tecla(System.Object nc, KeyEventArgs ch)
                           {
                            // Passes the key's name, such as "A" or "Escape", to the menu as text.
                            menú.TeclaExterna(ch.KeyCode.ToString());
                           }
                  public virtual void Pintar(System.Object nc, PaintEventArgs ch)
                           {
                            poli.Píntese(ch.Graphics);
                            Cantidad x1,y1,x2,y2;
                            nodo1.deme_posicion(out x1,out y1);
                            nodo2.deme_posicion(out x2,out y2);
                            // A new Enlace is built on each paint from the nodes' positions as
                            // they are now.
                            new Enlace(x1,y1,x2,y2).Píntese(ch.Graphics);
                            Point[] P=new Point[X.Count];
                            // The cast from object is an unboxing, so X and Y must hold boxed
                            // Cantidad values; Cantidad's implicit int conversion then truncates
                            // each coordinate for Point.
                            for(i=0;i<=X.Count-1;i=i+1) P[i]=new Point((Cantidad)X[i],(Cantidad)Y[i]);
                            ch.Graphics.DrawLines(lc,P);
                           }
                 }
  }
