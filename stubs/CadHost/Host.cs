// The start: a stand-in for the CAD program that hosts the plug-in. It opens DXF drawings,
// runs the commands typed on its command line and answers the plug-in's dialogs and prompts
// from the same input. Plain stand-in of a host, see README.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using CadStubs;
using Quatania.ProjectManager;

namespace CadHost
{
    public class Host
    {
        /// <summary>Typed lines not yet used: commands, and answers to prompts and dialogs.</summary>
        public readonly BlockingCollection<string> Input = new BlockingCollection<string>();
        readonly Timer timer = new Timer { Interval = 50 };
        Entity lastErased;

        public Host(string dataFolder)
        {
            CDProjectManager.Inizializza(dataFolder);
            CommandLine.ReadLine = () => Input.Take();
            // Lines typed while a dialog of the plug-in is open are run from within its loop.
            timer.Tick += (s, e) => RunTyped();
            timer.Start();
        }

        public static DocumentCollection Documents
        {
            get { return Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager; }
        }

        /// <summary>Typed lines to be used, in order, by the next prompts or dialogs.</summary>
        public void Type(params string[] lines)
        {
            foreach (string l in lines)
            {
                Input.Add(l);
            }
        }

        /// <summary>Runs the next typed line, if any: one a tick, so that a dialog can answer each.</summary>
        public void RunTyped()
        {
            string line;
            if (Input.TryTake(out line) && !Execute(line))
            {
                Application.Exit();
            }
        }

        public void Open(string file)
        {
            Documents.Open(file);
            CommandLine.Write("Opened " + file);
        }

        /// <summary>Runs one command; false when it is quit.</summary>
        public bool Execute(string line)
        {
            string[] w = line.Trim().Split(new[] { ' ' }, 2);
            string cmd = w[0].ToLower(), arg = w.Length > 1 ? w[1].Trim() : "";
            Document doc = Documents.MdiActiveDocument;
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
                        break;
                    case "click":
                    case "type":
                        Dialogs.Answer(cmd, arg);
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

    /// <summary>
    /// Answers the dialog the plug-in has open: click a button, radio button or check box (by its
    /// name or text), or type into a text box.
    /// </summary>
    public static class Dialogs
    {
        public static void Answer(string cmd, string arg)
        {
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
            if (f == null)
            {
                CommandLine.Write("No dialog is open");
                return;
            }
            if (cmd == "click")
            {
                ButtonBase b = All(f).OfType<ButtonBase>().FirstOrDefault(x => Same(x.Name, arg) || Same(x.Text.Replace("&", ""), arg));
                if (b is CheckBox)
                {
                    ((CheckBox)b).Checked = !((CheckBox)b).Checked;
                }
                else if (b is RadioButton)
                {
                    ((RadioButton)b).Checked = true;
                }
                else if (b != null)
                {
                    ((Button)b).PerformClick();
                }
                else
                {
                    CommandLine.Write("No button " + arg + " in " + f.Text);
                }
                return;
            }
            // "type name=text" fills the named box; "type text" the focused or first text box.
            string[] nv = arg.Split(new[] { '=' }, 2);
            Control box = nv.Length == 2 ? All(f).FirstOrDefault(x => Same(x.Name, nv[0])) : null;
            string text = box != null ? nv[1] : arg;
            box = box ?? All(f).FirstOrDefault(x => x.Focused && (x is TextBoxBase || x is ComboBox))
                ?? All(f).Where(x => x is TextBoxBase || x is ComboBox).OrderBy(x => x.TabIndex).FirstOrDefault();
            if (box == null)
            {
                CommandLine.Write("No text box in " + f.Text);
                return;
            }
            box.Text = text;
        }

        static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x))
                {
                    yield return y;
                }
            }
        }
    }
}
