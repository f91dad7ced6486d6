/*
 * A command panel whose buttons pass text commands to the host through LaunchCommandCallBack, each
 * string ending in "\n", while the zoom button calls ZoomTrCallBack instead. The constructor hooks
 * up the click handlers, switches two buttons to rail variants when isRail is set, then styles and
 * translates the captions through the TranslationManager. Both callbacks must be assigned before
 * any button is clicked, since the handlers invoke them directly.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Quatania.PaletteSurvey;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quatania.PaletteCivil
{
    public partial class uc_cmd_generale : UserControl
    {
        public LaunchCommandDelegate LaunchCommandCallBack;
        public ZoomTrDelegate ZoomTrCallBack;
        /// <summary>
        /// Set once in the constructor; it picks the rail variants in B_calcrot_Click and
        /// B_cdsetroad_Click and changes the images and caption.
        /// </summary>
        private bool isRail = false;
        public uc_cmd_generale(bool _isRail, TranslationManager diz)
        {
            InitializeComponent();
            isRail = _isRail;
            b_cdsetroad.Click += B_cdsetroad_Click;
            b_3dsezaut.Click += B_3dsezaut_Click;
            b_calcrot.Click += B_calcrot_Click;
            b_cdplsez.Click += B_cdplsez_Click;
            b_cdplsez1.Click += B_cdplsez1_Click;
            b_calcprof.Click += B_calcprof_Click;
            b_calcsez.Click += B_calcsez_Click;
            b_cdmpoly.Click += B_cdmpoly_Click;
            b_trsel.Click += B_trsel_Click;
            b_trselpoly.Click += B_trselpoly_Click;
            b_zoom.Click += B_zoom_Click;
            b_cd3dsa.Click += B_cd3dsa_Click;
            if (isRail)
            {
                // This caption is passed through TrMsg again in the loop below.
                b_calcrot.Text = diz.TrMsg("SOPRAELEVAZIONI");
                b_calcrot.Image = Properties.Resources.CALCELEV;
                b_cdsetroad.Image = Properties.Resources.NORMFFSS;
            }
            // The leading "\n" puts the caption on a new line. These seven captions go through
            // TrMsg here and again in the loop below, the second time with the newline included.
            // For example, "Sezioni" becomes "\n" + TrMsg("Sezioni"), and that result is
            // translated again.
            b_cdsetroad.Text = "\n" + diz.TrMsg(b_cdsetroad.Text);
            b_cdplsez.Text = "\n" + diz.TrMsg(b_cdplsez.Text);
            b_cdplsez1.Text = "\n" + diz.TrMsg(b_cdplsez1.Text);
            b_calcsez.Text = "\n" + diz.TrMsg(b_calcsez.Text);
            b_calcprof.Text = "\n" + diz.TrMsg(b_calcprof.Text);
            b_3dsezaut.Text = "\n" + diz.TrMsg(b_3dsezaut.Text);
            b_cd3dsa.Text = "\n" + diz.TrMsg(b_cd3dsa.Text);
            // Only Button children of tbl_cmd are touched. ButtonHelper.Define runs before each
            // caption is translated.
            foreach (Control c in tbl_cmd.Controls)
            {
                if (c is Button)
                {
                    ButtonHelper.Define(c as Button);
                    c.Text = diz.TrMsg(c.Text);
                }
            }
        }

        private void B_cd3dsa_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("cd3dsa\n");
        }

        private void B_zoom_Click(object sender, EventArgs e)
        {
            // Unlike the other buttons, zoom sends no command string.
            ZoomTrCallBack();
        }

        private void B_trselpoly_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("trselpoly\n");
        }

        private void B_trsel_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("trsel\n");
        }

        private void B_cdmpoly_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("cdmpoly\n");
        }

        private void B_calcsez_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("calcsez\n");
        }

        private void B_calcprof_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("calcprof\n");
        }

        private void B_plprog_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("plprog\n");
        }

        private void B_cdplsez1_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("cdplsez1\n");
        }

        private void B_cdplsez_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("cdplsez\n");
        }

        private void B_calcrot_Click(object sender, EventArgs e)
        {
            // isRail is fixed at construction, so this button always sends the same command for
            // the life of the control.
            if (!isRail)
            {
                LaunchCommandCallBack("calcrot\n");
            }
            else
            {
                LaunchCommandCallBack("calcelev\n");
            }

        }

        private void B_3dsezaut_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("3dsezaut\n");
        }

        private void B_cdsetroad_Click(object sender, EventArgs e)
        {
            if (!isRail)
            {
                LaunchCommandCallBack("cdsetroad\n");
            }
            else
            {
                LaunchCommandCallBack("cdsetrail\n");
            }

        }
        /// <summary>
        /// Receives the command text with its trailing newline, e.g. "calcsez\n".
        /// </summary>
        public delegate void LaunchCommandDelegate(string cmd);
        public delegate void ZoomTrDelegate();
    }
}
