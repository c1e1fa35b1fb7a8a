/*
 * Models a rational number as a mutable integer numerator and denominator. The arithmetic
 * operators build a result from the operands' fields and reduce it through Uproszczony and Uprosc.
 * The constructors and constant properties keep values as given, so unreduced forms such as 1/-3
 * persist until Uprosc runs. CompareTo supplies the ordering used by Array.Sort.
 */
using System;

namespace ALVAVIK.Fizyka
{
    public class Ulamek : IComparable<Ulamek>
    {
        public int Licznik { get; set; }
        /// <summary>
        /// Defaults to 1 so the parameterless constructor yields 0/1.
        /// </summary>
        public int Mianownik { get; set; } = 1;

        public Ulamek()
        {
        }

        public Ulamek(int licznik, int mianownik)
        {
            Licznik = licznik;
            Mianownik = mianownik;
        }

        // Stałe jako nowe obiekty, by zmiana kopii nie psuła następnych
        public static Ulamek Zero => new Ulamek(0, 1);
        public static Ulamek Polowa => new Ulamek(1, 2);
        public static Ulamek Cwierc => new Ulamek(1, 4);

        public static string Info() => "Ulamek: liczba wymierna licznik/mianownik";

        public override string ToString() => Licznik + "/" + Mianownik;

        // Skraca do postaci nieskracalnej, znak w liczniku
        public void Uprosc()
        {
            // Euclid's algorithm on absolute values leaves the greatest common divisor in a; for
            // 4/-2 it ends with a = 2.
            int a = Math.Abs(Licznik), b = Math.Abs(Mianownik);
            while (b != 0)
            {
                (a, b) = (b, a % b);
            }
            // A negative denominator flips the divisor, so 4/-2 is divided by -2, giving -2/1 with
            // the sign in the numerator.
            if (Mianownik < 0)
            {
                a = -a;
            }
            Licznik /= a;
            Mianownik /= a;
        }

        static Ulamek Uproszczony(int licznik, int mianownik)
        {
            Ulamek u = new Ulamek(licznik, mianownik);
            u.Uprosc();
            return u;
        }

        /// <summary>
        /// Operands stay untouched and each result is reduced: 1/2 + 1/4 = (4 + 2)/8 = 6/8, which
        /// becomes 3/4.
        /// </summary>
        public static Ulamek operator +(Ulamek a, Ulamek b) => Uproszczony(a.Licznik * b.Mianownik + b.Licznik * a.Mianownik, a.Mianownik * b.Mianownik);
        public static Ulamek operator -(Ulamek a, Ulamek b) => Uproszczony(a.Licznik * b.Mianownik - b.Licznik * a.Mianownik, a.Mianownik * b.Mianownik);
        public static Ulamek operator *(Ulamek a, Ulamek b) => Uproszczony(a.Licznik * b.Licznik, a.Mianownik * b.Mianownik);
        public static Ulamek operator /(Ulamek a, Ulamek b) => Uproszczony(a.Licznik * b.Mianownik, a.Mianownik * b.Licznik);

        /// <summary>
        /// Casting the numerator first makes the division floating point, so 1/2 gives 0.5 rather
        /// than 0.
        /// </summary>
        public double ToDouble() => (double)Licznik / Mianownik;
        public static explicit operator double(Ulamek u) => u.ToDouble();
        public static explicit operator Ulamek(int n) => new Ulamek(n, 1);

        // Porównanie na krzyż; znak mianowników odwraca nierówność
        public int CompareTo(Ulamek o)
        {
            // s is -1 when exactly one denominator is negative, and the products are taken in
            // long. For 1/-3 against 0/1, s = -1, so -1 is compared with 0 and 1/-3 sorts lower.
            int s = Math.Sign(Mianownik) * Math.Sign(o.Mianownik);
            return (s * (long)Licznik * o.Mianownik).CompareTo(s * (long)o.Licznik * Mianownik);
        }
    }
}
