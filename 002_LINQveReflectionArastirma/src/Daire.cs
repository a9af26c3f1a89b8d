using System;

namespace LINQveReflectionArastirma
{
    /// <summary>
    /// Every member throws NotImplementedException, so any call on a Daire, including reading or
    /// setting X and Y, fails at runtime.
    /// </summary>
    public class Daire : Sekil
    {
        public override double Alan()
        {
            throw new NotImplementedException();
        }

        public override double Cevre()
        {
            throw new NotImplementedException();
        }

        public override double X { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public override double Y { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
    }
}
