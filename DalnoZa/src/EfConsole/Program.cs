/*
 * Console entry point that only prints a greeting and exits.
 */
using System;

namespace DalnoZa.EfConsole
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Hello World!");
        }
    }
}
