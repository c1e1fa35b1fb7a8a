/*
 * xUnit tests for Ulamek that compare values through their ToString text via S. They cover
 * independent constant objects, reduction and sign handling, the four operators, the explicit
 * conversions, ascending sort, and the console output of the entry point of the assembly holding
 * Ulamek.
 */
using System;
using System.IO;
using ALVAVIK.Fizyka;
using Xunit;

public class UlamekTests
{
    static string S(Ulamek u) => u.ToString();

    [Fact]
    public void StaleNieZmieniajaSiePoZmianieKopii()
    {
        Ulamek p = Ulamek.Polowa;
        p.Licznik = 3;
        // Polowa builds a new object on each read, so changing p leaves the next read at 1/2.
        Assert.Equal("1/2", S(Ulamek.Polowa));
        Assert.Equal("0/1", S(Ulamek.Zero));
        Assert.Equal("1/4", S(Ulamek.Cwierc));
    }

    [Fact]
    public void UproscSkracaIPrzenosiZnakDoLicznika()
    {
        Ulamek u = new Ulamek(4, -2);
        u.Uprosc();
        Assert.Equal("-2/1", S(u));
    }

    [Fact]
    public void DzialaniaDajaUlamekSkrocony()
    {
        Ulamek p = Ulamek.Polowa, c = Ulamek.Cwierc;
        Assert.Equal("3/4", S(p + c));
        Assert.Equal("1/4", S(p - c));
        Assert.Equal("1/8", S(p * c));
        Assert.Equal("2/1", S(p / c));
    }

    [Fact]
    public void KonwersjeJawne()
    {
        Assert.Equal(0.5, (double)Ulamek.Polowa);
        Assert.Equal("2/1", S((Ulamek)2));
    }

    [Fact]
    public void SortowanieRosnacoTakzeDlaUjemnych()
    {
        Ulamek[] t = { new Ulamek(1, 2), new Ulamek(1, -3), Ulamek.Zero, new Ulamek(-1, 1), new Ulamek(-1, -4) };
        Array.Sort(t);
        // Values run -1, -1/3, 0, 1/4, 1/2. Sorting only compares, so 1/-3 and -1/-4 keep their
        // unreduced text.
        Assert.Equal(new[] { "-1/1", "1/-3", "0/1", "-1/-4", "1/2" }, Array.ConvertAll(t, S));
    }

    [Fact]
    public void ProgramWypisujeWynikiWKolejnosci()
    {
        StringWriter w = new StringWriter();
        TextWriter o = Console.Out;
        Console.SetOut(w);
        try
        {
            // Output goes to w during the call, and the finally restores Console.Out even if
            // Invoke throws.
            typeof(Ulamek).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
        }
        finally
        {
            Console.SetOut(o);
        }
        string[] l = w.ToString().Split(Environment.NewLine);
        Assert.Equal(new[] { "1/2", Ulamek.Info(), "", "-2/1", "", "1/2", "", "3/4", "1/4", "1/8", "2/1", "", "0.5", "2/1", "" }, l[..15]);
        Assert.Equal("Po sortowaniu:", l[26]);
        Assert.Equal("1/10=0.1", l[27]);
        Assert.Equal("1/1=1", l[36]);
    }
}
