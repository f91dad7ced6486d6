// Stand-in for the CAD program's command line: what the plug-in writes goes to standard
// output, and what it asks for is read from standard input (or from the host's input queue).
// Plain stand-in of a host, see README.
using System;
using System.IO;

namespace CadStubs
{
    public static class CommandLine
    {
        /// <summary>Where an answer to a prompt comes from; the host may point it at its own queue.</summary>
        public static Func<string> ReadLine = () => Console.In.ReadLine();
        public static TextWriter Out = Console.Out;

        public static void Write(string message)
        {
            Out.WriteLine((message ?? "").Trim('\n'));
        }
    }
}
