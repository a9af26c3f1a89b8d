/*
 * Runs the programs' entry points with console output captured and checks the printed lines, and
 * tests the list helper and circle geometry directly.
 */
using System;
using System.IO;
using System.Reflection;
using GenelIslemler;
using LINQveReflectionArastirma;
using Xunit;

public class Testler
{
    /// <summary>
    /// Captures everything the static entry point writes; args is wrapped so the whole string array
    /// becomes the entry point's single argument.
    /// </summary>
    static string Calistir(Assembly program, params string[] args)
    {
        var cikti = new StringWriter();
        Console.SetOut(cikti);
        program.EntryPoint.Invoke(null, new object[] { args });
        return cikti.ToString();
    }

    [Fact]
    public void ListeyiAlHerSeferindeYeniListeVerir()
    {
        var yrd = new Yardimci();
        // Every call must return a new list.
        Assert.NotSame(yrd.ListeyiAl(), yrd.ListeyiAl());
        Assert.Equal(new object[] { "Burak", "Bili", "Behçet", "Necdet", "Kerim", "Mayk", 19.9, 10, true, false, 'C' }, yrd.ListeyiAl().ToArray());
    }

    [Fact]
    public void BesHarfliIsimleriYazar()
    {
        Assert.Equal("Burak\nKerim\n", Calistir(typeof(Daire).Assembly));
    }

    [Fact]
    public void YalnizYuklenebilenAssemblyYazilir()
    {
        string dll = typeof(Yardimci).Assembly.Location;
        string json = Path.Combine(AppContext.BaseDirectory, "Tests.deps.json");
        // Only the loadable assembly path is echoed; the JSON file and missing dll print nothing.
        Assert.Equal("Burak\nKerim\n" + dll + "\n", Calistir(typeof(Daire).Assembly, dll, json, "yok.dll"));
    }

    [Fact]
    public void DaireAlanCevreVeKonum()
    {
        Sekil sekil = new Daire { Yaricap = 2, X = 1, Y = -3 };
        // Radius 2 gives area πr² = 4π and circumference 2πr = 4π; 10 is the decimal precision.
        Assert.Equal(4 * Math.PI, sekil.Alan(), 10);
        Assert.Equal(4 * Math.PI, sekil.Cevre(), 10);
        Assert.Equal((1.0, -3.0), (sekil.X, sekil.Y));
        Assert.Equal(Math.PI, new Daire { Yaricap = 1 }.Alan(), 10);
    }

    [Fact]
    public void AltKategori4UrunleriniYazar()
    {
        Assert.Equal(
            "{ productId = 808, productName = LL Mountain Handlebars, price = 44.54 }\n" +
            "{ productId = 809, productName = ML Mountain Handlebars, price = 61.92 }\n" +
            "{ productId = 40000, productName = HL Touring Handlebars, price = 91.57 }\n",
            Calistir(Assembly.Load("Net20DataTable")));
    }
}
