/*
 * Tests the v window and the cubic Bezier by calling their methods directly and checking point
 * counts and coordinates, and tests that Cantidad and Caracter keep their values when boxed in
 * ArrayLists and read back through set.
 */
using System;
using System.Collections;
using JALBETRO;
using Xunit;

namespace ENMob432_03_DirecciónAzar
  {
   public class PruebasDirecciónAzar
                 {
                  /// <summary>
                  /// Reads a boxed ArrayList element as a double, whether it is a Cantidad or a
                  /// plain number.
                  /// </summary>
                  static double Valor(object o) {Cantidad c=new Cantidad(0); c.set(o); return c;}

                  /// <summary>
                  /// Calls aTrabajar directly with t as sender. With steps of 2, the first call is
                  /// expected to give 20 curve points and to move x0 to 102 and y2 to 152. Once x2
                  /// is put past the client width, dx is expected to become -2 and x0 to go back to
                  /// 100, while y0 still rises to 104, and dx is expected to stay -2 on the next
                  /// call.
                  /// </summary>
                  [Fact]
                  public void VentanaMueveElMarcoYCalculaLaCurva()
                           {
                            v ventana=new v();
                            ventana.dx=2;
                            ventana.dy=2;
                            ventana.aTrabajar(ventana.t, EventArgs.Empty);
                            Assert.Equal(20, ventana.X.Count);
                            Assert.Equal(20, ventana.Y.Count);
                            Assert.Equal(102.0, (double)ventana.x0);
                            Assert.Equal(152.0, (double)ventana.y2);
                            Assert.Equal(102.0, Valor(ventana.X[0]));
                            Assert.Equal(102.0, Valor(ventana.Y[0]));
                            Assert.NotEqual(Valor(ventana.X[0]), Valor(ventana.X[10]));
                            ventana.x2=ventana.ClientRectangle.Width+5;
                            ventana.aTrabajar(ventana.t, EventArgs.Empty);
                            Assert.Equal(-2.0, (double)ventana.dx);
                            Assert.Equal(100.0, (double)ventana.x0);
                            Assert.Equal(104.0, (double)ventana.y0);
                            ventana.aTrabajar(ventana.t, EventArgs.Empty);
                            Assert.Equal(-2.0, (double)ventana.dx);
                            Assert.Equal(98.0, (double)ventana.x0);
                            ventana.Dispose();
                           }

                  /// <summary>
                  /// x0 and y0 are never set and are expected to give a first point of (0,0). The
                  /// test expects index 10 to be t=10/20=0.5, where the cubic weights 1/8, 3/8, 3/8
                  /// and 1/8 give x=(3/8)·30+(1/8)·30=15 and y=(3/8)·30+(3/8)·30=22.5.
                  /// </summary>
                  [Fact]
                  public void BezierCúbicaPoneSusPuntosDondeLaFórmula()
                           {
                            Bezier b=new Bezier();
                            b.x1.set(0);  b.y1.set(30);
                            b.x2.set(30); b.y2.set(30);
                            b.x3.set(30); b.y3.set(0);
                            b.n.set(20);
                            b.Calcule3();
                            ArrayList X,Y;
                            b.GenerePuntos3(out X, out Y);
                            Assert.Equal(20, X.Count);
                            Assert.Equal(0.0, Valor(X[0]));
                            Assert.Equal(0.0, Valor(Y[0]));
                            Assert.Equal(15.0, Valor(X[10]), 9);
                            Assert.Equal(22.5, Valor(Y[10]), 9);
                           }

                  [Fact]
                  public void CantidadYCaracterGuardanSuValor()
                           {
                            Cantidad a=new Cantidad(3);
                            // 3/2 gives 1.5 because the division is done on doubles, not as
                            // integer division.
                            Assert.Equal(1.5, (double)(a/2));
                            ArrayList lista=new ArrayList();
                            // The list keeps a boxed copy, so the later a.set(7) leaves that
                            // element at 3.
                            lista.Add(a);
                            a.set(7);
                            Cantidad b=new Cantidad(0);
                            b.set(lista[0]);
                            Assert.Equal(3.0, (double)b);
                            Assert.Equal("7", a.demeCaracteres());
                            ArrayList textos=new ArrayList();
                            textos.Add("si");
                            textos.Add(new Caracter("giro"));
                            Caracter t=new Caracter("");
                            // The first element is a plain string and the second a boxed Caracter;
                            // set reads both as text, and == compares them through the implicit
                            // string conversion.
                            t.set(textos[0]);
                            Assert.True(t=="si");
                            t.set(textos[1]);
                            Assert.True(t=="giro");
                            Assert.False(t=="si");
                           }
                 }
  }
