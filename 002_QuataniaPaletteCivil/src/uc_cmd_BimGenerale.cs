/*
 * Shows a grid of command buttons and turns each click into a command string passed to the host.
 * The constructor builds the designer layout, hooks one click handler per named button, translates
 * those buttons' captions and then runs ButtonHelper.Define on every button in the grid. Each
 * handler sends its command name followed by a newline through LaunchCommandCallBack, so the host
 * must assign that callback before the user can click.
 */
using Quatania.PaletteSurvey;
using System;
using System.Windows.Forms;

namespace Quatania.PaletteCivil
{
    public partial class uc_cmd_BimGenerale : UserControl
    {
    /// <summary>
    /// The host receives the full command text, newline included, and decides how to run it; an
    /// unassigned callback makes any click throw a NullReferenceException.
    /// </summary>
    public delegate void LaunchCommandDelegate(string cmd);
    public LaunchCommandDelegate LaunchCommandCallBack;
    public delegate void ZoomTrDelegate();
    public ZoomTrDelegate ZoomTrCallBack;
        public uc_cmd_BimGenerale(TranslationManager diz)
        {
            // Must come first: it creates the buttons that the handler wiring and the caption
            // translation below read and write.
            InitializeComponent();
            this.b_cd3dobj.Click += B_cd3dobj_Click;
            this.b_cdbimclas.Click += B_cdbimclas_Click;
            this.b_cdbimmat.Click += B_cdbimmat_Click;
            this.b_cdbimpqman.Click += B_cdbimpqman_Click;
            this.b_cdbimpqset.Click += B_cdbimpqset_Click;
            this.b_cdbimvol.Click += B_cdbimvol_Click;
            this.b_cddef3dobj.Click += B_cddef3dobj_Click;
            this.b_cddef3dobjs.Click += B_cddef3dobjs_Click;
            this.b_cdinsert3dobj.Click += B_cdinsert3dobj_Click;
            this.b_cdsweepsez.Click += B_cdsweepsez_Click;

            this.b_cdbimset.Click += B_cdbimset_Click;
            this.b_cdbimspaces.Click += B_cdbimspaces_Click;

            this.b_cdbimsign.Click += B_cdbimsign_Click;
            #region tr button
            // The Italian caption set by the designer is the lookup key for TrMsg, and the result
            // replaces it, so translating the same caption twice would look up text that is
            // already translated.
            b_cd3dobj.Text = diz.TrMsg(b_cd3dobj.Text);
            b_cdbimclas.Text = diz.TrMsg(this.b_cdbimclas.Text);
            b_cdbimmat.Text = diz.TrMsg(this.b_cdbimmat.Text);
            b_cdbimpqman.Text = diz.TrMsg(this.b_cdbimpqman.Text);
            b_cdbimpqset.Text = diz.TrMsg(this.b_cdbimpqset.Text);
            b_cdbimvol.Text = diz.TrMsg(this.b_cdbimvol.Text);
            b_cddef3dobj.Text = diz.TrMsg(this.b_cddef3dobj.Text);
            b_cddef3dobjs.Text = diz.TrMsg(this.b_cddef3dobjs.Text);
            b_cdinsert3dobj.Text = diz.TrMsg(this.b_cdinsert3dobj.Text);
            b_cdsweepsez.Text = diz.TrMsg(this.b_cdsweepsez.Text);


            b_cdbimset.Text = diz.TrMsg(this.b_cdbimset.Text);
            b_cdbimspaces.Text = diz.TrMsg(this.b_cdbimspaces.Text);

            b_cdbimsign.Text = diz.TrMsg(this.b_cdbimsign.Text);
            #endregion tr button
            // Going through tbl_cmd.Controls reaches every button in the grid, including button2
            // and button3, which get no handler or translation above.
            foreach (Control ct in tbl_cmd.Controls)
            {
                if(ct is Button)
                ButtonHelper.Define(ct as Button);
            }
        }

        private void B_cddef3dobjs_Click(object sender, EventArgs e)
        {
            // Adding the char '\n' to the string gives "cddef3dobjs\n", the same text as the
            // string literals used in the last three handlers.
            LaunchCommandCallBack("cddef3dobjs"+'\n');
        }

        private void B_cdsweepsez_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("cdsweepsez" + '\n');
        }

        private void B_cdinsert3dobj_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("cdinsert3dobj" + '\n');
        }

        private void B_cddef3dobj_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("cddef3dobj" + '\n');
        }

        private void B_cdbimvol_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("cdbimvol" + '\n');
        }

        private void B_cdbimpqset_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("cdbimpqset" + '\n');
        }

        private void B_cdbimpqman_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("cdbimpqman" + '\n');
        }

        private void B_cdbimmat_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("cdbimmat" + '\n');
        }

        private void B_cdbimclas_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("cdbimclas" + '\n');
        }

        private void B_cd3dobj_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("cd3dobj" + '\n');
        }

        private void B_cdbimset_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("cdbimset\n");
        }

        private void B_cdbimspaces_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("cdbimspaces\n");
        }

        private void B_cdbimsign_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("cdbimsign\n");
        }
    }
}
