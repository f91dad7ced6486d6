using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CadStubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs each test on one window thread, with CadHost started on a data folder of its own and
    /// a drawing the test writes; what the program prints is kept in Out.
    /// </summary>
    public abstract class HostTest : IDisposable
    {
        static Form ui;
        static CadHost.Host host;
        protected static readonly string Data = Path.Combine(Path.GetTempPath(), "cdtests-" + System.Diagnostics.Process.GetCurrentProcess().Id) + Path.DirectorySeparatorChar;
        protected readonly StringWriter Out = new StringWriter();
        /// <summary>The culture the test starts in (it flows to what it runs on the window thread).</summary>
        readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

        protected HostTest()
        {
            // Each test starts from the data folder the build ships.
            Directory.CreateDirectory(Data);
            foreach (string f in Directory.GetFiles(Data))
            {
                File.Delete(f);
            }
            foreach (string f in Directory.GetFiles(Path.Combine(Path.GetDirectoryName(typeof(HostTest).Assembly.Location), "data")))
            {
                File.Copy(f, Path.Combine(Data, Path.GetFileName(f)));
            }
            // and a project manager of its own (an empty symbol table).
            Quatania.ProjectManager.CDProjectManager.Inizializza(Data);
            if (ui == null)
            {
                var ready = new ManualResetEvent(false);
                var t = new Thread(() => StartHost(ready));
                t.IsBackground = true;
                t.Start();
                ready.WaitOne();
            }
            CommandLine.Out = Out;
        }

        static void StartHost(ManualResetEvent ready)
        {
            var form = new Form { ShowInTaskbar = false };
            IntPtr h = form.Handle;
            host = new CadHost.Host(Data);
            ui = form;
            ready.Set();
            Application.Run();
        }

        public virtual void Dispose()
        {
            CommandLine.Out = Console.Out;
            Thread.CurrentThread.CurrentCulture = culture;
            Run(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != ui).ToList())
                {
                    f.Dispose();
                }
                while (CadHost.Host.Documents.MdiActiveDocument != null)
                {
                    CadHost.Host.Documents.Close(CadHost.Host.Documents.MdiActiveDocument);
                }
            });
            Assert.Empty(host.Input);
        }

        /// <summary>
        /// Runs the action on the window thread, with the lines typed for its prompts and dialogs,
        /// and passes its failure on. A dialog still open after a minute is cancelled and fails it.
        /// </summary>
        protected static void Run(Action a, params string[] typed)
        {
            Exception err = null;
            var done = new ManualResetEvent(false);
            ui.BeginInvoke(new MethodInvoker(() =>
            {
                try
                {
                    foreach (string l in typed)
                    {
                        host.Input.Add(l);
                    }
                    a();
                }
                catch (Exception ex) { err = ex; }
                done.Set();
            }));
            if (!done.WaitOne(60000))
            {
                string open = "";
                while (!done.WaitOne(1000))
                {
                    ui.Invoke(new MethodInvoker(() =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        {
                            open += " \"" + f.Text + "\"";
                            f.DialogResult = DialogResult.Cancel;
                        }
                    }));
                }
                throw new TimeoutException("a dialog was left open:" + open);
            }
            if (err != null)
            {
                throw new Exception(err.Message, err);
            }
        }

        /// <summary>Runs a host command, with the lines typed for its prompts and dialogs.</summary>
        protected static void Do(string command, params string[] typed)
        {
            Run(() => host.Execute(command), typed);
        }

        /// <summary>A control or component of the shown windows, the newest first, by its field name.</summary>
        protected static T Get<T>(string name)
        {
            object o = null;
            Run(() => o = Application.OpenForms.Cast<Form>().Where(f => f.Visible).Reverse().Select(f => Field(f, name)).FirstOrDefault(x => x != null));
            return (T)o;
        }

        static object Field(Control c, string name)
        {
            FieldInfo f = c.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return f != null ? f.GetValue(c) : c.Controls.Cast<Control>().Select(x => Field(x, name)).FirstOrDefault(x => x != null);
        }

        /// <summary>CadHost run as a program on the drawing with the arguments and typed input given: what it prints, and its exit code.</summary>
        protected static string StartHost(Dxf dxf, string args, string typed, out int exit)
        {
            string file = Path.Combine(Data, "p.dxf");
            File.WriteAllText(file, dxf.ToString());
            var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "\"" + typeof(CadHost.Host).Assembly.Location + "\" \"" + file + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            p.StandardInput.Write(typed);
            p.StandardInput.Close();
            string o = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            exit = p.ExitCode;
            return o;
        }

        [DllImport("libc")]
        static extern int dup(int fd);
        [DllImport("libc")]
        static extern int dup2(int fd, int fd2);
        [DllImport("libc")]
        static extern int close(int fd);

        /// <summary>What the native stand-ins print on standard output while the action runs.</summary>
        protected static string Native(Action a)
        {
            string file = Path.Combine(Data, "native.txt");
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                int saved = dup(1);
                dup2((int)fs.SafeFileHandle.DangerousGetHandle(), 1);
                try
                {
                    a();
                }
                finally
                {
                    dup2(saved, 1);
                    close(saved);
                }
            }
            return File.ReadAllText(file);
        }

        /// <summary>Writes the drawing and opens it in the host as the active document.</summary>
        protected Drawing Open(Dxf dxf)
        {
            string file = Path.Combine(Data, "d" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".dxf");
            File.WriteAllText(file, dxf.ToString());
            Run(() => host.Open(file));
            return CadHost.Host.Documents.MdiActiveDocument.Drawing;
        }

        protected static Entity[] On(Drawing d, string layer)
        {
            return d.Live.Where(e => e.Layer == layer).ToArray();
        }
    }

    /// <summary>An ASCII DXF drawing for a test: layers, then entities.</summary>
    public class Dxf
    {
        readonly List<string> layers = new List<string>(), entities = new List<string>();

        static string F(double v) { return v.ToString(CultureInfo.InvariantCulture); }

        static string P(int code, double x, double y, double z)
        {
            return string.Format("{0}\n{1}\n{2}\n{3}\n{4}\n{5}\n", code, F(x), code + 10, F(y), code + 20, F(z));
        }

        public Dxf Layer(string name, int colour = 7, int frozen = 0)
        {
            layers.Add(string.Format("0\nLAYER\n2\n{0}\n62\n{1}\n70\n{2}\n", name, colour, frozen));
            return this;
        }

        public Dxf Point(string layer, double x, double y, double z, string xdata = "")
        {
            entities.Add("0\nPOINT\n8\n" + layer + "\n" + P(10, x, y, z) + xdata);
            return this;
        }

        public Dxf Face(string layer, params double[] c)
        {
            string s = "0\n3DFACE\n8\n" + layer + "\n";
            for (int i = 0; i < 4; i++)
            {
                int k = i < c.Length / 3 ? i : c.Length / 3 - 1;
                s += P(10 + i, c[3 * k], c[3 * k + 1], c[3 * k + 2]);
            }
            entities.Add(s);
            return this;
        }

        public Dxf Poly(string layer, double elevation, params double[] xy)
        {
            string s = "0\nLWPOLYLINE\n8\n" + layer + "\n38\n" + F(elevation) + "\n90\n" + xy.Length / 2 + "\n";
            for (int i = 0; i < xy.Length; i += 2)
            {
                s += "10\n" + F(xy[i]) + "\n20\n" + F(xy[i + 1]) + "\n";
            }
            entities.Add(s);
            return this;
        }

        public Dxf Text(string layer, string text)
        {
            entities.Add("0\nTEXT\n8\n" + layer + "\n" + P(10, 0, 0, 0) + "40\n1\n1\n" + text + "\n");
            return this;
        }

        /// <summary>A block reference with attributes given as tag=value.</summary>
        public Dxf Insert(string layer, string block, double x, double y, params string[] attribs)
        {
            string s = "0\nINSERT\n8\n" + layer + "\n2\n" + block + "\n" + P(10, x, y, 0) + "66\n1\n";
            foreach (string a in attribs)
            {
                string[] tv = a.Split('=');
                s += "0\nATTRIB\n2\n" + tv[0] + "\n1\n" + tv[1] + "\n" + P(10, x, y, 0) + "40\n1\n";
            }
            entities.Add(s + "0\nSEQEND\n");
            return this;
        }

        public override string ToString()
        {
            return "0\nSECTION\n2\nTABLES\n0\nTABLE\n2\nLAYER\n" + string.Concat(layers) + "0\nENDTAB\n0\nENDSEC\n"
                + "0\nSECTION\n2\nENTITIES\n" + string.Concat(entities) + "0\nENDSEC\n0\nEOF\n";
        }
    }
}
