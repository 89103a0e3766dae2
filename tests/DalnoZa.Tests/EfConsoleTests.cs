/*
 * Loads the DalnoZa.EfConsole assembly and calls its entry point with no arguments while console
 * output goes to a StringWriter, then checks that exactly one greeting line was written.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace DalnoZa.Tests
{
    public class EfConsoleTests
    {
        [Fact]
        public void EntryPointWritesItsLine()
        {
            var entryPoint = Assembly.Load("DalnoZa.EfConsole").EntryPoint;
            var output = new StringWriter();
            var previous = Console.Out;
            Console.SetOut(output);
            try
            {
                entryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                // This restore sits in finally so that an entry point that throws still puts the
                // real console back before the assertion runs.
                Console.SetOut(previous);
            }
            Assert.Equal("Hello World!" + Environment.NewLine, output.ToString());
        }
    }
}
