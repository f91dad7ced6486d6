// The start: CadHost <drawing.dxf> [--data <folder>]. Opens the drawing, shows a main window and
// reads commands from standard input (see Host and the README). Plain stand-in of a host.
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace CadHost
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            int d = Array.IndexOf(args, "--data");
            string data = d >= 0 && d + 1 < args.Length ? args[d + 1] : Environment.GetEnvironmentVariable("CDDATA");
            string dxf = args.Length > 0 && args[0] != "--data" ? args[0] : null;
            if (dxf == null)
            {
                Console.Error.WriteLine("usage: CadHost <drawing.dxf> [--data <folder>]");
                return 2;
            }
            // Each line is written at once, also when standard output is a pipe.
            CadStubs.CommandLine.Out = new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true };
            Form main = new Form { Text = "CadHost - " + Path.GetFileName(dxf), Width = 640, Height = 480 };
            Host host = new Host(data);
            host.Open(dxf);
            // Standard input is read on its own thread; the window's thread runs each line.
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                {
                    host.Input.Add(line);
                }
                host.Input.Add("quit");
            });
            reader.IsBackground = true;
            reader.Start();
            Application.Run(main);
            return 0;
        }
    }
}
