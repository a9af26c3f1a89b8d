/*
 * Abstract shape base: subclasses supply area, perimeter and X, Y coordinates; Bilgi returns a
 * fixed string.
 */
namespace LINQveReflectionArastirma
{
    public abstract class Sekil
    {
        public string Bilgi()
        {
            return "Bilgi";
        }

        public abstract double Alan();
        public abstract double Cevre();
        public abstract double X { get; set; }
        public abstract double Y { get; set; }

    }
}
