// Stand-in that decodes nothing: the strings given to Decode are hidden on
// purpose and stay so. Decode hands its argument back unchanged.
namespace App {
   static class StringDecoder {
      public static string Decode( string text ) { return text; }
   }
}
