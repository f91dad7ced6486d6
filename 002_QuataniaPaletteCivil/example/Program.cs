// The civil panels example. The command panels are controls made to be embedded in another
// program; this window shows the road panel, the same panel with the rail flag and the BIM panel,
// and prints each command string a panel hands over and each zoom request. Buttons are clicked
// with the mouse or by lines on standard input, "<road|rail|bim> <button name>" (b_calcrot, ...);
// the end of the input closes the window.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Quatania.PaletteCivil;
using Quatania.PaletteSurvey;

static class Program
{
    [STAThread]
    static void Main()
    {
        // No CreateDictionary: with no dictionary every text is shown as it is.
        var diz = new TranslationManager();
        var road = new uc_cmd_generale(false, diz);
        var rail = new uc_cmd_generale(true, diz);
        var bim = new uc_cmd_BimGenerale(diz);
        road.LaunchCommandCallBack = cmd => Print("road", cmd);
        road.ZoomTrCallBack = () => Console.WriteLine("road: zoom");
        rail.LaunchCommandCallBack = cmd => Print("rail", cmd);
        rail.ZoomTrCallBack = () => Console.WriteLine("rail: zoom");
        bim.LaunchCommandCallBack = cmd => Print("bim", cmd);
        var panels = new Dictionary<string, Control> { { "road", road }, { "rail", rail }, { "bim", bim } };

        var flow = new FlowLayoutPanel { AutoSize = true };
        flow.Controls.AddRange(new Control[] { road, rail, bim });
        var form = new Form { Text = "Civil panels", AutoSize = true };
        form.Controls.Add(flow);
        form.Shown += (s, e) => new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] w = line.Split(' ');
                Control[] found = w.Length == 2 && panels.ContainsKey(w[0]) ? panels[w[0]].Controls.Find(w[1], true) : new Control[0];
                form.Invoke(new MethodInvoker(() =>
                {
                    if (found.Length == 1 && found[0] is Button) ((Button)found[0]).PerformClick();
                    else Console.WriteLine("No button: " + line);
                }));
            }
            form.BeginInvoke(new MethodInvoker(form.Close));
        }) { IsBackground = true }.Start();
        Application.Run(form);
    }

    // The command string ends with a new line, as Enter would end it at the prompt: shown as \n.
    static void Print(string panel, string cmd)
    {
        Console.WriteLine(panel + ": " + cmd.Replace("\n", "\\n"));
    }
}
