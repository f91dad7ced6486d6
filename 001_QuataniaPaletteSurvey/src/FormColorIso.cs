/*
 * Lets the user choose colours for a set of level lines, then writes a colour onto each line in
 * the open CAD document. The constructor shows the qmin/qmax range, loads nine button colours from
 * a given IsoColors or from defaults, and wires the buttons. The buttons' BackColor values are the
 * working state that every handler reads and edits. The public ColoraIsoipse copies those colours
 * back into ic, then applies either a seven-stop gradient over qmin..qmax or two colours
 * alternating every N levels. Each entity's level is the first value from its GetDato, and the
 * colour goes back through SetDato while the document is locked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Quatania.CADInterfaceMgd;
using Quatania.GenericDatoMgd;
using Quatania.CADFactoryMgd;

namespace Quatania.PaletteSurvey
{
    public partial class FormColorIso : Form
    {
        /// <summary>
        /// Returns ic as it stands. The button colours are copied into it only when ColoraIsoipse
        /// runs, so before that it holds its values from construction.
        /// </summary>
        public IsoColors GetIc()
        {
            return ic;
        }

        /// <summary>
        /// A non-null _ic has its colour arrays read as R, G, B at indices 0 to 2, and
        /// Color.FromArgb throws if any of them is outside 0 to 255.
        /// </summary>
        public FormColorIso(TranslationManager _diz, CADDatoArrayMgd _ids, double _qmin, double _qmax, IsoColors _ic)
        {
            InitializeComponent();
            diz = _diz;
            ids = _ids;
            qmin = _qmin;
            qmax = _qmax;
            ic = _ic;
            l_qmin.Text = diz.TrMsg("Q. min: ") + String.Format("{0:F3}", qmin);
            l_qmax.Text = diz.TrMsg("Q. max: ") + String.Format("{0:F3}", qmax);
            // Scale mode is chosen before the CheckedChanged handlers are attached, so gb2 is
            // disabled here by hand to match.
            rb1.Checked = true;
            rb2.Checked = false;
            gb2.Enabled = false;
            // Sets five lines per principal line by default; the designer sets the control's
            // minimum to 2.
            nud_ncurve.Value = 5;

            if (ic == null)
            {
                ic = new IsoColors();
                // Called directly to fill the seven scale buttons, since it ignores its arguments;
                // the principal and secondary colours are set on the next lines.
                B_color_def_Click(null,new EventArgs());
                b_cprinc.BackColor = Color.FromArgb(255, 255, 0);
                b_csec.BackColor = Color.FromArgb(0, 255, 0);
            }
            else
            {
                b_c1.BackColor = Color.FromArgb(ic.C1[0], ic.C1[1], ic.C1[2]);
                b_c2.BackColor = Color.FromArgb(ic.C2[0], ic.C2[1], ic.C2[2]);
                b_c3.BackColor = Color.FromArgb(ic.C3[0], ic.C3[1], ic.C3[2]);
                b_c4.BackColor = Color.FromArgb(ic.C4[0], ic.C4[1], ic.C4[2]);
                b_c5.BackColor = Color.FromArgb(ic.C5[0], ic.C5[1], ic.C5[2]);
                b_c6.BackColor = Color.FromArgb(ic.C6[0], ic.C6[1], ic.C6[2]);
                b_c7.BackColor = Color.FromArgb(ic.C7[0], ic.C7[1], ic.C7[2]);
                b_cprinc.BackColor = Color.FromArgb(ic.Cprinc[0], ic.Cprinc[1], ic.Cprinc[2]);
                b_csec.BackColor = Color.FromArgb(ic.Csec[0], ic.Csec[1], ic.Csec[2]);
            }
            // Handlers are attached only after the initial colours are in place. All nine colour
            // buttons share one picker handler that acts on the sender.
            b_c1.Click += ChangeColorClick;
            b_c2.Click += ChangeColorClick;
            b_c3.Click += ChangeColorClick;
            b_c4.Click += ChangeColorClick;
            b_c5.Click += ChangeColorClick;
            b_c6.Click += ChangeColorClick;
            b_c7.Click += ChangeColorClick;
            b_cprinc.Click += ChangeColorClick;
            b_csec.Click += ChangeColorClick;
            b_color_def.Click += B_color_def_Click;
            b_inverti.Click += B_inverti_Click;
            rb1.CheckedChanged += Rb_CheckedChanged;
            rb2.CheckedChanged += Rb_CheckedChanged;
            TranslateForm.Translate(Controls, diz);


        }

        /// <summary>
        /// rb1 and rb2 share a parent, so checking one unchecks the other and this runs for both.
        /// Reading rb1.Checked gives the same result either way, and only the active mode's group
        /// is enabled.
        /// </summary>
        private void Rb_CheckedChanged(object sender, EventArgs e)
        {
            if(rb1.Checked)
            {
                gb1.Enabled = true;
                gb2.Enabled = false;
            }
            else
            {
                gb1.Enabled = false;
                gb2.Enabled = true;
            }
        }

        private void B_inverti_Click(object sender, EventArgs e)
        {
            // All colours are copied out before any is assigned, so b_c7's old colour survives
            // b_c1 being overwritten. A ramp c1..c7 becomes c7..c1.
            List<Color> cc = new List<Color>();
            cc.Add(b_c7.BackColor);
            cc.Add(b_c6.BackColor);
            cc.Add(b_c5.BackColor);
            cc.Add(b_c4.BackColor);
            cc.Add(b_c3.BackColor);
            cc.Add(b_c2.BackColor);
            cc.Add(b_c1.BackColor);

            b_c1.BackColor = cc[0];
            b_c2.BackColor = cc[1];
            b_c3.BackColor = cc[2];
            b_c4.BackColor = cc[3];
            b_c5.BackColor = cc[4];
            b_c6.BackColor = cc[5];
            b_c7.BackColor = cc[6];
        }

        /// <summary>
        /// Resets only the seven scale buttons, from (255,0,255) to (255,0,0); the principal and
        /// secondary colours and ic are left as they are.
        /// </summary>
        private void B_color_def_Click(object sender, EventArgs e)
        {
            b_c1.BackColor = Color.FromArgb(255, 0, 255);
            b_c2.BackColor = Color.FromArgb(0, 0, 255);
            b_c3.BackColor = Color.FromArgb(0, 255, 255);
            b_c4.BackColor = Color.FromArgb(0, 255, 0);
            b_c5.BackColor = Color.FromArgb(255, 255, 0);
            b_c6.BackColor = Color.FromArgb(255, 127, 0);
            b_c7.BackColor = Color.FromArgb(255, 0, 0);
        }

        private void ChangeColorClick(object sender, EventArgs e)
        {
            // sender is whichever colour button was clicked. The dialog opens on that button's
            // current colour, and cancelling leaves the colour unchanged.
            Button b = sender as Button;
            ColorDialog cd = new ColorDialog();
            cd.Color = b.BackColor;

            if (cd.ShowDialog() == DialogResult.OK)
            {
                b.BackColor = cd.Color;
            }
        }

        /// <summary>
        /// Both paths first store the button colours in ic through SetColors.
        /// </summary>
        public void ColoraIsoipse()
        {
          if(rb1.Checked)
            {
                ColoraIsoipseScala();
            }
          else
            {
                ColoraIsoipse2();
            }    
        }

        private void SetColors()
        {
            // Each array is a new int[3] of R, G, B; the alpha channel is not kept.
            ic.C1 = new int[] { b_c1.BackColor.R, b_c1.BackColor.G, b_c1.BackColor.B };
            ic.C2 = new int[] { b_c2.BackColor.R, b_c2.BackColor.G, b_c2.BackColor.B };
            ic.C3 = new int[] { b_c3.BackColor.R, b_c3.BackColor.G, b_c3.BackColor.B };
            ic.C4 = new int[] { b_c4.BackColor.R, b_c4.BackColor.G, b_c4.BackColor.B };
            ic.C5 = new int[] { b_c5.BackColor.R, b_c5.BackColor.G, b_c5.BackColor.B };
            ic.C6 = new int[] { b_c6.BackColor.R, b_c6.BackColor.G, b_c6.BackColor.B };
            ic.C7 = new int[] { b_c7.BackColor.R, b_c7.BackColor.G, b_c7.BackColor.B };
            ic.Cprinc = new int[] { b_cprinc.BackColor.R, b_cprinc.BackColor.G, b_cprinc.BackColor.B };
            ic.Csec = new int[] { b_csec.BackColor.R, b_csec.BackColor.G, b_csec.BackColor.B };
        }

        private void ColoraIsoipse2()
        {
            SetColors();
            // The control's minimum of 2 keeps N from being zero in the DivRem below.
            int N = (int)nud_ncurve.Value;
            // The lock is released on both exits, including the early return.
            CADFactoryMgd.CADFactory.GetGeneralUtils().LockCurDoc(true);
            double deltaV = 0;
            List<double> liv = new List<double>();
            Dictionary<IEntityIDMgd,double> dct = new Dictionary<IEntityIDMgd,double>();
            // Collects each entity's level plus the sorted distinct levels; Dictionary.Add throws
            // if the same entity appears twice in ids.
            foreach (CADDatoArrayMgd.CADDato cd in ids)
            {
                IEntityIDMgd entID = cd.GetEntityID();
                CADDatoArrayMgd outDati = new CADDatoArrayMgd(30);
                entID.GetDato(outDati);
                if (!liv.Contains(outDati[0].GetDouble()))
                {
                    liv.Add(outDati[0].GetDouble());
                }
                dct.Add(entID, outDati[0].GetDouble());
            }
            liv.Sort();
            // With fewer than two distinct levels no spacing exists, so nothing is coloured.
            if (liv.Count < 2)
            {
                CADFactoryMgd.CADFactory.GetGeneralUtils().LockCurDoc(false);
                return;
            }
            // The step is the gap between the two lowest distinct levels: 100, 105, 110 give 5.
            // Unevenly spaced levels are still counted in steps of that gap.
            deltaV = liv[1] - liv[0];
            
            foreach (var pr in dct)
            {
                IEntityIDMgd entID = pr.Key;
                // Example: qmin=100, deltaV=5, N=5. A level of 125 gives Q=5 and r=0, so it gets
                // the principal colour. A level of 110 gives Q=2, so it gets the secondary colour.
                // Rounded, as a spacing such as 0.2 divides a little below the whole step.
                int Q = (int)Math.Round((pr.Value - qmin) / deltaV);
                int r = 0;
                // Below qmin, Q is negative and the remainder keeps that sign, so only multiples
                // of N, such as -5 with N=5, give r=0.
                Math.DivRem(Q, N, out r);
                Color col;
                if (r == 0)
                {
                    col = b_cprinc.BackColor;
                }
                else
                {
                    col = b_csec.BackColor;
                }
                // The colour goes out as three items under keys 10201, 10202 and 10203 in R, G, B
                // order, the same layout the scale mode uses.
                CADDatoArrayMgd outDati1 = new CADDatoArrayMgd();
                outDati1.Add(10201, (int)col.R);
                outDati1.Add(10202, (int)col.G);
                outDati1.Add(10203, (int)col.B);
                entID.SetDato(outDati1);
            }
            CADFactoryMgd.CADFactory.GetGeneralUtils().LockCurDoc(false);

        }

        private void ColoraIsoipseScala()
        {
            SetColors();
            // Spacing of the stops in getColor: seven stops at 0, 100 ... 600, matching the factor
            // 6 below.
            int ncolor = 100;
            CADFactoryMgd.CADFactory.GetGeneralUtils().LockCurDoc(true);
            foreach (CADDatoArrayMgd.CADDato cd in ids)
            {
                IEntityIDMgd entID = cd.GetEntityID();
                CADDatoArrayMgd outDati = new CADDatoArrayMgd(30);
                entID.GetDato(outDati);
                // This maps qmin..qmax onto 0..600, with a stop every 100. Example: qmin=0,
                // qmax=60, level 25 gives i=250. That is halfway between the third colour (200)
                // and the fourth (300). With a single level every line takes the first colour.
                int i = qmax > qmin ? (int)((outDati[0].GetDouble() - qmin) * ncolor * 6 / (qmax - qmin)) : 0;
                // With default colours, i=250 lies halfway between stop 200 (0,255,255) and stop
                // 300 (0,255,0), giving (0,255,127).
                Color col = getColor(i, ncolor);
                CADDatoArrayMgd outDati1 = new CADDatoArrayMgd();
                outDati1.Add(10201, (int)col.R);
                outDati1.Add(10202, (int)col.G);
                outDati1.Add(10203, (int)col.B);
                entID.SetDato(outDati1);
            }
            CADFactoryMgd.CADFactory.GetGeneralUtils().LockCurDoc(false);
        }

        /// <summary>
        /// Rebuilds the seven stops on each call and walks them in ascending key order. A v equal
        /// to a stop returns that button's colour; a v between stops is blended linearly. v=600, a
        /// level equal to qmax, gives b_c7 exactly, while v above 600 passes every stop and returns
        /// black.
        /// </summary>
        private Color getColor(int v, int size)
        {
            SortedDictionary<int, Color> d = new SortedDictionary<int, Color>();
            d.Add(0, b_c1.BackColor);
            d.Add(size, b_c2.BackColor);
            d.Add(2 * size, b_c3.BackColor);
            d.Add(3 * size, b_c4.BackColor);
            d.Add(4 * size, b_c5.BackColor);
            d.Add(5 * size, b_c6.BackColor);
            d.Add(6 * size, b_c7.BackColor);

            // This (-1, black) entry becomes the lower end of a blend only when v is below 0.
            KeyValuePair<int, Color> prev = new KeyValuePair<int, Color>(-1, Color.Black);
            foreach (var p in d)
            {
                if (p.Key > v)
                {
                    double i = ((double)v - prev.Key) / (p.Key - prev.Key);
                    Color c1 = prev.Value;
                    Color c2 = p.Value;
                    return Color.FromArgb(interpolate(c1.R, c2.R, i),
                        interpolate(c1.G, c2.G, i),
                        interpolate(c1.B, c2.B, i));
                }
                else if (p.Key == v)
                {
                    return p.Value;
                }
                prev = p;
            }
            return Color.Black;
        }

        private byte interpolate(byte a, byte b, double p)
        {
            // p is the share of b, so 0 gives a and 1 gives b. The byte cast truncates, turning
            // 127.5 into 127.
            return (byte)(a * (1 - p) + b * p);
        }

        private TranslationManager diz;
        /// <summary>
        /// Entities to colour; each element supplies its entity ID through GetEntityID.
        /// </summary>
        private CADDatoArrayMgd ids;
        private double qmin;
        private double qmax;
        /// <summary>
        /// The caller's object, which SetColors changes in place, or a new IsoColors when none was
        /// passed.
        /// </summary>
        private IsoColors ic;
        private System.ComponentModel.IContainer components;
        private Button b_c1;
        private Label l_qmin;
        private Label l_qmax;
        private Button b_c2;
        private Button b_ok;
        private Button b_c3;
        private Button b_c4;
        private Button b_c5;
        private Button b_c6;
        private Button b_c7;
        private GroupBox gb1;
        private Button b_color_def;
        private Button b_inverti;
        private RadioButton rb1;
        private RadioButton rb2;
        private GroupBox gb2;
        private Label label3;
        private Label label2;
        private Label label4;
        private Label label1;
        private Button b_csec;
        private Button b_cprinc;
        private NumericUpDown nud_ncurve;
    }
}
