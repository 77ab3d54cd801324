/*
 * A number type that wraps a double and converts implicitly to and from double, and to int by
 * truncating, so it can stand in for a number in arithmetic, comparisons and indexing. Being a
 * struct, each assignment or ArrayList.Add copies it, and set changes only the copy it is called
 * on.
 */
using System;

namespace JALBETRO
  {
   public struct Cantidad
                 {
                  /// <summary>
                  /// A default Cantidad holds 0.
                  /// </summary>
                  double valor;
                  public Cantidad(double x)
                           {
                            valor=x;
                           }
                  public void set(object x)
                           {
                            valor=x is Cantidad ? ((Cantidad)x).valor : Convert.ToDouble(x);
                           }
                  /// <summary>
                  /// Uses double's default formatting in the current culture, so 7 gives "7" and
                  /// 1.5 may give "1,5" in some cultures.
                  /// </summary>
                  public string demeCaracteres()
                           {
                            return valor.ToString();
                           }
                  public override string ToString() {return demeCaracteres();}
                  public static implicit operator Cantidad(double x) {return new Cantidad(x);}
                  public static implicit operator double(Cantidad a) {return a.valor;}
                  /// <summary>
                  /// Truncates toward zero: 2.9 gives 2 and -2.9 gives -2.
                  /// </summary>
                  public static implicit operator int(Cantidad a) {return (int)a.valor;}
                  public static explicit operator float(Cantidad a) {return (float)a.valor;}
                  /// <summary>
                  /// Each operator works on the doubles and turns the result back into a Cantidad
                  /// implicitly, so dividing by zero gives infinity or NaN rather than an
                  /// exception.
                  /// </summary>
                  public static Cantidad operator +(Cantidad a,Cantidad b) {return a.valor+b.valor;}
                  public static Cantidad operator -(Cantidad a,Cantidad b) {return a.valor-b.valor;}
                  public static Cantidad operator *(Cantidad a,Cantidad b) {return a.valor*b.valor;}
                  public static Cantidad operator /(Cantidad a,Cantidad b) {return a.valor/b.valor;}
                  public static Cantidad operator %(Cantidad a,Cantidad b) {return a.valor%b.valor;}
                  public static bool operator <(Cantidad a,Cantidad b) {return a.valor<b.valor;}
                  public static bool operator >(Cantidad a,Cantidad b) {return a.valor>b.valor;}
                  public static bool operator <=(Cantidad a,Cantidad b) {return a.valor<=b.valor;}
                  public static bool operator >=(Cantidad a,Cantidad b) {return a.valor>=b.valor;}
                 }
  }
