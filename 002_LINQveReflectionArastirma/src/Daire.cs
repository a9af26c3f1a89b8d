using System;

namespace LINQveReflectionArastirma
{
    /// <summary>
    /// A circle of radius Yaricap whose centre is at X, Y.
    /// </summary>
    public class Daire : Sekil
    {
        public double Yaricap { get; set; }

        public override double Alan()
        {
            return Math.PI * Yaricap * Yaricap;
        }

        public override double Cevre()
        {
            return 2 * Math.PI * Yaricap;
        }

        public override double X { get; set; }
        public override double Y { get; set; }
    }
}
