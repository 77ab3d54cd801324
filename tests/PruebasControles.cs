/*
 * Tests the controls without showing a window by calling their mouse and click handlers directly
 * with built events, then checking the event arguments, sizes, positions and pixels that result.
 * Each test subscribes to the control's clic event and keeps the last argument or every argument
 * it receives.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using JALBETRO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization=true)]

namespace ENMob432_03_DirecciónAzar
  {
   public class PruebasControles
                 {
                  /// <summary>
                  /// Builds a single left-button click at (x,y), in the control's own coordinates,
                  /// with zero wheel delta.
                  /// </summary>
                  static MouseEventArgs Ratón(int x,int y) {return new MouseEventArgs(MouseButtons.Left,1,x,y,0);}

                  /// <summary>
                  /// The rotor sits at (20,280). A drag from (55,30) to (30,55) is a quarter turn
                  /// around the local point (30,30), so the test expects 90 degrees, h=20+30=50 and
                  /// k=280+30=310. A second quarter turn from (30,55) to (5,30) is expected to give
                  /// 180, so the reported angle adds up across drags.
                  /// </summary>
                  [Fact]
                  public void RotorlxInformaElGiroEnGrados()
                           {
                            Rotorlx rotor=new Rotorlx();
                            rotor.Location=new Point(20,280);
                            ArgumentosEventoRotor recibido=null;
                            rotor.clic+=(nc,ch)=>recibido=(ArgumentosEventoRotor)ch;
                            rotor.RatónP(rotor,Ratón(55,30));
                            rotor.RatónM(rotor,Ratón(30,55));
                            rotor.RatónS(rotor,Ratón(30,55));
                            Assert.Equal(90.0, (double)recibido.ángulo, 6);
                            Assert.Equal(50.0, (double)recibido.h);
                            Assert.Equal(310.0, (double)recibido.k);
                            rotor.RatónP(rotor,Ratón(30,55));
                            rotor.RatónM(rotor,Ratón(5,30));
                            rotor.RatónS(rotor,Ratón(5,30));
                            Assert.Equal(180.0, (double)recibido.ángulo, 6);
                           }

                  /// <summary>
                  /// Opening the menu is expected to grow it to 150x200. A plain click at y=138 and
                  /// a 3-pixel drag both give "Rotar", while a 20-pixel drag from 140 to 120 gives
                  /// "seleccione". Closing shrinks the menu back to 50x50, each press of the menu
                  /// button sends "Menú", and the close button sends "Cerrar", which the demo
                  /// form's ClicMenú reacts to.
                  /// </summary>
                  [Fact]
                  public void MenúlxSeAbreSeleccionaYCierra()
                           {
                            Menúlx menú=new Menúlx();
                            menú.AgregueOpción("Rotar");
                            ArrayList textos=new ArrayList();
                            menú.clic+=(nc,ch)=>textos.Add((string)((ArgumentosEventoRatón)ch).texto);
                            menú.ClickEnBotónMenú(menú,EventArgs.Empty);
                            Assert.Equal(new Size(150,200), menú.Size);
                            menú.MenúPresionado(menú,Ratón(10,138));
                            menú.MenúSoltado(menú,Ratón(10,138));
                            menú.MenúPresionado(menú,Ratón(10,138));
                            menú.MenúMovido(menú,Ratón(10,135));
                            menú.MenúSoltado(menú,Ratón(10,135));
                            menú.MenúPresionado(menú,Ratón(10,140));
                            menú.MenúMovido(menú,Ratón(10,120));
                            menú.MenúSoltado(menú,Ratón(10,120));
                            menú.ClickEnBotónMenú(menú,EventArgs.Empty);
                            Assert.Equal(new Size(50,50), menú.Size);
                            menú.ClickEnBotónCerrar(menú,EventArgs.Empty);
                            Assert.Equal(new[] {"Menú","Rotar","Rotar","seleccione","Menú","Cerrar"}, textos.ToArray());
                           }

                  /// <summary>
                  /// Picking at (10,10) is expected to take ARGB (255,0,0,50) and to put its ARGB
                  /// integer into Text. Setting the alpha bar to 100 is expected to redraw bm with
                  /// alpha 100 at that pixel.
                  /// </summary>
                  [Fact]
                  public void PColoresTomaElColorYRedibujaConAlfa()
                           {
                            PColores paleta=new PColores();
                            paleta.seleccionColor(paleta,Ratón(10,10));
                            Color tomado=paleta.colorActual;
                            Assert.Equal(Color.FromArgb(255,0,0,50).ToArgb(), tomado.ToArgb());
                            Assert.Equal(tomado.ToArgb().ToString(), paleta.Text);
                            paleta.barralfa.Value=100;
                            Assert.Equal(100, paleta.bm.GetPixel(10,10).A);
                            paleta.Dispose();
                           }

                  /// <summary>
                  /// Pressing at (5,5) and moving to (25,15) moves the node by (20,10), from
                  /// (200,30) to (220,40), and the released event reports that position and id 1.
                  /// vaya_a places the node directly.
                  /// </summary>
                  [Fact]
                  public void NodoSeArrastraEInformaSuPosición()
                           {
                            Nodo nodo=new Nodo(200,30,1);
                            ArgumentosEventoNodo recibido=null;
                            nodo.clic+=(nc,ch)=>recibido=(ArgumentosEventoNodo)ch;
                            nodo.NodoPresionado(nodo,Ratón(5,5));
                            nodo.NodoMovido(nodo,Ratón(25,15));
                            nodo.NodoSoltado(nodo,Ratón(25,15));
                            Assert.Equal(new Point(220,40), nodo.Location);
                            Assert.Equal(220.0, (double)recibido.x);
                            Assert.Equal(40.0, (double)recibido.y);
                            Assert.Equal(1.0, (double)recibido.id);
                            nodo.vaya_a(100,50);
                            Assert.Equal(new Point(100,50), nodo.Location);
                           }

                  /// <summary>
                  /// The square from 10 to 30 turns π/2 around its centre (20,20): vertex (10,10)
                  /// is offset (-10,-10), which rotates to (10,-10) and gives (30,10), and (30,30)
                  /// goes to (10,30). The lists passed to the constructor receive the vertices, so
                  /// the test reads the results from GX and GY.
                  /// </summary>
                  [Fact]
                  public void PoliGiraAlrededorDeSuCentro()
                           {
                            ArrayList GX=new ArrayList(), GY=new ArrayList();
                            Poli poli=new Poli(GX,GY);
                            poli.AgregueVértice(10,10);
                            poli.AgregueVértice(30,10);
                            poli.AgregueVértice(30,30);
                            poli.AgregueVértice(10,30);
                            poli.Rote(Math.PI/2);
                            Cantidad x=new Cantidad(0), y=new Cantidad(0);
                            x.set(GX[0]); y.set(GY[0]);
                            Assert.Equal(30.0, (double)x, 9);
                            Assert.Equal(10.0, (double)y, 9);
                            x.set(GX[2]); y.set(GY[2]);
                            Assert.Equal(10.0, (double)x, 9);
                            Assert.Equal(30.0, (double)y, 9);
                            // A Poli built on lists that already hold boxed ints is expected to
                            // rotate them in place the same way; set reads either ints or Cantidad
                            // values.
                            ArrayList HX=new ArrayList{10,30,30,10}, HY=new ArrayList{10,10,30,30};
                            new Poli(HX,HY).Rote(Math.PI/2);
                            x.set(HX[0]); y.set(HY[0]);
                            Assert.Equal(30.0, (double)x, 9);
                            Assert.Equal(10.0, (double)y, 9);
                           }

                  /// <summary>
                  /// A new Bitmap starts fully transparent, so after a horizontal line is drawn at
                  /// y=10 the pixel on the line is expected to be red and a pixel off the line is
                  /// expected to keep alpha 0.
                  /// </summary>
                  [Fact]
                  public void EnlaceDibujaSuLínea()
                           {
                            Bitmap bm=new Bitmap(50,50);
                            new Enlace(0,10,49,10).Píntese(Graphics.FromImage(bm));
                            Assert.Equal(Color.Red.ToArgb(), bm.GetPixel(25,10).ToArgb());
                            Assert.Equal(0, bm.GetPixel(25,20).A);
                           }
                 }
  }
