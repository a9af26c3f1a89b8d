/*
 * Builds and returns a new untyped list mixing strings, a double, an int, booleans and a char, so
 * callers must check or cast each element's runtime type.
 */
namespace GenelIslemler
{
    public class Yardimci
    {
        public System.Collections.ArrayList ListeyiAl()
        {
            System.Collections.ArrayList alDegerleri = new System.Collections.ArrayList();
            alDegerleri.Add("Burak");
            alDegerleri.Add("Bili");
            alDegerleri.Add("Behçet");
            alDegerleri.Add("Necdet");
            alDegerleri.Add("Kerim");
            alDegerleri.Add("Mayk");
            // Value types are boxed here: 19.9 is stored as a double and 10 as an int.
            alDegerleri.Add(19.9);
            alDegerleri.Add(10);
            alDegerleri.Add(true);
            alDegerleri.Add(false);
            alDegerleri.Add('C');
            return alDegerleri;
        }

    }
}
