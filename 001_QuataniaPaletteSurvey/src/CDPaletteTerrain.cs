/*
 * A terrain panel for a CAD palette set groups piano quotato (PQ) point management, DTM and
 * contour-line creation, point-cloud commands and polyline and point utilities. The constructor
 * reads the XML settings, builds the designer layout, fills the lists in Init, wires the handlers
 * and then translates every caption through the TranslationManager. Most buttons either send a
 * command string to the CAD command line through CADFactory or call UtilityPQ and UtilityDTM, and
 * two native entry points build DTMs and contours directly. Layer names are formed from a
 * user-entered base plus a "-DTM" or "-ISO" suffix. On/off state is kept in each control's Tag as
 * 1 or 0. Once the PaletteSet property is assigned, document switches reload the lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Windows;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDPalette;
using Quatania.ProjectManager;
using WaitWnd;

namespace Quatania.PaletteSurvey
{
    /// <summary>
    /// The control implements ICDPaletteSet so a CDPaletteSet can host it. Its own state lives in
    /// the fields below, and the controls' Tags hold the on/off flags that the handlers read and
    /// flip.
    /// </summary>
    public class CDPaletteTerrain : UserControl, ICDPaletteSet
    {
        #region DLL Imports

        /// <summary>
        /// Native entry point that draws contour lines from the DTM on layerDtm onto layerIso.
        /// CharSet.Unicode together with LPWStr passes both layer names as UTF-16 string pointers.
        /// b_CreaIso_Click passes both names with their suffixes already appended, plus the
        /// equidistance, the curve step and the smoothing values it has worked out.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("isoipse.arx", EntryPoint = "CreaIsoipseFromMgd", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void CreaIsoipseFromMgd([MarshalAs(UnmanagedType.LPWStr)] string layerIso, [MarshalAs(UnmanagedType.LPWStr)] string layerDtm, double _qmax, double qmin, double _eq, int _passsoCurveA, double _tens, int _steps, double _ht);

        /// <summary>
        /// Native entry point that builds a DTM. CreaDTM passes the bare base name from
        /// cb_layerDTM, without the "-DTM" suffix it uses when creating the layer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("cd_pb.arx", EntryPoint = "CreaDTMFromMgd", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void CreaDtmFromMgd([MarshalAs(UnmanagedType.LPWStr)] string layer);
        #endregion


        /// <summary>
        /// Document the panel acts on. It is replaced on every DwgBecameCurrent event, so it
        /// follows the active drawing.
        /// </summary>
        Document dwg;
        /// <summary>
        /// Hosting palette set. It stays null until the PaletteSet setter runs, and SizeChanged and
        /// the document events do nothing before then.
        /// </summary>
        CDPaletteSet _parent;
        /// <summary>
        /// PQ names as loaded by UtilityPQ. This list is kept in step with tscb_pq, whose items are
        /// the translated "Tutti" entry followed by these names, so combo index i &gt; 0 maps to
        /// pianiQuotati[i - 1].
        /// </summary>
        List<string> pianiQuotati = new List<string>();

        /// <summary>
        /// Translator used for every caption, tooltip and message, and also to produce the "Tutti"
        /// and "TERRENO" strings that the code compares against.
        /// </summary>
        TranslationManager diz;

	    /// <summary>
	    /// Contour settings (smoothing, interpolation, label height, curve step) read from
	    /// settingFile and saved back when the settings dialog returns OK.
	    /// </summary>
	    Settings settings;

	    /// <summary>
	    /// Fixed en-US culture for all number parsing and formatting, so input such as "1.5" always
	    /// uses a dot whatever the user's locale is. The constructor also clears its group
	    /// separator.
	    /// </summary>
	    System.Globalization.CultureInfo cu = new System.Globalization.CultureInfo("en-US");
	    /// <summary>
	    /// Folder returned by CDProjectManager. The scale file, the contour settings file and the
	    /// contour colour file are all built by plain concatenation onto it, so the value needs its
	    /// trailing separator.
	    /// </summary>
	    string pathcd = "";
	    /// <summary>
	    /// File from which the drawing scale is read and to which tb_Validating writes a new scale.
	    /// </summary>
	    string pathCDPXset = "";
        /// <summary>
        /// Scale denominator shown as "Scala 1:". _hud is derived from it together with _hmm.
        /// </summary>
        double _scala = 1000;
        /// <summary>
        /// Value shown under the label "h [mm]". It is read from and written to UtilityPQ.
        /// </summary>
        double _hmm  = 1.8;
        /// <summary>
        /// Value shown as "h[u.d.]". It is always _hmm * 1000 / _scala, so 1.8 at scale 1000 gives
        /// 1.8, and at scale 500 it gives 3.6.
        /// </summary>
        double _hud = 1.8 ;
	    /// <summary>
	    /// Shared tooltip, used both for hover hints and for the two-second validation messages
	    /// shown next to a control.
	    /// </summary>
	    ToolTip tt = new ToolTip();

        /// <summary>
        /// Name of the PQ whose layer states were last read into the on/off menu. tsm_onoff_Click
        /// compares it with the combo text to skip re-reading when the selection has not changed.
        /// </summary>
        string currentPQ = "";

        /// <summary>
        /// DTM names from UtilityDTM.LoadElencoDTM, used to fill cb_dtmIso and, in the full panel,
        /// cb_layerDTM.
        /// </summary>
        List<string> listDTM = new List<string>();
        /// <summary>
        /// Contour layer names from UtilityDTM.LoadElencoISO, reloaded each time cb_layIso is
        /// clicked.
        /// </summary>
        List<string> listISO = new List<string>();
	    /// <summary>
	    /// Path of the XML file that holds settings.
	    /// </summary>
	    string settingFile = "";

	    /// <summary>
	    /// True for the full panel. When false, the DTM combos are locked to the single translated
	    /// "TERRENO" entry and the handlers that reload the DTM and contour lists return early.
	    /// </summary>
	    bool full = true;
        /// <summary>
        /// When false, Init collapses row index 2 of the utilities table.
        /// </summary>
        bool cave = false;

        /// <summary>
        /// Steps run in a fixed order: the controls must exist before the settings and renderers
        /// are applied, and Init fills the combos before most event handlers are attached.
        /// Translation comes last so that it reaches every control and menu.
        /// </summary>
        public CDPaletteTerrain(TranslationManager _diz, Document _dwg, bool _full, bool _isCave)
        {
            // Creates all child controls. Every later line in the constructor touches them.
            InitializeComponent();
            diz = _diz;
            dwg = _dwg;
            full = _full;
            cave = _isCave;

            // Every file path below is built from this folder, so it is resolved first.
            pathcd = CDProjectManager.Utils().GetCDPath();
            pathCDPXset = pathcd + "CD-PX.set";
            // With no group separator, "N0" formats 12000 as "12000" rather than "12,000", so
            // tb_scala shows a value that parses straight back.
            cu.NumberFormat.NumberGroupSeparator = "";
            settingFile = pathcd + "CdPaletteSurvey.set";
            // If ReadXML yields null, a default Settings object is used, so settings is never null
            // after the constructor.
            settings = (Settings)ObjectSerializer.ReadXML(new Settings(), settingFile);
            if (settings == null)
            {
                settings = new Settings();
            }

            // Hover hints appear after half a second, as plain rectangles rather than balloons.
            tt.InitialDelay = 500;
            tt.IsBalloon = false;


            // Gives the four tool strips the custom ToolStripOverride renderer.
            this.ts_main.Renderer = new ToolStripOverride();
            this.toolStripUp.Renderer = new ToolStripOverride();
            this.toolStripColorVis.Renderer = new ToolStripOverride();
            this.toolStripCommandsPQ.Renderer = new ToolStripOverride();

            // Init runs before Tscb_pq_SelectedIndexChanged and cb_layerDTM_SelectedIndexChanged
            // are attached, so its own SelectedIndex assignments do not trigger those handlers.
            // That is why Init disables tsb_renamePQ itself.
            Init();


            // The designer wires other handlers (close, on/off items, colour items, the dimension
            // boxes, cb_dtmIso), and the lines below add the remaining ones.
            Paint += CDPaletteTerrain_Paint;
            tsb_selezobj.Click += tsb_selezobj_Click;
            tsb_vistadef.Click += tsb_vistadef_Click;
            tsb_setvarcd.Click += tsb_setvarcd_Click;

            // tsb_ck_M and tsb_ck_U share one handler, which reads both checked states together.
            tsb_ck_pq.Click += Tsb_ck_pq_Click;
            tsb_ck_M.Click += Tsb_ck_MU_Click;
            tsb_ck_U.Click += Tsb_ck_MU_Click;

            // The on/off drop-down stays open while its items are clicked and closes once the
            // mouse leaves it.
            tsm_onoff.DropDown.Closing += OnOffDropDown_Closing;
            tsm_onoff.DropDown.MouseLeave += DropDown_MouseLeave;

            // Each of these PQ buttons sends one fixed command string.
            tsb_inspnt.Click += b_inspnt_click;
            tsb_cddatte.Click += b_cddatte_click;
            tsb_cdpqt.Click += b_cdpqt_click;
            tsb_modqp.Click += b_modqp_click;
            tsb_renamePQ.Click += b_renamePQ_click;

            // Clicking the PQ combo reloads its items, and the selection change only toggles the
            // rename button.
            tscb_pq.SelectedIndexChanged += Tscb_pq_SelectedIndexChanged;
            tscb_pq.Click += Tscb_pq_Click;

            tsm_xyz.Click += Tsb_xyz_Click;
            tsm_dem.Click += Tsb_dem_Click;
            tsb_pntsost.Click += b_pntsost_Click;
            tsb_pntpoly.Click += b_pntpoly_Click;
            

            // The DTM button opens a menu on mouse-down rather than on click, and the Crea and
            // Elimina items carry the actual actions.
            b_dtm_color.Click += b_dtm_color_Click;
            b_DTM.MouseDown += b_DTM_MouseDown;
            tsmi_creaDtm.Click += CreaDTM;
            tsmi_eliminaDtm.Click += EraseDTM;

            // All DTM utility menu items and table buttons share one dispatcher that tells the
            // caller apart by comparing sender.
            cms_3dfpoly.Click += b_menu_DTM_LaunchCommand;
            cms_divdtm.Click += b_menu_DTM_LaunchCommand;
            cms_dtmpoly.Click += b_menu_DTM_LaunchCommand;
            cms_forodtm.Click += b_menu_DTM_LaunchCommand;
            cms_perimdtm.Click += b_menu_DTM_LaunchCommand;
            cms_contornoDTM.Click += b_menu_DTM_LaunchCommand;
            cms_PDTM.Click += b_menu_DTM_LaunchCommand;
            b_pol2dmod.Click += b_menu_DTM_LaunchCommand;
            b_pol3dprof.Click += b_menu_DTM_LaunchCommand;
            b_pol3dsez.Click += b_menu_DTM_LaunchCommand;
            b_extpol3d.Click += b_menu_DTM_LaunchCommand;
            b_srmod.Click += b_menu_DTM_LaunchCommand;
            b_sezsing.Click += b_menu_DTM_LaunchCommand;
            b_spiana.Click += b_menu_DTM_LaunchCommand;

            // Entering cb_layerDTM refreshes the DTM lists through the same handler that the
            // designer attaches to cb_dtmIso's Click.
            cb_layerDTM.Enter += cb_dtmIso_Click;
            cb_layerDTM.SelectedIndexChanged += cb_layerDTM_SelectedIndexChanged;
            cb_layIso.Click += cb_layIso_Click;

            // Toggles the DTM layer on and off according to b_dtm_onoff.Tag.
            b_dtm_onoff.Click += b_dtm_onoff_CLick;
            

            // The points and polylines buttons each open their own context menu, and the menu
            // items go to per-menu dispatchers.
            b_punti.MouseDown += b_punti_MouseDown;
            cms_info2p.Click += b_point_LaunchCommand;
            cms_cdfilterp.Click += b_point_LaunchCommand;
            cms_cdpntppol.Click += b_point_LaunchCommand;
            cms_tabpunti.Click += b_point_LaunchCommand;
            cms_cdcoord.Click += b_point_LaunchCommand;

            b_poly.MouseDown += b_poly_MouseDown;
            tsmi_cdpl.Click += b_poly_LaunchCommand;
            tsmi_cdpl3d.Click += b_poly_LaunchCommand;
            tsmi_offset3d.Click += b_poly_LaunchCommand;
            tsmi_cdpolfilter.Click += b_poly_LaunchCommand;
            tsmi_cdpolvxdel.Click += b_poly_LaunchCommand;
            tsmi_gjoin.Click += b_poly_LaunchCommand;
            tsmi_gjoin3d.Click += b_poly_LaunchCommand;
            tsmi_polpq.Click += b_poly_LaunchCommand;
            tsmi_pl3djoin.Click += b_poly_LaunchCommand;

            // The six point-cloud buttons all go to NuvolaLaunchCommand.
            b_cd_pcl.Click += NuvolaLaunchCommand;
            b_cd_pcle.Click += NuvolaLaunchCommand;
            b_cd_pcls.Click += NuvolaLaunchCommand;
            b_cd_pclt.Click += NuvolaLaunchCommand;
            b_cd_dtmpcl.Click += NuvolaLaunchCommand;
            b_cdextcloud.Click += NuvolaLaunchCommand;

            // The contours button opens cms_iso_draw. Both create items share b_CreaIso_Click,
            // which picks the DTM or DEM path from the sender, and both colour and label items
            // share b_Colora_Quota_Curve_Click.
            b_isoipse.MouseDown += b_isoipse_MouseDown;
            tsmi_creaIso.Click += b_CreaIso_Click;
            tsmi_creaIsoDem.Click += b_CreaIso_Click;
            tsmi_eliminaIso.Click += b_EliminaIso_Click;
            tsmi_colora_curve.Click += b_Colora_Quota_Curve_Click;
            tsmi_quota_curve.Click += b_Colora_Quota_Curve_Click;

            b_settings_iso.Click += b_setting_iso_Click;

            b_iso_onoff.Click += b_iso_onoff_Click;
            cb_layIso.SelectedIndexChanged += Cb_layIso_SelectedIndexChanged;

            // Resizing recalculates scrolling against the parent palette's height.
            this.SizeChanged += CDPaletteTerrain_SizeChanged;

            //TRADUZIONE FINESTRA
            TranslateForm.Translate(this.Controls, diz);
            // Context menus are not children in this.Controls, so each menu and tool strip is
            // translated on its own.
            TranslateForm.Translate(this.cms_dtm, diz);
            TranslateForm.Translate(this.cms_dtm_draw, diz);
            TranslateForm.Translate(this.cms_iso_draw, diz);
            TranslateForm.Translate(this.cms_poly, diz);
            TranslateForm.Translate(this.cms_punti, diz);
            TranslateForm.Translate(this.ts_main, diz);
            TranslateForm.Translate(this.toolStripUp, diz);
            TranslateForm.Translate(this.toolStripColorVis, diz);
            TranslateForm.Translate(this.toolStripCommandsPQ, diz);
        }

        #region GRAFICA E PALETTE
        /// <summary>
        /// Colours are reapplied from CDPaletteCommand on every paint, so a theme change there
        /// shows on the next repaint without any other notification.
        /// </summary>
        private void CDPaletteTerrain_Paint(object sender, PaintEventArgs e)
        {
            Color col1 = Color.FromArgb(179, 215, 243);

            //Alterno i colori BG e FG per gb_pq e per ts_main necessari per evitare che l'autoscroll scazzi il menu dropdown
            sc_1.BackColor = CDPaletteCommand.BgColor;
            // The split containers take the palette background as well, so no system-coloured gaps
            // show between panels.
            sc_2.BackColor = CDPaletteCommand.BgColor;
            sc_main.BackColor = CDPaletteCommand.BgColor;

            toolStripUp.BackColor = CDPaletteCommand.BgColor2;
            toolStripUp.ForeColor = CDPaletteCommand.FgColor;

            gb_pq.BackColor = CDPaletteCommand.BgColor;
            gb_pq.ForeColor = CDPaletteCommand.FgColor;
            ts_main.BackColor = CDPaletteCommand.BgColor;
            ts_main.ForeColor = CDPaletteCommand.FgColor;
            tscb_pq.BackColor = CDPaletteCommand.BgColor;
            tscb_pq.ForeColor = CDPaletteCommand.FgColor;

            gb_dim.ForeColor = CDPaletteCommand.FgColor;
            gb_color.ForeColor = CDPaletteCommand.FgColor;
            toolStripColorVis.BackColor = CDPaletteCommand.BgColor;
            tsm_onoff.ForeColor = Color.Black;
            tsm_color.ForeColor = Color.Black;

            toolStripCommandsPQ.BackColor = CDPaletteCommand.BgColor4;
            gb_commandsPQ.ForeColor = CDPaletteCommand.FgColor;

            //DIM
            ButtonHelper.Define(b_hpnt, false);
            // ButtonHelper.Define is applied on every paint. The second argument is true only for
            // b_DTM, b_isoipse, b_punti, b_poly and b_menu_DTM, which are the buttons that open
            // context menus.
            ButtonHelper.Define(b_scala, false);

            //DTM e ISO
            gb_dtm_curve.ForeColor = CDPaletteCommand.FgColor;
            gb_dtm.ForeColor = CDPaletteCommand.FgColor;
            gb_isoipse.ForeColor = CDPaletteCommand.FgColor;            
            gb_nuvole.ForeColor = CDPaletteCommand.FgColor;
            gb_util_dtm.ForeColor = CDPaletteCommand.FgColor;
            cb_layerDTM.ForeColor = Color.Black;
            cb_dtmIso.ForeColor = Color.Black;
            cb_layIso.ForeColor = Color.Black;
            tb_eq.ForeColor = Color.Black;


            // Only buttons are styled; labels and other controls in the table panels below are
            // skipped by the type checks.
            ButtonHelper.Define(b_DTM, true);
            ButtonHelper.Define(b_isoipse, true);
            ButtonHelper.Define(b_dtm_onoff, false);
            ButtonHelper.Define(b_settings_iso, false);

            ButtonHelper.Define(b_iso_onoff, false);

            // Styles each point-cloud button without listing them by name, so a button added to
            // tlp_nuvola is picked up.
            foreach (Control c in tlp_nuvola.Controls)
            {
                if (c is Button)
                {
                    ButtonHelper.Define((Button)c, false);
                }
            }

            gb_util_dtm.ForeColor = CDPaletteCommand.FgColor;
            foreach(Control c in tlp_utilita.Controls)
            {
                if(c is Button)
                {
                    ButtonHelper.Define((Button)c, false);
                }
            }
            // Buttons that open context menus get the same true flag as b_DTM and b_isoipse.
            ButtonHelper.Define(b_punti, true);
            ButtonHelper.Define(b_poly, true);
            ButtonHelper.Define(b_menu_DTM, true);
        }

        /// <summary>
        /// Handles a palette shorter than the control, whose MinimumSize is 300x780.
        /// </summary>
        private void CDPaletteTerrain_SizeChanged(object sender, EventArgs e)
        {
            // Before a palette set is attached there is no height to compare against.
            if(_parent == null)
            {
                return;
            }

            // When the palette is shorter, sc_2 is undocked and sc_1.Panel2 scrolls instead of
            // shrinking its content.
            if(_parent.Size.Height < this.Height)
            {
                sc_2.Dock = DockStyle.None;
                sc_1.Panel2.AutoScroll = true;

                // The margin is 800 minus the palette height plus 5, so a 600-pixel palette gives
                // 205.
                int margin = 800 - _parent.Size.Height + 5;
                sc_1.Panel2.SetAutoScrollMargin(0, margin);
            }
            else
            {
                // With enough room, sc_2 fills the panel again and scrolling is turned off.
                sc_2.Dock = DockStyle.Fill;
                sc_1.Panel2.AutoScroll = false;  
            }
        }

        /// <summary>
        /// Lets the host rerun the scroll layout, for example after the palette is resized or
        /// shown, without a real SizeChanged event.
        /// </summary>
        public void SetSutoscroll()
        {
            CDPaletteTerrain_SizeChanged(this, new EventArgs());
        }

        #region INTERFACE

        /// <summary>
        /// The translated "TERRENO" string serves both as the label text and as the key that Close
        /// passes to RemovePalette.
        /// </summary>
        public string PaletteName
        {
            get { return diz.TrMsg("TERRENO"); }
        }

        /// <summary>
        /// Returns the hosting palette set, which stays null until it is assigned.
        /// </summary>
        public CDPaletteSet PaletteSet
        {
            get
            {
                return _parent;
            }

            set
            {
                _parent = value;
                // Every assignment subscribes to the assigned set's document events, and no
                // handler is removed here.
                _parent.DwgBecameCurrent += _parent_DwgBecameCurrent;
                _parent.DwgDestroyed += _parent_DwgDestroyed;
            }
        }

        private void _parent_StateChanged(object sender, PaletteSetStateEventArgs e)
        {
            if (_parent != null && _parent.Visible)
            {
                StateEventIndex newState = e.NewState;
            }
        }

        bool paletteRemoved = false;
        /// <summary>
        /// Runs when another drawing becomes current. The panel retargets to that document and
        /// reloads its lists, but it does nothing once Close has removed it from the set.
        /// </summary>
        private void _parent_DwgBecameCurrent(object sender, DocumentCollectionEventArgs e)
        {
            // Close sets this flag, which stops later document events from showing the palette
            // again.
            if (paletteRemoved == true)
                return;
            // dwg is replaced before the null checks run, so it can hold a document whose Database
            // is null.
            dwg = e.Document;
            if (dwg == null || dwg.Database == null)
                return;
            // The palette set is shown again here, after DwgDestroyed may have hidden it.
            if (_parent != null)
            {
                _parent.Visible = true;
                // The set and DTM lists are reloaded only when the new document is the active one,
                // the DTM lists only in the full panel, as the reduced one keeps its "TERRENO" entry.
                if (dwg.IsActive)
                {
                    UpdatePianiQuotati();
                    if (full)
                        UpdateLayDTM();
                }
            }
        }

        /// <summary>
        /// Hides the palette set when the last document closes, that is, when the manager no longer
        /// has an active MDI document.
        /// </summary>
        private void _parent_DwgDestroyed(object sender, DocumentDestroyedEventArgs e)
        {
            if (_parent != null && _parent.GetDwgManager().MdiActiveDocument == null)
                _parent.Visible = false;
        }

        /// <summary>
        /// Removes the palette by its translated name and sets paletteRemoved, which stops later
        /// document events from acting.
        /// </summary>
        public void Close()
        {
            if (_parent != null)
            {
                _parent.RemovePalette(PaletteName);
                paletteRemoved = true;
            }
        }

        #endregion INTERFACE

        #endregion GRAFICA E PALETTE

        #region FUNZIONI

        /// <summary>
        /// Fills the PQ combo, the dimension boxes, the visibility menu state and the DTM and
        /// contour fields, then applies fonts and the cave-only layout. The constructor calls it
        /// once.
        /// </summary>
        private void Init()
        {
            // The toolbar label shows the translated palette name.
            tsl_terreno.Text = PaletteName;


            //PQ
            UtilityPQ.LoadElencoPianiQuotati(ref pianiQuotati);
            // Index 0 is always the translated "Tutti" entry, and every handler treats
            // SelectedIndex 0 as all PQs.
            this.tscb_pq.Items.Add(diz.TrMsg("Tutti"));
            foreach (string s in pianiQuotati)
            {
                this.tscb_pq.Items.Add(s);
            }
            // Selecting index 0 here does not enable renaming, because
            // Tscb_pq_SelectedIndexChanged is not attached yet.
            this.tscb_pq.SelectedIndex = 0;
            currentPQ = diz.TrMsg("Tutti");
            // Renaming applies only to a single PQ, so it starts disabled while "Tutti" is
            // selected.
            this.tsb_renamePQ.Enabled = false;

            // The scale comes from the CD-PX.set file, while h [mm] comes from UtilityPQ.
            _scala = UtilityPQ.LeggiScala(pathCDPXset);
            this.tb_scala.Text = _scala.ToString("N0", cu);

            // Loads the current h [mm] value from UtilityPQ.
            _hmm = UtilityPQ.GetHmm();
            this.tb_hmm.Text = _hmm.ToString("N2", cu);


            // Derived value: with _hmm 2.0 and _scala 2000 this gives 2.0 * 1000 / 2000 = 1.0,
            // shown as "1.00".
            _hud = (_hmm * 1000) / _scala;
            this.tb_hud.Text = _hud.ToString("N2", cu);

            tt.SetToolTip(b_hpnt, diz.TrMsg("Dimensioni singoli attributi"));

            tt.SetToolTip(b_DTM, diz.TrMsg("Crea DTM"));

            tt.SetToolTip(b_isoipse, diz.TrMsg("Crea curve di livello"));
            
            tt.SetToolTip(b_menu_DTM, diz.TrMsg("Utilità"));
            tt.SetToolTip(b_settings_iso, diz.TrMsg("Imposta curve di livello"));

            //COLORI
            tsm_vis_codice.Tag = 1;
            // Tag 1 means on. OnOff_Click reads the Tag to decide which way to toggle, so each Tag
            // and its image must agree.
            tsm_vis_simbolo.Tag = 1;
            tsm_vis_desc.Tag = 1;
            tsm_vis_quota.Tag = 1;
            tsm_vis_nome.Tag = 1;
            tsm_vis_All.Tag = 1;

            // The switch images match the Tags set just above.
            tsm_vis_All.Image = (Image)(Properties.Resources.switch_on);
            tsm_vis_simbolo.Image = (Image)(Properties.Resources.switch_on);
            tsm_vis_nome.Image = (Image)(Properties.Resources.switch_on);
            tsm_vis_quota.Image = (Image)(Properties.Resources.switch_on);
            tsm_vis_codice.Image = (Image)(Properties.Resources.switch_on);
            tsm_vis_desc.Image = (Image)(Properties.Resources.switch_on);

            //DTM
            cb_layerDTM.Text = diz.TrMsg("TERRENO");

            //ICONE PANNELLO AS SMALL
            if (!full)
            {
                // In the reduced panel both DTM combos become DropDownList with the single
                // "TERRENO" entry, so the user cannot type another layer name.
                cb_layerDTM.DropDownStyle = ComboBoxStyle.DropDownList;
                cb_layerDTM.Items.Add(diz.TrMsg("TERRENO"));
                cb_layerDTM.SelectedIndex = 0;
                cb_dtmIso.DropDownStyle = ComboBoxStyle.DropDownList;
                cb_dtmIso.Items.Add(diz.TrMsg("TERRENO"));
                cb_dtmIso.SelectedIndex = 0;

                // The reduced panel also hides the forodtm and perimdtm items of the DTM utility
                // menu.
                cms_forodtm.Visible = false;
                cms_perimdtm.Visible = false;
            }

            //ISO
            cb_layIso.Text = diz.TrMsg("");
            // Default equidistance, written with a dot so that it parses with the en-US culture.
            tb_eq.Text = "1.0";
            // Fills cb_dtmIso from the DTM list. In the reduced panel these names follow the
            // "TERRENO" entry.
            UtilityDTM.LoadElencoDTM(ref listDTM);
            foreach (string s in listDTM)
            {
                cb_dtmIso.Items.Add(s);
            }
            // With no DTMs the combo has no selection; otherwise the first DTM is selected and its
            // name becomes the default contour layer name.
            if (listDTM.Count == 0)
            {
                cb_dtmIso.SelectedIndex = -1;
            }
            else
            {
                cb_dtmIso.SelectedIndex = 0;
                // Contour and DTM layers share the base name by default, so "X" leads to "X-DTM"
                // and "X-ISO".
                cb_layIso.Text = cb_dtmIso.Text;
            }

            //FONT 
            gb_pq.Font = new Font(this.Font, FontStyle.Bold);
            // Group box captions are bold while their child controls take the fonts set below.
            gb_pq.ForeColor = Color.Blue;
            // The children of gb_pq take the font and colour of the group box's parent.
            foreach (Control c in gb_pq.Controls)
            {
                // c.Parent.Parent skips gb_pq and reads from sc_1.Panel1, so these children get
                // the panel's regular font rather than the bold caption font.
                c.Font = c.Parent.Parent.Font;
                c.ForeColor = c.Parent.Parent.ForeColor;
            }

            // Only the MODELLI and UTILITA' group boxes are bold; the three inner groups keep the
            // regular font.
            gb_dtm_curve.Font = new Font(this.Font, FontStyle.Bold);
            gb_dtm.Font = new Font(this.Font, FontStyle.Regular);
            gb_isoipse.Font = new Font(this.Font, FontStyle.Regular);
            gb_nuvole.Font = new Font(this.Font, FontStyle.Regular);
            foreach (Control c in gb_dtm.Controls)
            {
                c.Font = this.Font;
                c.ForeColor = CDPaletteCommand.FgColor;
            }
            foreach (Control c in gb_isoipse.Controls)
            {
                c.Font = this.Font;
                c.ForeColor = CDPaletteCommand.FgColor;
            }
            foreach (Control c in gb_nuvole.Controls)
            {
                c.Font = this.Font;
                c.ForeColor = CDPaletteCommand.FgColor;
            }

            gb_util_dtm.Font = new Font(this.Font, FontStyle.Bold);
            foreach (Control c in gb_util_dtm.Controls)
            {
                c.Font = c.Parent.Parent.Font;
                c.ForeColor = c.Parent.Parent.ForeColor;
            }

            // Starts the DTM colour swatch at pure green with no caption. CreaDTM uses this
            // BackColor as the new layer's colour.
            b_dtm_color.BackColor = Color.FromArgb(0, 255, 0);
            b_dtm_color.FlatStyle = FlatStyle.Flat;
            b_dtm_color.Text = "";

            // Both lamp buttons start as on, matching their designer image.
            b_dtm_onoff.Tag = 1;
            b_iso_onoff.Tag = 1;

            //DISABILITAZIONE UTILITA CAVE
            if (!cave)
            {
                // Without the cave option, row index 2 of the utilities table gets height 0. That
                // is the row where b_spiana sits and where b_sezsing and b_srmod start.
                tlp_utilita.RowStyles[2].Height = 0;
            }
        }

        private void SetFormColors(Control _control, bool dark)
        {
            foreach (Control c in _control.Controls)
            {
                if (c is TextBox)
                {

                }
                foreach (Control cc in c.Controls)
                {
                    SetFormColors(cc, true);
                }
            }

        }

        /// <summary>
        /// Every CAD action below first checks this and silently does nothing when CD is not
        /// initialized.
        /// </summary>
        private bool IsInit()
        {
            return CDProjectManager.IsCDInizializzato();
        }

        /// <summary>
        /// Aggiornamento elenco pq da file
        /// </summary>
        private void UpdatePianiQuotati()
        {
            // Rebuilds the list and combo from scratch, so clicking the combo always lands back on
            // "Tutti" before the user picks from the drop-down.
            if (this.tscb_pq.Items == null)
            {
                return;
            }
            // Both the combo and the list are cleared before reloading, so the index mapping
            // between them stays intact.
            this.tscb_pq.Items.Clear();
            pianiQuotati.Clear();
            // Reloads the PQ names from UtilityPQ into the list just cleared.
            UtilityPQ.LoadElencoPianiQuotati(ref pianiQuotati);
            this.tscb_pq.Items.Add(diz.TrMsg("Tutti"));
            foreach (string s in pianiQuotati)
            {
                this.tscb_pq.Items.Add(s);
            }
            // Returning to "Tutti" also resets currentPQ, so the next opening of the on/off menu
            // with a specific PQ re-reads its state.
            this.tscb_pq.SelectedIndex = 0;
            currentPQ = diz.TrMsg("Tutti");

            // This assignment does not raise SelectionChanged logic for the button, so it is
            // disabled explicitly.
            this.tsb_renamePQ.Enabled = false;

            //SETTAGGIO STATO PIANI QUOTATI
            tsm_vis_codice.Tag = 1;
            // All toggles reset to on, and their state for a specific PQ is read again later by
            // ReadLayersState.
            tsm_vis_simbolo.Tag = 1;
            tsm_vis_desc.Tag = 1;
            tsm_vis_quota.Tag = 1;
            tsm_vis_nome.Tag = 1;
            tsm_vis_All.Tag = 1;

            tsm_vis_All.Image = (Image)(Properties.Resources.switch_on);
            tsm_vis_simbolo.Image = (Image)(Properties.Resources.switch_on);
            tsm_vis_nome.Image = (Image)(Properties.Resources.switch_on);
            tsm_vis_quota.Image = (Image)(Properties.Resources.switch_on);
            tsm_vis_codice.Image = (Image)(Properties.Resources.switch_on);
            tsm_vis_desc.Image = (Image)(Properties.Resources.switch_on);
        }

        /// <summary>
        /// Reloads the DTM names into both DTM combos and keeps each combo's current text when that
        /// name still exists.
        /// </summary>
        private void UpdateLayDTM()
        {
            // Checks the Items collections of the two combos before touching them.
            if (this.cb_dtmIso.Items == null || cb_layerDTM.Items == null)
            {
                return;
            }

            // The texts are saved before clearing, because clearing the items drops the selection.
            string temp1 = cb_layerDTM.Text;
            string temp2 = cb_dtmIso.Text;


            // Both combos are rebuilt from the same list, so they always offer the same names.
            listDTM.Clear();
            cb_dtmIso.Items.Clear();
            cb_layerDTM.Items.Clear();
            UtilityDTM.LoadElencoDTM(ref listDTM);
            foreach (string s in listDTM)
            {
                cb_dtmIso.Items.Add(s);
                cb_layerDTM.Items.Add(s);
            }

            // With no DTMs both selections are cleared. Otherwise a previous name is restored only
            // if it is still in the list, so a deleted DTM is not shown as selected.
            if (listDTM.Count == 0)
            {
                cb_dtmIso.SelectedIndex = -1;
                cb_layerDTM.SelectedIndex = -1;
            }
            else
            {
                // Puts the saved cb_layerDTM text back only when that DTM is still in the reloaded
                // list.
                if (listDTM.Contains(temp1))
                {
                    cb_layerDTM.Text = temp1;
                }
                if (listDTM.Contains(temp2))
                {
                    cb_dtmIso.Text = temp2;
                }
            }
        }

        /// <summary>
        /// Invio comando command line in command manager
        /// </summary>
        /// <param name="msg"></param>
        private void SendCommandLine(string msg)
        {
            // Every command string ends with "\n", which acts as Enter on the CAD command line.
            CADFactory.GetGeneralUtils().SendToExecute(msg);
        }

        /// <summary>
        /// Comando Regen
        /// </summary>
        private void Regen()
        {
            // Redraws the drawing so that layer visibility and colour changes show.
            SendCommandLine("_regen\n");
        }

        /// <summary>
        /// Aggiornamento variabili on/off colori in base allo stato 
        /// Evento al cambio di pq con aggiornamento stato 
        /// Se il pq è tutti lo stato è impostato sulle variabili gia acquisite, quindi lo stato è quello dell'ultimo pq cliccato
        /// </summary>
        private void ReadLayersState()
        {
            //current è il pq selezionato in questo momento
            string pq = this.tscb_pq.Text;
            // Recording the PQ here is what lets tsm_onoff_Click skip re-reading while the
            // selection is unchanged.
            currentPQ = pq;

            //settaggio on/off come default
            tsm_vis_All.Image = (Image)(Properties.Resources.switch_on);
            // Every toggle starts as on, so for "Tutti" no query is made and all six show on.
            tsm_vis_All.Tag = 1;
            tsm_vis_simbolo.Image = (Image)(Properties.Resources.switch_on);
            tsm_vis_simbolo.Tag = 1;
            tsm_vis_nome.Image = (Image)(Properties.Resources.switch_on);
            tsm_vis_nome.Tag = 1;
            tsm_vis_quota.Image = (Image)(Properties.Resources.switch_on);
            tsm_vis_quota.Tag = 1;
            tsm_vis_codice.Image = (Image)(Properties.Resources.switch_on);
            tsm_vis_codice.Tag = 1;
            tsm_vis_desc.Image = (Image)(Properties.Resources.switch_on);
            tsm_vis_desc.Tag = 1;


            // Only a specific PQ has stored layer states. The flags start true, so a flag that
            // LayersStatePQ leaves untouched counts as on.
            if (pq != diz.TrMsg("Tutti"))
            {
                bool all = true;
                bool simbolo = true;
                bool nome = true;
                bool quota = true;
                bool codice = true;
                bool desc = true;
                // Fills the six ref flags from the stored layer states of that PQ.
                UtilityPQ.LayersStatePQ(pq, ref all, ref simbolo, ref nome, ref quota, ref codice, ref desc);
                // Each false flag switches its item's image and Tag to off. The two must change
                // together because OnOff_Click reads the Tag.
                if (!all)
                {
                    tsm_vis_All.Image = (Image)(Properties.Resources.switch_off);
                    tsm_vis_All.Tag = 0;
                }
                if (!simbolo)
                {
                    tsm_vis_simbolo.Image = (Image)(Properties.Resources.switch_off);
                    tsm_vis_simbolo.Tag = 0;
                }
                if (!nome)
                {
                    tsm_vis_nome.Image = (Image)(Properties.Resources.switch_off);
                    tsm_vis_nome.Tag = 0;
                }
                if (!quota)
                {
                    tsm_vis_quota.Image = (Image)(Properties.Resources.switch_off);
                    tsm_vis_quota.Tag = 0;
                }
                if (!codice)
                {
                    tsm_vis_codice.Image = (Image)(Properties.Resources.switch_off);
                    tsm_vis_codice.Tag = 0;
                }
                if (!desc)
                {
                    tsm_vis_desc.Image = (Image)(Properties.Resources.switch_off);
                    tsm_vis_desc.Tag = 0;
                }
            }
        }

        #endregion FUNZIONI

        #region EVENTI

        /// <summary>
        /// Closes the palette through Close, which also blocks later document events.
        /// </summary>
        private void tsb_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sends "selobj" to the command line once CD is initialized.
        /// </summary>
        private void tsb_selezobj_Click(object sender, EventArgs e)
        {
            if (!IsInit())
                return;

            // The command name plus a newline is sent as a single string.
            string s = "selobj\n";
            SendCommandLine(s);
        }

        private void tsb_vistadef_Click(object sender, EventArgs e)
        {
            if (!IsInit())
                return;

            string s = "vistadef1\n";
            SendCommandLine(s);
        }

        private void tsb_setvarcd_Click(object sender, EventArgs e)
        {
            if (!IsInit())
                return;

            string s = "cdvar\n";
            SendCommandLine(s);
        }

        /// <summary>
        /// tsb_ck_M shows or hides the models panel (sc_2.Panel1) and tsb_ck_U shows or hides the
        /// utilities panel (sc_2.Panel2), giving four cases in all.
        /// </summary>
        private void Tsb_ck_MU_Click(object sender, EventArgs e)
        {
            // Both checked states are read together because each click decides the layout from
            // both buttons.
            bool M = tsb_ck_M.Checked;
            bool U = tsb_ck_U.Checked;

            // With both checked, both panels are expanded.
            if (M && U)
            {
                this.sc_2.Visible = true;
                this.sc_2.Panel1Collapsed = false;
                this.sc_2.Panel2Collapsed = false;
            }
            else if (!M && !U)
            {
                // A SplitContainer cannot collapse both panels at once, so when neither is checked
                // the whole container is hidden instead.
                this.sc_2.Visible = false;
            }
            else if (M && !U)
            {
                // In each single-panel case Visible is set back to true first, in case the
                // previous state hid the container.
                this.sc_2.Visible = true;
                this.sc_2.Panel1Collapsed = false;
                this.sc_2.Panel2Collapsed = true;
            }
            else if (!M && U)
            {
                // Only U checked: Panel1 is collapsed and Panel2 stays open.
                this.sc_2.Visible = true;
                this.sc_2.Panel1Collapsed = true;
                this.sc_2.Panel2Collapsed = false;
            }
        }

        /// <summary>
        /// Shows or hides the PQ section, which is sc_1.Panel1.
        /// </summary>
        private void Tsb_ck_pq_Click(object sender, EventArgs e)
        {
            if (tsb_ck_pq.Checked)
            {
                this.sc_1.Panel1Collapsed = false;
            }
            else
            {
                this.sc_1.Panel1Collapsed = true;
            }
        }

        /// <summary>
        /// Closes the drop-down as soon as the pointer leaves it. This is the normal way it closes,
        /// given the cancels in the Closing handler.
        /// </summary>
        private void DropDown_MouseLeave(object sender, EventArgs e)
        {
            tsm_onoff.DropDown.Close();
        }

        /// <summary>
        /// Item clicks and application focus changes do not close the menu, so several toggles can
        /// be switched in one opening.
        /// </summary>
        private void OnOffDropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Cancelling here keeps the menu open after an item is clicked.
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                e.Cancel = true;
            }

            // Cancelling here keeps the menu open when focus moves to another application.
            if (e.CloseReason == ToolStripDropDownCloseReason.AppFocusChange)
            {
                e.Cancel = true;
            }

        }

        /// <summary>
        /// Shared by tb_scala, tb_hmm and tb_hud. It parses with the en-US culture and keeps the
        /// relation _hud = _hmm * 1000 / _scala, writing the changed source value back.
        /// </summary>
        private void tb_Validating(object sender, CancelEventArgs e)
        {
            // Senders other than the three dimension boxes are ignored.
            if (sender == tb_scala || sender == tb_hmm || sender == tb_hud)
            {
                double val = 0;
                // Text that fails to parse cancels validation, which keeps focus in the box. No
                // stored value changes in that case.
                if (!double.TryParse((sender as TextBox).Text, System.Globalization.NumberStyles.Float, cu, out val))
                {
                    // Cancelling keeps focus in the box that failed to parse.
                    e.Cancel = true;
                    return;
                }
                // A new scale is saved to CD-PX.set and _hud is recalculated, while _hmm stays
                // fixed.
                if (sender == tb_scala)
                {
                    _scala = val;
                    // Writes the new scale to the scale file.
                    UtilityPQ.SciviScala(_scala, pathCDPXset);

                    // Recalculates _hud from the unchanged _hmm and the new scale.
                    _hud = (_hmm * 1000) / _scala;
                    this.tb_hud.Text = _hud.ToString("N2", cu);
                }
                else if (sender == tb_hmm)
                {
                    // A new h [mm] value is stored through UtilityPQ, and _hud follows at the
                    // current scale.
                    _hmm = val;
                    UtilityPQ.SetHmm(_hmm);

                    _hud = (_hmm * 1000) / _scala;
                    this.tb_hud.Text = _hud.ToString("N2", cu);
                }
                else if (sender == tb_hud)
                {
                    // Entering the drawing-unit value works backwards: 3.6 at scale 500 gives _hmm
                    // = 3.6 * 500 / 1000 = 1.8, which is stored and shown.
                    _hud = val;
                    // Back-calculates _hmm from the entered value and the current scale.
                    _hmm = (_hud * _scala) / 1000;
                    UtilityPQ.SetHmm(_hmm);
                    this.tb_hmm.Text = _hmm.ToString("N2", cu);
                }
            }
        }

        /// <summary>
        /// Pressing Enter applies the value without leaving the box.
        /// </summary>
        private void tb_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key triggers the apply.
            if (e.KeyCode == Keys.Return)
            {
                // The CancelEventArgs created here is not read afterwards, so text that fails to
                // parse is simply left unapplied.
                tb_Validating(sender, new CancelEventArgs(false));
            }
        }

        /// <summary>
        /// Applies the current _hud size to the points of the selected PQ, showing a wait window
        /// during the call.
        /// </summary>
        private void b_scala_Click(object sender, EventArgs e)
        {
            if (!IsInit())
                return;

            // The CAD main window is enabled, activated and focused before the edit runs.
            CDPaletteCommand.EnableMainWindow(true);
            CDPaletteCommand.SetActiveMainWindow();
            CDPaletteCommand.SetFocusMainWindow();

            // The wait window stays up only for the duration of the synchronous EditPuntiCD call.
            WaitWndFun waitWnd = new WaitWndFun("", GIF_TYPE.type_3, Color.AliceBlue, Color.Black);
            waitWnd.Show();
            string pq = this.tscb_pq.Text;
            // "Tutti" (index 0) is passed as an empty PQ name.
            if (this.tscb_pq.SelectedIndex == 0)
                pq = "";
            // Runs the size edit with _hud as its size value.
            UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.SIZE, pq, _hud, 0, 0, 0, true, "");
            waitWnd.Close();
        }

        /// <summary>
        /// Runs a size edit with size value 0 on the selected PQ, then starts HPNT.
        /// </summary>
        private void b_hpnt_Click(object sender, EventArgs e)
        {
            if (!IsInit())
                return;

            // Acts only while the current document has a database.
            if (dwg.Database != null)
            {
                string pq = this.tscb_pq.Text;
                if (this.tscb_pq.SelectedIndex == 0)
                    pq = "";
                // Index 0 is again passed as an empty name, and 0 is passed where b_scala_Click
                // passes _hud.
                UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.SIZE, pq, 0, 0, 0, 0, true, "");
                // Sends "HPNT _p" to this document with its activation and echo flags.
                dwg.SendStringToExecute("HPNT _p \n", true, false, false);
            }
        }

        /// <summary>
        /// Picks a colour and applies it to one attribute layer of the selected PQ, or to all five
        /// for "Tutti".
        /// </summary>
        private void b_ChangeColor_Click(object sender, EventArgs e)
        {
            if (!IsInit())
                return;

            // AllowFullOpen lets the custom colour section be opened.
            ColorDialog fc = new ColorDialog();
            fc.AllowFullOpen = true;
            DialogResult dr = fc.ShowDialog();
            // Cancelling the dialog leaves every colour unchanged.
            if (dr == DialogResult.Cancel)
                return;
            Color newColor = fc.Color;

            // As elsewhere, index 0 is passed as an empty PQ name.
            string pq = this.tscb_pq.Text;
            if (this.tscb_pq.SelectedIndex == 0)
                pq = "";

            // Each menu item maps to one attribute key: simbolo "PUNTO0", nome "PUNTO1", quota
            // "PUNTO4", codice "PUNTO5", desc "PUNTO6".
            if (sender == tsm_col_simbolo)
            {
                UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.COLOR, pq, 1, newColor.R, newColor.G, newColor.B, true, "PUNTO0");
                return;
            }
            else if (sender == tsm_col_nome)
            {
                UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.COLOR, pq, 1, newColor.R, newColor.G, newColor.B, true, "PUNTO1");
                return;
            }
            else if (sender == tsm_col_quota)
            {
                UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.COLOR, pq, 1, newColor.R, newColor.G, newColor.B, true, "PUNTO4");
                return;
            }
            else if (sender == tsm_col_codice)
            {
                UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.COLOR, pq, 1, newColor.R, newColor.G, newColor.B, true, "PUNTO5");
                return;
            }
            else if (sender == tsm_col_desc)
            {
                UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.COLOR, pq, 1, newColor.R, newColor.G, newColor.B, true, "PUNTO6");
                return;
            }
            else if (sender == tsm_col_all)
            {
                // "Tutto" applies the same colour to all five keys in turn.
                UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.COLOR, pq, 1, newColor.R, newColor.G, newColor.B, true, "PUNTO0");
                UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.COLOR, pq, 1, newColor.R, newColor.G, newColor.B, true, "PUNTO1");
                UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.COLOR, pq, 1, newColor.R, newColor.G, newColor.B, true, "PUNTO4");
                UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.COLOR, pq, 1, newColor.R, newColor.G, newColor.B, true, "PUNTO5");
                UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.COLOR, pq, 1, newColor.R, newColor.G, newColor.B, true, "PUNTO6");
            }
        }

        /// <summary>
        /// Flips visibility of one point attribute, or of every attribute for "Tutto", for the
        /// selected PQ or for each known PQ, then regenerates.
        /// </summary>
        private void OnOff_Click(object sender, EventArgs e)
        {
            if (!IsInit())
                return;

            // Senders that are not menu items end up in the final else branch and return.
            ToolStripMenuItem b = sender as ToolStripMenuItem;


            //variabile in base al bottone premuto
            string which = "";
            // Maps the clicked item to the key passed to EditPuntiCD: "PUNTO" for all, then "S",
            // "N", "Q", "C" and "D".
            if (b == tsm_vis_All)
            {
                which = "PUNTO";
            }
            else if (b == tsm_vis_simbolo)
            {
                which = "S";
            }
            else if (b == tsm_vis_nome)
            {
                which = "N";
            }
            else if (b == tsm_vis_quota)
            {
                which = "Q";
            }
            else if (b == tsm_vis_codice)
            {
                which = "C";
            }
            else if (b == tsm_vis_desc)
            {
                which = "D";
            }
            else
            {
                return;
            }


            // The CAD main window is enabled, activated and focused before any edit runs.
            CDPaletteCommand.EnableMainWindow(true);
            CDPaletteCommand.SetActiveMainWindow();
            CDPaletteCommand.SetFocusMainWindow();

            // Starts an empty list of PQ names to act on.
            List<string> pqs = new List<string>();

            // With "Tutti" selected the loop runs over every loaded PQ name; otherwise over the
            // single selected one.
            if (tscb_pq.Text == diz.TrMsg("Tutti"))
            {
                // pqs refers to the pianiQuotati list itself and is only read in the loops below.
                pqs = pianiQuotati;
            }
            else
            {
                pqs.Add(tscb_pq.Text);
            }

            //controllo stato bottone
            if ((int)(b.Tag) == 1)
            {
                // Tag 1 (on) turns off the chosen key in every target PQ.
                foreach (string s in pqs)
                {
                    //Spengo il layer solo del valore stesso, gli altri rimangono invariati
                    UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.VISIBLE, s, 1, 0, 0, 0, false, which);
                    // "Tutto" also switches each of the five single attributes and updates their
                    // menu images.
                    if (b == tsm_vis_All)
                    {
                        UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.VISIBLE, s, 1, 0, 0, 0, false, "S");
                        UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.VISIBLE, s, 1, 0, 0, 0, false, "N");
                        UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.VISIBLE, s, 1, 0, 0, 0, false, "Q");
                        UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.VISIBLE, s, 1, 0, 0, 0, false, "C");
                        UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.VISIBLE, s, 1, 0, 0, 0, false, "D");

                        // Sets the images of the five single items to off.
                        tsm_vis_simbolo.Image = (Image)(Properties.Resources.switch_off);
                        tsm_vis_nome.Image = (Image)(Properties.Resources.switch_off);
                        tsm_vis_quota.Image = (Image)(Properties.Resources.switch_off);
                        tsm_vis_codice.Image = (Image)(Properties.Resources.switch_off);
                        tsm_vis_desc.Image = (Image)(Properties.Resources.switch_off);
                    }
                }
                //settaggio on/off bottone
                b.Image = (Image)(Properties.Resources.switch_off);
                // The clicked item's Tag flips to 0, so the next click takes the turn-on branch.
                b.Tag = 0;
            }
            else if ((int)(b.Tag) == 0)
            {
                // Tag 0 (off) mirrors the branch above and turns the chosen key back on in every
                // target PQ.
                foreach (string s in pqs)
                {
                    //Accendo il layer solo del valore stesso, gli altri rimangono invariati
                    UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.VISIBLE, s, 1, 0, 0, 0, true, which);
                    if (b == tsm_vis_All)
                    {
                        UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.VISIBLE, s, 1, 0, 0, 0, true, "S");
                        UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.VISIBLE, s, 1, 0, 0, 0, true, "N");
                        UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.VISIBLE, s, 1, 0, 0, 0, true, "Q");
                        UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.VISIBLE, s, 1, 0, 0, 0, true, "C");
                        UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.VISIBLE, s, 1, 0, 0, 0, true, "D");

                        tsm_vis_simbolo.Image = (Image)(Properties.Resources.switch_on);
                        tsm_vis_nome.Image = (Image)(Properties.Resources.switch_on);
                        tsm_vis_quota.Image = (Image)(Properties.Resources.switch_on);
                        tsm_vis_codice.Image = (Image)(Properties.Resources.switch_on);
                        tsm_vis_desc.Image = (Image)(Properties.Resources.switch_on);
                    }
                }
                //settaggio on/off bottone
                b.Image = (Image)(Properties.Resources.switch_on);
                b.Tag = 1;
            }


            // A regen is queued on the panel's document so the visibility change shows.
            if (dwg != null)
            {
                dwg.SendStringToExecute("_regen\n", true, false, false);
            }
        }

        /// <summary>
        /// Refreshes the menu's toggle states when it opens on a PQ other than the one last read.
        /// </summary>
        private void tsm_onoff_Click(object sender, EventArgs e)
        {
            if (!IsInit())
                return;

            //Se il pq selezionato cambia allora aggiorno e leggo lo stato
            if (currentPQ != tscb_pq.Text)
            {
                // Reads the stored layer states of the PQ now selected.
                ReadLayersState();
            }
        }

        private void b_inspnt_click(object sender, EventArgs e)
        {
            if (!IsInit())
                return;

            string s = "inspnt2\n";
            SendCommandLine(s);
        }

        private void b_cdpqt_click(object sender, EventArgs e)
        {
            if (!IsInit())
                return;

            string s = "cdpqt2\n";
            SendCommandLine(s);
        }

        private void b_modqp_click(object sender, EventArgs e)
        {
            if (!IsInit())
                return;

            string s = "modqp\n";
            SendCommandLine(s);
        }

        private void b_cddatte_click(object sender, EventArgs e)
        {
            if (!IsInit())
                return;

            string s = "modpnt\n";
            SendCommandLine(s);
        }

        /// <summary>
        /// Renames the selected PQ through a dialog placed next to the rename button, and then
        /// updates both the list and the combo.
        /// </summary>
        private void b_renamePQ_click(object sender, EventArgs e)
        {
            if (!IsInit())
                return;

            // tsb_renamePQ is enabled only when a specific PQ is selected, so this is a real name,
            // not "Tutti".
            string pqselected = tscb_pq.Text;

            // Opens the edit dialog pre-filled with the selected name.
            FormEditValue fe = new FormEditValue(pqselected, diz);
            fe.StartPosition = FormStartPosition.Manual;
            Rectangle rect = tsb_renamePQ.Bounds;
            // The dialog opens at the button's right edge, at a height equal to the button's
            // height, converted to screen coordinates.
            Point pos = this.PointToScreen(new Point(rect.Right, rect.Height));
            fe.Location = pos;
            DialogResult d = fe.ShowDialog();
            if (d == DialogResult.OK)
            {
                // Checks whether the new name is already in the list.
                string pqgiainlista = pianiQuotati.FirstOrDefault(t => t == fe.GetValue());

                // A name already used by another PQ is rejected silently. Keeping the same name
                // passes this check but changes nothing below.
                if ((pqgiainlista != null) && (pqgiainlista != pqselected))
                {
                    return;
                }

                // Only a changed name is passed to UtilityPQ.ReanamePQ.
                if (fe.GetValue() != pqselected)
                {
                    //Siccome sono stati rinominati eseguo l'aggiornamento dei pq
                    UtilityPQ.ReanamePQ(pqselected, fe.GetValue());

                    // The list entry is replaced in place, so its position and the combo mapping
                    // stay the same.
                    int index = pianiQuotati.IndexOf(pqselected);
                    if (index >= 0)
                    {
                        pianiQuotati[index] = fe.GetValue();
                    }
                    // FindStringExact on a combo matches without regard to case.
                    index = tscb_pq.FindStringExact(pqselected);
                    // Index 0 is "Tutti", so only positive indices are replaced.
                    if (index > 0)
                    {
                        tscb_pq.Items[index] = fe.GetValue();
                    }
                }
            }
        }

        /// <summary>
        /// Renaming is enabled only for a specific PQ, meaning any index other than 0.
        /// </summary>
        private void Tscb_pq_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Se sto guardando "Tutti" allora voglio rinominare
            if (tscb_pq.SelectedIndex == 0)
            {
                this.tsb_renamePQ.Enabled = false;
            }
            else
            {
                this.tsb_renamePQ.Enabled = true;
            }
        }

        /// <summary>
        /// Clicking the combo reloads the PQ names and resets the selection to "Tutti".
        /// </summary>
        private void Tscb_pq_Click(object sender, EventArgs e)
        {
            if (!IsInit())
                return;
            // Reloads the combo from the current PQ names.
            UpdatePianiQuotati();
        }

        private void Tsb_xyz_Click(object sender, EventArgs e)
        {
            if (!IsInit())
                return;
            string s = "cdxyz\n";
            SendCommandLine(s);
        }

        /// <summary>
        /// Calls the DEM import directly instead of sending a command string.
        /// </summary>
        private void Tsb_dem_Click(object sender, EventArgs e)
        {
            // Starts the DEM import.
            geimp.Program.ImportDEM();
        }

        private void b_pntsost_Click(object sender, EventArgs e)
        {
            if (!IsInit())
                return;

            string s = "pntsost2\n";
            SendCommandLine(s);
        }

        private void b_pntpoly_Click(object sender, EventArgs e)
        {
            if (!IsInit())
                return;

            string s = "pntpoly\n";
            SendCommandLine(s);
        }

        /// <summary>
        /// A left mouse-down opens the create/delete DTM menu 20 pixels right of and below the
        /// button's top-left corner.
        /// </summary>
        private void b_DTM_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // b_DTM.Location is relative to gb_dtm, so the point is converted through the
                // group box.
                Point p = gb_dtm.PointToScreen(b_DTM.Location);
                p.X += 20;
                p.Y += 20; this.cms_dtm_draw.Show(p);
            }
        }

        /// <summary>
        /// Creates the "-DTM" layer with the swatch colour, then asks the native code to build the
        /// DTM for the bare base name.
        /// </summary>
        void CreaDTM(object sender, EventArgs e)
        {
            if (!IsInit())
                return;

            // An empty name shows a two-second tooltip and builds nothing.
            if (this.cb_layerDTM.Text == "")
            {
                tt.Show(diz.TrMsg("Inserire un nome per il layer!"), cb_layerDTM, 2000);
            }
            else
            {
                // Base "TERRENO" gives layer "TERRENO-DTM", coloured with the current
                // b_dtm_color.BackColor.
                UtilityDTM.AddLayer(cb_layerDTM.Text + "-DTM", b_dtm_color.BackColor);
                // The native entry point receives the base name without the "-DTM" suffix.
                CreaDtmFromMgd(cb_layerDTM.Text);
            }
        }

        /// <summary>
        /// Erases the whole DTM on the "-DTM" layer of the current base name after a yes/no
        /// confirmation.
        /// </summary>
        void EraseDTM(object sender, EventArgs e)
        {

            // An empty layer name shows a two-second tooltip on b_DTM and stops.
            if (this.cb_layerDTM.Text == "")
            {
                tt.Show(diz.TrMsg("Impostare un layer per il DTM!"), b_DTM, 2000);
                return;
            }

            // The confirmation shows the full layer name, including the suffix.
            DialogResult d = MessageBox.Show(b_DTM, diz.TrMsg("Eliminare l'intero DTM del layer ") + cb_layerDTM.Text + "-DTM", "CIVIL Design", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (d == DialogResult.Yes)
            {
                // Erases the DTM only when the user answers Yes.
                UtilityDTM.EraseDTM(cb_layerDTM.Text + "-DTM");
            }
        }

        /// <summary>
        /// Opens the DTM utility menu to the right of its button, raised by half the menu's height.
        /// </summary>
        private void b_menu_DTM_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point p = gb_util_dtm.PointToScreen(b_menu_DTM.Location);
                p.X += 20;
                // Raises the menu by half its own height.
                p.Y -= cms_dtm.Height / 2;
                this.cms_dtm.Show(p);
            }
        }

        /// <summary>
        /// Sends the command that matches the sender; a sender with no match does nothing.
        /// </summary>
        private void b_menu_DTM_LaunchCommand(object sender, EventArgs e)
        {
            if (!IsInit())
                return;

            // Each sender is compared by reference against the menu items and buttons wired in the
            // constructor.
            if (sender == cms_3dfpoly)
            {
                SendCommandLine("3dfpoly\n");
            }
            else if (sender == cms_divdtm)
            {
                SendCommandLine("pdivdtm\n");
            }
            else if (sender == cms_dtmpoly)
            {
                SendCommandLine("dtmpoly\n");
            }
            else if (sender == b_pol2dmod)
            {
                SendCommandLine("pol2dmod\n");
            }
            else if (sender == b_pol3dprof)
            {
                SendCommandLine("pol3dprof\n");
            }
            else if (sender == b_pol3dsez)
            {
                SendCommandLine("pol3dsez\n");
            }
            else if (sender == b_sezsing)
            {
                SendCommandLine("sezsing\n");
            }
            else if (sender == cms_forodtm)
            {
                SendCommandLine("forodtm\n");
            }
            else if (sender == cms_perimdtm)
            {
                SendCommandLine("perimdtm\n");
            }
            else if (sender == b_extpol3d)
            {
                SendCommandLine("extpol3d\n");
            }
            else if (sender == b_srmod)
            {
                SendCommandLine("srmod\n");
            }
            else if (sender == cms_contornoDTM)
            {
                // Outlining the DTM is the only entry that calls managed code directly. It first
                // brings the CAD main window forward.
                CDPaletteCommand.EnableMainWindow(true);
                CDPaletteCommand.SetActiveMainWindow();
                CDPaletteCommand.SetFocusMainWindow();
                // The mouse pointer is moved to the centre of the primary screen before the call.
                Cursor.Position = new System.Drawing.Point(Screen.PrimaryScreen.Bounds.Width / 2, Screen.PrimaryScreen.Bounds.Height / 2);

                // Draws the DTM outline.
                UtilityDTM.ContornoDTM(this.diz);
            }
            else if (sender == cms_PDTM)
            {
                SendCommandLine("pdtm\n");
            }
            else if (sender == b_spiana)
            {
                SendCommandLine("spiana\n");
            }
        }

        /// <summary>
        /// Applies the picked colour both to the swatch and to the current "-DTM" layer. Cancelling
        /// changes neither.
        /// </summary>
        private void b_dtm_color_Click(object sender, EventArgs e)
        {
            ColorDialog fc = new ColorDialog();

            DialogResult dr = fc.ShowDialog();
            if (dr == DialogResult.OK)
            {
                b_dtm_color.BackColor = fc.Color;
                // Sets the colour of the current "-DTM" layer.
                UtilityDTM.ChangeDTMLayerColor(cb_layerDTM.Text + "-DTM", fc.Color);
            }
        }

        /// <summary>
        /// Toggles the current "-DTM" layer according to b_dtm_onoff.Tag and keeps the lamp image
        /// in step.
        /// </summary>
        private void b_dtm_onoff_CLick(object sender, EventArgs e)
        {
            string s = cb_layerDTM.Text;

            // Tag 1 means the layer is on, so this branch turns it off.
            if ((int)b_dtm_onoff.Tag == 1)
            {
                // With 0 or 1 as the second argument the call sets the layer state and its result
                // is ignored. With -1, as in the handlers below, its result is read as the current
                // state.
                UtilityDTM.IsLayerOn(s + "-DTM", 0);
                this.b_dtm_onoff.Image = (Image)(Properties.Resources.lamp_off);
                this.b_dtm_onoff.Tag = 0;
                Regen();
            }
            else
            {
                UtilityDTM.IsLayerOn(s + "-DTM", 1);
                this.b_dtm_onoff.Image = (Image)(Properties.Resources.lamp);
                this.b_dtm_onoff.Tag = 1;
                Regen();
            }
        }

        /// <summary>
        /// Syncs the colour swatch and lamp with the layer of the newly selected DTM, so later
        /// toggles start from its real state.
        /// </summary>
        private void cb_layerDTM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 reads the on/off state without changing it.
            bool onoff = UtilityDTM.IsLayerOn(cb_layerDTM.Text + "-DTM", -1);
            Color c = UtilityDTM.GetLayerColor(cb_layerDTM.Text + "-DTM");
            this.b_dtm_color.BackColor = c;

            if (onoff)
            {
                this.b_dtm_onoff.Image = (Image)(Properties.Resources.lamp);
                this.b_dtm_onoff.Tag = 1;
            }
            else
            {
                this.b_dtm_onoff.Image = (Image)(Properties.Resources.lamp_off);
                this.b_dtm_onoff.Tag = 0;
            }
        }

        /// <summary>
        /// Opens the contour menu 20 pixels right of and below the button, converted through
        /// gb_isoipse.
        /// </summary>
        private void b_isoipse_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point p = gb_isoipse.PointToScreen(b_isoipse.Location);
                p.X += 20;
                p.Y += 20;
                this.cms_iso_draw.Show(p);
            }
        }

        /// <summary>
        /// Creazione curve di livello con verifica valori nel contesto
        /// </summary>
        private void b_CreaIso_Click(object sender, EventArgs e)
        {
            // This local tt holds the clicked menu item and hides the tooltip field, so the
            // tooltip is reached as this.tt.
            ToolStripMenuItem tt = sender as ToolStripMenuItem;

            if (!IsInit())
                return;

            // A DTM selection is required only for contours from a DTM; the DEM variant does not
            // use cb_dtmIso.
            if (tt == tsmi_creaIso)
            {
                // Requires a selected, non-empty DTM name.
                if (this.cb_dtmIso.SelectedIndex == -1 || this.cb_dtmIso.Text == "")
                {
                    this.tt.Show(diz.TrMsg("Nessun DTM selezionato!"), cb_dtmIso, 2000);
                    return;
                }
            }
            // Both variants need a contour layer name.
            if (cb_layIso.Text == "")
            {
                this.tt.Show(diz.TrMsg("Inserire un nome per il layer delle curve di livello!"), cb_layIso, 2000);
                return;
            }

            // Starts the equidistance at 0 before parsing.
            double eq = 0;
            // The equidistance is parsed with the en-US culture, so "0.5" is accepted while "0,5"
            // shows the tooltip.
            if (!double.TryParse(tb_eq.Text, System.Globalization.NumberStyles.Float, cu, out eq))
            {
                this.tt.Show(diz.TrMsg("Valore di equidistanza non valido!"), tb_eq, 2000);
                return;
            }

            // Contours from a DEM go through UtilityDTM after the main window is focused.
            if (tt == tsmi_creaIsoDem)
            {
                CDPaletteCommand.EnableMainWindow(true);
                CDPaletteCommand.SetActiveMainWindow();
                CDPaletteCommand.SetFocusMainWindow();

                // With rounding on, the tension and interpolation from settings are used.
                if (settings.Iso_arrotonda)
                {
                    UtilityDTM.CreaIsoFromDem(eq, settings.Iso_tensione, settings.Iso_interpolazione, this.cb_layIso.Text + "-ISO", diz);
                }
                else
                {
                    // Without rounding, the DEM path passes tension 0 and interpolation 2.
                    UtilityDTM.CreaIsoFromDem(eq, 0, 2, this.cb_layIso.Text + "-ISO", diz);
                }
            }
            else
            {
                // The panel is disabled for the whole synchronous native run, and re-enabled at
                // the end.
                this.Enabled = false;

                CDPaletteCommand.EnableMainWindow(true);
                CDPaletteCommand.SetActiveMainWindow();
                CDPaletteCommand.SetFocusMainWindow();
                                
                // Shows a wait window for the duration of the run.
                WaitWndFun waitWnd = new WaitWndFun(diz.TrMsg("Creazione curve di livello..."), GIF_TYPE.type_3, Color.WhiteSmoke, Color.Black);
                waitWnd.Show();
                                
                // The current document is locked before the contour layer is changed, and unlocked
                // after the native call.
                IGeneralUtilsMgd f = CADFactory.GetGeneralUtils();
                // Locks the current document.
                f.LockCurDoc(true);
                
                // Existing contours on the target layer are deleted first, so a rerun replaces
                // them.
                UtilityDTM.DeleteIsoipse(this.cb_layIso.Text + "-ISO");

                // The tension, label height and interpolation steps start from settings.
                double tens = settings.Iso_tensione;
                double ht = settings.Iso_ht_quote;
                int steps = settings.Iso_interpolazione;
                // Without rounding, tension and steps are both passed as 0.
                if (!settings.Iso_arrotonda)
                {
                    tens = 0;
                    steps = 0;
                }
                // When labels are not drawn, the label height is passed as 0.
                if (!settings.Iso_disegnaQuote)
                {
                    ht = 0;
                }
                // The curve step comes from settings only when IsPrincipali is true.
                int passoCurveA = settings.Iso_PassoCurvePrincipali;
                // When IsPrincipali is false the step is -16 or -256, chosen by Is16.
                if (!settings.IsPrincipali)
                {
                    if (settings.Is16)
                    {
                        // Is16 true selects -16.
                        passoCurveA = -16;
                    }
                    else
                    {
                        passoCurveA = -256;
                    }
                }

                // With cb_layIso "T" and cb_dtmIso "T", the native call writes "T-ISO" from
                // "T-DTM", with 50000 and -1000 as the qmax and qmin arguments.
                CreaIsoipseFromMgd(this.cb_layIso.Text + "-ISO", cb_dtmIso.Text + "-DTM", 50000, -1000, eq, passoCurveA, tens, steps, ht);

                // Closes the wait window, unlocks the document and regenerates before the panel is
                // re-enabled.
                waitWnd.Close();
                f.LockCurDoc(false);
                Regen();

                // Re-enables the panel after the run.
                this.Enabled = true;
            }
        }

        /// <summary>
        /// After a yes/no prompt, deletes the contours on the "-ISO" layer under a document lock,
        /// then regenerates.
        /// </summary>
        private void b_EliminaIso_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(b_isoipse, diz.TrMsg("Eliminare le curve di livello ") + this.cb_layIso.Text, "CIVIL Design", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr == DialogResult.No)
                return;

            // Locks the document around the deletion.
            IGeneralUtilsMgd f = CADFactory.GetGeneralUtils();
            f.LockCurDoc(true);
            UtilityDTM.DeleteIsoipse(this.cb_layIso.Text + "-ISO");
            f.LockCurDoc(false);
            Regen();
        }

        /// <summary>
        /// Shared by the colour and label items. Both first collect the curves on the contour layer
        /// along with their lowest and highest values.
        /// </summary>
        private void b_Colora_Quota_Curve_Click(object sender, EventArgs e)
        {
            if (this.cb_layIso.Text == "")
            {
                MessageBox.Show(diz.TrMsg("Selezionare un layer per le curve!"), "CIVIL Design");
                return;
            }

            ToolStripMenuItem tsm = sender as ToolStripMenuItem;

            // type 1 means colour; any other sender counts as label.
            int type = 0;
            if (tsm == tsmi_colora_curve)
            {
                type = 1;
            }
            else//tsm == tsmi_quota_curve
            {
                type = 0;
            }

            // Contours are read from the "-ISO" layer.
            string layername = this.cb_layIso.Text + "-ISO";

            // Holds the selected curves.
            CADDatoArrayMgd curve = new CADDatoArrayMgd();
            double min = 0, max = 0;
            // Fills curve with the contours found on the layer, and min and max with their value
            // range, which the colour dialog uses.
            UtilityDTM.SelectIsoipse(layername, ref curve,out min, out max);
            // The colour dialog opens only when at least one curve was found.
            if (curve.GetCount() > 0 && type == 1)
            {
                // The colour configuration is read from CDIsoColors.set in the CD folder and
                // written back after a confirmed colouring.
                string pathIsoColors = pathcd + "CDIsoColors.set";
                IsoColors ic = (IsoColors)ObjectSerializer.ReadXML(new IsoColors(), pathIsoColors);

                // The dialog receives the curves, their range and the saved colour configuration.
                FormColorIso form = new FormColorIso(diz, curve, min, max, ic);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    WaitWndFun waitWnd = new WaitWndFun(diz.TrMsg("Colorazione curve..."), GIF_TYPE.type_3, Color.WhiteSmoke, Color.Black);
                    waitWnd.Show();                    

                    // Applies the colours and then saves the dialog's updated configuration.
                    form.ColoraIsoipse();
                    ic = form.GetIc();
                    // Saves the colour configuration for the next run.
                    ObjectSerializer.WriteXML(ic, pathIsoColors);
                    waitWnd.Close();
                    Regen();
                }
            }
            else
            {
                // Labels go on the contour layer name plus "-ELEV", for example "T-ISO-ELEV", at
                // the label height from settings.
                UtilityDTM.QuotaIsoipse(curve, layername+"-ELEV", settings.Iso_ht_quote);
            }
        }

        /// <summary>
        /// Refreshes both DTM combos, only in the full panel and once CD is initialized.
        /// </summary>
        private void cb_dtmIso_Click(object sender, EventArgs e)
        {
            // The reduced panel keeps its fixed "TERRENO" entry, so nothing is reloaded there.
            if (!IsInit() || !full)
                return;

            UpdateLayDTM();
        }

        /// <summary>
        /// Reloads the contour layer names each time the combo is clicked, in the full panel only.
        /// </summary>
        private void cb_layIso_Click(object sender, EventArgs e)
        {
            if (!IsInit() || !full)
                return;

            // Clears the list and the combo before reloading.
            listISO.Clear();
            cb_layIso.Items.Clear();
            UtilityDTM.LoadElencoISO(ref listISO);
            foreach (string s in listISO)
            {
                cb_layIso.Items.Add(s);
            }
            // An empty list leaves no selection.
            if (listISO.Count == 0)
            {
                cb_layIso.SelectedIndex = -1;
            }
            else
            {
                // Selecting the first layer raises Cb_layIso_SelectedIndexChanged, which updates
                // the contour lamp.
                cb_layIso.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Copies the chosen DTM name into the contour layer box, so "T-DTM" defaults to "T-ISO".
        /// </summary>
        private void cb_dtmIso_SelectedIndexChanged(object sender, EventArgs e)
        {
            string temp = cb_dtmIso.Text;
            cb_layIso.Text = temp;
        }

        /// <summary>
        /// Opens the contour settings dialog beside its button and saves settings to settingFile
        /// only on OK.
        /// </summary>
        private void b_setting_iso_Click(object sender, EventArgs e)
        {
            if (!IsInit())
                return;
            FormSettingsIso form = new FormSettingsIso(diz, settings);
            form.StartPosition = FormStartPosition.Manual;
            // Converts the button's location through gb_isoipse into screen coordinates.
            Point dest = gb_isoipse.PointToScreen(b_settings_iso.Location);

            //CENTRE DX
            dest.Y -= form.Height / 2;
            // The dialog's left edge is at the button and its vertical centre at the button's top.
            form.Location = dest;
            // Only OK saves to file.
            if (form.ShowDialog() == DialogResult.OK)
            {
                // Writes settings to settingFile.
                ObjectSerializer.WriteXML(settings, settingFile);
            }
        }

        /// <summary>
        /// Switches all four contour layers of the base name together and keeps the lamp in step
        /// with Tag.
        /// </summary>
        private void b_iso_onoff_Click(object sender, EventArgs e)
        {
            // Base "T" gives "T-ISO", "T-ISOA", "T-ISO-ELEV" and "T-ISOA-ELEV".
            string s = cb_layIso.Text + "-ISO";
            string sA = s + "A";
            string sE = s + "-ELEV";
            string sEa = sA + "-ELEV";
            // Tag 1 means on, so this branch turns all four layers off.
            if ((int)b_iso_onoff.Tag == 1)
            {
                UtilityDTM.IsLayerOn(s, 0);
                UtilityDTM.IsLayerOn(sA, 0);
                UtilityDTM.IsLayerOn(sE, 0);
                UtilityDTM.IsLayerOn(sEa, 0);
                this.b_iso_onoff.Image = (Image)(Properties.Resources.lamp_off);
                this.b_iso_onoff.Tag = 0;
                Regen();
            }
            else
            {
                UtilityDTM.IsLayerOn(s, 1);
                UtilityDTM.IsLayerOn(sA, 1);
                UtilityDTM.IsLayerOn(sE, 1);
                UtilityDTM.IsLayerOn(sEa, 1);
                this.b_iso_onoff.Image = (Image)(Properties.Resources.lamp);
                this.b_iso_onoff.Tag = 1;
                Regen();
            }
        }

        /// <summary>
        /// The lamp shows on when either "-ISO" or "-ISOA" is on. The "-ELEV" layers are not read
        /// here.
        /// </summary>
        private void Cb_layIso_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 reads each layer's state without changing it.
            bool result1 = UtilityDTM.IsLayerOn(cb_layIso.Text + "-ISO", -1);
            bool result2 = UtilityDTM.IsLayerOn(cb_layIso.Text + "-ISOA", -1);

            // Either layer being on is enough to show the lamp as on.
            if (result1 || result2)
            {
                this.b_iso_onoff.Image = (Image)(Properties.Resources.lamp);
                this.b_iso_onoff.Tag = 1;
            }
            else
            {
                this.b_iso_onoff.Image = (Image)(Properties.Resources.lamp_off);
                this.b_iso_onoff.Tag = 0;
            }
        }

        /// <summary>
        /// Opens the polyline menu half a button width to the right and half a button height up.
        /// </summary>
        private void b_poly_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point p = gb_util_dtm.PointToScreen(b_poly.Location);
                // b_poly.Location is relative to its table panel and is converted through
                // gb_util_dtm.
                p.X += b_poly.Width / 2;
                p.Y -= b_poly.Height / 2;
                this.cms_poly.Show(p);
            }
        }

        private void b_punti_MouseDown(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Left)
            {
                Point p = gb_util_dtm.PointToScreen(b_punti.Location);
                p.X += b_poly.Width / 2;
                p.Y -= b_poly.Height/2;
                cms_punti.Show(p);
            }
        }

        /// <summary>
        /// Sends the polyline command that matches the sender. Unmatched senders do nothing.
        /// </summary>
        private void b_poly_LaunchCommand(object sender, EventArgs e)
        {
            if (!IsInit())
                return;

            // Items are compared by reference with the menu items wired in the constructor.
            if (sender == tsmi_cdpolfilter)
            {
                SendCommandLine("cdpolfilter\n");
            }
            else if (sender == tsmi_cdpolvxdel)
            {
                SendCommandLine("cdpolvxdel\n");
            }
            else if (sender == tsmi_gjoin)
            {
                SendCommandLine("gjoin\n");
            }
            else if (sender == tsmi_gjoin3d)
            {
                SendCommandLine("gjoin3d\n");
            }
            else if (sender == tsmi_pl3djoin)
            {
                SendCommandLine("pl3djoin\n");
            }
            else if (sender == tsmi_polpq)
            {
                SendCommandLine("polpq\n");
            }
            else if (sender == tsmi_offset3d)
            {
                SendCommandLine("offset3d\n");
            }
            else if (sender == tsmi_cdpl)
            {
                SendCommandLine("cdpl\n");
            }
            else if (sender == tsmi_cdpl3d)
            {
                SendCommandLine("cdpl3d\n");
            }
        }

        /// <summary>
        /// Point tools: "Info 2 Punti" calls UtilityPQ directly, and the other items send command
        /// strings.
        /// </summary>
        private void b_point_LaunchCommand(object sender, EventArgs e)
        {
            if (!IsInit())
                return;

            // Each item is compared by reference with the sender.
            if (sender == cms_info2p)
            {
                // Info2P receives the translator for its messages.
                UtilityPQ.Info2P(diz);
            }
            else if (sender == cms_cdfilterp)
            {
                SendCommandLine("cdfilterp\n");
            }
            else if (sender == cms_cdpntppol)
            {
                SendCommandLine("cdpntppol\n");
            }
            else if (sender == cms_tabpunti)
            {
                SendCommandLine("tabpunti\n");
            }
            else if (sender == cms_cdcoord)
            {
                SendCommandLine("cdcoord\n");
            }
        }

        /// <summary>
        /// Point-cloud buttons each send one command. A sender that is not one of the six does
        /// nothing.
        /// </summary>
        private void NuvolaLaunchCommand(object sender, EventArgs e)
        {
            if (!IsInit())
                return;

            if (sender == b_cd_pcl)
            {
                SendCommandLine("cd_pcl\n");
            }
            else if (sender == b_cd_pcle)
            {
                SendCommandLine("cd_pcle\n");
            }
            else if (sender == b_cd_pcls)
            {
                SendCommandLine("cd_pcls\n");
            }
            else if (sender == b_cd_pclt)
            {
                SendCommandLine("cd_pclt\n");
            }
            else if (sender == b_cd_dtmpcl)
            {
                SendCommandLine("cd_dtmpcl\n");
            }
            else if(sender == b_cdextcloud)
            {
                SendCommandLine("cdextcloud\n");
            }
            
        }

        #endregion EVENTI

        #region Component Designer generated code

        /// <summary>
        /// Container that owns the context menus created with this.components, so disposing it
        /// disposes them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container of child components when disposing is true, then the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: sc_main holds the top tool strip and sc_1, sc_1 holds the PQ group
        /// and sc_2, and sc_2 splits the models group from the utilities table. The five context
        /// menus belong to components. Row and control positions here are what the constructor,
        /// Init and the MouseDown handlers refer to.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDPaletteTerrain));
            this.sc_main = new System.Windows.Forms.SplitContainer();
            this.toolStripUp = new System.Windows.Forms.ToolStrip();
            this.tsb_close = new System.Windows.Forms.ToolStripButton();
            this.tsl_terreno = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_selezobj = new System.Windows.Forms.ToolStripButton();
            this.tsb_vistadef = new System.Windows.Forms.ToolStripButton();
            this.tsb_setvarcd = new System.Windows.Forms.ToolStripButton();
            this.tsb_ck_U = new System.Windows.Forms.ToolStripButton();
            this.tsb_ck_M = new System.Windows.Forms.ToolStripButton();
            this.tsb_ck_pq = new System.Windows.Forms.ToolStripButton();
            this.sc_1 = new System.Windows.Forms.SplitContainer();
            this.gb_pq = new System.Windows.Forms.GroupBox();
            this.gb_commandsPQ = new System.Windows.Forms.GroupBox();
            this.toolStripCommandsPQ = new System.Windows.Forms.ToolStrip();
            this.tsb_cdpqt = new System.Windows.Forms.ToolStripButton();
            this.tsb_inspnt = new System.Windows.Forms.ToolStripButton();
            this.tsb_cddatte = new System.Windows.Forms.ToolStripButton();
            this.tsb_modqp = new System.Windows.Forms.ToolStripButton();
            this.tsb_pntpoly = new System.Windows.Forms.ToolStripButton();
            this.tsb_pntsost = new System.Windows.Forms.ToolStripButton();
            this.ts_main = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsm_xyz = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_dem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsb_renamePQ = new System.Windows.Forms.ToolStripButton();
            this.tscb_pq = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.gb_color = new System.Windows.Forms.GroupBox();
            this.toolStripColorVis = new System.Windows.Forms.ToolStrip();
            this.tsm_onoff = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsm_vis_All = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_vis_simbolo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_vis_nome = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_vis_quota = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_vis_codice = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_vis_desc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_color = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsm_col_all = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_col_simbolo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_col_nome = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_col_quota = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_col_codice = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_col_desc = new System.Windows.Forms.ToolStripMenuItem();
            this.gb_dim = new System.Windows.Forms.GroupBox();
            this.b_hpnt = new System.Windows.Forms.Button();
            this.tb_scala = new System.Windows.Forms.TextBox();
            this.b_scala = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_hud = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_hmm = new System.Windows.Forms.TextBox();
            this.sc_2 = new System.Windows.Forms.SplitContainer();
            this.gb_dtm_curve = new System.Windows.Forms.GroupBox();
            this.gb_nuvole = new System.Windows.Forms.GroupBox();
            this.tlp_nuvola = new System.Windows.Forms.TableLayoutPanel();
            this.b_cd_pcl = new System.Windows.Forms.Button();
            this.b_cd_pcle = new System.Windows.Forms.Button();
            this.b_cd_pcls = new System.Windows.Forms.Button();
            this.b_cd_pclt = new System.Windows.Forms.Button();
            this.b_cd_dtmpcl = new System.Windows.Forms.Button();
            this.b_cdextcloud = new System.Windows.Forms.Button();
            this.gb_dtm = new System.Windows.Forms.GroupBox();
            this.cb_layerDTM = new System.Windows.Forms.ComboBox();
            this.b_dtm_onoff = new System.Windows.Forms.Button();
            this.b_dtm_color = new System.Windows.Forms.Button();
            this.b_DTM = new System.Windows.Forms.Button();
            this.l_dtm = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.gb_isoipse = new System.Windows.Forms.GroupBox();
            this.cb_layIso = new System.Windows.Forms.ComboBox();
            this.b_iso_onoff = new System.Windows.Forms.Button();
            this.b_settings_iso = new System.Windows.Forms.Button();
            this.tb_eq = new System.Windows.Forms.TextBox();
            this.b_isoipse = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.cb_dtmIso = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.l_iso = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.gb_util_dtm = new System.Windows.Forms.GroupBox();
            this.tlp_utilita = new System.Windows.Forms.TableLayoutPanel();
            this.b_spiana = new System.Windows.Forms.Button();
            this.b_menu_DTM = new System.Windows.Forms.Button();
            this.cms_dtm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_contornoDTM = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.cms_divdtm = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_forodtm = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_perimdtm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.cms_dtmpoly = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_3dfpoly = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_PDTM = new System.Windows.Forms.ToolStripMenuItem();
            this.b_pol2dmod = new System.Windows.Forms.Button();
            this.b_pol3dsez = new System.Windows.Forms.Button();
            this.b_pol3dprof = new System.Windows.Forms.Button();
            this.b_sezsing = new System.Windows.Forms.Button();
            this.b_poly = new System.Windows.Forms.Button();
            this.b_extpol3d = new System.Windows.Forms.Button();
            this.b_srmod = new System.Windows.Forms.Button();
            this.b_punti = new System.Windows.Forms.Button();
            this.cms_dtm_draw = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_creaDtm = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_eliminaDtm = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_iso_draw = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_creaIso = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_creaIsoDem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_eliminaIso = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_colora_curve = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_quota_curve = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_poly = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_cdpl3d = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_cdpl = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_polpq = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_gjoin = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_gjoin3d = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_pl3djoin = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_offset3d = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_cdpolfilter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_cdpolvxdel = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_punti = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_info2p = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.cms_cdfilterp = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_cdpntppol = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.cms_tabpunti = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_cdcoord = new System.Windows.Forms.ToolStripMenuItem();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.sc_main)).BeginInit();
            this.sc_main.Panel1.SuspendLayout();
            this.sc_main.Panel2.SuspendLayout();
            this.sc_main.SuspendLayout();
            this.toolStripUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sc_1)).BeginInit();
            this.sc_1.Panel1.SuspendLayout();
            this.sc_1.Panel2.SuspendLayout();
            this.sc_1.SuspendLayout();
            this.gb_pq.SuspendLayout();
            this.gb_commandsPQ.SuspendLayout();
            this.toolStripCommandsPQ.SuspendLayout();
            this.ts_main.SuspendLayout();
            this.gb_color.SuspendLayout();
            this.toolStripColorVis.SuspendLayout();
            this.gb_dim.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sc_2)).BeginInit();
            this.sc_2.Panel1.SuspendLayout();
            this.sc_2.Panel2.SuspendLayout();
            this.sc_2.SuspendLayout();
            this.gb_dtm_curve.SuspendLayout();
            this.gb_nuvole.SuspendLayout();
            this.tlp_nuvola.SuspendLayout();
            this.gb_dtm.SuspendLayout();
            this.gb_isoipse.SuspendLayout();
            this.gb_util_dtm.SuspendLayout();
            this.tlp_utilita.SuspendLayout();
            this.cms_dtm.SuspendLayout();
            this.cms_dtm_draw.SuspendLayout();
            this.cms_iso_draw.SuspendLayout();
            this.cms_poly.SuspendLayout();
            this.cms_punti.SuspendLayout();
            this.SuspendLayout();
            // 
            // sc_main
            // 
            this.sc_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc_main.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.sc_main.IsSplitterFixed = true;
            this.sc_main.Location = new System.Drawing.Point(0, 0);
            this.sc_main.Name = "sc_main";
            this.sc_main.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.sc_main.Panel1.Controls.Add(this.toolStripUp);
            this.sc_main.Panel2.Controls.Add(this.sc_1);
            this.sc_main.Size = new System.Drawing.Size(300, 780);
            this.sc_main.SplitterDistance = 30;
            this.sc_main.SplitterWidth = 5;
            this.sc_main.TabIndex = 0;
            // 
            // toolStripUp
            // 
            this.toolStripUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripUp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_close,
            this.tsl_terreno,
            this.toolStripSeparator1,
            this.tsb_selezobj,
            this.tsb_vistadef,
            this.tsb_setvarcd,
            this.tsb_ck_U,
            this.tsb_ck_M,
            this.tsb_ck_pq});
            this.toolStripUp.Location = new System.Drawing.Point(0, 0);
            this.toolStripUp.Name = "toolStripUp";
            this.toolStripUp.Size = new System.Drawing.Size(300, 30);
            this.toolStripUp.TabIndex = 0;
            this.toolStripUp.Text = "toolStrip2";
            // 
            // tsb_close
            // 
            this.tsb_close.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsb_close.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_close.Image = global::Quatania.PaletteSurvey.Properties.Resources.close;
            this.tsb_close.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_close.Name = "tsb_close";
            this.tsb_close.Size = new System.Drawing.Size(23, 27);
            this.tsb_close.Text = "Chiudi";
            this.tsb_close.Click += new System.EventHandler(this.tsb_close_Click);
            // 
            // tsl_terreno
            // 
            this.tsl_terreno.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsl_terreno.Margin = new System.Windows.Forms.Padding(0);
            this.tsl_terreno.Name = "tsl_terreno";
            this.tsl_terreno.Size = new System.Drawing.Size(51, 30);
            this.tsl_terreno.Text = "Terreno";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // tsb_selezobj
            // 
            this.tsb_selezobj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_selezobj.Image = global::Quatania.PaletteSurvey.Properties.Resources.SELEZOBJ;
            this.tsb_selezobj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_selezobj.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tsb_selezobj.Name = "tsb_selezobj";
            this.tsb_selezobj.Size = new System.Drawing.Size(23, 30);
            this.tsb_selezobj.Text = "Seleziona oggetto";
            // 
            // tsb_vistadef
            // 
            this.tsb_vistadef.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_vistadef.Image = global::Quatania.PaletteSurvey.Properties.Resources.VISTADEF;
            this.tsb_vistadef.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_vistadef.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tsb_vistadef.Name = "tsb_vistadef";
            this.tsb_vistadef.Size = new System.Drawing.Size(23, 30);
            this.tsb_vistadef.Text = "Vista deformata";
            // 
            // tsb_setvarcd
            // 
            this.tsb_setvarcd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_setvarcd.Image = global::Quatania.PaletteSurvey.Properties.Resources.SETVARCD;
            this.tsb_setvarcd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_setvarcd.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tsb_setvarcd.Name = "tsb_setvarcd";
            this.tsb_setvarcd.Size = new System.Drawing.Size(23, 30);
            this.tsb_setvarcd.Text = "Variabili di CIVIL Design";
            // 
            // tsb_ck_U
            // 
            this.tsb_ck_U.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsb_ck_U.Checked = true;
            this.tsb_ck_U.CheckOnClick = true;
            this.tsb_ck_U.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsb_ck_U.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsb_ck_U.Image = ((System.Drawing.Image)(resources.GetObject("tsb_ck_U.Image")));
            this.tsb_ck_U.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_ck_U.Name = "tsb_ck_U";
            this.tsb_ck_U.Size = new System.Drawing.Size(23, 27);
            this.tsb_ck_U.Text = "U";
            // 
            // tsb_ck_M
            // 
            this.tsb_ck_M.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsb_ck_M.Checked = true;
            this.tsb_ck_M.CheckOnClick = true;
            this.tsb_ck_M.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsb_ck_M.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsb_ck_M.Image = ((System.Drawing.Image)(resources.GetObject("tsb_ck_M.Image")));
            this.tsb_ck_M.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_ck_M.Name = "tsb_ck_M";
            this.tsb_ck_M.Size = new System.Drawing.Size(23, 27);
            this.tsb_ck_M.Text = "M";
            // 
            // tsb_ck_pq
            // 
            this.tsb_ck_pq.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsb_ck_pq.BackColor = System.Drawing.SystemColors.Control;
            this.tsb_ck_pq.Checked = true;
            this.tsb_ck_pq.CheckOnClick = true;
            this.tsb_ck_pq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsb_ck_pq.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsb_ck_pq.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_ck_pq.Name = "tsb_ck_pq";
            this.tsb_ck_pq.Size = new System.Drawing.Size(27, 27);
            this.tsb_ck_pq.Text = "PQ";
            // 
            // sc_1
            // 
            this.sc_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc_1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.sc_1.IsSplitterFixed = true;
            this.sc_1.Location = new System.Drawing.Point(0, 0);
            this.sc_1.Name = "sc_1";
            this.sc_1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.sc_1.Panel1.Controls.Add(this.gb_pq);
            this.sc_1.Panel2.Controls.Add(this.sc_2);
            this.sc_1.Size = new System.Drawing.Size(300, 745);
            this.sc_1.SplitterDistance = 200;
            this.sc_1.SplitterWidth = 5;
            this.sc_1.TabIndex = 0;
            // 
            // gb_pq
            // 
            this.gb_pq.Controls.Add(this.gb_commandsPQ);
            this.gb_pq.Controls.Add(this.ts_main);
            this.gb_pq.Controls.Add(this.gb_color);
            this.gb_pq.Controls.Add(this.gb_dim);
            this.gb_pq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_pq.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gb_pq.Location = new System.Drawing.Point(0, 0);
            this.gb_pq.Name = "gb_pq";
            this.gb_pq.Size = new System.Drawing.Size(300, 200);
            this.gb_pq.TabIndex = 0;
            this.gb_pq.TabStop = false;
            this.gb_pq.Text = "GESTIONE PIANI QUOTATI";
            // 
            // gb_commandsPQ
            // 
            this.gb_commandsPQ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_commandsPQ.Controls.Add(this.toolStripCommandsPQ);
            this.gb_commandsPQ.Location = new System.Drawing.Point(135, 145);
            this.gb_commandsPQ.Name = "gb_commandsPQ";
            this.gb_commandsPQ.Size = new System.Drawing.Size(159, 49);
            this.gb_commandsPQ.TabIndex = 6;
            this.gb_commandsPQ.TabStop = false;
            this.gb_commandsPQ.Text = "Utilità";
            // 
            // toolStripCommandsPQ
            // 
            this.toolStripCommandsPQ.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripCommandsPQ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_cdpqt,
            this.tsb_inspnt,
            this.tsb_cddatte,
            this.tsb_modqp,
            this.tsb_pntpoly,
            this.tsb_pntsost});
            this.toolStripCommandsPQ.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripCommandsPQ.Location = new System.Drawing.Point(3, 16);
            this.toolStripCommandsPQ.Name = "toolStripCommandsPQ";
            this.toolStripCommandsPQ.Size = new System.Drawing.Size(153, 25);
            this.toolStripCommandsPQ.TabIndex = 0;
            this.toolStripCommandsPQ.Text = "toolStrip2";
            // 
            // tsb_cdpqt
            // 
            this.tsb_cdpqt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_cdpqt.Image = global::Quatania.PaletteSurvey.Properties.Resources.CDPQT;
            this.tsb_cdpqt.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsb_cdpqt.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tsb_cdpqt.Name = "tsb_cdpqt";
            this.tsb_cdpqt.Size = new System.Drawing.Size(23, 25);
            this.tsb_cdpqt.Text = "Gestione punti";
            // 
            // tsb_inspnt
            // 
            this.tsb_inspnt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_inspnt.Image = global::Quatania.PaletteSurvey.Properties.Resources.INSPNT2;
            this.tsb_inspnt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_inspnt.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tsb_inspnt.Name = "tsb_inspnt";
            this.tsb_inspnt.Size = new System.Drawing.Size(23, 25);
            this.tsb_inspnt.Text = "Inserisci punti";
            // 
            // tsb_cddatte
            // 
            this.tsb_cddatte.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_cddatte.Image = global::Quatania.PaletteSurvey.Properties.Resources.CDDATTE;
            this.tsb_cddatte.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_cddatte.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tsb_cddatte.Name = "tsb_cddatte";
            this.tsb_cddatte.Size = new System.Drawing.Size(23, 25);
            this.tsb_cddatte.Text = "Modifica punto";
            // 
            // tsb_modqp
            // 
            this.tsb_modqp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_modqp.Image = global::Quatania.PaletteSurvey.Properties.Resources.MODQP;
            this.tsb_modqp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_modqp.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tsb_modqp.Name = "tsb_modqp";
            this.tsb_modqp.Size = new System.Drawing.Size(23, 25);
            this.tsb_modqp.Text = "Varia quota punti topografici";
            // 
            // tsb_pntpoly
            // 
            this.tsb_pntpoly.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_pntpoly.Image = global::Quatania.PaletteSurvey.Properties.Resources.pntpoly;
            this.tsb_pntpoly.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_pntpoly.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tsb_pntpoly.Name = "tsb_pntpoly";
            this.tsb_pntpoly.Size = new System.Drawing.Size(23, 25);
            this.tsb_pntpoly.Text = "Punti su polilinea";
            // 
            // tsb_pntsost
            // 
            this.tsb_pntsost.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_pntsost.Image = global::Quatania.PaletteSurvey.Properties.Resources.pntsost;
            this.tsb_pntsost.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_pntsost.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tsb_pntsost.Name = "tsb_pntsost";
            this.tsb_pntsost.Size = new System.Drawing.Size(23, 25);
            this.tsb_pntsost.Text = "Sostituisci punti";
            // 
            // ts_main
            // 
            this.ts_main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ts_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.tsb_renamePQ,
            this.tscb_pq,
            this.toolStripLabel1});
            this.ts_main.Location = new System.Drawing.Point(3, 16);
            this.ts_main.Name = "ts_main";
            this.ts_main.Size = new System.Drawing.Size(294, 25);
            this.ts_main.TabIndex = 0;
            this.ts_main.Text = "toolStrip1";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_xyz,
            this.tsm_dem});
            this.toolStripDropDownButton1.Image = global::Quatania.PaletteSurvey.Properties.Resources.import;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(29, 22);
            this.toolStripDropDownButton1.Text = "Importa";
            // 
            // tsm_xyz
            // 
            this.tsm_xyz.Image = global::Quatania.PaletteSurvey.Properties.Resources.cdxyz;
            this.tsm_xyz.Name = "tsm_xyz";
            this.tsm_xyz.Size = new System.Drawing.Size(144, 22);
            this.tsm_xyz.Text = "Importa XYZ";
            // 
            // tsm_dem
            // 
            this.tsm_dem.Image = global::Quatania.PaletteSurvey.Properties.Resources.dem;
            this.tsm_dem.Name = "tsm_dem";
            this.tsm_dem.Size = new System.Drawing.Size(144, 22);
            this.tsm_dem.Text = "Importa DEM";
            // 
            // tsb_renamePQ
            // 
            this.tsb_renamePQ.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsb_renamePQ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_renamePQ.Image = global::Quatania.PaletteSurvey.Properties.Resources.Rename;
            this.tsb_renamePQ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_renamePQ.Name = "tsb_renamePQ";
            this.tsb_renamePQ.Size = new System.Drawing.Size(23, 22);
            this.tsb_renamePQ.Text = "Rinomina piano quotato";
            // 
            // tscb_pq
            // 
            this.tscb_pq.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tscb_pq.BackColor = System.Drawing.SystemColors.Window;
            this.tscb_pq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscb_pq.Name = "tscb_pq";
            this.tscb_pq.Size = new System.Drawing.Size(135, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(77, 22);
            this.toolStripLabel1.Text = "Piani quotati:";
            // 
            // gb_color
            // 
            this.gb_color.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_color.Controls.Add(this.toolStripColorVis);
            this.gb_color.Location = new System.Drawing.Point(135, 46);
            this.gb_color.Name = "gb_color";
            this.gb_color.Size = new System.Drawing.Size(159, 88);
            this.gb_color.TabIndex = 5;
            this.gb_color.TabStop = false;
            this.gb_color.Text = "Colori e visualizzazione";
            // 
            // toolStripColorVis
            // 
            this.toolStripColorVis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripColorVis.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripColorVis.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_onoff,
            this.tsm_color});
            this.toolStripColorVis.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStripColorVis.Location = new System.Drawing.Point(3, 16);
            this.toolStripColorVis.Name = "toolStripColorVis";
            this.toolStripColorVis.Size = new System.Drawing.Size(153, 69);
            this.toolStripColorVis.TabIndex = 0;
            this.toolStripColorVis.Text = "toolStrip1";
            // 
            // tsm_onoff
            // 
            this.tsm_onoff.AutoSize = false;
            this.tsm_onoff.BackColor = System.Drawing.SystemColors.Window;
            this.tsm_onoff.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_vis_All,
            this.tsm_vis_simbolo,
            this.tsm_vis_nome,
            this.tsm_vis_quota,
            this.tsm_vis_codice,
            this.tsm_vis_desc});
            this.tsm_onoff.Image = global::Quatania.PaletteSurvey.Properties.Resources.lamp;
            this.tsm_onoff.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsm_onoff.Margin = new System.Windows.Forms.Padding(0, 3, 0, 5);
            this.tsm_onoff.Name = "tsm_onoff";
            this.tsm_onoff.Size = new System.Drawing.Size(150, 25);
            this.tsm_onoff.Text = "On/Off";
            this.tsm_onoff.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsm_onoff.Click += new System.EventHandler(this.tsm_onoff_Click);
            // 
            // tsm_vis_All
            // 
            this.tsm_vis_All.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsm_vis_All.Name = "tsm_vis_All";
            this.tsm_vis_All.Size = new System.Drawing.Size(134, 22);
            this.tsm_vis_All.Text = "Tutto";
            this.tsm_vis_All.Click += new System.EventHandler(this.OnOff_Click);
            // 
            // tsm_vis_simbolo
            // 
            this.tsm_vis_simbolo.Name = "tsm_vis_simbolo";
            this.tsm_vis_simbolo.Size = new System.Drawing.Size(134, 22);
            this.tsm_vis_simbolo.Text = "Simbolo";
            this.tsm_vis_simbolo.Click += new System.EventHandler(this.OnOff_Click);
            // 
            // tsm_vis_nome
            // 
            this.tsm_vis_nome.Name = "tsm_vis_nome";
            this.tsm_vis_nome.Size = new System.Drawing.Size(134, 22);
            this.tsm_vis_nome.Text = "Nome";
            this.tsm_vis_nome.Click += new System.EventHandler(this.OnOff_Click);
            // 
            // tsm_vis_quota
            // 
            this.tsm_vis_quota.Name = "tsm_vis_quota";
            this.tsm_vis_quota.Size = new System.Drawing.Size(134, 22);
            this.tsm_vis_quota.Text = "Quota";
            this.tsm_vis_quota.Click += new System.EventHandler(this.OnOff_Click);
            // 
            // tsm_vis_codice
            // 
            this.tsm_vis_codice.Name = "tsm_vis_codice";
            this.tsm_vis_codice.Size = new System.Drawing.Size(134, 22);
            this.tsm_vis_codice.Text = "Codice";
            this.tsm_vis_codice.Click += new System.EventHandler(this.OnOff_Click);
            // 
            // tsm_vis_desc
            // 
            this.tsm_vis_desc.Name = "tsm_vis_desc";
            this.tsm_vis_desc.Size = new System.Drawing.Size(134, 22);
            this.tsm_vis_desc.Text = "Descrizione";
            this.tsm_vis_desc.Click += new System.EventHandler(this.OnOff_Click);
            // 
            // tsm_color
            // 
            this.tsm_color.AutoSize = false;
            this.tsm_color.BackColor = System.Drawing.SystemColors.Window;
            this.tsm_color.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_col_all,
            this.tsm_col_simbolo,
            this.tsm_col_nome,
            this.tsm_col_quota,
            this.tsm_col_codice,
            this.tsm_col_desc});
            this.tsm_color.Image = global::Quatania.PaletteSurvey.Properties.Resources.colors;
            this.tsm_color.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsm_color.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tsm_color.Name = "tsm_color";
            this.tsm_color.Size = new System.Drawing.Size(150, 25);
            this.tsm_color.Text = "Colori";
            this.tsm_color.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tsm_col_all
            // 
            this.tsm_col_all.Name = "tsm_col_all";
            this.tsm_col_all.Size = new System.Drawing.Size(134, 22);
            this.tsm_col_all.Text = "Tutto";
            this.tsm_col_all.Click += new System.EventHandler(this.b_ChangeColor_Click);
            // 
            // tsm_col_simbolo
            // 
            this.tsm_col_simbolo.Name = "tsm_col_simbolo";
            this.tsm_col_simbolo.Size = new System.Drawing.Size(134, 22);
            this.tsm_col_simbolo.Text = "Simbolo";
            this.tsm_col_simbolo.Click += new System.EventHandler(this.b_ChangeColor_Click);
            // 
            // tsm_col_nome
            // 
            this.tsm_col_nome.Name = "tsm_col_nome";
            this.tsm_col_nome.Size = new System.Drawing.Size(134, 22);
            this.tsm_col_nome.Text = "Nome";
            this.tsm_col_nome.Click += new System.EventHandler(this.b_ChangeColor_Click);
            // 
            // tsm_col_quota
            // 
            this.tsm_col_quota.Name = "tsm_col_quota";
            this.tsm_col_quota.Size = new System.Drawing.Size(134, 22);
            this.tsm_col_quota.Text = "Quota";
            this.tsm_col_quota.Click += new System.EventHandler(this.b_ChangeColor_Click);
            // 
            // tsm_col_codice
            // 
            this.tsm_col_codice.Name = "tsm_col_codice";
            this.tsm_col_codice.Size = new System.Drawing.Size(134, 22);
            this.tsm_col_codice.Text = "Codice";
            this.tsm_col_codice.Click += new System.EventHandler(this.b_ChangeColor_Click);
            // 
            // tsm_col_desc
            // 
            this.tsm_col_desc.Name = "tsm_col_desc";
            this.tsm_col_desc.Size = new System.Drawing.Size(134, 22);
            this.tsm_col_desc.Text = "Descrizione";
            this.tsm_col_desc.Click += new System.EventHandler(this.b_ChangeColor_Click);
            // 
            // gb_dim
            // 
            this.gb_dim.Controls.Add(this.b_hpnt);
            this.gb_dim.Controls.Add(this.tb_scala);
            this.gb_dim.Controls.Add(this.b_scala);
            this.gb_dim.Controls.Add(this.label1);
            this.gb_dim.Controls.Add(this.tb_hud);
            this.gb_dim.Controls.Add(this.label2);
            this.gb_dim.Controls.Add(this.label3);
            this.gb_dim.Controls.Add(this.tb_hmm);
            this.gb_dim.Location = new System.Drawing.Point(3, 46);
            this.gb_dim.Name = "gb_dim";
            this.gb_dim.Size = new System.Drawing.Size(129, 148);
            this.gb_dim.TabIndex = 4;
            this.gb_dim.TabStop = false;
            this.gb_dim.Text = "Dimensioni";
            // 
            // b_hpnt
            // 
            this.b_hpnt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_hpnt.Image = global::Quatania.PaletteSurvey.Properties.Resources.scale;
            this.b_hpnt.Location = new System.Drawing.Point(9, 117);
            this.b_hpnt.Name = "b_hpnt";
            this.b_hpnt.Size = new System.Drawing.Size(23, 23);
            this.b_hpnt.TabIndex = 4;
            this.b_hpnt.UseVisualStyleBackColor = true;
            this.b_hpnt.Click += new System.EventHandler(this.b_hpnt_Click);
            // 
            // tb_scala
            // 
            this.tb_scala.Location = new System.Drawing.Point(55, 19);
            this.tb_scala.Name = "tb_scala";
            this.tb_scala.Size = new System.Drawing.Size(65, 20);
            this.tb_scala.TabIndex = 0;
            this.tb_scala.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_scala.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_KeyDown);
            this.tb_scala.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // b_scala
            // 
            this.b_scala.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.b_scala.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_scala.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_scala.Location = new System.Drawing.Point(55, 117);
            this.b_scala.Name = "b_scala";
            this.b_scala.Size = new System.Drawing.Size(65, 23);
            this.b_scala.TabIndex = 3;
            this.b_scala.Text = "Applica";
            this.b_scala.UseVisualStyleBackColor = true;
            this.b_scala.Click += new System.EventHandler(this.b_scala_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Scala 1:";
            // 
            // tb_hud
            // 
            this.tb_hud.Location = new System.Drawing.Point(55, 81);
            this.tb_hud.Name = "tb_hud";
            this.tb_hud.Size = new System.Drawing.Size(65, 20);
            this.tb_hud.TabIndex = 2;
            this.tb_hud.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_hud.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_KeyDown);
            this.tb_hud.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "h [mm]";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "h[u.d.]";
            // 
            // tb_hmm
            // 
            this.tb_hmm.Location = new System.Drawing.Point(55, 50);
            this.tb_hmm.Name = "tb_hmm";
            this.tb_hmm.Size = new System.Drawing.Size(65, 20);
            this.tb_hmm.TabIndex = 1;
            this.tb_hmm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_hmm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_KeyDown);
            this.tb_hmm.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // sc_2
            // 
            this.sc_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc_2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.sc_2.IsSplitterFixed = true;
            this.sc_2.Location = new System.Drawing.Point(0, 0);
            this.sc_2.Name = "sc_2";
            this.sc_2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.sc_2.Panel1.Controls.Add(this.gb_dtm_curve);
            this.sc_2.Panel1MinSize = 235;
            this.sc_2.Panel2.Controls.Add(this.gb_util_dtm);
            this.sc_2.Size = new System.Drawing.Size(300, 540);
            this.sc_2.SplitterDistance = 330;
            this.sc_2.SplitterWidth = 5;
            this.sc_2.TabIndex = 1;
            // 
            // gb_dtm_curve
            // 
            this.gb_dtm_curve.Controls.Add(this.gb_nuvole);
            this.gb_dtm_curve.Controls.Add(this.gb_dtm);
            this.gb_dtm_curve.Controls.Add(this.gb_isoipse);
            this.gb_dtm_curve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_dtm_curve.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gb_dtm_curve.Location = new System.Drawing.Point(0, 0);
            this.gb_dtm_curve.Name = "gb_dtm_curve";
            this.gb_dtm_curve.Size = new System.Drawing.Size(300, 330);
            this.gb_dtm_curve.TabIndex = 0;
            this.gb_dtm_curve.TabStop = false;
            this.gb_dtm_curve.Text = "MODELLI";
            // 
            // gb_nuvole
            // 
            this.gb_nuvole.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_nuvole.Controls.Add(this.tlp_nuvola);
            this.gb_nuvole.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gb_nuvole.Location = new System.Drawing.Point(3, 223);
            this.gb_nuvole.Name = "gb_nuvole";
            this.gb_nuvole.Size = new System.Drawing.Size(294, 101);
            this.gb_nuvole.TabIndex = 5;
            this.gb_nuvole.TabStop = false;
            this.gb_nuvole.Text = "NUVOLA PUNTI";
            // 
            // tlp_nuvola
            // 
            this.tlp_nuvola.ColumnCount = 3;
            this.tlp_nuvola.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_nuvola.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_nuvola.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_nuvola.Controls.Add(this.b_cd_pcl, 0, 0);
            this.tlp_nuvola.Controls.Add(this.b_cd_pcle, 1, 0);
            this.tlp_nuvola.Controls.Add(this.b_cd_pcls, 2, 0);
            this.tlp_nuvola.Controls.Add(this.b_cd_pclt, 0, 1);
            this.tlp_nuvola.Controls.Add(this.b_cd_dtmpcl, 1, 1);
            this.tlp_nuvola.Controls.Add(this.b_cdextcloud, 2, 1);
            this.tlp_nuvola.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_nuvola.Location = new System.Drawing.Point(3, 16);
            this.tlp_nuvola.Name = "tlp_nuvola";
            this.tlp_nuvola.RowCount = 2;
            this.tlp_nuvola.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_nuvola.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_nuvola.Size = new System.Drawing.Size(288, 82);
            this.tlp_nuvola.TabIndex = 0;
            // 
            // b_cd_pcl
            // 
            this.b_cd_pcl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cd_pcl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cd_pcl.ForeColor = System.Drawing.Color.Black;
            this.b_cd_pcl.Image = global::Quatania.PaletteSurvey.Properties.Resources.cd_pcl;
            this.b_cd_pcl.Location = new System.Drawing.Point(3, 3);
            this.b_cd_pcl.Name = "b_cd_pcl";
            this.b_cd_pcl.Size = new System.Drawing.Size(89, 35);
            this.b_cd_pcl.TabIndex = 0;
            this.b_cd_pcl.Text = "Carica";
            this.b_cd_pcl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_cd_pcl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_cd_pcl.UseVisualStyleBackColor = true;
            // 
            // b_cd_pcle
            // 
            this.b_cd_pcle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cd_pcle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cd_pcle.ForeColor = System.Drawing.Color.Black;
            this.b_cd_pcle.Image = global::Quatania.PaletteSurvey.Properties.Resources.cd_pcle;
            this.b_cd_pcle.Location = new System.Drawing.Point(98, 3);
            this.b_cd_pcle.Name = "b_cd_pcle";
            this.b_cd_pcle.Size = new System.Drawing.Size(89, 35);
            this.b_cd_pcle.TabIndex = 1;
            this.b_cd_pcle.Text = "Gestisci";
            this.b_cd_pcle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_cd_pcle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_cd_pcle.UseVisualStyleBackColor = true;
            // 
            // b_cd_pcls
            // 
            this.b_cd_pcls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cd_pcls.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cd_pcls.ForeColor = System.Drawing.Color.Black;
            this.b_cd_pcls.Image = global::Quatania.PaletteSurvey.Properties.Resources.cd_pcls;
            this.b_cd_pcls.Location = new System.Drawing.Point(193, 3);
            this.b_cd_pcls.Name = "b_cd_pcls";
            this.b_cd_pcls.Size = new System.Drawing.Size(92, 35);
            this.b_cd_pcls.TabIndex = 2;
            this.b_cd_pcls.Text = "Selezione";
            this.b_cd_pcls.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_cd_pcls.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_cd_pcls.UseVisualStyleBackColor = true;
            // 
            // b_cd_pclt
            // 
            this.b_cd_pclt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cd_pclt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cd_pclt.ForeColor = System.Drawing.Color.Black;
            this.b_cd_pclt.Image = global::Quatania.PaletteSurvey.Properties.Resources.CD_PCLT;
            this.b_cd_pclt.Location = new System.Drawing.Point(3, 44);
            this.b_cd_pclt.Name = "b_cd_pclt";
            this.b_cd_pclt.Size = new System.Drawing.Size(89, 35);
            this.b_cd_pclt.TabIndex = 3;
            this.b_cd_pclt.Text = "Superfici";
            this.b_cd_pclt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_cd_pclt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_cd_pclt.UseVisualStyleBackColor = true;
            // 
            // b_cd_dtmpcl
            // 
            this.b_cd_dtmpcl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cd_dtmpcl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cd_dtmpcl.ForeColor = System.Drawing.Color.Black;
            this.b_cd_dtmpcl.Image = global::Quatania.PaletteSurvey.Properties.Resources.CD_DTMPCL;
            this.b_cd_dtmpcl.Location = new System.Drawing.Point(98, 44);
            this.b_cd_dtmpcl.Name = "b_cd_dtmpcl";
            this.b_cd_dtmpcl.Size = new System.Drawing.Size(89, 35);
            this.b_cd_dtmpcl.TabIndex = 6;
            this.b_cd_dtmpcl.Text = "CAD<->PC";
            this.b_cd_dtmpcl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_cd_dtmpcl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_cd_dtmpcl.UseVisualStyleBackColor = true;
            // 
            // b_cdextcloud
            // 
            this.b_cdextcloud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cdextcloud.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdextcloud.ForeColor = System.Drawing.Color.Black;
            this.b_cdextcloud.Image = global::Quatania.PaletteSurvey.Properties.Resources.cdextcloud;
            this.b_cdextcloud.Location = new System.Drawing.Point(193, 44);
            this.b_cdextcloud.Name = "b_cdextcloud";
            this.b_cdextcloud.Size = new System.Drawing.Size(92, 35);
            this.b_cdextcloud.TabIndex = 7;
            this.b_cdextcloud.Text = "Esterna";
            this.b_cdextcloud.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_cdextcloud.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_cdextcloud.UseVisualStyleBackColor = true;
            // 
            // gb_dtm
            // 
            this.gb_dtm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_dtm.Controls.Add(this.cb_layerDTM);
            this.gb_dtm.Controls.Add(this.b_dtm_onoff);
            this.gb_dtm.Controls.Add(this.b_dtm_color);
            this.gb_dtm.Controls.Add(this.b_DTM);
            this.gb_dtm.Controls.Add(this.l_dtm);
            this.gb_dtm.Controls.Add(this.label6);
            this.gb_dtm.Controls.Add(this.label5);
            this.gb_dtm.Controls.Add(this.label4);
            this.gb_dtm.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gb_dtm.Location = new System.Drawing.Point(3, 19);
            this.gb_dtm.Name = "gb_dtm";
            this.gb_dtm.Size = new System.Drawing.Size(294, 87);
            this.gb_dtm.TabIndex = 3;
            this.gb_dtm.TabStop = false;
            this.gb_dtm.Text = "DTM";
            // 
            // cb_layerDTM
            // 
            this.cb_layerDTM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_layerDTM.FormattingEnabled = true;
            this.cb_layerDTM.Location = new System.Drawing.Point(50, 18);
            this.cb_layerDTM.Name = "cb_layerDTM";
            this.cb_layerDTM.Size = new System.Drawing.Size(164, 21);
            this.cb_layerDTM.TabIndex = 8;
            // 
            // b_dtm_onoff
            // 
            this.b_dtm_onoff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_dtm_onoff.Image = global::Quatania.PaletteSurvey.Properties.Resources.lamp;
            this.b_dtm_onoff.Location = new System.Drawing.Point(191, 47);
            this.b_dtm_onoff.Name = "b_dtm_onoff";
            this.b_dtm_onoff.Size = new System.Drawing.Size(23, 24);
            this.b_dtm_onoff.TabIndex = 7;
            this.b_dtm_onoff.UseVisualStyleBackColor = true;
            // 
            // b_dtm_color
            // 
            this.b_dtm_color.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_dtm_color.ForeColor = System.Drawing.Color.Black;
            this.b_dtm_color.Location = new System.Drawing.Point(50, 48);
            this.b_dtm_color.Name = "b_dtm_color";
            this.b_dtm_color.Size = new System.Drawing.Size(54, 24);
            this.b_dtm_color.TabIndex = 6;
            this.b_dtm_color.Text = "C";
            this.b_dtm_color.UseVisualStyleBackColor = true;
            // 
            // b_DTM
            // 
            this.b_DTM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_DTM.BackColor = System.Drawing.SystemColors.Control;
            this.b_DTM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_DTM.ForeColor = System.Drawing.Color.Black;
            this.b_DTM.Image = global::Quatania.PaletteSurvey.Properties.Resources.Triangle;
            this.b_DTM.Location = new System.Drawing.Point(220, 47);
            this.b_DTM.Name = "b_DTM";
            this.b_DTM.Size = new System.Drawing.Size(68, 25);
            this.b_DTM.TabIndex = 5;
            this.b_DTM.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_DTM.UseVisualStyleBackColor = true;
            // 
            // l_dtm
            // 
            this.l_dtm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_dtm.AutoSize = true;
            this.l_dtm.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.l_dtm.Location = new System.Drawing.Point(223, 23);
            this.l_dtm.Name = "l_dtm";
            this.l_dtm.Size = new System.Drawing.Size(34, 13);
            this.l_dtm.TabIndex = 1;
            this.l_dtm.Text = "-DTM";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Colore";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Layer";
            // 
            // gb_isoipse
            // 
            this.gb_isoipse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_isoipse.Controls.Add(this.cb_layIso);
            this.gb_isoipse.Controls.Add(this.b_iso_onoff);
            this.gb_isoipse.Controls.Add(this.b_settings_iso);
            this.gb_isoipse.Controls.Add(this.tb_eq);
            this.gb_isoipse.Controls.Add(this.b_isoipse);
            this.gb_isoipse.Controls.Add(this.label10);
            this.gb_isoipse.Controls.Add(this.cb_dtmIso);
            this.gb_isoipse.Controls.Add(this.label8);
            this.gb_isoipse.Controls.Add(this.label7);
            this.gb_isoipse.Controls.Add(this.l_iso);
            this.gb_isoipse.Controls.Add(this.label9);
            this.gb_isoipse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gb_isoipse.Location = new System.Drawing.Point(3, 112);
            this.gb_isoipse.Name = "gb_isoipse";
            this.gb_isoipse.Size = new System.Drawing.Size(294, 105);
            this.gb_isoipse.TabIndex = 4;
            this.gb_isoipse.TabStop = false;
            this.gb_isoipse.Text = "CURVE DI LIVELLO";
            // 
            // cb_layIso
            // 
            this.cb_layIso.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_layIso.FormattingEnabled = true;
            this.cb_layIso.Location = new System.Drawing.Point(83, 44);
            this.cb_layIso.Name = "cb_layIso";
            this.cb_layIso.Size = new System.Drawing.Size(131, 21);
            this.cb_layIso.TabIndex = 9;
            // 
            // b_iso_onoff
            // 
            this.b_iso_onoff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_iso_onoff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_iso_onoff.Image = global::Quatania.PaletteSurvey.Properties.Resources.lamp;
            this.b_iso_onoff.Location = new System.Drawing.Point(264, 42);
            this.b_iso_onoff.Name = "b_iso_onoff";
            this.b_iso_onoff.Size = new System.Drawing.Size(24, 24);
            this.b_iso_onoff.TabIndex = 7;
            this.b_iso_onoff.UseVisualStyleBackColor = true;
            // 
            // b_settings_iso
            // 
            this.b_settings_iso.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_settings_iso.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_settings_iso.ForeColor = System.Drawing.Color.Black;
            this.b_settings_iso.Image = global::Quatania.PaletteSurvey.Properties.Resources.settings16;
            this.b_settings_iso.Location = new System.Drawing.Point(167, 75);
            this.b_settings_iso.Name = "b_settings_iso";
            this.b_settings_iso.Size = new System.Drawing.Size(47, 23);
            this.b_settings_iso.TabIndex = 8;
            this.b_settings_iso.UseVisualStyleBackColor = true;
            // 
            // tb_eq
            // 
            this.tb_eq.Location = new System.Drawing.Point(83, 77);
            this.tb_eq.Name = "tb_eq";
            this.tb_eq.Size = new System.Drawing.Size(78, 20);
            this.tb_eq.TabIndex = 7;
            this.tb_eq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // b_isoipse
            // 
            this.b_isoipse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_isoipse.BackColor = System.Drawing.SystemColors.Control;
            this.b_isoipse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_isoipse.ForeColor = System.Drawing.Color.Black;
            this.b_isoipse.Image = global::Quatania.PaletteSurvey.Properties.Resources.isoline;
            this.b_isoipse.Location = new System.Drawing.Point(220, 75);
            this.b_isoipse.Name = "b_isoipse";
            this.b_isoipse.Size = new System.Drawing.Size(68, 23);
            this.b_isoipse.TabIndex = 5;
            this.b_isoipse.UseVisualStyleBackColor = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 80);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(67, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Equidistanza";
            // 
            // cb_dtmIso
            // 
            this.cb_dtmIso.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_dtmIso.BackColor = System.Drawing.SystemColors.Window;
            this.cb_dtmIso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_dtmIso.FormattingEnabled = true;
            this.cb_dtmIso.Location = new System.Drawing.Point(83, 17);
            this.cb_dtmIso.Name = "cb_dtmIso";
            this.cb_dtmIso.Size = new System.Drawing.Size(131, 21);
            this.cb_dtmIso.TabIndex = 2;
            this.cb_dtmIso.SelectedIndexChanged += new System.EventHandler(this.cb_dtmIso_SelectedIndexChanged);
            this.cb_dtmIso.Click += new System.EventHandler(this.cb_dtmIso_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Layer DTM";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Layer curve";
            // 
            // l_iso
            // 
            this.l_iso.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_iso.AutoSize = true;
            this.l_iso.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.l_iso.Location = new System.Drawing.Point(223, 49);
            this.l_iso.Name = "l_iso";
            this.l_iso.Size = new System.Drawing.Size(28, 13);
            this.l_iso.TabIndex = 1;
            this.l_iso.Text = "-ISO";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(223, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "-DTM";
            // 
            // gb_util_dtm
            // 
            this.gb_util_dtm.Controls.Add(this.tlp_utilita);
            this.gb_util_dtm.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_util_dtm.Location = new System.Drawing.Point(0, 0);
            this.gb_util_dtm.Name = "gb_util_dtm";
            this.gb_util_dtm.Size = new System.Drawing.Size(300, 180);
            this.gb_util_dtm.TabIndex = 4;
            this.gb_util_dtm.TabStop = false;
            this.gb_util_dtm.Text = "UTILITA'";
            // 
            // tlp_utilita
            // 
            this.tlp_utilita.ColumnCount = 3;
            this.tlp_utilita.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlp_utilita.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlp_utilita.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlp_utilita.Controls.Add(this.b_spiana, 1, 2);
            this.tlp_utilita.Controls.Add(this.b_menu_DTM, 2, 0);
            this.tlp_utilita.Controls.Add(this.b_pol2dmod, 0, 1);
            this.tlp_utilita.Controls.Add(this.b_pol3dsez, 1, 1);
            this.tlp_utilita.Controls.Add(this.b_pol3dprof, 2, 1);
            this.tlp_utilita.Controls.Add(this.b_sezsing, 0, 2);
            this.tlp_utilita.Controls.Add(this.b_poly, 1, 0);
            this.tlp_utilita.Controls.Add(this.b_extpol3d, 1, 3);
            this.tlp_utilita.Controls.Add(this.b_srmod, 2, 2);
            this.tlp_utilita.Controls.Add(this.b_punti, 0, 0);
            this.tlp_utilita.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_utilita.Location = new System.Drawing.Point(3, 16);
            this.tlp_utilita.Name = "tlp_utilita";
            this.tlp_utilita.RowCount = 4;
            this.tlp_utilita.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp_utilita.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_utilita.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp_utilita.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_utilita.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp_utilita.Size = new System.Drawing.Size(294, 161);
            this.tlp_utilita.TabIndex = 0;
            // 
            // b_spiana
            // 
            this.b_spiana.AutoSize = true;
            this.b_spiana.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.b_spiana.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_spiana.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_spiana.Image = global::Quatania.PaletteSurvey.Properties.Resources.SPIANA;
            this.b_spiana.Location = new System.Drawing.Point(91, 100);
            this.b_spiana.Name = "b_spiana";
            this.b_spiana.Size = new System.Drawing.Size(111, 26);
            this.b_spiana.TabIndex = 14;
            this.b_spiana.Text = "Spianamento";
            this.b_spiana.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_spiana.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_spiana.UseVisualStyleBackColor = true;
            // 
            // b_menu_DTM
            // 
            this.b_menu_DTM.ContextMenuStrip = this.cms_dtm;
            this.b_menu_DTM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_menu_DTM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_menu_DTM.Image = global::Quatania.PaletteSurvey.Properties.Resources.Triangle;
            this.b_menu_DTM.Location = new System.Drawing.Point(208, 3);
            this.b_menu_DTM.Name = "b_menu_DTM";
            this.b_menu_DTM.Size = new System.Drawing.Size(83, 26);
            this.b_menu_DTM.TabIndex = 6;
            this.b_menu_DTM.Text = "DTM";
            this.b_menu_DTM.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.b_menu_DTM.UseVisualStyleBackColor = true;
            this.b_menu_DTM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.b_menu_DTM_MouseDown);
            // 
            // cms_dtm
            // 
            this.cms_dtm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cms_contornoDTM,
            this.toolStripSeparator7,
            this.cms_divdtm,
            this.cms_forodtm,
            this.cms_perimdtm,
            this.toolStripSeparator6,
            this.cms_dtmpoly,
            this.cms_3dfpoly,
            this.cms_PDTM});
            this.cms_dtm.Name = "cms_dtm";
            this.cms_dtm.ShowImageMargin = false;
            this.cms_dtm.Size = new System.Drawing.Size(175, 170);
            // 
            // cms_contornoDTM
            // 
            this.cms_contornoDTM.ForeColor = System.Drawing.Color.Blue;
            this.cms_contornoDTM.Name = "cms_contornoDTM";
            this.cms_contornoDTM.Size = new System.Drawing.Size(174, 22);
            this.cms_contornoDTM.Text = "Disegna Contorni DTM";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(171, 6);
            // 
            // cms_divdtm
            // 
            this.cms_divdtm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cms_divdtm.Name = "cms_divdtm";
            this.cms_divdtm.Size = new System.Drawing.Size(174, 22);
            this.cms_divdtm.Text = "Dividi DTM";
            // 
            // cms_forodtm
            // 
            this.cms_forodtm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cms_forodtm.Name = "cms_forodtm";
            this.cms_forodtm.Size = new System.Drawing.Size(174, 22);
            this.cms_forodtm.Text = "Foro DTM";
            // 
            // cms_perimdtm
            // 
            this.cms_perimdtm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cms_perimdtm.Name = "cms_perimdtm";
            this.cms_perimdtm.Size = new System.Drawing.Size(174, 22);
            this.cms_perimdtm.Text = "Perimetro DTM";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(171, 6);
            // 
            // cms_dtmpoly
            // 
            this.cms_dtmpoly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(68)))), ((int)(((byte)(0)))));
            this.cms_dtmpoly.Name = "cms_dtmpoly";
            this.cms_dtmpoly.Size = new System.Drawing.Size(174, 22);
            this.cms_dtmpoly.Text = "DTM da polilinea chiusa";
            // 
            // cms_3dfpoly
            // 
            this.cms_3dfpoly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(68)))), ((int)(((byte)(0)))));
            this.cms_3dfpoly.Name = "cms_3dfpoly";
            this.cms_3dfpoly.Size = new System.Drawing.Size(174, 22);
            this.cms_3dfpoly.Text = "DTM fra due polilinee";
            // 
            // cms_PDTM
            // 
            this.cms_PDTM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(68)))), ((int)(((byte)(0)))));
            this.cms_PDTM.Name = "cms_PDTM";
            this.cms_PDTM.Size = new System.Drawing.Size(174, 22);
            this.cms_PDTM.Text = "Punti su DTM";
            // 
            // b_pol2dmod
            // 
            this.b_pol2dmod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_pol2dmod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_pol2dmod.Image = global::Quatania.PaletteSurvey.Properties.Resources.pol2dmod;
            this.b_pol2dmod.Location = new System.Drawing.Point(3, 35);
            this.b_pol2dmod.Name = "b_pol2dmod";
            this.b_pol2dmod.Size = new System.Drawing.Size(82, 59);
            this.b_pol2dmod.TabIndex = 7;
            this.b_pol2dmod.Text = "Polilinea 2D -> Modello";
            this.b_pol2dmod.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_pol2dmod.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_pol2dmod.UseVisualStyleBackColor = true;
            // 
            // b_pol3dsez
            // 
            this.b_pol3dsez.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_pol3dsez.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_pol3dsez.Image = global::Quatania.PaletteSurvey.Properties.Resources.pol3dsez;
            this.b_pol3dsez.Location = new System.Drawing.Point(91, 35);
            this.b_pol3dsez.Name = "b_pol3dsez";
            this.b_pol3dsez.Size = new System.Drawing.Size(111, 59);
            this.b_pol3dsez.TabIndex = 8;
            this.b_pol3dsez.Text = "Polilinea 3D -> Sezione";
            this.b_pol3dsez.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_pol3dsez.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_pol3dsez.UseVisualStyleBackColor = true;
            // 
            // b_pol3dprof
            // 
            this.b_pol3dprof.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_pol3dprof.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_pol3dprof.Image = global::Quatania.PaletteSurvey.Properties.Resources.pol3dprof;
            this.b_pol3dprof.Location = new System.Drawing.Point(208, 35);
            this.b_pol3dprof.Name = "b_pol3dprof";
            this.b_pol3dprof.Size = new System.Drawing.Size(83, 59);
            this.b_pol3dprof.TabIndex = 9;
            this.b_pol3dprof.Text = "Polilinea 3D -> Profilo";
            this.b_pol3dprof.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_pol3dprof.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_pol3dprof.UseVisualStyleBackColor = true;
            // 
            // b_sezsing
            // 
            this.b_sezsing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_sezsing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_sezsing.Image = global::Quatania.PaletteSurvey.Properties.Resources.SEZSING;
            this.b_sezsing.Location = new System.Drawing.Point(3, 100);
            this.b_sezsing.Name = "b_sezsing";
            this.tlp_utilita.SetRowSpan(this.b_sezsing, 2);
            this.b_sezsing.Size = new System.Drawing.Size(82, 58);
            this.b_sezsing.TabIndex = 10;
            this.b_sezsing.Text = "Estrai sezione singola";
            this.b_sezsing.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_sezsing.UseVisualStyleBackColor = true;
            // 
            // b_poly
            // 
            this.b_poly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_poly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_poly.Image = global::Quatania.PaletteSurvey.Properties.Resources.Polyline;
            this.b_poly.Location = new System.Drawing.Point(91, 3);
            this.b_poly.Name = "b_poly";
            this.b_poly.Size = new System.Drawing.Size(111, 26);
            this.b_poly.TabIndex = 11;
            this.b_poly.Text = "Polilinee";
            this.b_poly.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_poly.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_poly.UseVisualStyleBackColor = true;
            // 
            // b_extpol3d
            // 
            this.b_extpol3d.AutoSize = true;
            this.b_extpol3d.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.b_extpol3d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_extpol3d.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_extpol3d.Image = global::Quatania.PaletteSurvey.Properties.Resources.EXTPOL3D;
            this.b_extpol3d.Location = new System.Drawing.Point(91, 132);
            this.b_extpol3d.Name = "b_extpol3d";
            this.b_extpol3d.Size = new System.Drawing.Size(111, 26);
            this.b_extpol3d.TabIndex = 12;
            this.b_extpol3d.Text = "Scarpate 3D";
            this.b_extpol3d.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_extpol3d.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_extpol3d.UseVisualStyleBackColor = true;
            // 
            // b_srmod
            // 
            this.b_srmod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_srmod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_srmod.Image = global::Quatania.PaletteSurvey.Properties.Resources.SRMOD;
            this.b_srmod.Location = new System.Drawing.Point(208, 100);
            this.b_srmod.Name = "b_srmod";
            this.tlp_utilita.SetRowSpan(this.b_srmod, 2);
            this.b_srmod.Size = new System.Drawing.Size(83, 58);
            this.b_srmod.TabIndex = 13;
            this.b_srmod.Text = "Sterri e Riporti fra modelli";
            this.b_srmod.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_srmod.UseVisualStyleBackColor = true;
            // 
            // b_punti
            // 
            this.b_punti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_punti.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_punti.Image = global::Quatania.PaletteSurvey.Properties.Resources.Points;
            this.b_punti.Location = new System.Drawing.Point(3, 3);
            this.b_punti.Name = "b_punti";
            this.b_punti.Size = new System.Drawing.Size(82, 26);
            this.b_punti.TabIndex = 15;
            this.b_punti.Text = "Punti";
            this.b_punti.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_punti.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_punti.UseVisualStyleBackColor = true;
            // 
            // cms_dtm_draw
            // 
            this.cms_dtm_draw.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_creaDtm,
            this.tsmi_eliminaDtm});
            this.cms_dtm_draw.Name = "contextMenuStrip1";
            this.cms_dtm_draw.ShowImageMargin = false;
            this.cms_dtm_draw.Size = new System.Drawing.Size(116, 48);
            // 
            // tsmi_creaDtm
            // 
            this.tsmi_creaDtm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tsmi_creaDtm.Name = "tsmi_creaDtm";
            this.tsmi_creaDtm.Size = new System.Drawing.Size(115, 22);
            this.tsmi_creaDtm.Text = "Crea DTM";
            // 
            // tsmi_eliminaDtm
            // 
            this.tsmi_eliminaDtm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.tsmi_eliminaDtm.Name = "tsmi_eliminaDtm";
            this.tsmi_eliminaDtm.Size = new System.Drawing.Size(115, 22);
            this.tsmi_eliminaDtm.Text = "Elimina DTM";
            // 
            // cms_iso_draw
            // 
            this.cms_iso_draw.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_creaIso,
            this.tsmi_creaIsoDem,
            this.toolStripSeparator3,
            this.tsmi_eliminaIso,
            this.tsmi_colora_curve,
            this.tsmi_quota_curve});
            this.cms_iso_draw.Name = "cms_iso_draw";
            this.cms_iso_draw.ShowImageMargin = false;
            this.cms_iso_draw.Size = new System.Drawing.Size(197, 120);
            // 
            // tsmi_creaIso
            // 
            this.tsmi_creaIso.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tsmi_creaIso.Name = "tsmi_creaIso";
            this.tsmi_creaIso.Size = new System.Drawing.Size(196, 22);
            this.tsmi_creaIso.Text = "Crea curve di livello da DTM";
            // 
            // tsmi_creaIsoDem
            // 
            this.tsmi_creaIsoDem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tsmi_creaIsoDem.Name = "tsmi_creaIsoDem";
            this.tsmi_creaIsoDem.Size = new System.Drawing.Size(196, 22);
            this.tsmi_creaIsoDem.Text = "Crea curve di livello da DEM";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(193, 6);
            // 
            // tsmi_eliminaIso
            // 
            this.tsmi_eliminaIso.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.tsmi_eliminaIso.Name = "tsmi_eliminaIso";
            this.tsmi_eliminaIso.Size = new System.Drawing.Size(196, 22);
            this.tsmi_eliminaIso.Text = "Elimina curve di livello";
            // 
            // tsmi_colora_curve
            // 
            this.tsmi_colora_curve.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(68)))), ((int)(((byte)(0)))));
            this.tsmi_colora_curve.Name = "tsmi_colora_curve";
            this.tsmi_colora_curve.Size = new System.Drawing.Size(196, 22);
            this.tsmi_colora_curve.Text = "Colora curve di livello";
            // 
            // tsmi_quota_curve
            // 
            this.tsmi_quota_curve.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(68)))), ((int)(((byte)(0)))));
            this.tsmi_quota_curve.Name = "tsmi_quota_curve";
            this.tsmi_quota_curve.Size = new System.Drawing.Size(196, 22);
            this.tsmi_quota_curve.Text = "Quota curve di livello";
            // 
            // cms_poly
            // 
            this.cms_poly.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_cdpl3d,
            this.tsmi_cdpl,
            this.tsmi_polpq,
            this.toolStripSeparator4,
            this.tsmi_gjoin,
            this.tsmi_gjoin3d,
            this.tsmi_pl3djoin,
            this.tsmi_offset3d,
            this.toolStripSeparator5,
            this.tsmi_cdpolfilter,
            this.tsmi_cdpolvxdel});
            this.cms_poly.Name = "cms_poly";
            this.cms_poly.ShowImageMargin = false;
            this.cms_poly.Size = new System.Drawing.Size(172, 214);
            // 
            // tsmi_cdpl3d
            // 
            this.tsmi_cdpl3d.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.tsmi_cdpl3d.Name = "tsmi_cdpl3d";
            this.tsmi_cdpl3d.Size = new System.Drawing.Size(171, 22);
            this.tsmi_cdpl3d.Text = "Polilinea 3D";
            // 
            // tsmi_cdpl
            // 
            this.tsmi_cdpl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.tsmi_cdpl.Name = "tsmi_cdpl";
            this.tsmi_cdpl.Size = new System.Drawing.Size(171, 22);
            this.tsmi_cdpl.Text = "Polilinea 2D";
            // 
            // tsmi_polpq
            // 
            this.tsmi_polpq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.tsmi_polpq.Name = "tsmi_polpq";
            this.tsmi_polpq.Size = new System.Drawing.Size(171, 22);
            this.tsmi_polpq.Text = "Polilinea fra punti";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(168, 6);
            // 
            // tsmi_gjoin
            // 
            this.tsmi_gjoin.ForeColor = System.Drawing.Color.Blue;
            this.tsmi_gjoin.Name = "tsmi_gjoin";
            this.tsmi_gjoin.Size = new System.Drawing.Size(171, 22);
            this.tsmi_gjoin.Text = "Linee -> Polilinee 2D";
            // 
            // tsmi_gjoin3d
            // 
            this.tsmi_gjoin3d.ForeColor = System.Drawing.Color.Blue;
            this.tsmi_gjoin3d.Name = "tsmi_gjoin3d";
            this.tsmi_gjoin3d.Size = new System.Drawing.Size(171, 22);
            this.tsmi_gjoin3d.Text = "Linee -> Polilinee 3D";
            // 
            // tsmi_pl3djoin
            // 
            this.tsmi_pl3djoin.ForeColor = System.Drawing.Color.Blue;
            this.tsmi_pl3djoin.Name = "tsmi_pl3djoin";
            this.tsmi_pl3djoin.Size = new System.Drawing.Size(171, 22);
            this.tsmi_pl3djoin.Text = "Unione Polilinee 3D";
            // 
            // tsmi_offset3d
            // 
            this.tsmi_offset3d.ForeColor = System.Drawing.Color.Blue;
            this.tsmi_offset3d.Name = "tsmi_offset3d";
            this.tsmi_offset3d.Size = new System.Drawing.Size(171, 22);
            this.tsmi_offset3d.Text = "Offset Polilinea 3D";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(168, 6);
            // 
            // tsmi_cdpolfilter
            // 
            this.tsmi_cdpolfilter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(68)))), ((int)(((byte)(0)))));
            this.tsmi_cdpolfilter.Name = "tsmi_cdpolfilter";
            this.tsmi_cdpolfilter.Size = new System.Drawing.Size(171, 22);
            this.tsmi_cdpolfilter.Text = "Filtra Vertici Polilinee";
            // 
            // tsmi_cdpolvxdel
            // 
            this.tsmi_cdpolvxdel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(68)))), ((int)(((byte)(0)))));
            this.tsmi_cdpolvxdel.Name = "tsmi_cdpolvxdel";
            this.tsmi_cdpolvxdel.Size = new System.Drawing.Size(171, 22);
            this.tsmi_cdpolvxdel.Text = "Elimina Vertici Polilinee";
            // 
            // cms_punti
            // 
            this.cms_punti.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cms_info2p,
            this.toolStripSeparator8,
            this.cms_cdfilterp,
            this.cms_cdpntppol,
            this.toolStripSeparator9,
            this.cms_tabpunti,
            this.cms_cdcoord});
            this.cms_punti.Name = "contextMenuStrip1";
            this.cms_punti.ShowImageMargin = false;
            this.cms_punti.Size = new System.Drawing.Size(185, 126);
            // 
            // cms_info2p
            // 
            this.cms_info2p.ForeColor = System.Drawing.Color.Blue;
            this.cms_info2p.Name = "cms_info2p";
            this.cms_info2p.Size = new System.Drawing.Size(184, 22);
            this.cms_info2p.Text = "Info 2 Punti";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(181, 6);
            // 
            // cms_cdfilterp
            // 
            this.cms_cdfilterp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cms_cdfilterp.Name = "cms_cdfilterp";
            this.cms_cdfilterp.Size = new System.Drawing.Size(184, 22);
            this.cms_cdfilterp.Text = "Sfoltisci punti con filtri";
            // 
            // cms_cdpntppol
            // 
            this.cms_cdpntppol.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cms_cdpntppol.Name = "cms_cdpntppol";
            this.cms_cdpntppol.Size = new System.Drawing.Size(184, 22);
            this.cms_cdpntppol.Text = "Proietta punti su polilinee";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(181, 6);
            // 
            // cms_tabpunti
            // 
            this.cms_tabpunti.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(68)))), ((int)(((byte)(0)))));
            this.cms_tabpunti.Name = "cms_tabpunti";
            this.cms_tabpunti.Size = new System.Drawing.Size(184, 22);
            this.cms_tabpunti.Text = "Tabelle punti";
            // 
            // cms_cdcoord
            // 
            this.cms_cdcoord.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(68)))), ((int)(((byte)(0)))));
            this.cms_cdcoord.Name = "cms_cdcoord";
            this.cms_cdcoord.Size = new System.Drawing.Size(184, 22);
            this.cms_cdcoord.Text = "Tabelle coordinate";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(145, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "On/Off";
            // 
            // CDPaletteTerrain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.sc_main);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.MinimumSize = new System.Drawing.Size(300, 780);
            this.Name = "CDPaletteTerrain";
            this.Size = new System.Drawing.Size(300, 780);
            this.sc_main.Panel1.ResumeLayout(false);
            this.sc_main.Panel1.PerformLayout();
            this.sc_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sc_main)).EndInit();
            this.sc_main.ResumeLayout(false);
            this.toolStripUp.ResumeLayout(false);
            this.toolStripUp.PerformLayout();
            this.sc_1.Panel1.ResumeLayout(false);
            this.sc_1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sc_1)).EndInit();
            this.sc_1.ResumeLayout(false);
            this.gb_pq.ResumeLayout(false);
            this.gb_pq.PerformLayout();
            this.gb_commandsPQ.ResumeLayout(false);
            this.gb_commandsPQ.PerformLayout();
            this.toolStripCommandsPQ.ResumeLayout(false);
            this.toolStripCommandsPQ.PerformLayout();
            this.ts_main.ResumeLayout(false);
            this.ts_main.PerformLayout();
            this.gb_color.ResumeLayout(false);
            this.gb_color.PerformLayout();
            this.toolStripColorVis.ResumeLayout(false);
            this.toolStripColorVis.PerformLayout();
            this.gb_dim.ResumeLayout(false);
            this.gb_dim.PerformLayout();
            this.sc_2.Panel1.ResumeLayout(false);
            this.sc_2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sc_2)).EndInit();
            this.sc_2.ResumeLayout(false);
            this.gb_dtm_curve.ResumeLayout(false);
            this.gb_nuvole.ResumeLayout(false);
            this.tlp_nuvola.ResumeLayout(false);
            this.gb_dtm.ResumeLayout(false);
            this.gb_dtm.PerformLayout();
            this.gb_isoipse.ResumeLayout(false);
            this.gb_isoipse.PerformLayout();
            this.gb_util_dtm.ResumeLayout(false);
            this.tlp_utilita.ResumeLayout(false);
            this.tlp_utilita.PerformLayout();
            this.cms_dtm.ResumeLayout(false);
            this.cms_dtm_draw.ResumeLayout(false);
            this.cms_iso_draw.ResumeLayout(false);
            this.cms_poly.ResumeLayout(false);
            this.cms_punti.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Outer splitter, with the fixed 30-pixel toolbar in Panel1 and everything else in Panel2.
        /// </summary>
        private System.Windows.Forms.SplitContainer sc_main;
        private System.Windows.Forms.ToolStrip ts_main;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        /// <summary>
        /// Item 0 is always "Tutti"; later items mirror pianiQuotati in order.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox tscb_pq;
        private System.Windows.Forms.SplitContainer sc_1;
        private System.Windows.Forms.GroupBox gb_pq;
        private System.Windows.Forms.Button b_scala;
        private System.Windows.Forms.TextBox tb_scala;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_hud;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_hmm;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gb_dim;
        private System.Windows.Forms.Button b_hpnt;
        private System.Windows.Forms.GroupBox gb_color;
        private System.Windows.Forms.ToolStrip toolStripColorVis;
        private System.Windows.Forms.ToolStripDropDownButton tsm_onoff;
        private System.Windows.Forms.ToolStripMenuItem tsm_vis_simbolo;
        private System.Windows.Forms.ToolStripMenuItem tsm_vis_nome;
        private System.Windows.Forms.ToolStripMenuItem tsm_vis_quota;
        private System.Windows.Forms.ToolStripMenuItem tsm_vis_codice;
        private System.Windows.Forms.ToolStripMenuItem tsm_vis_desc;
        private System.Windows.Forms.ToolStripDropDownButton tsm_color;
        private System.Windows.Forms.ToolStripMenuItem tsm_col_simbolo;
        private System.Windows.Forms.ToolStripMenuItem tsm_col_nome;
        private System.Windows.Forms.ToolStripMenuItem tsm_col_quota;
        private System.Windows.Forms.ToolStripMenuItem tsm_col_codice;
        private System.Windows.Forms.ToolStripMenuItem tsm_col_desc;
        /// <summary>
        /// Tag 1 or 0 holds its on/off state, like the five single-attribute items.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tsm_vis_All;
        private System.Windows.Forms.ToolStrip toolStripUp;
        private System.Windows.Forms.ToolStripButton tsb_close;
        private System.Windows.Forms.GroupBox gb_commandsPQ;
        private System.Windows.Forms.ToolStrip toolStripCommandsPQ;
        private System.Windows.Forms.ToolStripButton tsb_renamePQ;
        private System.Windows.Forms.GroupBox gb_dtm_curve;
        private System.Windows.Forms.Label l_dtm;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox gb_dtm;
        private System.Windows.Forms.Button b_DTM;
        private System.Windows.Forms.Button b_menu_DTM;
        private System.Windows.Forms.ContextMenuStrip cms_dtm;
        private System.Windows.Forms.ToolStripMenuItem cms_divdtm;
        private System.Windows.Forms.ToolStripMenuItem cms_dtmpoly;
        private System.Windows.Forms.ToolStripMenuItem cms_3dfpoly;
        private System.Windows.Forms.GroupBox gb_isoipse;
        private System.Windows.Forms.ComboBox cb_dtmIso;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tb_eq;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button b_isoipse;
        private System.Windows.Forms.Button b_settings_iso;
        /// <summary>
        /// Panel1 holds the models group and Panel2 the utilities. Tsb_ck_MU_Click collapses one or
        /// hides the whole container.
        /// </summary>
        private System.Windows.Forms.SplitContainer sc_2;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem tsm_xyz;
        private System.Windows.Forms.ToolStripMenuItem tsm_dem;
        private System.Windows.Forms.ToolStripButton tsb_cdpqt;
        private System.Windows.Forms.ToolStripButton tsb_inspnt;
        private System.Windows.Forms.ToolStripButton tsb_cddatte;
        private System.Windows.Forms.ToolStripButton tsb_modqp;
        private System.Windows.Forms.ToolStripButton tsb_pntpoly;
        private System.Windows.Forms.ToolStripButton tsb_pntsost;
        private System.Windows.Forms.ToolStripLabel tsl_terreno;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsb_selezobj;
        private System.Windows.Forms.ToolStripButton tsb_vistadef;
        private System.Windows.Forms.ToolStripButton tsb_setvarcd;
        private System.Windows.Forms.GroupBox gb_util_dtm;
        /// <summary>
        /// Row index 2 is collapsed by Init when the cave option is off.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlp_utilita;
        private System.Windows.Forms.Button b_pol2dmod;
        private System.Windows.Forms.Button b_pol3dsez;
        private System.Windows.Forms.Button b_pol3dprof;
        private System.Windows.Forms.Button b_sezsing;
        private System.Windows.Forms.ToolStripMenuItem cms_forodtm;
        private System.Windows.Forms.ToolStripMenuItem cms_perimdtm;
        private System.Windows.Forms.Button b_dtm_color;
        private System.Windows.Forms.ContextMenuStrip cms_dtm_draw;
        private System.Windows.Forms.ToolStripMenuItem tsmi_creaDtm;
        private System.Windows.Forms.ToolStripMenuItem tsmi_eliminaDtm;
        private System.Windows.Forms.ContextMenuStrip cms_iso_draw;
        private System.Windows.Forms.ToolStripMenuItem tsmi_creaIso;
        private System.Windows.Forms.ToolStripMenuItem tsmi_eliminaIso;
        private System.Windows.Forms.Label l_iso;
        /// <summary>
        /// Tag 1 or 0 records whether the "-DTM" layer is on. It is set by the toggle and by the
        /// DTM selection handler.
        /// </summary>
        private System.Windows.Forms.Button b_dtm_onoff;
        private System.Windows.Forms.Button b_iso_onoff;
        private System.Windows.Forms.ComboBox cb_layerDTM;
        private System.Windows.Forms.ComboBox cb_layIso;
        private System.Windows.Forms.ToolStripButton tsb_ck_pq;
        private System.Windows.Forms.ToolStripButton tsb_ck_U;
        private System.Windows.Forms.ToolStripButton tsb_ck_M;
        private System.Windows.Forms.GroupBox gb_nuvole;
        private System.Windows.Forms.TableLayoutPanel tlp_nuvola;
        private System.Windows.Forms.Button b_poly;
        private System.Windows.Forms.Button b_cd_pcl;
        private System.Windows.Forms.Button b_cd_pcle;
        private System.Windows.Forms.Button b_cd_pcls;
        private System.Windows.Forms.Button b_cd_pclt;
        private System.Windows.Forms.Button b_cd_dtmpcl;
        private System.Windows.Forms.ContextMenuStrip cms_poly;
        private System.Windows.Forms.ToolStripMenuItem tsmi_gjoin;
        private System.Windows.Forms.ToolStripMenuItem tsmi_gjoin3d;
        private System.Windows.Forms.ToolStripMenuItem tsmi_pl3djoin;
        private System.Windows.Forms.ToolStripMenuItem tsmi_cdpolfilter;
        private System.Windows.Forms.ToolStripMenuItem tsmi_cdpolvxdel;
        private System.Windows.Forms.ToolStripMenuItem tsmi_polpq;
        private System.Windows.Forms.Button b_cdextcloud;
        private System.Windows.Forms.Button b_extpol3d;
        private System.Windows.Forms.Button b_srmod;
        private System.Windows.Forms.ToolStripMenuItem tsmi_colora_curve;
        private System.Windows.Forms.ToolStripMenuItem tsmi_quota_curve;
        private System.Windows.Forms.ToolStripMenuItem tsmi_creaIsoDem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsm_col_all;
        private System.Windows.Forms.ToolStripMenuItem cms_contornoDTM;
        private System.Windows.Forms.ToolStripMenuItem cms_PDTM;
        private System.Windows.Forms.Button b_spiana;
        private System.Windows.Forms.ToolStripMenuItem tsmi_cdpl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsmi_offset3d;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem tsmi_cdpl3d;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ContextMenuStrip cms_punti;
        private System.Windows.Forms.ToolStripMenuItem cms_info2p;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem cms_cdfilterp;
        private System.Windows.Forms.ToolStripMenuItem cms_cdpntppol;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem cms_tabpunti;
        private System.Windows.Forms.ToolStripMenuItem cms_cdcoord;
        private System.Windows.Forms.Button b_punti;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;

        #endregion
    }
}
