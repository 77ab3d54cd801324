/*
 * A text type that wraps a string and converts implicitly to and from string, so == against a
 * string literal compares the wrapped text.
 */
using System;

namespace JALBETRO
  {
   public struct Caracter
                 {
                  /// <summary>
                  /// A default Caracter holds null, and ToString then returns null.
                  /// </summary>
                  string texto;
                  public Caracter(string x)
                           {
                            texto=x;
                           }
                  /// <summary>
                  /// Convert.ToString calls the override below on a boxed Caracter, so a Caracter
                  /// taken from an ArrayList gives back its text; a null gives an empty string.
                  /// </summary>
                  public void set(object x)
                           {
                            texto=Convert.ToString(x);
                           }
                  public override string ToString() {return texto;}
                  public static implicit operator Caracter(string x) {return new Caracter(x);}
                  public static implicit operator string(Caracter a) {return a.texto;}
                 }
  }
