/*
 * Exercises the Ulamek type from ALVAVIK.Fizyka in one Main that runs fixed sections in order:
 * constructors and static members, Uprosc, an object initializer, arithmetic operators, explicit
 * casts, and Array.Sort, each printing its results and a blank line.
 */
using System;
using ALVAVIK.Fizyka;

namespace UlamekDemo
{
    class Program
    {
        static void Main(string[] args)
        {
            //Konstruktor
            Ulamek s = new Ulamek(2, 1);
            Ulamek x = Ulamek.Zero;
            Ulamek y = Ulamek.Polowa;
            Console.WriteLine(y.ToString());
            Console.WriteLine(Ulamek.Info());
            Console.WriteLine();

            //Redukcja
            Ulamek u = new Ulamek(4, -2);
                u.Uprosc();
            Console.WriteLine(u.ToString());
            Console.WriteLine();

            //inicjalizator
            u = new Ulamek { Licznik = 1, Mianownik = 2 };
                Console.WriteLine(u.ToString());
            Console.WriteLine();

            //Operacje
            Ulamek p = Ulamek.Polowa;
            Ulamek c = Ulamek.Cwierc;
            Console.WriteLine((p + c).ToString());
            Console.WriteLine((p - c).ToString());
            Console.WriteLine((p * c).ToString());
            Console.WriteLine((p / c).ToString());
            Console.WriteLine();

            //Jawne konwersje
            double d = (double)Ulamek.Polowa;
            Console.WriteLine(d.ToString());
            // The int literal 2 becomes an Ulamek only through an explicit conversion operator
            // declared on Ulamek.
            Ulamek np = (Ulamek)2;
            Console.WriteLine(np.ToString());
            Console.WriteLine();

            //Sortowanie
            Ulamek[] tabU = new Ulamek[10];
            for(int i=0; i < tabU.Length; i++)
            {
                // With i from 0 to 9, the second argument runs from 1 to 10, e.g. i = 3 gives new
                // Ulamek(1, 4).
                tabU[i] = new Ulamek(1, i + 1);
            }
            Console.WriteLine("Przed sortowaniem:");
            foreach (Ulamek ul in tabU)
            {
                Console.WriteLine(ul.ToString() + "=" + ul.ToDouble().ToString());
            }
            // Array.Sort compares elements with the default comparer, so a failure there is
            // printed in red instead of ending the program.
            try
            {
                Array.Sort(tabU);
            }
            catch(Exception e)
            {
                // Keeping the current color lets it be restored after the error message.
                ConsoleColor color = Console.ForegroundColor;
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine(e.Message);
                Console.ForegroundColor = color;
            }
            // This listing runs even after a failed sort, showing whatever order the array then
            // holds.
            Console.WriteLine("Po sortowaniu:");
            foreach (Ulamek ul in tabU)
            {
                Console.WriteLine(ul.ToString() + "=" + ul.ToDouble().ToString());
            }
        }
    }
}
