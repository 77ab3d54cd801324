/*
 * Declares a class whose constructor and whose method taking a string both do nothing.
 */
namespace JALBETRO
  {
   public class Xibalbá
                 {
                  public Xibalbá()
                           {
                           }
                  public void Uku_Pacha(string instrucciones)
                           {
                           }
                 }
  }
