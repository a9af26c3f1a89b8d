/*
 * Prints every string of length five from the list that Yardimci returns, then prints each
 * command-line path that loads as an assembly.
 */
using GenelIslemler;
using System;
using System.Linq;

namespace LINQveReflectionArastirma
{
    class Program
    {
        static void Main(string[] args)
        {
            Yardimci yrd = new Yardimci();
            // OfType silently drops non-string elements, including nulls, before the length test.
            var liste = yrd.ListeyiAl().OfType<string>().Where(nesne => nesne.Length == 5);
            foreach (var item in liste)
            {
                Console.WriteLine(item);
            }
            // The filter is lazy, so each assembly is loaded only as the loop reaches its path.
            foreach (var yuklenen in args.Where(adres => Yuklenebildinmi(adres)))
            {
                Console.WriteLine(yuklenen);
            }

        }

        
        static bool Yuklenebildinmi(string assemblyAdresi)
        {
            try
            {
                System.Reflection.Assembly.LoadFrom(assemblyAdresi);
                return true;
            }
            catch (Exception)
            {
                // Any failure, such as a missing file or a non-assembly file, means the path is
                // not printed.
                return false;
            }

        }

        
        
    }
}
