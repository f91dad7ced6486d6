// The start: a stand-in for the CAD program that hosts the plug-in. It opens DXF drawings,
// runs the commands typed on its command line (its own, and the plug-in's entry points), sends
// the plug-in the object events the real host sends, and answers the plug-in's dialogs and
// prompts from the same input. Plain stand-in of a host, see README.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using CadStubs;
using Quatania.GenericDatoMgd;
using Quatania.PaletteSurvey;
using Quatania.ProjectManager;

namespace CadHost
{
    public class Host
    {
        /// <summary>Typed lines not yet used: commands, and answers to prompts and dialogs.</summary>
        public readonly BlockingCollection<string> Input = new BlockingCollection<string>();
        readonly Timer timer = new Timer { Interval = 50 };
        readonly Control poster = new Control();
        string lastWindows = "";
        bool posted, quitting;
        int quitTicks;
        Entity lastErased;
        /// <summary>The CAD command running, whose added entities are reported (event 2); null between commands.</summary>
        string command;

        public Host(string dataFolder)
        {
            if (dataFolder != null)
            {
                CDProjectManager.Inizializza(dataFolder);
            }
            else
            {
                CommandLine.Write("No data folder: the project manager is not initialised.");
            }
            CommandLine.ReadLine = () => Input.Take();
            // Each typed line is posted to the window thread, so that a line typed while a dialog
            // of the plug-in is open runs from within the dialog's loop.
            IntPtr handle = poster.Handle;
            timer.Tick += (s, e) => RunTyped();
            timer.Start();
        }

        public static DocumentCollection Documents
        {
            get { return Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager; }
        }

        /// <summary>
        /// Posts the next typed line, if any, one at a time, and only once the open windows have
        /// stayed the same for a tick: a line meant for a dialog waits until the one before has
        /// closed and the dialog is open.
        /// </summary>
        void RunTyped()
        {
            if (quitting)
            {
                Quit();
                return;
            }
            string windows = string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetHashCode() + (f.Visible ? "v" : "h")));
            bool settled = windows == lastWindows && !posted;
            lastWindows = windows;
            string line;
            if (settled && Input.TryTake(out line))
            {
                posted = true;
                poster.BeginInvoke(new MethodInvoker(() =>
                {
                    posted = false;
                    if (!Execute(line))
                    {
                        Quit();
                    }
                }));
            }
        }

        /// <summary>
        /// Closes the open dialogs and, once their loops have ended, leaves the main loop: an exit
        /// asked from within a dialog's loop would end only that loop. A dialog still open a second
        /// later refuses to close: the host says so and ends all the same.
        /// </summary>
        void Quit()
        {
            quitting = true;
            Form[] dialogs = Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray();
            if (dialogs.Length > 0 && ++quitTicks > 20)
            {
                foreach (Form f in dialogs)
                {
                    CommandLine.Write("Window \"" + f.Text + "\" refuses to close");
                }
                // Disposed here: Mono's finalizers, run at the exit, can fail disposing their tool strips.
                foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToArray())
                {
                    f.Dispose();
                }
                Environment.Exit(0);
            }
            foreach (Form f in dialogs)
            {
                f.Close();
            }
            if (dialogs.Length == 0 && new StackTrace().GetFrames().Count(f => f.GetMethod().Name == "RunLoop") == 1)
            {
                Application.Exit();
            }
        }

        public void Open(string file)
        {
            Document doc = Documents.Open(file);
            doc.Drawing.EntityAdded += e =>
            {
                if (command != null)
                {
                    CDPaletteCommand.UpdateSurvey(e.ID, 2, command);
                }
            };
            CommandLine.Write("Opened " + file);
        }

        /// <summary>Runs one command; false when it is quit.</summary>
        public bool Execute(string line)
        {
            string[] w = line.Trim().Split(new[] { ' ' }, 2);
            string cmd = w[0].ToLower(), arg = w.Length > 1 ? w[1].Trim() : "";
            if (Ui.Act(cmd, arg))
            {
                return true;
            }
            Document doc = Documents.MdiActiveDocument;
            command = cmd.ToUpper();
            try
            {
                switch (cmd)
                {
                    case "":
                        return true;
                    case "quit":
                        return false;
                    case "open":
                        Open(arg);
                        break;
                    case "close":
                        Documents.Close(doc);
                        break;
                    case "list":
                        doc.Drawing.Describe().ForEach(CommandLine.Write);
                        break;
                    case "windows":
                        Ui.Windows();
                        break;
                    case "point":
                        // point <layer> <x,y[,z]>
                        string[] lp = arg.Split(' ');
                        double[] v = lp[1].Split(',').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                        Entity p = new Entity("POINT", lp[0]);
                        p.Codes[10] = new Point3DMgd(v[0], v[1], v.Length > 2 ? v[2] : 0);
                        CommandLine.Write("Point " + doc.Drawing.Add(p).Handle);
                        break;
                    case "erase":
                        Entity e = doc.Drawing.Find(arg);
                        if (e == null || e.Erased)
                        {
                            CommandLine.Write("No entity " + arg);
                            break;
                        }
                        e.Erased = true;
                        lastErased = e;
                        CommandLine.Write("Erased " + e.Handle);
                        CDPaletteCommand.UpdateSurvey(e.ID, 0, "ERASE");
                        break;
                    case "terrain":
                        CDPaletteCommand.StartTerrain(arg == "" ? 1 : int.Parse(arg));
                        break;
                    case "survey":
                        CDPaletteCommand.StartSurvey(1);
                        break;
                    case "cdcontornodtm":
                        CDPaletteCommand.StartContornoDTM(1);
                        break;
                    case "startcdrilievo":
                        CDPaletteCommand.startCDRilievo();
                        break;
                    default:
                        CommandLine.Write("Unknown command: " + cmd);
                        break;
                }
            }
            catch (Exception ex)
            {
                CommandLine.Write("Error: " + ex.Message);
            }
            RunSent(doc);
            string ended = command;
            command = null;
            CDPaletteCommand.UpdateSurvey(null, 3, ended);
            return true;
        }

        /// <summary>Runs the command strings the plug-in sent during the command: _u undoes the last erase.</summary>
        void RunSent(Document doc)
        {
            while (doc != null && doc.Sent.Count > 0)
            {
                if (doc.Sent.Dequeue().Trim() == "_u" && lastErased != null)
                {
                    lastErased.Erased = false;
                    CommandLine.Write("Undo: " + lastErased.Handle + " restored");
                    lastErased = null;
                }
            }
        }
    }
}
