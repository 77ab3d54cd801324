/*
 * Animates a quartic Bézier curve in a window: a timer moves five control points around the client
 * area, rebuilds the curve from them and repaints. On each tick the form copies its control points
 * into a Bezier object, runs calcule4 and then takes that object's point lists with GenerePuntos4.
 * The points move in two groups that take turns, so the shape bends as it drifts, and a direction
 * reverses when a tracked point crosses an edge. Painting draws the quadrilateral through points 0
 * to 3 in black and the curve as a blue polyline.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using JALBETRO;

namespace ENMob432_03_DirecciónAzar
  {
   /// <summary>
   /// Window whose fields hold all the animation state that the timer handler aTrabajar and the
   /// paint handler Pintar share.
   /// </summary>
   public class v : Form
                 {
                  [STAThread] static void Main() {Application.Run(new v());}
                  public Bezier b=new Bezier();
                  public Timer t=new Timer();
                  /// <summary>
                  /// Counts timer ticks; it decides which group of points moves and is printed on
                  /// each tick.
                  /// </summary>
                  public Cantidad c=new Cantidad(0);
                  public Cantidad x0=new Cantidad(0);
                  public Cantidad y0=new Cantidad(0);
                  public Cantidad x1=new Cantidad(0);
                  public Cantidad y1=new Cantidad(0);
                  public Cantidad x2=new Cantidad(0);
                  public Cantidad y2=new Cantidad(0);
                  public Cantidad x3=new Cantidad(0);
                  public Cantidad y3=new Cantidad(0);
                  public Cantidad x4=new Cantidad(0);
                  public Cantidad y4=new Cantidad(0);
                  public Cantidad n=new Cantidad(0);
                  public Cantidad xant=new Cantidad(0);
                  public Cantidad yant=new Cantidad(0);
                  public Cantidad xact=new Cantidad(0);
                  public Cantidad yact=new Cantidad(0);
                  public Cantidad i=new Cantidad(0);
                  /// <summary>
                  /// Length in ticks of one cycle of the two moving groups; the constructor sets it
                  /// to 10.
                  /// </summary>
                  public Cantidad nd=new Cantidad(0);
                  /// <summary>
                  /// Per-tick step along each axis; after construction only its sign changes, when
                  /// a point bounces.
                  /// </summary>
                  public Cantidad dx=new Cantidad(0);
                  public Cantidad dy=new Cantidad(0);
                  public Pen l=new Pen(Color.Black);
                  public Pen lc=new Pen(Color.Blue);
                  /// <summary>
                  /// Curve points taken from the Bezier object; they stay empty until the first
                  /// tick, so Pintar draws no curve before then.
                  /// </summary>
                  public ArrayList X=new ArrayList();
                  public ArrayList Y=new ArrayList();
                  public v()
                           {
                            Text="http://demo.example";
                            t.Tick+=new EventHandler(aTrabajar);
                            this.Paint+=new PaintEventHandler(Pintar);
                            // No Interval is set, so the Windows Forms timer runs at its default
                            // of 100 ms.
                            t.Enabled=true;
                            Random azar=new Random();
                            dx.set(2);
                            dy.set(2);
                            // Random.Next(-1,2) returns -1, 0 or 1, so each step becomes -2, 0 or
                            // 2; a 0 keeps that axis still for the whole run, because bounces only
                            // take Math.Abs of the step and change its sign.
                            dx.set(azar.Next(-1,2)*dx);
                            dy.set(azar.Next(-1,2)*dy);
                            // The start points (100,100), (100,150), (150,150) and (150,100) form
                            // a square, and x4 starts on x0.
                            x0.set(100);
                            y0.set(100);
                            x1.set(100);
                            y3.set(100);
                            x4.set(100);
                            y4.set(100);
                            y1.set(150);
                            x2.set(150);
                            y2.set(150);
                            x3.set(150);
                            // Each rebuild makes 20 curve points.
                            b.n.set(20);
                            nd.set(10);
                           }     
                  public virtual void aTrabajar(System.Object nc, System.EventArgs ch)
                           {
                            // When a point passes the left or top edge, the step is forced
                            // positive; when it passes the right or bottom edge, the step is
                            // forced negative; x4 is never tested.
                            if(x0<0 || x1<0 ) dx.set(Math.Abs((double)dx));
                            if(x2>ClientRectangle.Width || x3>ClientRectangle.Width  ) dx.set(-Math.Abs((double)dx));
                            if(y0<0 || y3<0 ) dy.set(Math.Abs((double)dy));
                            if(y1>ClientRectangle.Height || y2>ClientRectangle.Height  ) dy.set(-Math.Abs((double)dy));
                            // With nd=10, ticks whose count ends in 0 to 4 move points 0 and 2,
                            // and ticks ending in 5 to 9 move points 1, 3 and 4.
                            if((c%nd)<nd/2)
                                          {x0.set(x0+dx); y0.set(y0+dy); x2.set(x2+dx); y2.set(y2+dy);}
                            else
                                          {x1.set(x1+dx); x3.set(x3+dx); x4.set(x4+dx);
                                           y1.set(y1+dy); y3.set(y3+dy); y4.set(y4+dy);}
                            // calcule4 reads only the Bezier object's own fields, so the current
                            // points must be copied there before it runs.
                            b.x0.set(x0); 
                            b.x1.set(x1); 
                            b.x2.set(x2); 
                            b.x3.set(x3); 
                            b.x4.set(x4);
                            b.y0.set(y0);
                            b.y1.set(y1); 
                            b.y2.set(y2); 
                            b.y3.set(y3); 
                            b.y4.set(y4);
                            b.calcule4();
                            // This takes the Bezier object's own lists, not copies, so X and Y
                            // then refer to the same lists that the next calcule4 clears and
                            // refills.
                            b.GenerePuntos4(out X, out Y);
                            c.set(c+1);
                            // Logs the tick count, the number of curve points and the Bezier
                            // object's x2.
                            Console.WriteLine(c+"-"+X.Count+"===>"+b.x2);
                            // Refresh repaints the window at once, which runs Pintar with the new
                            // points.
                            Refresh();
                           }
                  public virtual void Pintar(System.Object nc, PaintEventArgs ch)
                           {
                            // The outline joins points 0, 1, 2 and 3 and returns to 0; x4 is not
                            // part of it.
                            ch.Graphics.DrawLine(l,(int)x0,(int)y0,(int)x1,(int)y1); 
                            ch.Graphics.DrawLine(l,(int)x1,(int)y1,(int)x2,(int)y2); 
                            ch.Graphics.DrawLine(l,(int)x2,(int)y2,(int)x3,(int)y3); 
                            ch.Graphics.DrawLine(l,(int)x3,(int)y3,(int)x0,(int)y0); 
                            // The curve is drawn as segments between consecutive stored points,
                            // and each end point becomes the start of the next segment.
                            if(X.Count>0)
                               {
                                xant.set(X[0]); yant.set(Y[0]);
                                for(i=1;i<=X.Count-1;i=i+1)
                                           {
                                            xact.set(X[(int)i]); yact.set(Y[(int)i]);
                                            ch.Graphics.DrawLine(lc,(int)xant,(int)yant,(int)xact,(int)yact); 
                                            xant.set(xact); 
                                            yant.set(yact);
                                           }
                               }
                           }
                 }

  }

namespace ENMob432_03_DirecciónAzar
  {
   /// <summary>
   /// Builds Bézier curves by repeated linear interpolation: each pass blends neighbouring points
   /// by the step t over n, which leaves one point fewer each time until a single curve point
   /// remains.
   /// </summary>
   public class Bezier
                 {
                  //Curva Bezier de orden 3
                  //Se pasan los datos solicitados....
                  //Puntos de la curva a "GX3", "GY3"
                  //Puntos de control ( como coordenadas) a "x0", "y0", "x3", "y3"
                  //Cantidad de puntos con "n"

                  //===============================
                  //"Contenedores" de datos
                  ArrayList GX3=new ArrayList();
                  ArrayList GY3=new ArrayList();
                  ArrayList GX4=new ArrayList();
                  ArrayList GY4=new ArrayList();
                  //Variables
                  Cantidad x=new Cantidad(0); Cantidad y=new Cantidad(0);
                  Cantidad x01=new Cantidad(0);Cantidad y01=new Cantidad(0);
                  Cantidad x12=new Cantidad(0);Cantidad y12=new Cantidad(0);
                  Cantidad x23=new Cantidad(0);Cantidad y23=new Cantidad(0);
                  Cantidad x34=new Cantidad(0);Cantidad y34=new Cantidad(0);
                  Cantidad xa=new Cantidad(0);Cantidad ya=new Cantidad(0);
                  Cantidad xb=new Cantidad(0);Cantidad yb=new Cantidad(0);
                  Cantidad xc=new Cantidad(0);Cantidad yc=new Cantidad(0);
                  Cantidad xd=new Cantidad(0);Cantidad yd=new Cantidad(0);
                  Cantidad xe=new Cantidad(0);Cantidad ye=new Cantidad(0);
                  /// <summary>
                  /// Loop counter shared by both calculations, since it is a field and not a local.
                  /// </summary>
                  Cantidad t=new Cantidad(0);
                  //================ Locales
                  public Cantidad   x0=new Cantidad(0);
                  public Cantidad   y0=new Cantidad(0);
                  public Cantidad   x1=new Cantidad(0);
                  public Cantidad   y1=new Cantidad(0);
                  public Cantidad   x2=new Cantidad(0);
                  public Cantidad   y2=new Cantidad(0);
                  public Cantidad   x3=new Cantidad(0);
                  public Cantidad   y3=new Cantidad(0);
                  public Cantidad   x4=new Cantidad(0);
                  public Cantidad   y4=new Cantidad(0);
                  /// <summary>
                  /// Number of points per curve: t runs from 0 to n-1, so n=20 gives 20 points and
                  /// stops one step short of the last control point.
                  /// </summary>
                  public Cantidad   n=new Cantidad(0);
                  //=========== Para pasar datos
                  public virtual void GenerePuntos3(out ArrayList GX3,  out ArrayList GY3)
                              {
                               GX3=this.GX3;
                               GY3=this.GY3;
                              }
                  public virtual void Calcule3()
                              {
                               // Clearing first keeps the lists at n points, so they do not grow
                               // with each call.
                               GX3.Clear(); 
                               GY3.Clear(); 
                               for(t=0;t<=n-1;t=t+1)
                                 {
                                  // First pass blends neighbouring control points; with n=20 and
                                  // t=10, x0=100 and x1=140 give x01=120, their midpoint.
                                  x01.set(x0+(x1-x0)/n*t);    y01.set(y0+(y1-y0)/n*t);
                                  x12.set(x1+(x2-x1)/n*t);    y12.set(y1+(y2-y1)/n*t);
                                  x23.set(x2+(x3-x2)/n*t);    y23.set(y2+(y3-y2)/n*t);
                                  xa.set(x01+(x12-x01)/n*t);  ya.set(y01+(y12-y01)/n*t);
                                  xb.set(x12+(x23-x12)/n*t);  yb.set(y12+(y23-y12)/n*t);
                                  // The third pass gives the point on the cubic curve for this
                                  // step.
                                  x.set(xa+(xb-xa)/n*t);      y.set(ya+(yb-ya)/n*t);
                                  GX3.Add(x); GY3.Add(y);
                                 }  
                              }
                  public virtual void GenerePuntos4(out ArrayList GX4,  out ArrayList GY4)
                              {
                               GX4=this.GX4;
                               GY4=this.GY4;
                              }
                   /// <summary>
                   /// Same scheme as Calcule3 with five control points: four passes give a quartic
                   /// curve, stored in the separate GX4 and GY4 lists.
                   /// </summary>
                   public virtual void calcule4()
                              {
                               GX4.Clear(); 
                               GY4.Clear(); 
                               for(t=0;t<=n-1;t=t+1)
                                 {
                                  x01.set(x0+(x1-x0)/n*t);    y01.set(y0+(y1-y0)/n*t);
                                  x12.set(x1+(x2-x1)/n*t);    y12.set(y1+(y2-y1)/n*t);
                                  x23.set(x2+(x3-x2)/n*t);    y23.set(y2+(y3-y2)/n*t);
                                  // x34 brings the fifth control point, x4, into the blend.
                                  x34.set(x3+(x4-x3)/n*t);    y34.set(y3+(y4-y3)/n*t);
                                  xa.set(x01+(x12-x01)/n*t);  ya.set(y01+(y12-y01)/n*t);
                                  xb.set(x12+(x23-x12)/n*t);  yb.set(y12+(y23-y12)/n*t);
                                  xc.set(x23+(x34-x23)/n*t);  yc.set(y23+(y34-y23)/n*t);
                                  xd.set(xa+(xb-xa)/n*t);     yd.set(ya+(yb-ya)/n*t);
                                  xe.set(xb+(xc-xb)/n*t);     ye.set(yb+(yc-yb)/n*t);
                                  // The fourth pass gives the curve point for this step.
                                  x.set(xd+(xe-xd)/n*t);      y.set(yd+(ye-yd)/n*t);
                                  GX4.Add(x); GY4.Add(y);
                                 }  
                              }
                 }
  }
