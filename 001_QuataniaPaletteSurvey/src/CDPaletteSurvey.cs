/*
 * Loads one survey (Rilievo) into a palette inside the AutoCAD palette set, shows its tables as a
 * tree with a detail list, and sends toolbar, button and context-menu actions either to a static
 * command object or to the survey objects themselves. Selecting a tree node fills the list through
 * SetListViewElements. Most edits end with LoadRilievoOnPalette, which rebuilds the tree and
 * restores the previous selection by node text. The fields ril and currentNode, and the survey's
 * current-station pointers set while filling the list, are state that the menu handlers read, so a
 * list must be built before its handlers run. A recent-files list is read from and written to a
 * file in the program path, and a dynamic flag, mirrored into the CDSURVEYDYNAMIC symbol, decides
 * whether a deletion recalculates and redraws at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using CDTOPOGRAFIA_MGD;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.CDPalette;
using Quatania.cdrilievo;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;
using Quatania.PaletteSurvey.Properties;
using Quatania.ProjectManager;
using WaitWnd;

namespace Quatania.PaletteSurvey
{
    /// <summary>
    /// Implements ICDPaletteSet so the palette set can read PaletteName and assign PaletteSet. Each
    /// instance is bound to one drawing, held in dwg, and shows at most one loaded survey at a
    /// time, held in ril.
    /// </summary>
    public class CDPaletteSurvey : UserControl, ICDPaletteSet
    {
        /// <summary>
        /// Drawing this palette is bound to; _parent_DwgBecameCurrent replaces it.
        /// Tb_hpunti_Validating and LaunchCommand send their command strings to it and skip sending
        /// when it is null.
        /// </summary>
        private Document dwg;
        /// <summary>
        /// Source of every user-facing string; it is also passed on to TranslateForm and to the
        /// wizard and calculation forms.
        /// </summary>
        private TranslationManager diz;
        /// <summary>
        /// Owning palette set, assigned through the PaletteSet property. Close does nothing at all
        /// while it is null.
        /// </summary>
        private CDPaletteSet _parent;
        /// <summary>
        /// Survey currently loaded, or null when none is. Each import path sets it and
        /// CloseAndSaveSurvey clears it; many list handlers use it without a check because sc1,
        /// which holds every control that reaches them, is visible only while a survey is loaded.
        /// </summary>
        private Rilievo ril;
        /// <summary>
        /// The eight root nodes are recreated by every SetTreeViewElements call, and handlers
        /// compare nodes with them by reference, so a node from an earlier build never matches.
        /// </summary>
        private TreeNode nodeStazioni;
        private TreeNode nodeStazioniGps;
        private TreeNode nodeAllineamenti;
        private TreeNode nodePoligonali;
        private TreeNode nodePuntiNoti;
        private TreeNode nodeLinee;
        private TreeNode nodeContorni;
        private TreeNode nodePunti;
        /// <summary>
        /// Node whose contents the list shows, set in Tv_elements_AfterSelect; the context-menu,
        /// details, view and delete handlers branch on it or on its Parent.
        /// </summary>
        private TreeNode currentNode;
        /// <summary>
        /// Set by Close once the palette is removed. The drawing-event subscriptions stay in place,
        /// so their handlers test this flag and return at once.
        /// </summary>
        private bool paletteRemoved;
        /// <summary>
        /// Container that owns the image list and the context menus created with it; Dispose
        /// releases it.
        /// </summary>
        private IContainer components;
        private SplitContainer sc_main;
        private ToolStrip ts_up;
        private ToolStripButton tsb_close;
        private ToolStripButton tsb_unload;
        private ToolStripDropDownButton tsddb_open;
        private ToolStripMenuItem tsb_importa;
        private ToolStripMenuItem tsb_loadLLL;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel tsl_nomeRil;
        private SplitContainer sc1;
        /// <summary>
        /// Upper pane: one root per survey table, with the table's elements as children whose Tag
        /// holds the element object.
        /// </summary>
        private TreeView tv_elements;
        private ImageList imageListRilievo;
        private SplitContainer sc2;
        private GroupBox gb_list_elements;
        /// <summary>
        /// Detail pane in Details view; each row's Tag holds the survey object the row shows, which
        /// the menu handlers cast back.
        /// </summary>
        private ListView lv_elements;
        /// <summary>
        /// Recent-files submenu; the tooltip of each item holds the full path, which is what the
        /// click handler opens.
        /// </summary>
        private ToolStripMenuItem tsb_recenti;
        /// <summary>
        /// Button grid; the menu-opening handlers convert button locations from its client
        /// coordinates to screen coordinates.
        /// </summary>
        private TableLayoutPanel tableLP;
        private Button b_cdrilievo;
        /// <summary>
        /// Single context menu shared by the tree and the list. Handlers set its visible items
        /// before each show, and whichever control currently holds it tells Tsmi_details_Click
        /// where the click came from.
        /// </summary>
        private ContextMenuStrip cms_list;
        private ToolStripMenuItem tsmi_details;
        private Button b_calcola;
        private ToolStripMenuItem tsmi_view_lett;
        private ToolStripMenuItem tsmi_view_lettGps;
        private ToolStripMenuItem tsmi_view_punto;
        private ToolStripMenuItem tsmi_view_pnoto;
        private ToolStripMenuItem tsmi_view_stazione;
        private ToolStripMenuItem tsmi_view_stazioneGps;
        private Button b_AggDaDis;
        private Button b_Punti;
        /// <summary>
        /// Menu shared by both point buttons; b_Punti_MouseDown sets which of its items are visible
        /// each time it opens.
        /// </summary>
        private ContextMenuStrip cms_addpunti;
        private ToolStripMenuItem b_SelPunti;
        private ToolStripMenuItem b_InsPunti;
        private Button b_PuntiNoti;
        private ToolStrip ts_impostazioni;
        private ToolStripButton tsb_amb;
        private ToolStripButton tsb_disegno;
        private ToolStripButton tsb_pregeo;
        private ToolStripMenuItem b_AddFromTAF;
        /// <summary>
        /// Dynamic-mode toggle that checks on click; its state drives IsDynamic and the
        /// CDSURVEYDYNAMIC symbol.
        /// </summary>
        private ToolStripButton ck_din;
        private ToolStripButton tsb_save;
        private GroupBox gb_info;
        /// <summary>
        /// Read-only box where ViewRilMessages puts messages returned by the command object.
        /// </summary>
        private TextBox tb_info;
        private ToolStripLabel tsl_hpunti;
        /// <summary>
        /// Point-height entry, applied on Enter or on Validating.
        /// </summary>
        private ToolStripTextBox tb_hpunti;
        private Button b_contorni;
        private ContextMenuStrip cms_contorni;
        private ToolStripMenuItem tsb_inspart;
        private ToolStripMenuItem tsb_modipart;
        private ToolStripMenuItem tsb_canpart;
        private Button b_altro;
        private Button b_esporta;
        private ToolStripButton tsb_modpnt;
        private ToolStripMenuItem tsmi_view_contorno;
        private ToolStripMenuItem tsmi_view_allineamento;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsb_strumenti;
        private ToolStripButton tsb_codici;
        private ToolStripButton tsb_archivioGps;
        private ContextMenuStrip cms_esporta;
        private ToolStripMenuItem tsmi_report;
        private ToolStripMenuItem tsmi_esporta;
        private ContextMenuStrip cms_altro;
        private ToolStripMenuItem tsmi_cns;
        private ToolStripMenuItem tsmi_rinomina_catastale;
        private ToolStripMenuItem tsmi_ordina_libretto;
        private ToolStripMenuItem tsmi_mutue_distanze;
        private ToolStripMenuItem tsmi_orientaLetture;
        private ToolStripMenuItem tsmi_spostaLettura;
        private ToolStripMenuItem tsmi_azzeraMVC;
        private ToolStripMenuItem tsmi_scambiaVertStaz;
        private ToolStripMenuItem tsmi_spostaBaseline;
        private ToolStripMenuItem tsmi_creaStazLett;
        private ToolStripMenuItem tsmi_aggiungiArcGPS;
        private ToolStripMenuItem tsmi_elimina;
        private ToolStripMenuItem tsmi_ge;

        /// <summary>
        /// Survey name read from the loaded survey. It feeds the layer prefix, the zoom calls, the
        /// height edit and the save prompt, and is reset to empty when the survey is closed.
        /// </summary>
        private string nomeRil = "";
        /// <summary>
        /// Full paths of recent survey files, with new ones inserted at the front. Duplicates are
        /// rejected both when the file is read and when a survey is loaded.
        /// </summary>
        private List<string> fileRecenti = new List<string>();
        /// <summary>
        /// Whether Close asks before saving; Tsb_cdrilievo_Click clears it only for the span of its
        /// own Close call.
        /// </summary>
        private bool askSaveOnClosing = true;
        /// <summary>
        /// Records which button opened the shared cms_addpunti menu: true for b_Punti, false for
        /// b_PuntiNoti. b_SelPt_Click branches on it.
        /// </summary>
        private bool isButtonPunti = true;

        /// <summary>
        /// Static hand-off path. Tsb_cdrilievo_Click stores the loaded file here before closing,
        /// and the next palette constructed imports that file and resets the path to empty.
        /// </summary>
        public static string RilFromCdRilievo { get; set; } = "";
        /// <summary>
        /// Command object shared by all instances. Each constructor replaces it, so the most
        /// recently built palette's instance serves every later call.
        /// </summary>
        private static cdrilievoCommand rilcmd = null;
        /// <summary>
        /// Sets the "nothing loaded" layout, wires every handler, translates the controls and
        /// menus, then creates the shared command object. If a hand-off path is set and its file
        /// exists, it initialises and imports that file with format 2 and fills the palette
        /// directly, without the calculate-and-draw wizard. Otherwise it only initialises.
        /// </summary>
        public CDPaletteSurvey(TranslationManager _diz, Document _dwg)
        {
            InitializeComponent();
            this.diz = _diz;
            this.dwg = _dwg;
            // Unload, save, the separator and the dynamic toggle appear only while a survey is
            // loaded; LoadRilievoOnPalette shows them and CloseAndSaveSurvey hides them again.
            this.tsb_unload.Visible = false;
            this.tsl_nomeRil.Text = "";
            this.toolStripSeparator2.Visible = false;
            // The tree, list and button grid all live in sc1, so hiding it keeps every survey
            // action out of reach until a survey is loaded.
            this.sc1.Visible = false;
            this.tsddb_open.Text = diz.TrMsg("Apri/Importa");
            this.ck_din.Text = diz.TrMsg("Dinamicità");
            this.tsb_save.ToolTipText = diz.TrMsg("Salva Rilievo");
            this.tsb_unload.ToolTipText = diz.TrMsg("Scarica Rilievo");
            this.tsb_save.Visible = false;
            this.ck_din.Visible = false;

            // Colours are applied on every paint, so a change to the CDPaletteCommand colours
            // shows on the next repaint.
            this.Paint += CDPaletteSurvey_Paint;
            this.tsb_close.Click += new EventHandler(Tsb_close_Click);
            this.tsb_save.Click += new EventHandler(Tsb_save_Click);
            this.tsb_importa.Click += new EventHandler(Tsb_importa_Click);
            this.tsb_strumenti.Click += new EventHandler(Tsb_strumenti_Click);
            this.tsb_codici.Click += new EventHandler(Tsb_codici_Click);
            this.tsb_archivioGps.Click += Tsb_archivioGPS_Click;
            // Both import items share one handler, which compares the sender to pick the import
            // format.
            this.tsb_loadLLL.Click += new EventHandler(Tsb_importa_Click);
            this.tsb_unload.Click += new EventHandler(Tsb_unload_Click);    
            // Recent entries are handled on the parent item's DropDownItemClicked, so items added
            // later at run time need no handler of their own.
            this.tsb_recenti.DropDownItemClicked += new ToolStripItemClickedEventHandler(Tsb_recenti_DropDownItemClicked);
            this.ck_din.CheckedChanged += Ck_din_CheckedChanged;

            this.tv_elements.AfterSelect += Tv_elements_AfterSelect;
            this.tsmi_details.Click += Tsmi_details_Click;
            // All view items share Tsmi_ViewElement_Click, which picks the kind of zoom by
            // comparing the sender.
            this.tsmi_view_lett.Click += Tsmi_ViewElement_Click;
            this.tsmi_view_lettGps.Click += Tsmi_ViewElement_Click;
            this.tsmi_view_pnoto.Click += Tsmi_ViewElement_Click;
            this.tsmi_view_punto.Click += Tsmi_ViewElement_Click;
            this.tsmi_view_stazione.Click += Tsmi_ViewElement_Click;
            this.tsmi_view_stazioneGps.Click += Tsmi_ViewElement_Click;
            this.tsmi_view_contorno.Click += Tsmi_ViewElement_Click;
            this.tsmi_view_allineamento.Click += Tsmi_ViewElement_Click;
            this.tsmi_orientaLetture.Click += tsmi_orientaLetture_Click;
            this.tsmi_spostaLettura.Click += tsmi_spostaLettura_Click;
            this.tsmi_azzeraMVC.Click += tsmi_azzeraMVC_Click;
            this.tsmi_scambiaVertStaz.Click += tsmi_scambiaVertStaz_Click;
            this.tsmi_spostaBaseline.Click += tsmi_spostaBaseline_Click;
            this.tsmi_creaStazLett.Click += tsmi_creaStazLett_Click;
            this.tsmi_aggiungiArcGPS.Click += tsmi_aggiungiArcGPS_Click;
            this.tsmi_elimina.Click += tsmi_elimina_Click;

            this.b_cdrilievo.Click += new EventHandler(Tsb_cdrilievo_Click);
            this.b_calcola.Click += new EventHandler(b_Calcola_Click);
            this.b_InsPunti.Click += new EventHandler(b_InsPt_Click);
            this.b_SelPunti.Click += new EventHandler(b_SelPt_Click);
            this.b_AddFromTAF.Click += new EventHandler(b_AddFromTAF_Click);
            // The point buttons open their menu on MouseDown rather than Click, and both share one
            // handler that reconfigures the items of the shared menu before showing it.
            this.b_Punti.MouseDown += new MouseEventHandler(b_Punti_MouseDown);
            this.b_PuntiNoti.MouseDown += new MouseEventHandler(b_Punti_MouseDown);
            this.b_AggDaDis.Click += new EventHandler(b_AggDaDis_Click);
            this.b_contorni.MouseDown += new MouseEventHandler(b_contorni_MouseDown);

            this.b_esporta.MouseDown += new MouseEventHandler(b_esporta_MouseDown);
            this.b_altro.MouseDown += new MouseEventHandler(b_altro_MouseDown);            
            // The export items share one handler and the other-actions items share another; each
            // compares the sender to choose the command.
            this.tsmi_report.Click += new EventHandler(Tsmi_Esporta_Click);
            this.tsmi_esporta.Click += new EventHandler(Tsmi_Esporta_Click);
            this.tsmi_ge.Click += new EventHandler(Tsmi_Esporta_Click);
            this.tsmi_cns.Click += new EventHandler(Tsmi_Altro_Click);
            this.tsmi_rinomina_catastale.Click += new EventHandler(Tsmi_Altro_Click);
            this.tsmi_ordina_libretto.Click += new EventHandler(Tsmi_Altro_Click);
            this.tsmi_mutue_distanze.Click += new EventHandler(Tsmi_Altro_Click);

            // The list and tree mouse handlers build cms_list at the moment of the click instead
            // of using a fixed ContextMenuStrip.
            this.lv_elements.MouseDown += Lv_elements_MouseDown;
            this.lv_elements.MouseDoubleClick += Lv_elements_MouseDoubleClick;
            this.tv_elements.NodeMouseClick += Tv_elements_NodeMouseClick;

            this.tsb_modpnt.Click += new EventHandler(b_modpnt_Click);

            // The three settings buttons share Tsb_View_Impostazioni, which places its form beside
            // whichever button was clicked.
            this.tsb_amb.Click += Tsb_View_Impostazioni;
            this.tsb_disegno.Click += Tsb_View_Impostazioni;
            this.tsb_pregeo.Click += Tsb_View_Impostazioni;
            // Enter in the height box runs the same code as Validating, so the value is applied
            // without moving focus.
            this.tb_hpunti.Validating += Tb_hpunti_Validating;
            this.tb_hpunti.KeyDown += Tb_hpunti_KeyDown;

            // The contour menu items only send command strings to the bound drawing through
            // LaunchCommand.
            this.tsb_inspart.Click += LaunchCommand;
            this.tsb_modipart.Click += LaunchCommand;
            this.tsb_canpart.Click += LaunchCommand;

            // traduzione menu
            TranslateForm.Translate(this.Controls, diz);

            // Context menus are not in this.Controls, so each strip is translated on its own, as
            // are the two toolbars.
            TranslateForm.Translate(cms_list, diz);
            TranslateForm.Translate(cms_addpunti, diz);
            TranslateForm.Translate(cms_contorni, diz);
            TranslateForm.Translate(cms_esporta, diz);
            TranslateForm.Translate(cms_altro, diz);

            TranslateForm.Translate(ts_up, diz);
            TranslateForm.Translate(ts_impostazioni, diz);

            // FromCdPalette is set after the static command object is replaced; Close resets it to
            // false and Tsb_cdrilievo_Click sets it back.
            rilcmd = new cdrilievoCommand();
            cdrilievoCommand.FromCdPalette = true;

            // lettura files recenti
            ReadRecentFilesList();

            // With no recent files the recent submenu stays hidden until LoadRilievoOnPalette adds
            // an entry and shows it.
            if (fileRecenti.Count == 0)
            {
                this.tsb_recenti.Visible = false;
            }
            // An empty hand-off path, or one whose file no longer exists, falls through to a plain
            // initialisation.
            if (RilFromCdRilievo != "" && File.Exists(RilFromCdRilievo))
            {
                // The command object is initialised before the import, as it is in
                // Tsb_unload_Click before the next load.
                rilcmd.CdSurveyInit();
                this.ril = rilcmd.CdSurveyImport(2, RilFromCdRilievo);
                LoadRilievoOnPalette();
                // Cleared right after loading so the hand-off is used once only.
                RilFromCdRilievo = "";
            }
            else
            {
                rilcmd.CdSurveyInit();
            }
        }

        /// <summary>
        /// Rebuilds fileRecenti and the recent submenu from RilievoRecent.set in the program path,
        /// one path per line. Empty lines and repeated paths are skipped. Any exception, such as a
        /// missing file, is swallowed and leaves whatever entries were read before it.
        /// </summary>
        private void ReadRecentFilesList()
        {
            try
            {
                this.tsb_recenti.DropDownItems.Clear();
                this.fileRecenti.Clear();
                StreamReader filerecent = new StreamReader(CDProjectManager.Utils().GetCDPath() + "RilievoRecent.set");
                if (filerecent != null)
                {
                    while (!filerecent.EndOfStream)
                    {
                        string filename = filerecent.ReadLine();
                        if (filename != "" && !fileRecenti.Contains(filename))
                        {
                            this.fileRecenti.Add(filename);
                            // The submenu shows only the text after the last backslash, e.g. a
                            // line ending in \lotto.lll shows lotto.lll. With no backslash
                            // LastIndexOf returns -1, so the +1 keeps the whole line.
                            string shortName = filename.Substring(filename.LastIndexOf("\\") + 1);
                            ToolStripItem ts_item = this.tsb_recenti.DropDownItems.Add(shortName);
                            ts_item.ToolTipText = filename;
                        }
                    }
                    filerecent.Close();
                }
            }
            catch { }
        }

        #region ICDPaletteSet members
        /// <summary>
        /// Close passes this translated name to RemovePalette, so the name follows the active
        /// translation.
        /// </summary>
        public string PaletteName { get { return diz.TrMsg("RILIEVO"); } }
        public CDPaletteSet PaletteSet
        {
            get { return _parent; }
            // Every assignment subscribes both drawing events and this class never unsubscribes
            // them, which is why both handlers test paletteRemoved first.
            set { _parent = value; _parent.DwgBecameCurrent += _parent_DwgBecameCurrent; _parent.DwgDestroyed += _parent_DwgDestroyed; }
        }
        #endregion

        #region Eventi PaletteSet/documento
        /// <summary>
        /// Closes the palette when the owning set is visible and the new state is Show.
        /// </summary>
        private void _parent_StateChanged(object sender, Autodesk.AutoCAD.Windows.PaletteSetStateEventArgs e)
        {
            if (_parent != null && _parent.Visible && (e.NewState == Autodesk.AutoCAD.Windows.StateEventIndex.Show))
            {
                Close();
            }
        }
        /// <summary>
        /// Keeps the palette tied to one drawing. With more than one drawing open, activating any
        /// other drawing hides the palette; otherwise the palette becomes visible and adopts the
        /// activated drawing. E.g. with a single drawing open every activation rebinds dwg to it,
        /// while with two open, switching away hides it and switching back shows it again.
        /// </summary>
        private void _parent_DwgBecameCurrent(object sender, DocumentCollectionEventArgs e)
        {
            if (this.paletteRemoved) return;
            // disegni diversi?
            if (_parent.GetDwgManager().Count > 1 && e.Document != dwg)
            {
                this.Visible = false;
                return;
            }
            this.Visible = true;
            dwg = e.Document;

            // Input is re-enabled only while the palette set itself is visible.
            if (_parent != null && _parent.Visible)
            {
                this.Enabled = true;
            }
        }
        /// <summary>
        /// Closes and saves the survey, with the save prompt, when no active drawing remains or
        /// when the destroyed file is the saved drawing this palette is bound to.
        /// </summary>
        private void _parent_DwgDestroyed(object sender, DocumentDestroyedEventArgs e)
        {
            if (this.paletteRemoved) return;
            if (_parent != null)
            {
                // With no active document left, the survey is closed whichever drawing went away.
                if (_parent.GetDwgManager().MdiActiveDocument == null)
                {
                    CloseAndSaveSurvey();
                    return;
                }

                // Only a named drawing is compared by file name, so closing an unsaved drawing
                // while others stay open leaves the survey loaded.
                if (dwg != null && dwg.IsNamedDrawing && e.FileName == dwg.Name)
                {
                    CloseAndSaveSurvey();
                }
            }
        }
        // nascondo la pallete
        public void Close()
        {
            // Closes the loaded survey, asking first unless askSaveOnClosing is false, removes
            // this palette from the set, clears FromCdPalette and marks the palette removed.
            // Without a parent set the whole call does nothing, survey included.
            if (_parent != null)
            {
                CloseAndSaveSurvey(askSaveOnClosing);
                _parent.RemovePalette(this.PaletteName);
                cdrilievoCommand.FromCdPalette = false;
                this.paletteRemoved = true;
                // Dynamic mode is switched off in the CDSURVEYDYNAMIC symbol as the palette goes
                // away.
                CDProjectManager.Utils().PutSym("CDSURVEYDYNAMIC", new CADDatoArrayMgd(1, 0));
            }
        }
        #endregion
        #region Personalizza
        /// <summary>
        /// Applies the CDPaletteCommand colours to containers, toolbars, tree, list and info box,
        /// and styles each button in tableLP through ButtonHelper, with b_calcola and b_cdrilievo
        /// given the false variant.
        /// </summary>
        private void CDPaletteSurvey_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = CDPaletteCommand.BgColor;
            this.sc_main.BackColor = CDPaletteCommand.BgColor;
            this.sc1.BackColor = CDPaletteCommand.BgColor;

            this.ts_up.BackColor = CDPaletteCommand.BgColor2;
            this.ts_up.ForeColor = CDPaletteCommand.FgColor;
            this.tv_elements.BackColor = CDPaletteCommand.BgColor3;
            this.tv_elements.ForeColor = CDPaletteCommand.FgColor;
            this.lv_elements.BackColor = CDPaletteCommand.BgColor3;
            this.lv_elements.ForeColor = CDPaletteCommand.FgColor;
            this.gb_list_elements.ForeColor = CDPaletteCommand.FgColor;
            this.ts_impostazioni.BackColor = CDPaletteCommand.BgColor2;
            this.ts_impostazioni.ForeColor = CDPaletteCommand.FgColor;

            // Only direct children of tableLP are visited; the settings toolbar in row 0 is
            // skipped because it is not a Button.
            foreach (Control ct in tableLP.Controls)
            {
                if (ct is Button)
                {
                    Button b = (Button)ct;
                    if (b == this.b_calcola || b == this.b_cdrilievo)
                    {
                        ButtonHelper.Define(b, false);
                    }
                    else
                    {
                        ButtonHelper.Define(b);
                    }
                }
            }   
            this.gb_info.ForeColor = CDPaletteCommand.FgColor;
            this.tb_info.BackColor = CDPaletteCommand.BgColor;
            this.tb_info.ForeColor = CDPaletteCommand.FgColor;
        }
        /// <summary>
        /// While the pointer is over a button it takes BgColor2 with the theme foreground colour.
        /// </summary>
        private void Button_MouseHover(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            b.BackColor = CDPaletteCommand.BgColor2;
            b.ForeColor = CDPaletteCommand.FgColor;
        }
        /// <summary>
        /// On leaving, the button returns to BgColor3 with black text.
        /// </summary>
        private void Button_MouseLeave(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            b.BackColor = CDPaletteCommand.BgColor3;
            b.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region Toolbar up
        private void Tsb_close_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Imports with format 0 from the instrument item and format 1 from tsb_loadLLL, passing an
        /// empty path. When a survey comes back the wizard runs with its prompt and only then is
        /// the palette filled, so the tree reflects any calculation the wizard performed.
        /// </summary>
        private void Tsb_importa_Click(object sender, EventArgs e)
        {
            int formato = 0;
            if (sender == tsb_loadLLL)
                formato = 1;
            ril = rilcmd.CdSurveyImport(formato, "");
            if (ril != null)
            {
                CalcDrawWizard();
                LoadRilievoOnPalette();
            }
        }
        private void Tsb_save_Click(object sender, EventArgs e)
        {
            // Saves through the command object; the palette is not refreshed afterwards.
            rilcmd.CdSurveySlavaRilievo();
        }
        /// <summary>
        /// Closes with the save prompt, initialises the command object again, then rereads the
        /// recent list from the file CloseAndSaveSurvey just wrote. That reread also turns
        /// full-path entries added by LoadRilievoOnPalette back into short names.
        /// </summary>
        private void Tsb_unload_Click(object sender, EventArgs e)
        {
            CloseAndSaveSurvey();
            rilcmd.CdSurveyInit();
            ReadRecentFilesList();
        }
        private void Tsb_strumenti_Click(object sender, EventArgs e)
        {
            rilcmd.CdSurveyStrumenti();
        }
        private void Tsb_codici_Click(object sender, EventArgs e)
        {
            rilcmd.CdSurveyCodici();
        }
        private void Tsb_archivioGPS_Click(object sender, EventArgs e)
        {
            rilcmd.CdSurveyArchivioGPS();
        }
        #endregion
        #region Info
        /// <summary>
        /// Passes the loaded survey to the other tool. The file name goes into the static hand-off
        /// before Close, because CloseAndSaveSurvey nulls ril. Close runs with askSaveOnClosing
        /// cleared, so saveChanges stays true and the survey is disposed with saving; the flag is
        /// restored right after. FromCdPalette is set again because Close cleared it.
        /// </summary>
        private void Tsb_cdrilievo_Click(object sender, EventArgs e)
        {
            RilFromCdRilievo = this.ril.fileName;
            this.askSaveOnClosing = false;
            Quatania.cdrilievo.cdrilievoCommand.CDRilievoCallFromCdPalette = true;
            this.Close();
            this.askSaveOnClosing = true;
            Quatania.cdrilievo.cdrilievoCommand.FromCdPalette = true;
            CDPaletteCommand.startCDRilievo();
        }
        /// <summary>
        /// The full path comes from the tooltip, since the item text may be only the file name. An
        /// existing file goes through the same format-2 import, wizard and load as the other import
        /// paths; a missing one only shows a message and stays in the list.
        /// </summary>
        private void Tsb_recenti_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string filename = e.ClickedItem.ToolTipText;
            if (File.Exists(filename))
            {
                ril = rilcmd.CdSurveyImport(2, filename);
                if (ril != null)
                {
                    CalcDrawWizard();
                    LoadRilievoOnPalette();
                }
            }
            else
            {
                MessageBox.Show(diz.TrMsg("File non trovato!"), "CIVIL Design");
            }
        }
        #endregion
        #region Elementi
        /// <summary>
        /// Maps the selected node to a TREE_ELEMENTS value: a root lists its whole table, and a
        /// child of a root lists the contents of the object in its Tag. The point and known-point
        /// roots have no children. currentNode is updated first so the menus see the node the list
        /// was built for.
        /// </summary>
        private void Tv_elements_AfterSelect(object sender, TreeViewEventArgs e)
        {
            currentNode = e.Node;
            if (e.Node == this.nodeStazioni)
            {
                SetListViewElements(TREE_ELEMENTS.STAZIONI, e.Node);
                return;
            }
            else if (e.Node.Parent == nodeStazioni)
            {
                SetListViewElements(TREE_ELEMENTS.LETTURE, e.Node);
                return;
            }
            else if (e.Node == this.nodeStazioniGps)
            {
                SetListViewElements(TREE_ELEMENTS.STAZIONI_GPS, e.Node);
                return;
            }
            else if (e.Node.Parent == nodeStazioniGps)
            {
                SetListViewElements(TREE_ELEMENTS.LETTURE_GPS, e.Node);
                return;
            }
            else if (e.Node == this.nodeAllineamenti)
            {
                SetListViewElements(TREE_ELEMENTS.ALLINEAMENTI, e.Node);
                return;
            }
            else if (e.Node.Parent == nodeAllineamenti)
            {
                SetListViewElements(TREE_ELEMENTS.SQUADRI, e.Node);
                return;
            }
            else if (e.Node == this.nodePoligonali)
            {
                SetListViewElements(TREE_ELEMENTS.POLIGONALI, e.Node);
                return;
            }
            else if (e.Node.Parent == nodePoligonali)
            {
                SetListViewElements(TREE_ELEMENTS.VX_POLIGONALE, e.Node);
                return;
            }
            else if (e.Node == this.nodeLinee)
            {
                SetListViewElements(TREE_ELEMENTS.LINEE, e.Node);
                return;
            }
            else if (e.Node.Parent == nodeLinee)
            {
                SetListViewElements(TREE_ELEMENTS.VX_LINEA, e.Node);
                return;
            }
            else if (e.Node == this.nodeContorni)
            {
                SetListViewElements(TREE_ELEMENTS.CONTORNI, e.Node);
                return;
            }
            else if (e.Node.Parent == nodeContorni)
            {
                SetListViewElements(TREE_ELEMENTS.VX_CONTORNO, e.Node);
                return;
            }
            else if (e.Node == this.nodePuntiNoti)
            {
                currentNode = e.Node;
                SetListViewElements(TREE_ELEMENTS.PUNTI_NOTI, e.Node);
                return;
            }
            else if (e.Node == this.nodePunti)
            {
                currentNode = e.Node;
                SetListViewElements(TREE_ELEMENTS.PUNTI, e.Node);
                return;
            }
            else
            {
                // Any node outside the cases above clears both the items and the columns.
                lv_elements.Items.Clear();
                lv_elements.Columns.Clear();
            }
        }
        /// <summary>
        /// On a right press, hides every cms_list item, then shows Properties plus the items that
        /// fit currentNode, attaches the menu to the list and detaches it from the tree, which
        /// makes Tsmi_details_Click take the list branch. Any other button detaches the menu from
        /// both controls. A middle double press is then forwarded to the double-click handler,
        /// which zooms on the element.
        /// </summary>
        private void Lv_elements_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // hide table menu
                foreach (var item in cms_list.Items)
                {
                    ((ToolStripMenuItem)item).Visible = false;
                }
                // Properties is shown by default and hidden again only for the vertex lists of
                // polygons, lines and contours.
                this.tsmi_details.Visible = true;
                if (currentNode == this.nodeStazioni)
                {
                    this.tsmi_view_stazione.Visible = true;
                    this.tsmi_orientaLetture.Visible = true;
                    this.tsmi_elimina.Visible = true;
                }
                else if (currentNode.Parent == this.nodeStazioni)
                {
                    this.tsmi_view_lett.Visible = true;
                    this.tsmi_spostaLettura.Visible = true;
                    this.tsmi_elimina.Visible = true;
                }
                else if (currentNode == this.nodeStazioniGps)
                {
                    this.tsmi_view_stazioneGps.Visible = true;
                    this.tsmi_elimina.Visible = true;
                }
                else if (currentNode.Parent == this.nodeStazioniGps)
                {
                    this.tsmi_view_lettGps.Visible = true;
                    this.tsmi_azzeraMVC.Visible = true;
                    this.tsmi_scambiaVertStaz.Visible = true;
                    this.tsmi_spostaBaseline.Visible = true;
                    this.tsmi_creaStazLett.Visible = true;
                    this.tsmi_aggiungiArcGPS.Visible = true;
                    this.tsmi_elimina.Visible = true;
                }
                else if (currentNode == this.nodePuntiNoti)
                {
                    this.tsmi_view_pnoto.Visible = true;
                    this.tsmi_elimina.Visible = true;
                }
                else if (currentNode == this.nodePunti)
                {
                    this.tsmi_view_punto.Visible = true;
                }
                else if (currentNode == this.nodeAllineamenti)
                {
                    this.tsmi_view_allineamento.Visible = true;
                    this.tsmi_elimina.Visible = true;
                }
                else if (currentNode.Parent == this.nodeAllineamenti)
                {
                    this.tsmi_view_punto.Visible = true;
                    this.tsmi_elimina.Visible = true;
                }
                else if (currentNode == this.nodePoligonali)
                {

                }
                else if (currentNode.Parent == this.nodePoligonali)
                {
                    this.tsmi_view_punto.Visible = true;
                    // Rows here are vertices, which have no properties form, so Properties is
                    // hidden again.
                    this.tsmi_details.Visible = false;
                }
                else if (currentNode == this.nodeLinee)
                {
                    this.tsmi_elimina.Visible = true;
                }
                else if (currentNode.Parent == this.nodeLinee)
                {
                    this.tsmi_view_punto.Visible = true;
                    this.tsmi_details.Visible = false;
                }
                else if (currentNode == this.nodeContorni)
                {
                    this.tsmi_view_contorno.Visible = true;
                    this.tsmi_elimina.Visible = true;
                }
                else if (currentNode.Parent == this.nodeContorni)
                {
                    this.tsmi_view_punto.Visible = true;
                    this.tsmi_details.Visible = false;
                }
                else
                {
                    // A node matching no case gets no menu at all.
                    return;
                }
                this.lv_elements.ContextMenuStrip = this.cms_list;
                this.tv_elements.ContextMenuStrip = null;
                this.cms_list.Show(this.lv_elements, e.X, e.Y);
            }
            else
            {
                this.lv_elements.ContextMenuStrip = null;
                this.tv_elements.ContextMenuStrip = null;
            }
            // e.Clicks is 2 on the second press of a middle double press, so the zoom runs
            // straight from here.
            if (e.Button == MouseButtons.Middle && e.Clicks == 2)
            {
                Lv_elements_MouseDoubleClick(this, e);
            }
        }
        /// <summary>
        /// Only child nodes get a menu; top-level nodes return without one. The clicked node is
        /// selected before the menu shows, as its handlers read tv_elements.SelectedNode and
        /// currentNode.
        /// </summary>
        private void Tv_elements_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                foreach (var item in cms_list.Items)
                {
                    ((ToolStripItem)item).Visible = false;
                }
                if (e.Node.Parent == nodeStazioni)
                {
                    this.tsmi_details.Visible = true;
                    this.tsmi_view_stazione.Visible = true;
                    this.tsmi_orientaLetture.Visible = true;
                    this.tsmi_elimina.Visible = true;
                }
                else if (e.Node.Parent == nodeStazioniGps)
                {
                    this.tsmi_details.Visible = true;
                    this.tsmi_view_stazioneGps.Visible = true;
                    this.tsmi_elimina.Visible = true;
                }
                else if (e.Node.Parent == nodeAllineamenti)
                {
                    this.tsmi_details.Visible = true;
                    this.tsmi_view_allineamento.Visible = true;
                }
                else if (e.Node.Parent == nodePoligonali)
                {
                    this.tsmi_details.Visible = true;
                }
                else if (e.Node.Parent == nodeLinee)
                {
                    this.tsmi_details.Visible = true;
                    this.tsmi_elimina.Visible = true;
                }
                else if (e.Node.Parent == nodeContorni)
                {
                    this.tsmi_details.Visible = true;
                    this.tsmi_view_contorno.Visible = true;
                    this.tsmi_elimina.Visible = true;
                }
                else
                {
                    return;
                }
                this.tv_elements.SelectedNode = e.Node;
                // Attaching cms_list to the tree is what Tsmi_details_Click tests to choose the
                // tree branch; the list's strip is cleared so the two never hold it at once.
                this.tv_elements.ContextMenuStrip = cms_list;
                this.lv_elements.ContextMenuStrip = null;
                this.cms_list.Show(this.tv_elements, e.X, e.Y);
                return;
            }
            this.tv_elements.ContextMenuStrip = null;
        }
        /// <summary>
        /// Opens FormSurveyElementData for the element under the menu, 20 px below it. From the
        /// list the element is the first selected row's Tag; from the tree it is the selected
        /// node's Tag; the source is whichever control holds cms_list. Each branch casts to the
        /// type expected for currentNode and returns on a mismatch, and reloads the palette when
        /// the form reports Changed.
        /// </summary>
        private void Tsmi_details_Click(object sender, EventArgs e)
        {
            bool elementFromTreeView = false;
            if (tv_elements.ContextMenuStrip == cms_list)
            {
                elementFromTreeView = true;
            }

            // search location
            Point p = new Point();
            ListViewItem selLVItem = null;
            if (!elementFromTreeView)
            {
                // A list source with no selected row does nothing.
                if (lv_elements.SelectedItems.Count == 0)
                    return;
                selLVItem = lv_elements.SelectedItems[0];
                // Position is in list client coordinates, so it is converted to screen
                // coordinates; e.g. an item at (0, 40) in a list whose screen origin is (100, 300)
                // gives (100, 340), then 360 after the 20 px shift.
                p = lv_elements.PointToScreen(selLVItem.Position);
                p.Y += 20;
            }
            else
            {
                // For a tree source the form opens just below the top-left corner of the selected
                // node's bounds.
                int x = tv_elements.SelectedNode.Bounds.X;
                int y = tv_elements.SelectedNode.Bounds.Y;
                p = tv_elements.PointToScreen(new Point(x, y));
                p.Y += 20;
            }

            // Tree right-clicks only ever target child nodes, so root cases require a list source,
            // while child cases choose between list and tree by elementFromTreeView.
            if (currentNode == nodeStazioni && !elementFromTreeView)
            {
                ITO_Stazione st = selLVItem.Tag as ITO_Stazione;
                if (st == null) return;
                FormSurveyElementData detData = new FormSurveyElementData(st, p);
                detData.ShowDialog();
                if (detData.Changed)
                {
                    LoadRilievoOnPalette();
                }
            }
            else if (currentNode.Parent == nodeStazioni)
            {
                // Under a station child, a list row is one of that station's readings, while a
                // tree click means the station itself.
                if (!elementFromTreeView)
                {
                    ITO_Lettura l = selLVItem.Tag as ITO_Lettura;
                    if (l == null) return;
                    // The reading form also receives the whole survey through its rilievo
                    // property.
                    FormSurveyElementData detData = new FormSurveyElementData(l, p)
                    {
                        rilievo = ril
                    };
                    detData.ShowDialog();
                    if (detData.Changed)
                    {
                        LoadRilievoOnPalette();
                    }
                }
                else
                {
                    ITO_Stazione st = tv_elements.SelectedNode.Tag as ITO_Stazione;
                    if (st == null) return;
                    FormSurveyElementData detData = new FormSurveyElementData(st, p);
                    detData.ShowDialog();
                    if (detData.Changed)
                    {
                        LoadRilievoOnPalette();
                    }
                }
            }
            else if (currentNode == nodeStazioniGps && !elementFromTreeView)
            {
                ITO_StazioneGps st = selLVItem.Tag as ITO_StazioneGps;
                if (st == null) return;
                FormSurveyElementData detData = new FormSurveyElementData(st, p);
                detData.ShowDialog();
                if (detData.Changed)
                {
                    LoadRilievoOnPalette();
                }
            }
            else if (currentNode.Parent == nodeStazioniGps)
            {
                if (!elementFromTreeView)
                {
                    ITO_LetturaGps l = selLVItem.Tag as ITO_LetturaGps;
                    if (l == null) return;
                    FormSurveyElementData detData = new FormSurveyElementData(l, p);
                    detData.ShowDialog();
                    if (detData.Changed)
                    {
                        LoadRilievoOnPalette();
                    }
                }
                else
                {
                    ITO_StazioneGps st = tv_elements.SelectedNode.Tag as ITO_StazioneGps;
                    if (st == null) return;
                    // A GPS station opened from the tree gets a 400x300 window; the list variant
                    // keeps the form's own size.
                    FormSurveyElementData detData = new FormSurveyElementData(st, p)
                    {
                        WinSize = new Size(400, 300)
                    };
                    detData.ShowDialog();
                    if (detData.Changed)
                    {
                        LoadRilievoOnPalette();
                    }
                }
            }
            else if (currentNode == nodeAllineamenti && !elementFromTreeView)
            {
                ITO_Allineamento al = selLVItem.Tag as ITO_Allineamento;
                if (al == null) return;
                FormSurveyElementData detData = new FormSurveyElementData(al, p)
                {
                    WinSize = new Size(300, 150)
                };
                detData.ShowDialog();
                if (detData.Changed)
                {
                    LoadRilievoOnPalette();
                }
            }
            else if (currentNode.Parent == nodeAllineamenti)
            {
                if (!elementFromTreeView)
                {
                    ITO_Squadro sq = selLVItem.Tag as ITO_Squadro;
                    if (sq == null) return;
                    FormSurveyElementData detData = new FormSurveyElementData(sq, p)
                    {
                        WinSize = new Size(300, 150)
                    };
                    detData.ShowDialog();
                    if (detData.Changed)
                    {
                        LoadRilievoOnPalette();
                    }
                }
                else
                {
                    ITO_Allineamento al = tv_elements.SelectedNode.Tag as ITO_Allineamento;
                    if (al == null) return;
                    FormSurveyElementData detData = new FormSurveyElementData(al, p)
                    {
                        WinSize = new Size(300, 150)
                    };
                    detData.ShowDialog();
                    if (detData.Changed)
                    {
                        LoadRilievoOnPalette();
                    }
                }
            }
            else if (currentNode == nodePoligonali && !elementFromTreeView)
            {
                ITO_Poligonale p1 = selLVItem.Tag as ITO_Poligonale;
                if (p1 == null) return;
                FormSurveyElementData detData = new FormSurveyElementData(p1, p)
                {
                    WinSize = new Size(300, 150)
                };
                detData.ShowDialog();
                if (detData.Changed)
                {
                    LoadRilievoOnPalette();
                }
            }
            else if (currentNode.Parent == nodePoligonali & elementFromTreeView)
            {
                ITO_Poligonale p1 = tv_elements.SelectedNode.Tag as ITO_Poligonale;
                if (p1 == null) return;
                FormSurveyElementData detData = new FormSurveyElementData(p1, p)
                {
                    WinSize = new Size(300, 150)
                };
                detData.ShowDialog();
                if (detData.Changed)
                {
                    LoadRilievoOnPalette();
                }
            }
            else if (currentNode == nodeLinee && !elementFromTreeView)
            {
                ITO_Linea l1 = selLVItem.Tag as ITO_Linea;
                if (l1 == null) return;
                FormSurveyElementData detData = new FormSurveyElementData(l1, p)
                {
                    WinSize = new Size(300, 150)
                };
                detData.ShowDialog();
                if (detData.Changed)
                {
                    LoadRilievoOnPalette();
                }
            }
            else if (currentNode.Parent == nodeLinee & elementFromTreeView)
            {
                ITO_Linea l1 = tv_elements.SelectedNode.Tag as ITO_Linea;
                if (l1 == null) return;
                FormSurveyElementData detData = new FormSurveyElementData(l1, p)
                {
                    WinSize = new Size(300, 150)
                };
                detData.ShowDialog();
                if (detData.Changed)
                {
                    LoadRilievoOnPalette();
                }
            }
            else if (currentNode == nodeContorni && !elementFromTreeView)
            {
                ITO_Contorno c1 = selLVItem.Tag as ITO_Contorno;
                if (c1 == null) return;
                FormSurveyElementData detData = new FormSurveyElementData(c1, p)
                {
                    WinSize = new Size(300, 150)
                };
                detData.ShowDialog();
                if (detData.Changed)
                {
                    LoadRilievoOnPalette();
                }
            }
            else if (currentNode.Parent == nodeContorni & elementFromTreeView)
            {
                ITO_Contorno c1 = tv_elements.SelectedNode.Tag as ITO_Contorno;
                if (c1 == null) return;
                FormSurveyElementData detData = new FormSurveyElementData(c1, p)
                {
                    WinSize = new Size(300, 150)
                };
                detData.ShowDialog();
                if (detData.Changed)
                {
                    LoadRilievoOnPalette();
                }
            }
            else if (currentNode == nodePuntiNoti && !elementFromTreeView)
            {
                ITO_Punto_Noto pn = selLVItem.Tag as ITO_Punto_Noto;
                if (pn == null) return;
                FormSurveyElementData detData = new FormSurveyElementData(pn, p);
                detData.ShowDialog();
                if (detData.Changed)
                {
                    LoadRilievoOnPalette();
                }
            }
            else if (currentNode == nodePunti && !elementFromTreeView)
            {
                ITO_Punto pt = selLVItem.Tag as ITO_Punto;
                if (pt == null) return;
                // The coordinate form gets an extra true argument and a 300x350 window, and no
                // reload follows it.
                FormSurveyElementData detData = new FormSurveyElementData(pt, p, true)
                {
                    WinSize = new Size(300, 350)
                };
                detData.ShowDialog();
            }
        }

        #endregion

        /// <summary>
        /// Opens the settings form for the clicked button beside it: X moves past the button's
        /// right edge and Y moves up 150 px for the environmental and drawing data, 225 px for
        /// tsb_pregeo's form. Nothing happens without a loaded survey.
        /// </summary>
        private void Tsb_View_Impostazioni(object sender, EventArgs e)
        {
            if (ril == null) return;
            ToolStripButton b = sender as ToolStripButton;
            if (b == null) return;
            Point p = new Point();
            p = ts_impostazioni.PointToScreen(b.Bounds.Location);
            p.X += b.Width;

            // dati ambientali
            if (b == tsb_amb)
            {
                p.Y -= 150;
                FormSurveyElementData detData = new FormSurveyElementData(ril.datiAmbGeo, p, false, diz.TrMsg("Dati Ambientali"))
                {
                    WinSize = new Size(350, 300)
                };
                detData.ShowDialog();
            }
            // disegno
            else if (b == tsb_disegno)
            {
                p.Y -= 150;
                FormSurveyElementData detData = new FormSurveyElementData(ril.datiDisegno, p, false, diz.TrMsg("Disegno"));
                // The drawing form gets an extra button; an OK result redraws the survey with
                // false between LockCurDoc(true) and LockCurDoc(false).
                detData.Enable_Button1(diz.TrMsg("Disegna rilievo"), Resources.ridisegna);
                if (detData.ShowDialog() == DialogResult.OK)
                {
                    CADFactory.GetGeneralUtils().LockCurDoc(true);
                    rilcmd.CdSurveyDisegnaRilievo(false);
                    CADFactory.GetGeneralUtils().LockCurDoc(false);
                }
            }
            // pregeo
            else if (b == tsb_pregeo)
            {
                p.Y -= 225;
                FormPregeoData detData = new FormPregeoData(ril, p);
                detData.ShowDialog();
            }
        }
        /// <summary>
        /// Zoom actions need a survey for which isElaborato is true; otherwise a message asks to
        /// calculate and draw first. Stations, GPS stations, known points and points zoom on a
        /// point, readings on a reading, contours on a point with the contour flag, and alignments
        /// on the alignment.
        /// </summary>
        private void Tsmi_ViewElement_Click(object sender, EventArgs e)
        {
            if (ril == null) return;
            if (!ril.isElaborato())
            {
                MessageBox.Show(this, diz.TrMsg("Rilievo NON ELABORATO!" + "\n" + "Calcolare e disegnare prima il rilievo."), "CIVIL Design");
                return;
            }

            if (sender == this.tsmi_view_stazione)
            {
                ViewPunto();
            }
            else if (sender == this.tsmi_view_lett)
            {
                ViewLettura();
            }
            else if (sender == this.tsmi_view_stazioneGps)
            {
                ViewPunto();
            }
            else if (sender == this.tsmi_view_lettGps)
            {
                ViewLettura();
            }
            else if (sender == this.tsmi_view_pnoto)
            {
                ViewPunto();
            }
            else if (sender == this.tsmi_view_punto)
            {
                ViewPunto();
            }
            else if (sender == this.tsmi_view_contorno)
            {
                ViewPunto(true);
            }
            else if (sender == this.tsmi_view_allineamento)
            {
                ViewAllineamento();
            }
        }

        // Punti e punti Noti buttons
        private void b_Calcola_Click(object sender, EventArgs e)
        {
            // CalcDrawWizard(false) shows the wizard only when the survey's stored prompt flag is
            // set, and the advanced calculation form otherwise. The palette is reloaded in every
            // case so the elaborated label and the lists follow the result.
            CalcDrawWizard(false);
            LoadRilievoOnPalette();
        }
        /// <summary>
        /// Shared by both point buttons through cms_addpunti; isButtonPunti, set when the menu
        /// opened, decides the target. Both paths enable, activate and focus the main window before
        /// the command, so that picking happens in the drawing.
        /// </summary>
        private void b_SelPt_Click(object sender, EventArgs e)
        {
            if (ril == null) return;
            // punti
            if (isButtonPunti)
            {
                // Points taken from the drawing need an elaborated survey; afterwards the messages
                // for index 1 go to tb_info.
                if (ril.isElaborato())
                {
                    CDPaletteCommand.EnableMainWindow();
                    CDPaletteCommand.SetActiveMainWindow();
                    CDPaletteCommand.SetFocusMainWindow();
                    rilcmd.CdSurveyAddPuntiDis();
                    ViewRilMessages(1, false);
                    LoadRilievoOnPalette();
                }
                else
                {
                    MessageBox.Show(diz.TrMsg("Il rilievo risulta NON ELABORATO!" + "\n" + "Calcolare e disegnare il rilievo."), "CIVIL Design");
                }
            }

            // punti noti
            else
            {
                // Known points are added without the elaborated check and without showing
                // messages.
                CDPaletteCommand.EnableMainWindow();
                CDPaletteCommand.SetActiveMainWindow();
                CDPaletteCommand.SetFocusMainWindow();
                rilcmd.CdSurveyAddPNotiDis();
                LoadRilievoOnPalette();
            }
        }
        /// <summary>
        /// Inserts a new point through CdSurveyAddPuntiDis(false), with the same elaborated check
        /// and window handling as the selection path but no messages shown.
        /// </summary>
        private void b_InsPt_Click(object sender, EventArgs e)
        {
            if (ril == null) return;

            if (ril.isElaborato())
            {
                CDPaletteCommand.EnableMainWindow();
                CDPaletteCommand.SetActiveMainWindow();
                CDPaletteCommand.SetFocusMainWindow();
                rilcmd.CdSurveyAddPuntiDis(false);
                LoadRilievoOnPalette();
            }
            else
            {
                MessageBox.Show(diz.TrMsg("Il rilievo risulta NON ELABORATO!" + "\n" + "Calcolare e disegnare il rilievo."), "CIVIL Design");
            }
        }

        /// <summary>
        /// Adds known points through the command object and reloads; the item is visible only in
        /// the known-points variant of the menu.
        /// </summary>
        private void b_AddFromTAF_Click(object sender, EventArgs e)
        {
            if (ril == null) return;
            rilcmd.CdSurveyAddPnotiTAF();
            LoadRilievoOnPalette();
        }

        /// <summary>
        /// Sets up the shared menu before showing it: the points button shows the select and insert
        /// items, the known-points button shows select and add-from, and isButtonPunti records
        /// which one opened it. The menu opens at the button centre; b_Punti at (3, 35), 144x42,
        /// opens at tableLP's screen origin plus (75, 56).
        /// </summary>
        private void b_Punti_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Button b = null;
                if (sender == b_Punti)
                {
                    isButtonPunti = true;
                    b = b_Punti;
                    b_InsPunti.Visible = true;
                    b_SelPunti.Visible = true;
                    b_AddFromTAF.Visible = false;
                }
                else
                {
                    isButtonPunti = false;
                    b = b_PuntiNoti;
                    b_InsPunti.Visible = false;
                    b_SelPunti.Visible = true;
                    b_AddFromTAF.Visible = true;
                }
                Point p = tableLP.PointToScreen(b.Location);
                p.X += (b.Width) / 2;
                p.Y += (b.Height) / 2;
                cms_addpunti.Show(p);
            }
        }

        /// <summary>
        /// Updates the survey from the drawing, then redraws it with false under the document lock
        /// while a wait window is up, reloads the palette, closes the wait window and puts the
        /// messages for index 0 in tb_info. DynamicUpdate calls it with null arguments, which it
        /// never reads.
        /// </summary>
        private void b_AggDaDis_Click(object sender, EventArgs e)
        {
            if (ril == null) return;
            IGeneralUtilsMgd gu = CADFactory.GetGeneralUtils();
            rilcmd.CdSurveyAggiornaDaDisegno();

            // ricalcola e ridisegna
            WaitWndFun wait = new WaitWndFun(diz.TrMsg("Aggiornamento rilievo..."), GIF_TYPE.GIF_COMPASS, Color.Azure, Color.Black);
            // The wait window stays open through the redraw and the reload and closes before the
            // messages appear.
            wait.Show();
            gu.LockCurDoc(true);
            rilcmd.CdSurveyDisegnaRilievo(false);
            gu.LockCurDoc(false);

            LoadRilievoOnPalette();
            wait.Close();
            ViewRilMessages(0, false);
        }

        /// <summary>
        /// Opens the contour menu at the button centre, worked out as in b_Punti_MouseDown.
        /// </summary>
        private void b_contorni_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Button b = this.b_contorni;
                Point p = tableLP.PointToScreen(b.Location);
                p.X += (b.Width) / 2;
                p.Y += (b.Height) / 2;
                cms_contorni.Show(p);
            }
        }

        /// <summary>
        /// Checked hides the manual update button, lets b_calcola span all four columns and writes
        /// 1 into CDSURVEYDYNAMIC; unchecked restores the button, a two-column span and 0.
        /// IsDynamic follows the toggle. Setting Checked from code, as CloseAndSaveSurvey and
        /// tsmi_elimina do, also runs this handler whenever the value changes.
        /// </summary>
        private void Ck_din_CheckedChanged(object sender, EventArgs e)
        {
            if (ck_din.Checked)
            {
                ck_din.Image = Resources._checked;
                b_AggDaDis.Visible = false;
                // b_calcola sits at column 0 of row 2 and b_AggDaDis at column 2, so a span of 4
                // fills the space the hidden button leaves.
                tableLP.SetColumnSpan(b_calcola, 4);
                CDProjectManager.Utils().PutSym("CDSURVEYDYNAMIC", new CADDatoArrayMgd(1, 1));
            }
            else
            {
                ck_din.Image = Resources._unchecked;
                b_AggDaDis.Visible = true;
                tableLP.SetColumnSpan(b_calcola, 2);
                CDProjectManager.Utils().PutSym("CDSURVEYDYNAMIC", new CADDatoArrayMgd(1, 0));
            }
            this.IsDynamic = ck_din.Checked;
        }

        /// <summary>
        /// Read by tsmi_elimina to decide whether a deletion recalculates and redraws at once;
        /// reset to false by CloseAndSaveSurvey.
        /// </summary>
        public bool IsDynamic { get; set; }
        
        /// <summary>
        /// Layer prefix for the loaded survey, e.g. a survey named R1 gives CD-PX-R1-.
        /// </summary>
        public string GetLayerRilPrefix()
        {
            return "CD-PX-" + nomeRil + "-";
        }
        public string GetNomeRil()
        {
            return nomeRil;
        }

        /// <summary>
        /// Public entry that performs the same update as the manual button.
        /// </summary>
        public void DynamicUpdate()
        {
            b_AggDaDis_Click(null, null);
        }

        private void Tb_hpunti_KeyDown(object sender, KeyEventArgs e)
        {
            // A fresh CancelEventArgs is passed, so Enter applies the value exactly as leaving the
            // box would.
            if (e.KeyCode == Keys.Return) Tb_hpunti_Validating(tb_hpunti, new CancelEventArgs());
        }

        /// <summary>
        /// Parses with the current culture, so the decimal separator follows the system locale;
        /// e.g. 0,5 under an Italian locale gives 0.5. A valid number resizes the points of the
        /// survey named nomeRil; invalid text is ignored and e.Cancel is never set, so focus can
        /// always leave the box.
        /// </summary>
        private void Tb_hpunti_Validating(object sender, CancelEventArgs e)
        {
            double d = 0;
            if (double.TryParse(tb_hpunti.Text, out d))
            {
                UtilityPQ.EditPuntiCD(PQ_EDIT_TYPE.SIZE, nomeRil, d);
                if (dwg != null)
                {
                    // A REGEN is queued on the bound drawing so the new point size is redrawn.
                    dwg.SendStringToExecute("_regen\n", true, false, false);
                }
            }
        }

        /// <summary>
        /// Sends the command string that matches the sender to the bound drawing; an unknown sender
        /// or no drawing sends nothing. The trailing newline ends the command as if typed, and the
        /// flags ask SendStringToExecute to activate the document, not wrap up an inactive one and
        /// not echo the command.
        /// </summary>
        private void LaunchCommand(object sender, EventArgs e)
        {
            if (dwg == null) return;
            string cms = "";
            if (sender == this.tsb_inspart)
            {
                cms = "inspart\n";
            }
            else if (sender == this.tsb_modipart)
            {
                cms = "modipart\n";
            }
            else if (sender == this.tsb_canpart)
            {
                cms = "cancpart\n ";
            }
            else if (sender == this.tsb_modpnt)
            {
                cms = "modpnt\n";
            }
            else return;
            dwg.SendStringToExecute(cms, true, false, false);
        }

        /// <summary>
        /// A left double-click opens the properties form for the list selection. A middle one zooms
        /// with the same per-node choice as the view items; nodes not named here, such as lines and
        /// polygons, get no zoom.
        /// </summary>
        private void Lv_elements_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Reuses the properties handler; a left press on the list has just detached
                // cms_list from the tree, so it takes the list branch.
                Tsmi_details_Click(this, new EventArgs());
            }
            else if (e.Button == MouseButtons.Middle)
            {
                // viste
                if (currentNode == nodeStazioni || currentNode == nodeStazioniGps || currentNode == nodePunti || currentNode == nodePuntiNoti)
                    ViewPunto();
                else if (currentNode == nodeContorni)
                    ViewPunto(true);
                else if (currentNode.Parent == nodeStazioni || currentNode.Parent == nodeStazioniGps)
                    ViewLettura();
                else if (currentNode == nodeAllineamenti)
                    ViewAllineamento();
            }
        }

        #region pulsante ESPORTA
        /// <summary>
        /// Opens the export menu 20 px right of and 20 px below the button's top-left corner.
        /// </summary>
        private void b_esporta_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Button b = this.b_esporta;
                Point p = tableLP.PointToScreen(b.Location);
                p.X += 20;
                p.Y += 20;
                cms_esporta.Show(p);
            }
        }
        /// <summary>
        /// Dispatches the report, export and third export item to the command object; none of them
        /// reloads the palette.
        /// </summary>
        private void Tsmi_Esporta_Click(object sender, EventArgs e)
        {
            if (ril == null) return;
            ToolStripMenuItem ts = sender as ToolStripMenuItem;
            if (ts == tsmi_report)
            {
                rilcmd.CdSurveyReportRilievo();
            }
            else if (ts == tsmi_esporta)
            {
                rilcmd.CdSurveyEsportaRilievo();
            }
            else if (ts == tsmi_ge)
            {
                rilcmd.CdSurveyGoogleEarth();
            }
        }
        #endregion

        #region pulsante ALTRO
        /// <summary>
        /// Opens the other-actions menu 20 px right of and 20 px above the button's top-left
        /// corner.
        /// </summary>
        private void b_altro_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Button b = this.b_altro;
                Point p = tableLP.PointToScreen(b.Location);
                p.X += 20;
                p.Y -= 20;
                cms_altro.Show(p);
            }
        }
        /// <summary>
        /// The first three actions are followed by a palette reload; the mutual-distances action
        /// only runs its command.
        /// </summary>
        private void Tsmi_Altro_Click(object sender, EventArgs e)
        {
            if (ril == null) return;
            ToolStripMenuItem ts = sender as ToolStripMenuItem;
            if (ts == tsmi_cns)
            {
                rilcmd.CdSurveyAssociaCNS();
                LoadRilievoOnPalette();
            }
            else if (ts == tsmi_rinomina_catastale)
            {
                rilcmd.CdSurveyRinominaCatastale();
                LoadRilievoOnPalette();
            }
            else if (ts == tsmi_ordina_libretto)
            {
                rilcmd.CdSurveyOrdinaLibretto();
                LoadRilievoOnPalette();
            }
            else if (ts == tsmi_mutue_distanze)
            {
                rilcmd.CdSurveyMutueDistanze();
            }
        }
        #endregion

        #region Funzioni generali
        // Carica il rilievo in memoria e mostra le info di base relative al rilievo
        private void LoadRilievoOnPalette()
        {
            // Remembers the selected node's text, because SetTreeViewElements rebuilds every node
            // and the old node objects cannot be selected again.
            string tempSelText = "";
            if (currentNode != null)
                tempSelText = currentNode.Text;
            DatoMgd d = new DatoMgd();
            // The survey name is the string read with code 26036 from the inner survey object.
            ril.rilievo.getDato(26036, d);
            this.nomeRil = d.stringa;
            this.tsl_nomeRil.Text = this.nomeRil;
            SetLabelElaborato();

            this.toolStripSeparator2.Visible = true;
            tsddb_open.Visible = false;
            tsb_unload.Visible = true;
            tsb_save.Visible = true;
            sc1.Visible = true;

            // inserisco elementi nel tree view
            SetTreeViewElements();

            // seleziono il nodo attualmente in view nella listview
            bool found = false;
            // Restores the selection by text across roots and their direct children, first match
            // in tree order; e.g. if a station and a GPS station are both named S1, the station
            // wins. Setting SelectedNode fires AfterSelect, which refills the list and updates
            // currentNode.
            foreach (TreeNode n in this.tv_elements.Nodes)
            {
                if (n.Text == tempSelText)
                {
                    this.tv_elements.SelectedNode = n;
                    found = true;
                    break;
                }
                foreach (TreeNode n2 in n.Nodes)
                {
                    if (n2.Text == tempSelText)
                    {
                        this.tv_elements.SelectedNode = n2;
                        found = true;
                        break;
                    }
                }
                if (found)
                    break;
            }
            // di default: selezione primo nodo
            if (!found)
            {
                // Falls back to the stations root, which also covers the first load, when
                // currentNode is still null.
                this.tv_elements.SelectedNode = this.nodeStazioni;
            }

            // aggiornamento combo recenti
            if (!fileRecenti.Contains(ril.fileName))
            {
                // A new file goes to the front of fileRecenti, but its dropdown item is appended
                // with the full path as text; ReadRecentFilesList later shows it by short name.
                this.fileRecenti.Insert(0, ril.fileName);
                ToolStripItem ts_item = this.tsb_recenti.DropDownItems.Add(ril.fileName);
                ts_item.ToolTipText = ril.fileName;
            }
            this.tsb_recenti.Visible = true;
        }
        /// <summary>
        /// Shows the elaborated state through the name label's image and tooltip; the dynamic
        /// toggle is offered only for an elaborated survey.
        /// </summary>
        private void SetLabelElaborato()
        {
            if (ril == null) return;
            if (ril.isElaborato())
            {
                this.tsl_nomeRil.ToolTipText = diz.TrMsg("ELABORATO");
                this.tsl_nomeRil.Image = Resources.elab;
                this.ck_din.Visible = true;
            }
            else
            {
                this.tsl_nomeRil.ToolTipText = diz.TrMsg("NON ELABORATO");
                this.tsl_nomeRil.Image = Resources.no_elab;
                this.ck_din.Visible = false;
            }
        }
        /// <summary>
        /// Tears down the loaded survey, if any, then always rewrites the recent-files file and
        /// turns dynamic mode off. With askForSave the user answers Yes or No; with it false
        /// saveChanges stays true, so the survey is disposed with saving and no question.
        /// </summary>
        private void CloseAndSaveSurvey(bool askForSave = true)
        {
            string filename = "";
            if (this.ril != null)
            {
                // Captured before ril is cleared, so it can head the recent list.
                filename = this.ril.fileName;    // lo scrivo nei recenti!

                // dialogo save?
                bool saveChanges = true;
                if (askForSave)
                {
                    DialogResult dr = MessageBox.Show(null, "Salvare il rilievo \"" + nomeRil + "\"?",
                        "CIVIl Design", MessageBoxButtons.YesNo);
                    saveChanges = false;
                    if (dr == DialogResult.Yes)
                    {
                        saveChanges = true;
                    }
                }

                // pulizia windows forms
                this.tv_elements.Nodes.Clear();
                this.lv_elements.Items.Clear();
                this.lv_elements.Columns.Clear();
                this.sc1.Visible = false;
                this.tsddb_open.Visible = true;
                this.tsb_unload.Visible = false;
                this.tsb_save.Visible = false;
                this.toolStripSeparator2.Visible = false;
                this.tsl_nomeRil.Text = "";
                this.tsl_nomeRil.Image = null;
                this.ck_din.Visible = false;
                // Disposal runs after the UI has returned to its not-loaded layout, carrying the
                // save decision.
                rilcmd.CdSurveyDispose(saveChanges);
                this.ril = null;
                this.nomeRil = "";
            }
            // Rewrites the file from scratch: the closed file first, then up to ten other entries
            // in fileRecenti order. E.g. with twelve entries, one of them the closed file, eleven
            // lines are written and the last entry is dropped. With no survey loaded the first
            // line is empty, which ReadRecentFilesList skips.
            StreamWriter filerecent = new StreamWriter(CDProjectManager.Utils().GetCDPath() + "RilievoRecent.set");
            if (filerecent != null)
            {
                int c = 0;
                filerecent.WriteLine(filename);
                foreach (string fn in this.fileRecenti)
                {
                    if (fn != filename)
                    {
                        if (c < 10)
                        {
                            filerecent.WriteLine(fn);
                        }
                        c++;
                    }
                }
                filerecent.Close();
            }
            this.IsDynamic = false;
            // Unchecking runs Ck_din_CheckedChanged only if the toggle was checked, so the symbol
            // is also written directly on the next line.
            this.ck_din.Checked = false;
            CDProjectManager.Utils().PutSym("CDSURVEYDYNAMIC", new CADDatoArrayMgd(1, 0));
        }
        /// <summary>
        /// Rebuilds the tree from the survey tables: eight bold roots whose image indexes 0 to 7
        /// follow the key order set in InitializeComponent, then one child per table member with
        /// the member's object in Tag. Members that fail the type cast are skipped. Stations and
        /// GPS stations are expanded and the rest collapsed.
        /// </summary>
        private void SetTreeViewElements()
        {
            if (ril == null) return;
            this.tv_elements.Nodes.Clear();
            Font f = new Font(tv_elements.Font, FontStyle.Bold);

            this.nodeStazioni = this.tv_elements.Nodes.Add("Stazioni", diz.TrMsg("Stazioni"), 0, 0);
            this.nodeStazioniGps = this.tv_elements.Nodes.Add("StazioniGps", diz.TrMsg("Stazioni GPS"), 1, 1);
            this.nodeAllineamenti = this.tv_elements.Nodes.Add("Allineamenti", diz.TrMsg("Allineamenti"), 2, 2);
            this.nodePoligonali = this.tv_elements.Nodes.Add("Poligonali", diz.TrMsg("Poligonali"), 3, 3);
            this.nodePuntiNoti = this.tv_elements.Nodes.Add("PuntiNoti", diz.TrMsg("Punti Noti"), 4, 4);
            this.nodeLinee = this.tv_elements.Nodes.Add("Linee", diz.TrMsg("Linee"), 5, 5);
            this.nodeContorni = this.tv_elements.Nodes.Add("Contorni", diz.TrMsg("Contorni"), 6, 6);
            this.nodePunti = this.tv_elements.Nodes.Add("Coordinate", diz.TrMsg("Coordinate"), 7, 7);

            foreach (TreeNode n in tv_elements.Nodes)
            {
                n.NodeFont = f;
                n.Text = n.Text;
            }

            // stazioni
            DatoMgd d = new DatoMgd();
            foreach (IGroupMember m in ril.tableStazioni)
            {
                ITO_Stazione st = m.getContenuto() as ITO_Stazione;
                if (st == null) continue;
                st.getDato(25001, d);
                // Child text and key are the string read with code 25001; the Tag hands later
                // handlers the station object itself.
                TreeNode node = this.nodeStazioni.Nodes.Add(d.stringa, d.stringa, 0, 0);
                node.Tag = st;
            }
            this.nodeStazioni.Expand();

            // stazioni GPS
            d = new DatoMgd();
            foreach (IGroupMember m in ril.tableStazioniGPS)
            {
                ITO_StazioneGps sgps = m.getContenuto() as ITO_StazioneGps;
                if (sgps == null) continue;
                sgps.getDato(25201, d);
                TreeNode node = this.nodeStazioniGps.Nodes.Add(d.stringa, d.stringa, 1, 1);
                node.Tag = sgps;
            }
            this.nodeStazioniGps.Expand();

            // allineamenti
            d = new DatoMgd();
            foreach (IGroupMember m in ril.tableAllineamenti)
            {
                ITO_Allineamento al = m.getContenuto() as ITO_Allineamento;
                if (al == null) continue;
                // Alignment text joins the strings read with codes 25050 and 25051 with " - ", the
                // separator ViewAllineamento later splits on.
                string nome = "";
                al.getDato(25050, d);
                nome = d.stringa + " - ";
                al.getDato(25051, d);
                nome += d.stringa;

                TreeNode node = this.nodeAllineamenti.Nodes.Add(nome, nome, 2, 2);
                node.Tag = al;
            }
            this.nodeAllineamenti.Collapse();

            // poligonali
            d = new DatoMgd();
            // i counts every member, including ones that fail the cast, so an unnamed polygon is
            // labelled by table position; e.g. the third member gives the translated Polig_ND_
            // prefix followed by 3.
            int i = 1;
            foreach (IGroupMember m in ril.tablePoligonali)
            {
                ITO_Poligonale p = m.getContenuto() as ITO_Poligonale;
                if (p != null)
                {
                    p.getDato(25090, d);
                    string name = d.stringa;
                    // An empty name string switches to the numbered fallback label.
                    if (name == "")
                    {
                        name = diz.TrMsg("Polig_ND_") + i.ToString();
                    }
                    TreeNode node = this.nodePoligonali.Nodes.Add(name, name, 3, 3);
                    node.Tag = p;
                }
                i++;
            }
            this.nodePoligonali.Collapse();

            // linee
            d = new DatoMgd();
            i = 1;
            foreach (IGroupMember m in ril.tableLinee)
            {
                ITO_Linea l1 = m.getContenuto() as ITO_Linea;
                if (l1 != null)
                {
                    l1.getDato(25840, d);
                    string name = d.stringa;
                    if (name == "")
                    {
                        name = diz.TrMsg("Linea_ND_") + i.ToString();
                    }
                    TreeNode node = this.nodeLinee.Nodes.Add(name, name, 5, 5);
                    node.Tag = l1;
                }
                i++;
            }
            this.nodeLinee.Collapse();

            // contorni
            d = new DatoMgd();
            i = 1;
            foreach (IGroupMember m in ril.tableContorni)
            {
                ITO_Contorno c = m.getContenuto() as ITO_Contorno;
                if (c != null)
                {
                    string descr = "";
                    string codice = "";
                    string name = "";

                    c.getDato(25941, d);    // descrizione
                    descr = d.stringa;
                    c.getDato(25940, d);    // codice
                    codice = d.stringa;
                    
                    // Contour text: codice alone when descr is empty, descr - codice when both are
                    // set, descr alone when codice is empty; e.g. Lotto and C1 give Lotto - C1.
                    // With both empty the translated Cont_ND_ prefix plus the table position is
                    // used instead.
                    if (descr == "")
                    {
                        name = codice;
                    }
                    else if (codice != "")
                    {
                        name = descr + " - " + codice;
                    }
                    else
                    {
                        name = descr;
                    }
                    if (descr == "" && codice == "") name = diz.TrMsg("Cont_ND_") + i.ToString();
                    TreeNode node = this.nodeContorni.Nodes.Add(name, name, 6, 6);
                    node.Tag = c;
                }
                i++;
            }
            this.nodeContorni.Collapse();
        }
        /// <summary>
        /// Clears the list and fills it for one element kind: sets the group title, adds columns
        /// and adds one row per member with the member object in Tag for the menu handlers. A
        /// width-filling column takes the list width minus the fixed columns minus 5; with the 294
        /// px width from InitializeComponent the Note column gets 294 - 200 - 5 = 89 px.
        /// </summary>
        private void SetListViewElements(TREE_ELEMENTS el, TreeNode node)
        {
            this.lv_elements.Items.Clear();
            this.lv_elements.Columns.Clear();

            if (el == TREE_ELEMENTS.STAZIONI)
            {
                this.gb_list_elements.Text = diz.TrMsg("Stazioni");
                this.lv_elements.Columns.Add(diz.TrMsg("Nome"), 100);
                this.lv_elements.Columns.Add(diz.TrMsg("Hs"), 40);
                this.lv_elements.Columns.Add(diz.TrMsg("Codice"), 60);
                this.lv_elements.Columns.Add(diz.TrMsg("Note"), this.lv_elements.Width - 200 - 5);

                foreach (IGroupMember m in ril.tableStazioni)
                {
                    ITO_Stazione st = m.getContenuto() as ITO_Stazione;
                    if (st == null) continue;
                    string nome = "";
                    string codice = "";
                    string note = "";
                    string hs = "";
                    DatoMgd d = new DatoMgd();
                    st.getDato(25001, d);
                    nome = d.stringa;
                    st.getDato(25003, d);
                    codice = d.stringa;
                    st.getDato(25006, d);
                    note = d.stringa;
                    st.getDato(25002, d);
                    // Real values are formatted with ToString, so they follow the current culture.
                    hs = d.reale.ToString();
                    ListViewItem item = new ListViewItem(new string[] { nome, hs, codice, note });
                    item.Tag = st;
                    this.lv_elements.Items.Add(item);
                }
            }
            else if (el == TREE_ELEMENTS.LETTURE)
            {
                this.gb_list_elements.Text = diz.TrMsg("Letture");
                this.lv_elements.Columns.Add(diz.TrMsg("Nome"), 100);
                this.lv_elements.Columns.Add(diz.TrMsg("Hp"), 40);
                this.lv_elements.Columns.Add(diz.TrMsg("Codice"), 60);
                this.lv_elements.Columns.Add(diz.TrMsg("Note"), this.lv_elements.Width - 200 - 5);

                ITO_Stazione st = node.Tag as ITO_Stazione;
                if (st != null)
                {
                    string nome = "";
                    string codice = "";
                    string note = "";
                    string hp = "";
                    // Readings come from the station's own group rather than from a survey table.
                    IGroup letture = st.getLetture();
                    // Records the station whose readings are listed; tsmi_spostaLettura moves
                    // readings out of this station.
                    this.ril.stazioneCorrente = st;
                    foreach (IGroupMember m in letture)
                    {
                        ITO_Lettura l = m.getContenuto() as ITO_Lettura;
                        if (l == null) continue;
                        DatoMgd d = new DatoMgd();
                        l.getDato(25020, d);
                        nome = d.stringa;
                        l.getDato(25021, d);
                        codice = d.stringa;
                        l.getDato(25038, d);
                        note = d.stringa;
                        l.getDato(25022, d);
                        hp = d.reale.ToString();

                        // vert multiplo?
                        l.getDato(26158, d);
                        // Rows whose integer read with code 26158 is 0 are drawn in white on red.
                        int vm = d.intero;

                        ListViewItem item = new ListViewItem(new string[] { nome, hp, codice, note });
                        if (vm == 0)
                        {
                            item.BackColor = Color.Red;
                            item.ForeColor = Color.White;
                        }
                        item.Tag = l;
                        this.lv_elements.Items.Add(item);
                    }
                }
            }
            else if (el == TREE_ELEMENTS.STAZIONI_GPS)
            {
                this.gb_list_elements.Text = diz.TrMsg("Stazioni Gps");
                this.lv_elements.Columns.Add(diz.TrMsg("Nome"), 100);
                this.lv_elements.Columns.Add(diz.TrMsg("Ha"), 40);
                this.lv_elements.Columns.Add(diz.TrMsg("Codice"), 60);
                this.lv_elements.Columns.Add(diz.TrMsg("Note"), this.lv_elements.Width - 200 - 5);

                foreach (IGroupMember m in ril.tableStazioniGPS)
                {
                    ITO_StazioneGps st = m.getContenuto() as ITO_StazioneGps;
                    if (st == null) continue;
                    string nome = "";
                    string codice = "";
                    string note = "";
                    string hs = "";
                    DatoMgd d = new DatoMgd();
                    st.getDato(25201, d);
                    nome = d.stringa;
                    st.getDato(25203, d);
                    codice = d.stringa;
                    st.getDato(25206, d);
                    note = d.stringa;
                    st.getDato(25202, d);
                    hs = d.reale.ToString();
                    ListViewItem item = new ListViewItem(new string[] { nome, hs, codice, note });
                    item.Tag = st;
                    this.lv_elements.Items.Add(item);
                }
            }
            else if (el == TREE_ELEMENTS.LETTURE_GPS)
            {
                this.gb_list_elements.Text = diz.TrMsg("Letture Gps");
                this.lv_elements.Columns.Add(diz.TrMsg("Nome"), 100);
                this.lv_elements.Columns.Add(diz.TrMsg("Ha"), 40);
                this.lv_elements.Columns.Add(diz.TrMsg("Codice"), 60);
                this.lv_elements.Columns.Add(diz.TrMsg("Note"), this.lv_elements.Width - 200 - 5);

                ITO_StazioneGps st = node.Tag as ITO_StazioneGps;
                if (st != null)
                {
                    string nome = "";
                    string codice = "";
                    string note = "";
                    string ha = "";
                    IGroup letture = st.getLettureGps();
                   // Records the GPS station whose readings are listed; the GPS reading menu
                   // handlers return early while it is null.
                   this.ril.stazioneGPSCorrente = st;
                    foreach (IGroupMember m in letture)
                    {
                        ITO_LetturaGps l = m.getContenuto() as ITO_LetturaGps;
                        if (l == null) continue;
                        DatoMgd d = new DatoMgd();
                        l.getDato(25240, d);
                        nome = d.stringa;
                        l.getDato(25241, d);
                        codice = d.stringa;
                        l.getDato(25258, d);
                        note = d.stringa;
                        l.getDato(25242, d);
                        ha = d.reale.ToString();

                        ListViewItem item = new ListViewItem(new string[] { nome, ha, codice, note });
                        item.Tag = l;
                        this.lv_elements.Items.Add(item);
                    }
                }
            }
            else if (el == TREE_ELEMENTS.ALLINEAMENTI)
            {
                this.gb_list_elements.Text = diz.TrMsg("Allineamenti");
                this.lv_elements.Columns.Add(diz.TrMsg("Nome"), 100);
                this.lv_elements.Columns.Add(diz.TrMsg("Codice"), 60);
                this.lv_elements.Columns.Add(diz.TrMsg("Note"), this.lv_elements.Width - 160 - 5);

                string nome = "";
                string codice = "";
                string note = "";

                foreach (IGroupMember m in ril.tableAllineamenti)
                {
                    ITO_Allineamento al = m.getContenuto() as ITO_Allineamento;
                    if (al == null) continue;
                    DatoMgd d = new DatoMgd();

                    al.getDato(25050, d);   // peg A
                    nome = d.stringa + " - ";
                    al.getDato(25051, d);   // peg B
                    nome += d.stringa;

                    al.getDato(25053, d);   // codice
                    codice = d.stringa;
                    al.getDato(25052, d);   // note
                    note = d.stringa;

                    ListViewItem item = new ListViewItem(new string[] { nome, codice, note });
                    item.Tag = al;
                    this.lv_elements.Items.Add(item);
                }
            }
            else if (el == TREE_ELEMENTS.SQUADRI)
            {
                this.gb_list_elements.Text = diz.TrMsg("Squadri");
                this.lv_elements.Columns.Add(diz.TrMsg("Nome"), 100);
                this.lv_elements.Columns.Add(diz.TrMsg("Codice"), 60);
                this.lv_elements.Columns.Add(diz.TrMsg("Note"), this.lv_elements.Width - 160 - 5);

                ITO_Allineamento al = node.Tag as ITO_Allineamento;
                if (al != null)
                {
                    string nome = "";
                    string codice = "";
                    string note = "";
                    // Squares come from the alignment object held in the node's Tag.
                    foreach (IGroupMember m in al.getSquadri())
                    {
                        ITO_Squadro sq = m.getContenuto() as ITO_Squadro;
                        if (sq == null) continue;
                        DatoMgd d = new DatoMgd();

                        sq.getDato(25060, d);   // nome
                        nome = d.stringa;
                        sq.getDato(25064, d);   // cod
                        codice = d.stringa;
                        sq.getDato(25063, d);   // note
                        note = d.stringa;

                        ListViewItem item = new ListViewItem(new string[] { nome, codice, note });
                        item.Tag = sq;
                        this.lv_elements.Items.Add(item);
                    }
                }
            }
            else if (el == TREE_ELEMENTS.POLIGONALI)
            {
                this.gb_list_elements.Text = diz.TrMsg("Poligonali");
                string name = "";
                // Polygons show a single column that fills the list width.
                this.lv_elements.Columns.Add(diz.TrMsg("Note"), this.lv_elements.Width - 5);
                int i = 1;
                foreach (IGroupMember m in ril.tablePoligonali)
                {
                    ITO_Poligonale p = m.getContenuto() as ITO_Poligonale;
                    if (p != null)
                    {
                        DatoMgd d = new DatoMgd();
                        
                        p.getDato(25090, d);    // nome poligonale
                        name = d.stringa;
                        if (name == "")
                        {
                            name = diz.TrMsg("Polig_ND_") + i.ToString();
                        }
                        ListViewItem item = new ListViewItem(name);
                        item.Tag = p;
                        this.lv_elements.Items.Add(item);
                    }
                    i++;
                }
            }
            else if(el == TREE_ELEMENTS.VX_POLIGONALE)
            {
                this.gb_list_elements.Text = diz.TrMsg("Vertici poligonale");
                this.lv_elements.Columns.Add(diz.TrMsg("Nome"), this.lv_elements.Width - 5);
                ITO_Poligonale p = node.Tag as ITO_Poligonale;
                if (p != null)
                {
                    // Vertices come from the polygon in the node's Tag; each row keeps its vertex
                    // object in Tag.
                    foreach (IGroupMember m in p.getVertici_poligonale())
                    {
                        ITO_Identificativo_Vertice v = m.getContenuto() as ITO_Identificativo_Vertice;
                        DatoMgd d = new DatoMgd();
                        v.getDato(25091, d);    // nome vertice
                        ListViewItem item = new ListViewItem(d.stringa);
                        item.Tag = v;
                        this.lv_elements.Items.Add(item);
                    }
                }
            }
            else if (el == TREE_ELEMENTS.LINEE)
            {
                this.gb_list_elements.Text = diz.TrMsg("Linee");
                string name = "";
                string layer = "";
                this.lv_elements.Columns.Add(diz.TrMsg("Descrizione"), 100);
                this.lv_elements.Columns.Add(diz.TrMsg("Layer"), this.lv_elements.Width - 100 - 5);
                int i = 1;
                foreach (IGroupMember m in ril.tableLinee)
                {
                    ITO_Linea l = m.getContenuto() as ITO_Linea;
                    if (l != null)
                    {
                        DatoMgd d = new DatoMgd();
                        
                        l.getDato(25840, d);    // descrizione
                        name = d.stringa;
                        if (name == "")
                        {
                            name = diz.TrMsg("Linea_ND_") + i.ToString();
                        }
                        l.getDato(25842, d);    // layer
                        layer = d.stringa;
                        ListViewItem item = new ListViewItem(new string[] { name, layer });
                        item.Tag = l;
                        this.lv_elements.Items.Add(item);
                    }
                    i++;
                }
            }
            else if (el == TREE_ELEMENTS.VX_LINEA)
            {
                this.gb_list_elements.Text = diz.TrMsg("Vertici Linea");
                this.lv_elements.Columns.Add(diz.TrMsg("Nome"), this.lv_elements.Width - 5);
                ITO_Linea l = node.Tag as ITO_Linea;
                if (l != null)
                {
                    foreach (IGroupMember m in l.getVertici_linea())
                    {
                        ITO_Identificativo_Vertice v = m.getContenuto() as ITO_Identificativo_Vertice;
                        DatoMgd d = new DatoMgd();
                        v.getDato(25843, d);    // nome vertice
                        ListViewItem item = new ListViewItem(d.stringa);
                        item.Tag = v;
                        this.lv_elements.Items.Add(item);
                    }
                }
            }
            else if (el == TREE_ELEMENTS.CONTORNI)
            {
                this.gb_list_elements.Text = diz.TrMsg("Contorni");
                string nome = "";
                string descr = "";
                string ppoli = "";
                string area = "";
                this.lv_elements.Columns.Add(diz.TrMsg("Nome"), 60);
                this.lv_elements.Columns.Add(diz.TrMsg("Descrizione"), 100);
                this.lv_elements.Columns.Add(diz.TrMsg("P. Madre"), 40);
                this.lv_elements.Columns.Add(diz.TrMsg("Area"), this.lv_elements.Width - 200 - 5);
                int i = 1;
                foreach (IGroupMember m in ril.tableContorni)
                {
                    ITO_Contorno c = m.getContenuto() as ITO_Contorno;
                    if (c != null)
                    {
                        DatoMgd d = new DatoMgd();

                        // The first column holds the string read with 25941 and the second the one
                        // read with 25940; ViewPunto(true) reads the second column, the same value
                        // it reads from a contour node's Tag.
                        c.getDato(25941, d);    // descrizione
                        nome = d.stringa;
                        c.getDato(25940, d);    // codice
                        descr = d.stringa;
                        c.getDato(25942, d);
                        ppoli = d.stringa;
                        c.getDato(25945, d);    // area
                        area = d.stringa;

                        ListViewItem item = new ListViewItem(new string[] { nome, descr, ppoli, area });
                        item.Tag = c;
                        this.lv_elements.Items.Add(item);
                    }
                    i++;
                }
            }
            else if (el == TREE_ELEMENTS.VX_CONTORNO)
            {
                this.gb_list_elements.Text = diz.TrMsg("Vertici Contorno");
                string vn = "";
                string ln = "";
                this.lv_elements.Columns.Add(diz.TrMsg("Nome"), 100);
                this.lv_elements.Columns.Add(diz.TrMsg("Tipo linea"), this.lv_elements.Width - 100 - 5);
                ITO_Contorno c = node.Tag as ITO_Contorno;
                if (c != null)
                {
                    // Contour vertices show the strings read with codes 25943 and 26057, and each
                    // row keeps its vertex object.
                    foreach (IGroupMember m in c.getVertici_contorno())
                    {
                        ITO_Identificativo_Vertice v = m.getContenuto() as ITO_Identificativo_Vertice;
                        DatoMgd d = new DatoMgd();
                        v.getDato(25943, d);    // nome vertice
                        vn = d.stringa;
                        v.getDato(26057, d);    // nome linea
                        ln = d.stringa;

                        ListViewItem item = new ListViewItem(new string[] { vn, ln });
                        item.Tag = v;
                        this.lv_elements.Items.Add(item);
                    }
                }
            }
            else if (el == TREE_ELEMENTS.PUNTI_NOTI)
            {
                this.gb_list_elements.Text = diz.TrMsg("Punti Noti");
                this.lv_elements.Columns.Add(diz.TrMsg("Nome"), 100);
                this.lv_elements.Columns.Add(diz.TrMsg("Note"), 60);
                this.lv_elements.Columns.Add(diz.TrMsg("Note Alt."), this.lv_elements.Width - 160 - 5);
                string pcn = "";
                string cod = "";
                string ncod = "";

                // Known points fill three columns with the strings read with codes 25070, 25072
                // and 25079.
                foreach (IGroupMember m in ril.tablePuntiNoti)
                {
                    ITO_Punto_Noto p = m.getContenuto() as ITO_Punto_Noto;
                    if (p == null) continue;
                    DatoMgd d = new DatoMgd();

                    p.getDato(25070, d);    // pcn
                    pcn = d.stringa;
                    p.getDato(25072, d);    // codice
                    cod = d.stringa;
                    p.getDato(25079, d);    // note
                    ncod = d.stringa;

                    ListViewItem item = new ListViewItem(new string[] { pcn, cod, ncod });
                    item.Tag = p;
                    this.lv_elements.Items.Add(item);
                }
            }
            else if (el == TREE_ELEMENTS.PUNTI)
            {
                this.gb_list_elements.Text = diz.TrMsg("Coordinate");
                // Coordinate columns are centred; every value, coordinates included, is read as a
                // string.
                this.lv_elements.Columns.Add(diz.TrMsg("Nome"), 100, HorizontalAlignment.Center);
                this.lv_elements.Columns.Add(diz.TrMsg("X"), 80, HorizontalAlignment.Center);
                this.lv_elements.Columns.Add(diz.TrMsg("Y"), 80, HorizontalAlignment.Center);
                this.lv_elements.Columns.Add(diz.TrMsg("Z"), 60, HorizontalAlignment.Center);
                this.lv_elements.Columns.Add(diz.TrMsg("Sqm X"), 60, HorizontalAlignment.Center);
                this.lv_elements.Columns.Add(diz.TrMsg("Sqm Y"), 60, HorizontalAlignment.Center);
                this.lv_elements.Columns.Add(diz.TrMsg("Sqm Z"), 60, HorizontalAlignment.Center);
                string nome = "";
                string sqmX = "";
                string sqmY = "";
                string sqmZ = "";
                string x = "";
                string y = "";
                string z = "";

                foreach (IGroupMember m in ril.tablePunti)
                {
                    ITO_Punto pt = m.getContenuto() as ITO_Punto;
                    if (pt == null) continue;
                    DatoMgd d = new DatoMgd();
                    
                    pt.getDato(25130, d);   // nome
                    nome = d.stringa;
                    pt.getDato(25133, d);   // x
                    x = d.stringa;
                    pt.getDato(25134, d);   // y
                    y = d.stringa;
                    pt.getDato(25135, d);   // z
                    z = d.stringa;
                    pt.getDato(25137, d);   // sqmx
                    sqmX = d.stringa;
                    pt.getDato(25138, d);   // sqmy
                    sqmY = d.stringa;
                    pt.getDato(25139, d);   // sqmz
                    sqmZ = d.stringa;

                    ListViewItem item = new ListViewItem(new string[] { nome, x, y, z, sqmX, sqmY, sqmZ });
                    item.Tag = pt;
                    this.lv_elements.Items.Add(item);
                }
            }
        }
        // Esegue automaticamente un WIZARD al caricamento del rilievo (da far slittare il max tempo possibile)
        private void CalcDrawWizard(bool ask = true)
        {
            // Chooses between the wizard and the advanced calculation form. The wizard shows when
            // ask is true or when the flag read with code 26237 is set; otherwise the advanced
            // form shows directly. Calculation counts as a success when it returns 1, and only
            // then is the survey drawn; drawing, the zoom command with the e option and the
            // display update all run between LockCurDoc(true) and LockCurDoc(false).
            if (ril == null) return;
            DatoMgd d = new DatoMgd();
            ril.impGen.getDato(26237, d);   // richiedi conferma al caricamento
            // Import paths use the default true, so the wizard always shows; b_Calcola_Click
            // passes false and follows the stored flag.
            if (d.booleano || ask)  // sempre in ask
            {
                // wizard mode attivo
                FormCalcDrawWizard fcdw = new FormCalcDrawWizard(diz, this.ril, ask);
                DialogResult dg = fcdw.ShowDialog();
                if (dg == DialogResult.OK)
                {
                    IGeneralUtilsMgd gu = CADFactory.GetGeneralUtils();
                    gu.LockCurDoc(true);
                    // The wizard's Action picks calculate-and-draw or draw only; any other action
                    // still zooms and updates the display.
                    if (fcdw.Action == CALC_DRAW_WIZARD_ACTION.CALC_AND_DRAW)
                    {
                        if (rilcmd.CdSurveyCalcolaRilievo() == 1)
                        {
                            rilcmd.CdSurveyDisegnaRilievo(true);
                        }
                    }
                    else if (fcdw.Action == CALC_DRAW_WIZARD_ACTION.DRAW)
                    {
                        rilcmd.CdSurveyDisegnaRilievo(true);
                    }
                    // utencolo
                    gu.SendToExecute("_zoom\ne\n");
                    gu.UpdateDisplay();
                    gu.LockCurDoc(false);
                }
                else if (dg == DialogResult.Retry)
                {
                    // disabilita il check di prossima apertura
                    d = new DatoMgd(26237); // check di avvio
                    // Retry in the wizard turns the stored flag off, so later calls with ask false
                    // go straight to the advanced form.
                    d.booleano = false;
                    this.ril.impGen.setDato(d);

                    // mostra la form solo di calcolo
                    FormCalcoloAvanzato fca = new FormCalcoloAvanzato(ril, diz);
                    DialogResult dg2 = fca.ShowDialog();
                    if (dg2 == DialogResult.OK)
                    {
                        // fare utencolo
                        CADFactory.GetGeneralUtils().LockCurDoc(true);
                        if (rilcmd.CdSurveyCalcolaRilievo() == 1)
                        {
                            rilcmd.CdSurveyDisegnaRilievo(true);
                        }
                        CADFactory.GetGeneralUtils().SendToExecute("_zoom\ne\n");
                        CADFactory.GetGeneralUtils().UpdateDisplay();
                        CADFactory.GetGeneralUtils().LockCurDoc(false);
                    }
                    else if (dg2 == DialogResult.Retry)
                    {
                        // riabilita il check di prossima apertura
                        d = new DatoMgd(26237); // richiedi di avvio
                        // Retry in the advanced form turns the flag back on and restarts with ask
                        // false; since the flag was just set true, the restart shows the wizard
                        // again.
                        d.booleano = true;
                        this.ril.impGen.setDato(d);

                        // ripeti il procedimento
                        CalcDrawWizard(false);  // ask / no ask
                    }
                }
            }
            else
            {
                // wizard OFF
                FormCalcoloAvanzato fca = new FormCalcoloAvanzato(ril, diz);
                DialogResult dg2 = fca.ShowDialog();
                if (dg2 == DialogResult.OK)
                {
                    // fare utencolo
                    CADFactory.GetGeneralUtils().LockCurDoc(true);
                    if (rilcmd.CdSurveyCalcolaRilievo() == 1)
                    {
                        rilcmd.CdSurveyDisegnaRilievo(true);
                    }
                    CADFactory.GetGeneralUtils().SendToExecute("_zoom\ne\n");
                    CADFactory.GetGeneralUtils().UpdateDisplay();
                    CADFactory.GetGeneralUtils().LockCurDoc(false);
                }
                else if (dg2 == DialogResult.Retry)
                {
                    // riabilita il check di prossima apertura
                    d = new DatoMgd(26237); // richiedi di avvio
                    d.booleano = true;
                    this.ril.impGen.setDato(d);

                    // ripeti il procedimento
                    CalcDrawWizard(false);  // ask / no ask
                }
            }
        }

        // zoom su lettura selezionata
        private void ViewLettura()
        {
            // Zooms on a reading named by the selected tree node's text as station and the first
            // selected row's first column as reading; without a list selection nothing happens.
            if (this.lv_elements.SelectedItems.Count == 0) return;
            string stazione = this.tv_elements.SelectedNode.Text;
            string lettura = this.lv_elements.SelectedItems[0].Text;
            CDPaletteCommand.EnableMainWindow();
            CDPaletteCommand.SetActiveMainWindow();
            CDPaletteCommand.SetFocusMainWindow();
            UtilityRilievo.ZoomLettura(stazione, lettura, this.nomeRil);
        }
        // zoom su allineamento selezionato
        private void ViewAllineamento()
        {
            // Takes the alignment text from the first selected row under the alignments root, or
            // from the selected child node, splits it on " - " and zooms between the two names.
            // E.g. A - B gives A and B; text with no separator, or a name that itself contains " -
            // ", yields a count other than two and nothing happens.
            string allin = "";
            string pega = "";
            string pegb = "";
            if (currentNode == this.nodeAllineamenti)
            {
                if (lv_elements.SelectedItems.Count == 0) return;
                allin = this.lv_elements.SelectedItems[0].Text;
            }
            else if (currentNode.Parent == this.nodeAllineamenti)
            {
                allin = currentNode.Text;
            }
            string[] split = { " - " };
            string[] pegs = allin.Split(split, StringSplitOptions.None);

            if (pegs.Length != 2) return;
            pega = pegs[0];
            pegb = pegs[1];

            UtilityRilievo.ZoomLettura(pega, pegb, this.nomeRil);
        }

        // Visualizza un punto in un rilievo
        private void ViewPunto(bool isContorno = false)
        {
            // Takes the point name from the first selected list row or, with no list selection,
            // from a selected station, GPS station or contour child node; otherwise it returns.
            // For contours the name becomes the string read with code 25940. The main window is
            // brought forward before the zoom.
            string punto = "";
            if (lv_elements.SelectedItems.Count >= 1)
            {
                ListViewItem item = lv_elements.SelectedItems[0];
                punto = item.Text;
                if (isContorno)
                {
                    // SubItems[1] is the second column, which SetListViewElements fills for
                    // contours with the 25940 string.
                    punto = item.SubItems[1].Text;  // codice
                }
            }else if (this.tv_elements.SelectedNode.Parent == nodeStazioni || this.tv_elements.SelectedNode.Parent == nodeStazioniGps || this.tv_elements.SelectedNode.Parent == nodeContorni)
            {
                // A child node's text is the same name SetTreeViewElements gave it.
                punto = this.tv_elements.SelectedNode.Text;
                if (isContorno)
                {
                    DatoMgd d = new DatoMgd();
                    (this.tv_elements.SelectedNode.Tag as ITO_Contorno).getDato(25940, d);  // codice
                    punto = d.stringa;
                }
            }
            else return;
            CDPaletteCommand.EnableMainWindow();
            CDPaletteCommand.SetActiveMainWindow();
            CDPaletteCommand.SetFocusMainWindow();
            UtilityRilievo.ZoomPunto(punto, this.nomeRil, isContorno);
        }

        // Visualizza in un dialog o label i messaggi generati dal calcolo
        private void ViewRilMessages(int where, bool viewInFormMessaggi)
        {
            // Fetches the command's messages for the given index and shows them in a modal form or
            // in tb_info; an empty result leaves tb_info unchanged.
            if (ril == null) return;
            string m = "";
            m = rilcmd.CdSurveyGetMessaggi(where);
            if (m != "")
            {
                if (viewInFormMessaggi)
                {
                    FormMessaggi f = new FormMessaggi(m);
                    f.ShowDialog();
                }
                else
                {
                    tb_info.Text = m;
                }
            }
        }
        #endregion

        /// <summary>
        /// Disposes the components container, which owns the image list and the context menus,
        /// before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // funzioni di disegno e editor su punti/punti noti
        private void tsmi_orientaLetture_Click(object sender, EventArgs e)
        {
            // Orients a station's readings by the increment chosen in OrientaLetture. The station
            // comes from the first selected list row when the list has a selection, otherwise from
            // the selected tree node; the palette is reloaded only after OK.
            if (this.lv_elements.SelectedItems.Count >= 1)
            {
                ITO_Stazione s = this.lv_elements.SelectedItems[0].Tag as ITO_Stazione;
                if (s != null)
                {
                    OrientaLetture ol = new OrientaLetture();
                    ol.setData(s);
                    if (ol.ShowDialog() == DialogResult.OK)
                    {
                        // The station itself applies the increment from the form to its readings.
                        s.OrientaLetture(ol.Incremento);
                        LoadRilievoOnPalette();
                    }
                }
            }
            else
            {
                ITO_Stazione s = tv_elements.SelectedNode.Tag as ITO_Stazione;
                if (s != null)
                {
                    OrientaLetture ol = new OrientaLetture();
                    ol.setData(s);
                    if (ol.ShowDialog() == DialogResult.OK)
                    {
                        s.OrientaLetture(ol.Incremento);
                        LoadRilievoOnPalette();
                    }
                }
            }
        }

        /// <summary>
        /// Moves the selected readings from ril.stazioneCorrente to a station chosen in
        /// FormElencoStazioni. The chosen station is matched in tableStazioni with isPtrEqual, and
        /// the palette is reloaded after OK even when no station matched.
        /// </summary>
        private void tsmi_spostaLettura_Click(object sender, EventArgs e)
        {
            ITO_Stazione s = this.ril.stazioneCorrente;
            if (s == null) return;
            FormElencoStazioni fs = new FormElencoStazioni();
            fs.setStazioni(ril.tableStazioni, s);
            if (fs.ShowDialog() == DialogResult.OK)
            {
                // cerco la stazione di partenza nella tabella
                ITO_Stazione newStaz = null;
                foreach (IGroupMember m in this.ril.tableStazioni)
                {
                    ITO_Stazione st = m.getContenuto() as ITO_Stazione;
                    if (st == null) continue;
                    // The loop has no break, so the last matching station is the one used.
                    if (st.isPtrEqual(fs.StazioneSelezionata))
                    {
                        newStaz = st;
                    }
                }
                if (newStaz != null)
                {
                    for (int i = 0; i < this.lv_elements.SelectedItems.Count; i++)
                    {
                        ITO_Lettura l = this.lv_elements.SelectedItems[i].Tag as ITO_Lettura;
                        // For each reading a copy is added to the destination before the original
                        // member is looked up and removed from the source station.
                        newStaz.getLetture().addNew(l.getCopia());
                        IGroupMember li = null;
                        foreach (IGroupMember ml in s.getLetture())
                        {
                            if ((ml.getContenuto() as ITO_Lettura).isPtrEqual(l))
                            {
                                li = ml;
                                break;
                            }
                        }
                        if (li != null)
                        {
                            s.getLetture().Remove(li);
                        }
                    }
                }
                LoadRilievoOnPalette();
            }
        }

        /// <summary>
        /// For each selected GPS reading, writes a zero point into the values typed 26015 and
        /// 26014, reusing one DatoMgd and changing only its tipo. Rows whose Tag is not a GPS
        /// reading are skipped, and the palette is not reloaded.
        /// </summary>
        private void tsmi_azzeraMVC_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.lv_elements.SelectedItems.Count; i++)
            {
                ITO_LetturaGps l = this.lv_elements.SelectedItems[i].Tag as ITO_LetturaGps;
                if (l != null)
                {
                    DatoMgd d = new DatoMgd();
                    d.punto = new Point3DMgd(0, 0, 0);
                    d.tipo = 26015;
                    l.setDato(d);
                    d.tipo = 26014;
                    l.setDato(d);
                }
            }
        }

        /// <summary>
        /// Passes the GPS station of the current node and the first selected reading to
        /// GPS_ScambiaVerticeStazione on the inner survey, then reloads.
        /// </summary>
        private void tsmi_scambiaVertStaz_Click(object sender, EventArgs e)
        {
            if (this.ril.stazioneGPSCorrente == null) return;
            if (this.lv_elements.SelectedItems.Count == 0) return;
            ITO_StazioneGps startStaz = currentNode.Tag as ITO_StazioneGps;
            ITO_LetturaGps stazLett = this.lv_elements.SelectedItems[0].Tag as ITO_LetturaGps;
            this.ril.rilievo.GPS_ScambiaVerticeStazione(startStaz, stazLett);
            LoadRilievoOnPalette();
        }

        /// <summary>
        /// Lets the user pick a destination GPS station in a grid and moves the selected readings
        /// there through GPS_SpostaBaseline, passing them in a group allocated with code 1700.
        /// Choosing the station that is already current does nothing, and no reload follows.
        /// </summary>
        private void tsmi_spostaBaseline_Click(object sender, EventArgs e)
        {
            if (this.lv_elements.SelectedItems.Count == 0) return;
            if (this.ril.stazioneGPSCorrente == null) return;

            elencoPunti fe = new elencoPunti();
            CDGridControl d = new CDGridControl();
            d.Dock = DockStyle.Fill;
            d.setDatiTable(ril.tableStazioniGPS, 26122);
            fe.addGridControl(d);
            fe.Caption = diz.TrMsg("Seleziona stazione di destinazione");
            if (fe.ShowDialog() == DialogResult.OK)
            {
                // The grid's current record is an IGroupMember whose content is the destination
                // station.
                ITO_StazioneGps staz = (ITO_StazioneGps)((IGroupMember)d.CurrentRecord).getContenuto();
                if (staz != this.ril.stazioneGPSCorrente)
                {
                    IGroup leSel = (IGroup)CDFoundationFactory.allocaICDObject(1700);
                    for (int i = 0; i < this.lv_elements.SelectedItems.Count; i++)
                    {
                        ITO_LetturaGps lett = this.lv_elements.SelectedItems[i].Tag as ITO_LetturaGps;
                        leSel.addNew(lett);
                    }
                    ril.rilievo.GPS_SpostaBaseline(this.ril.stazioneGPSCorrente, leSel, staz);
                }
            }
        }

        /// <summary>
        /// Adds each selected GPS reading to the archive through the command object, then shows a
        /// singular or plural confirmation by the selection count.
        /// </summary>
        private void tsmi_aggiungiArcGPS_Click(object sender, EventArgs e)
        {
            if (this.ril.stazioneGPSCorrente == null) return;
            if (this.lv_elements.SelectedItems.Count == 0) return;
            for (int i = 0; i < this.lv_elements.SelectedItems.Count; i++)
            {
                ITO_LetturaGps l = this.lv_elements.SelectedItems[i].Tag as ITO_LetturaGps;
                rilcmd.CdSurveyAddToArcGPS(l);
            }
            if (this.lv_elements.SelectedItems.Count == 1)
            {
                MessageBox.Show(diz.TrMsg("Elemento aggiunto all'archivio punti GPS!"), "CIVIL Design");
            }
            else
            {
                MessageBox.Show(diz.TrMsg("Elementi aggiunti nall'archivio dei punti GPS!"), "CIVIL Design");
            }
        }

        /// <summary>
        /// Finds the member of the current GPS station's readings that wraps the first selected
        /// reading, compared with isPtrEqual, and passes it to CdSurveyCreaStazLett; the member
        /// stays null when none matches. The palette is reloaded afterwards.
        /// </summary>
        private void tsmi_creaStazLett_Click(object sender, EventArgs e)
        {
            if (this.ril.stazioneGPSCorrente == null) return;
            if (this.lv_elements.SelectedItems.Count == 0) return;
            ITO_LetturaGps l = this.lv_elements.SelectedItems[0].Tag as ITO_LetturaGps;
            IGroupMember lIGroupMember = null;
            foreach (IGroupMember m in this.ril.stazioneGPSCorrente.getLettureGps())
            {
                if ((m.getContenuto() as ITO_LetturaGps).isPtrEqual(l))
                {
                    lIGroupMember = m;
                    break;
                }
            }
            rilcmd.CdSurveyCreaStazLett(lIGroupMember);
            LoadRilievoOnPalette();
        }

        #region Elimina elemento rilievo

        /// <summary>
        /// Deletes after a Yes/No warning. The source is the list when it has a selection,
        /// otherwise the tree, and that together with currentNode picks one case. Root cases delete
        /// every selected row; child cases delete the node's object when the tree is the source, or
        /// the selected sub-elements when the list is. Each search compares with isPtrEqual and
        /// breaks right after Remove, so the changed group is not enumerated further.
        /// </summary>
        private void tsmi_elimina_Click(object sender, EventArgs e)
        {
            bool isTreeViewEl = true;
            if (lv_elements.SelectedItems.Count > 0) isTreeViewEl = false;
            bool isPoliClass = false;
            if(MessageBox.Show(this, diz.TrMsg("Eliminare veramente gli elementi selezionati?"), "CIVIL Design", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }

            // 1 stazioni
            if (currentNode == nodeStazioni && !isTreeViewEl)
            {
                for (int i = 0; i < this.lv_elements.SelectedItems.Count; i++)
                {
                    ITO_Stazione s = this.lv_elements.SelectedItems[i].Tag as ITO_Stazione;
                    foreach (IGroupMember m in ril.tableStazioni)
                    {
                        if ((m.getContenuto() as ITO_Stazione).isPtrEqual(s))
                        {
                            this.ril.tableStazioni.Remove(m);
                            break;
                        }
                    }
                }
            }
            else if (currentNode.Parent == nodeStazioni && isTreeViewEl) // 2 stazione
            {
                ITO_Stazione s = this.currentNode.Tag as ITO_Stazione;
                foreach (IGroupMember m in ril.tableStazioni)
                {
                    if ((m.getContenuto() as ITO_Stazione).isPtrEqual(s))
                    {
                        this.ril.tableStazioni.Remove(m);
                        break;
                    }
                }
            }
            // 1.2 letture
            else if (currentNode.Parent == nodeStazioni && !isTreeViewEl)
            {
                ITO_Stazione s = currentNode.Tag as ITO_Stazione;
                for (int i = 0; i < this.lv_elements.SelectedItems.Count; i++)
                {
                    ITO_Lettura l = this.lv_elements.SelectedItems[i].Tag as ITO_Lettura;
                    foreach (IGroupMember m in s.getLetture())
                    {
                        if ((m.getContenuto() as ITO_Lettura).isPtrEqual(l))
                        {
                            s.getLetture().Remove(m);
                            break;
                        }
                    }
                }
            }
            // 2 stazioni gps
            else if (currentNode == nodeStazioniGps && !isTreeViewEl)
            {
                for (int i = 0; i < this.lv_elements.SelectedItems.Count; i++)
                {
                    ITO_StazioneGps sg = this.lv_elements.SelectedItems[i].Tag as ITO_StazioneGps;
                    foreach (IGroupMember m in ril.tableStazioniGPS)
                    {
                        if ((m.getContenuto() as ITO_StazioneGps).isPtrEqual(sg))
                        {
                            this.ril.tableStazioniGPS.Remove(m);
                            break;
                        }
                    }
                }
            }
            else if (currentNode.Parent == nodeStazioniGps && isTreeViewEl) // 2 stazione gps
            {
                ITO_StazioneGps sg = this.currentNode.Tag as ITO_StazioneGps;
                foreach (IGroupMember m in ril.tableStazioniGPS)
                {
                    if ((m.getContenuto() as ITO_StazioneGps).isPtrEqual(sg))
                    {
                        this.ril.tableStazioniGPS.Remove(m);
                        break;
                    }
                }
            }
            // 1.2 letture gps
            else if (currentNode.Parent == nodeStazioniGps && !isTreeViewEl)
            {
                ITO_StazioneGps s = currentNode.Tag as ITO_StazioneGps;
                for (int i = 0; i < this.lv_elements.SelectedItems.Count; i++)
                {
                    ITO_LetturaGps l = this.lv_elements.SelectedItems[i].Tag as ITO_LetturaGps;
                    foreach (IGroupMember m in s.getLettureGps())
                    {
                        if ((m.getContenuto() as ITO_LetturaGps).isPtrEqual(l))
                        {
                            s.getLettureGps().Remove(m);
                            break;
                        }
                    }
                }
            }
            // punti noti
            else if (currentNode == nodePuntiNoti && !isTreeViewEl)
            {
                for (int i = 0; i < this.lv_elements.SelectedItems.Count; i++)
                {
                    ITO_Punto_Noto p = this.lv_elements.SelectedItems[i].Tag as ITO_Punto_Noto;
                    foreach (IGroupMember m in ril.tablePuntiNoti)
                    {
                        if ((m.getContenuto() as ITO_Punto_Noto).isPtrEqual(p))
                        {
                            this.ril.tablePuntiNoti.Remove(m);
                            break;
                        }
                    }
                }
            }
            // 3 allineamenti
            else if (currentNode == nodeAllineamenti && !isTreeViewEl)
            {
                for (int i = 0; i < this.lv_elements.SelectedItems.Count; i++)
                {
                    ITO_Allineamento al = this.lv_elements.SelectedItems[i].Tag as ITO_Allineamento;
                    foreach (IGroupMember m in ril.tableAllineamenti)
                    {
                        if ((m.getContenuto() as ITO_Allineamento).isPtrEqual(al))
                        {
                            this.ril.tableAllineamenti.Remove(m);
                            break;
                        }
                    }
                }
            }
            else if (currentNode.Parent == nodeAllineamenti && isTreeViewEl) // 3 allineamento
            {
                ITO_Allineamento al = this.currentNode.Tag as ITO_Allineamento;
                foreach (IGroupMember m in ril.tableAllineamenti)
                {
                    if ((m.getContenuto() as ITO_Allineamento).isPtrEqual(al))
                    {
                        this.ril.tableAllineamenti.Remove(m);
                        break;
                    }
                }
            }
            // 3.2 squadri
            else if (currentNode.Parent == nodeAllineamenti && !isTreeViewEl)
            {
                ITO_Allineamento al = currentNode.Tag as ITO_Allineamento;
                for (int i = 0; i < this.lv_elements.SelectedItems.Count; i++)
                {
                    ITO_Squadro s = this.lv_elements.SelectedItems[i].Tag as ITO_Squadro;
                    foreach (IGroupMember m in al.getSquadri())
                    {
                        if ((m.getContenuto() as ITO_Squadro).isPtrEqual(s))
                        {
                            al.getSquadri().Remove(m);
                            break;
                        }
                    }
                }
            }
            // 4 linee
            else if (currentNode == nodeLinee && !isTreeViewEl)
            {
                for (int i = 0; i < this.lv_elements.SelectedItems.Count; i++)
                {
                    ITO_Linea l = this.lv_elements.SelectedItems[i].Tag as ITO_Linea;
                    foreach (IGroupMember m in ril.tableLinee)
                    {
                        if ((m.getContenuto() as ITO_Linea).isPtrEqual(l))
                        {
                            this.ril.tableLinee.Remove(m);
                            // Lines and contours set isPoliClass, which makes dynamic mode redraw
                            // without recalculating.
                            isPoliClass = true;
                            break;
                        }
                    }
                }
            }
            else if (currentNode.Parent == nodeLinee && isTreeViewEl) // 4 linea
            {
                ITO_Linea l = this.currentNode.Tag as ITO_Linea;
                foreach (IGroupMember m in ril.tableLinee)
                {
                    if ((m.getContenuto() as ITO_Linea).isPtrEqual(l))
                    {
                        this.ril.tableLinee.Remove(m);
                        isPoliClass = true;
                        break;
                    }
                }
            }
            // 5 contorni
            else if (currentNode == nodeContorni && !isTreeViewEl)
            {
                for (int i = 0; i < this.lv_elements.SelectedItems.Count; i++)
                {
                    ITO_Contorno c = this.lv_elements.SelectedItems[i].Tag as ITO_Contorno;
                    foreach (IGroupMember m in ril.tableContorni)
                    {
                        if ((m.getContenuto() as ITO_Contorno).isPtrEqual(c))
                        {
                            this.ril.tableContorni.Remove(m);
                            isPoliClass = true;
                            break;
                        }
                    }
                }
            }
            else if (currentNode.Parent == nodeContorni && isTreeViewEl) // 5 contorno
            {
                ITO_Contorno c = this.currentNode.Tag as ITO_Contorno;
                foreach (IGroupMember m in ril.tableContorni)
                {
                    if ((m.getContenuto() as ITO_Contorno).isPtrEqual(c))
                    {
                        this.ril.tableContorni.Remove(m);
                        isPoliClass = true;
                        break;
                    }
                }
            }

            #region utencolo?
            // In dynamic mode, a deletion of other elements recalculates and redraws only when
            // calculation returns 1; any other result unchecks the toggle, which runs
            // Ck_din_CheckedChanged and leaves dynamic mode off while the survey stays loaded.
            if (this.IsDynamic)
            {
                CADFactory.GetGeneralUtils().LockCurDoc(true);

                // solo policlass eliminati
                if (!isPoliClass)
                {
                    if(rilcmd.CdSurveyCalcolaRilievo() == 1)
                    {
                        rilcmd.CdSurveyDisegnaRilievo(false);
                    }
                    else
                    {
                        // ERRORE -> disattivo utencolo (non cancello il rilievo)
                        ck_din.Checked = false;
                    }
                }
                else
                {
                    rilcmd.CdSurveyDisegnaRilievo(false);
                }

                // lock off
                CADFactory.GetGeneralUtils().LockCurDoc(false);
            }
            #endregion

            // The reload runs in every case, dynamic or not, so the tree and list drop the deleted
            // elements.
            LoadRilievoOnPalette();
        }
        #endregion
        #region Icone principali
        /// <summary>
        /// Moves the cursor to the centre of the primary screen before launching the command, e.g.
        /// (960, 540) on a 1920x1080 screen.
        /// </summary>
        private void b_modpnt_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Position = new Point(Screen.PrimaryScreen.Bounds.Width / 2, Screen.PrimaryScreen.Bounds.Height / 2);
            LaunchCommand(tsb_modpnt, new EventArgs());
        }
        #endregion

        /// <summary>
        /// Builds the control tree. sc_main splits a fixed 30 px top toolbar from sc1, sc1 splits
        /// the tree (200 px) from sc2, and sc2 splits the list from tableLP, whose panel keeps at
        /// least 230 px. tableLP has four 25% columns and rows of 32, 48, 48, 48 and 32 px plus a
        /// last row for the info box, with most action buttons spanning two columns. The image list
        /// keys are set in the order 0 to 7 that SetTreeViewElements uses for node images.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CDPaletteSurvey));
            this.sc_main = new SplitContainer();
            this.ts_up = new ToolStrip();
            this.tsb_close = new ToolStripButton();
            this.tsl_nomeRil = new ToolStripLabel();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tsb_save = new ToolStripButton();
            this.tsb_unload = new ToolStripButton();
            this.tsddb_open = new ToolStripDropDownButton();
            this.tsb_importa = new ToolStripMenuItem();
            this.tsb_loadLLL = new ToolStripMenuItem();
            this.tsb_recenti = new ToolStripMenuItem();
            this.ck_din = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsb_strumenti = new ToolStripButton();
            this.tsb_codici = new ToolStripButton();
            this.tsb_archivioGps = new ToolStripButton();
            this.sc1 = new SplitContainer();
            this.tv_elements = new TreeView();
            this.imageListRilievo = new ImageList(this.components);
            this.sc2 = new SplitContainer();
            this.gb_list_elements = new GroupBox();
            this.lv_elements = new ListView();
            this.tableLP = new TableLayoutPanel();
            this.b_cdrilievo = new Button();
            this.gb_info = new GroupBox();
            this.tb_info = new TextBox();
            this.b_calcola = new Button();
            this.b_AggDaDis = new Button();
            this.b_Punti = new Button();
            this.cms_addpunti = new ContextMenuStrip(this.components);
            this.b_SelPunti = new ToolStripMenuItem();
            this.b_InsPunti = new ToolStripMenuItem();
            this.b_AddFromTAF = new ToolStripMenuItem();
            this.b_PuntiNoti = new Button();
            this.cms_list = new ContextMenuStrip(this.components);
            this.tsmi_details = new ToolStripMenuItem();
            this.tsmi_view_lett = new ToolStripMenuItem();
            this.tsmi_view_lettGps = new ToolStripMenuItem();
            this.tsmi_view_punto = new ToolStripMenuItem();
            this.tsmi_view_pnoto = new ToolStripMenuItem();
            this.tsmi_view_stazione = new ToolStripMenuItem();
            this.tsmi_view_stazioneGps = new ToolStripMenuItem();
            this.tsmi_view_contorno = new ToolStripMenuItem();
            this.tsmi_view_allineamento = new ToolStripMenuItem();
            this.tsmi_orientaLetture = new ToolStripMenuItem();
            this.tsmi_spostaLettura = new ToolStripMenuItem();
            this.tsmi_azzeraMVC = new ToolStripMenuItem();
            this.tsmi_scambiaVertStaz = new ToolStripMenuItem();
            this.tsmi_spostaBaseline = new ToolStripMenuItem();
            this.tsmi_creaStazLett = new ToolStripMenuItem();
            this.tsmi_aggiungiArcGPS = new ToolStripMenuItem();
            this.tsmi_elimina = new ToolStripMenuItem();
            this.ts_impostazioni = new ToolStrip();
            this.tsl_hpunti = new ToolStripLabel();
            this.tb_hpunti = new ToolStripTextBox();
            this.tsb_pregeo = new ToolStripButton();
            this.tsb_disegno = new ToolStripButton();
            this.tsb_amb = new ToolStripButton();
            this.tsb_modpnt = new ToolStripButton();
            this.b_contorni = new Button();
            this.cms_contorni = new ContextMenuStrip(this.components);
            this.tsb_inspart = new ToolStripMenuItem();
            this.tsb_modipart = new ToolStripMenuItem();
            this.tsb_canpart = new ToolStripMenuItem();
            this.b_altro = new Button();
            this.b_esporta = new Button();
            this.cms_esporta = new ContextMenuStrip(this.components);
            this.tsmi_report = new ToolStripMenuItem();
            this.tsmi_esporta = new ToolStripMenuItem();
            this.tsmi_ge = new ToolStripMenuItem();
            this.cms_altro = new ContextMenuStrip(this.components);
            this.tsmi_cns = new ToolStripMenuItem();
            this.tsmi_rinomina_catastale = new ToolStripMenuItem();
            this.tsmi_ordina_libretto = new ToolStripMenuItem();
            this.tsmi_mutue_distanze = new ToolStripMenuItem();
            ((ISupportInitialize)this.sc_main).BeginInit();
            this.sc_main.Panel1.SuspendLayout();
            this.sc_main.Panel2.SuspendLayout();
            this.sc_main.SuspendLayout();
            this.ts_up.SuspendLayout();
            ((ISupportInitialize)this.sc1).BeginInit();
            this.sc1.Panel1.SuspendLayout();
            this.sc1.Panel2.SuspendLayout();
            this.sc1.SuspendLayout();
            ((ISupportInitialize)this.sc2).BeginInit();
            this.sc2.Panel1.SuspendLayout();
            this.sc2.Panel2.SuspendLayout();
            this.sc2.SuspendLayout();
            this.gb_list_elements.SuspendLayout();
            this.tableLP.SuspendLayout();
            this.gb_info.SuspendLayout();
            this.cms_addpunti.SuspendLayout();
            this.cms_list.SuspendLayout();
            this.ts_impostazioni.SuspendLayout();
            this.cms_contorni.SuspendLayout();
            this.cms_esporta.SuspendLayout();
            this.cms_altro.SuspendLayout();
            this.SuspendLayout();
            // 
            // sc_main
            // 
            this.sc_main.Dock = DockStyle.Fill;
            this.sc_main.FixedPanel = FixedPanel.Panel1;
            this.sc_main.IsSplitterFixed = true;
            this.sc_main.Location = new Point(0, 0);
            this.sc_main.Name = "sc_main";
            this.sc_main.Orientation = Orientation.Horizontal;
            this.sc_main.Panel1.AutoScroll = true;
            this.sc_main.Panel1.Controls.Add(this.ts_up);
            this.sc_main.Panel2.AutoScroll = true;
            this.sc_main.Panel2.Controls.Add(this.sc1);
            this.sc_main.Size = new Size(300, 750);
            this.sc_main.SplitterDistance = 30;
            this.sc_main.TabIndex = 0;
            // 
            // ts_up
            // 
            this.ts_up.GripStyle = ToolStripGripStyle.Hidden;
            this.ts_up.Items.AddRange(new ToolStripItem[] {
                this.tsb_close,
                this.tsl_nomeRil,
                this.toolStripSeparator2,
                this.tsb_save,
                this.tsb_unload,
                this.tsddb_open,
                this.ck_din,
                this.toolStripSeparator1,
                this.tsb_strumenti,
                this.tsb_codici,
                this.tsb_archivioGps});
            this.ts_up.Location = new Point(0, 0);
            this.ts_up.Name = "ts_up";
            this.ts_up.Size = new Size(300, 25);
            this.ts_up.TabIndex = 0;
            this.ts_up.Text = "toolStrip1";
            // 
            // tsb_close
            // 
            this.tsb_close.Alignment = ToolStripItemAlignment.Right;
            this.tsb_close.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_close.Image = Resources.close;
            this.tsb_close.ImageTransparentColor = Color.Magenta;
            this.tsb_close.Name = "tsb_close";
            this.tsb_close.Size = new Size(23, 22);
            this.tsb_close.Text = "Chiudi";
            // 
            // tsl_nomeRil
            // 
            this.tsl_nomeRil.Name = "tsl_nomeRil";
            this.tsl_nomeRil.Size = new Size(18, 22);
            this.tsl_nomeRil.Text = "nr";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            // 
            // tsb_save
            // 
            this.tsb_save.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_save.Image = Resources.salva;
            this.tsb_save.ImageTransparentColor = Color.Magenta;
            this.tsb_save.Name = "tsb_save";
            this.tsb_save.Size = new Size(23, 22);
            this.tsb_save.Text = "Salva Rilievo";
            // 
            // tsb_unload
            // 
            this.tsb_unload.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_unload.Image = Resources.scarica;
            this.tsb_unload.ImageTransparentColor = Color.Magenta;
            this.tsb_unload.Name = "tsb_unload";
            this.tsb_unload.Size = new Size(23, 22);
            this.tsb_unload.Text = "Scarica Rilievo";
            // 
            // tsddb_open
            // 
            this.tsddb_open.DropDownItems.AddRange(new ToolStripItem[] {
                this.tsb_importa,
                this.tsb_loadLLL,
                this.tsb_recenti});
            this.tsddb_open.Image = Resources.importaRilievo;
            this.tsddb_open.ImageTransparentColor = Color.Magenta;
            this.tsddb_open.Name = "tsddb_open";
            this.tsddb_open.Size = new Size(57, 22);
            this.tsddb_open.Text = "imp";
            // 
            // tsb_importa
            // 
            this.tsb_importa.Image = Resources.importaRilievo;
            this.tsb_importa.Name = "tsb_importa";
            this.tsb_importa.Size = new Size(173, 22);
            this.tsb_importa.Text = "Formati strumento";
            // 
            // tsb_loadLLL
            // 
            this.tsb_loadLLL.Image = Resources.lll;
            this.tsb_loadLLL.Name = "tsb_loadLLL";
            this.tsb_loadLLL.Size = new Size(173, 22);
            this.tsb_loadLLL.Text = "Libretto LLL";
            // 
            // tsb_recenti
            // 
            this.tsb_recenti.Name = "tsb_recenti";
            this.tsb_recenti.Size = new Size(173, 22);
            this.tsb_recenti.Text = "Libretti recenti...";
            // 
            // ck_din
            // 
            this.ck_din.Alignment = ToolStripItemAlignment.Right;
            this.ck_din.CheckOnClick = true;
            this.ck_din.Image = Resources._unchecked;
            this.ck_din.ImageTransparentColor = Color.Magenta;
            this.ck_din.Name = "ck_din";
            this.ck_din.Size = new Size(44, 22);
            this.ck_din.Text = "din";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // tsb_strumenti
            // 
            this.tsb_strumenti.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_strumenti.Image = Resources.STRUMENTI;
            this.tsb_strumenti.ImageTransparentColor = Color.Magenta;
            this.tsb_strumenti.Name = "tsb_strumenti";
            this.tsb_strumenti.Size = new Size(23, 22);
            this.tsb_strumenti.Text = "Strumenti";
            // 
            // tsb_codici
            // 
            this.tsb_codici.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_codici.Image = Resources.codici;
            this.tsb_codici.ImageTransparentColor = Color.Magenta;
            this.tsb_codici.Name = "tsb_codici";
            this.tsb_codici.Size = new Size(23, 22);
            this.tsb_codici.Text = "Codici";
            // 
            // tsb_archivioGps
            // 
            this.tsb_archivioGps.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_archivioGps.Image = Resources.gpsarchive;
            this.tsb_archivioGps.ImageTransparentColor = Color.Magenta;
            this.tsb_archivioGps.Name = "tsb_archivioGps";
            this.tsb_archivioGps.Size = new Size(23, 22);
            this.tsb_archivioGps.Text = "Archivio punti GPS";
            // 
            // sc1
            // 
            this.sc1.Dock = DockStyle.Fill;
            this.sc1.Location = new Point(0, 0);
            this.sc1.Name = "sc1";
            this.sc1.Orientation = Orientation.Horizontal;
            this.sc1.Panel1.AutoScroll = true;
            this.sc1.Panel1.Controls.Add(this.tv_elements);
            this.sc1.Panel2.AutoScroll = true;
            this.sc1.Panel2.Controls.Add(this.sc2);
            this.sc1.Size = new Size(300, 716);
            this.sc1.SplitterDistance = 200;
            this.sc1.TabIndex = 0;
            // 
            // tv_elements
            // 
            this.tv_elements.BorderStyle = BorderStyle.FixedSingle;
            this.tv_elements.Dock = DockStyle.Fill;
            this.tv_elements.HideSelection = false;
            this.tv_elements.ImageIndex = 0;
            this.tv_elements.ImageList = this.imageListRilievo;
            this.tv_elements.Location = new Point(0, 0);
            this.tv_elements.Name = "tv_elements";
            this.tv_elements.SelectedImageIndex = 0;
            this.tv_elements.Size = new Size(300, 200);
            this.tv_elements.TabIndex = 0;
            // 
            // imageListRilievo
            // 
            this.imageListRilievo.ImageStream = (ImageListStreamer)resources.GetObject("imageListRilievo.ImageStream");
            this.imageListRilievo.TransparentColor = Color.Transparent;
            this.imageListRilievo.Images.SetKeyName(0, "STAZIONI.png");
            this.imageListRilievo.Images.SetKeyName(1, "STAZIONI_GPS.png");
            this.imageListRilievo.Images.SetKeyName(2, "ALLINEAMENTI.png");
            this.imageListRilievo.Images.SetKeyName(3, "POLIGONALI.png");
            this.imageListRilievo.Images.SetKeyName(4, "PUNTI_NOTI.png");
            this.imageListRilievo.Images.SetKeyName(5, "LINEE.png");
            this.imageListRilievo.Images.SetKeyName(6, "CONTORNI_tree.png");
            this.imageListRilievo.Images.SetKeyName(7, "PUNTI.png");
            // 
            // sc2
            // 
            this.sc2.Dock = DockStyle.Fill;
            this.sc2.Location = new Point(0, 0);
            this.sc2.Name = "sc2";
            this.sc2.Orientation = Orientation.Horizontal;
            this.sc2.Panel1.Controls.Add(this.gb_list_elements);
            this.sc2.Panel2.Controls.Add(this.tableLP);
            this.sc2.Panel2MinSize = 230;
            this.sc2.Size = new Size(300, 512);
            this.sc2.SplitterDistance = 209;
            this.sc2.TabIndex = 0;
            // 
            // gb_list_elements
            // 
            this.gb_list_elements.Controls.Add(this.lv_elements);
            this.gb_list_elements.Dock = DockStyle.Fill;
            this.gb_list_elements.Location = new Point(0, 0);
            this.gb_list_elements.Name = "gb_list_elements";
            this.gb_list_elements.Size = new Size(300, 209);
            this.gb_list_elements.TabIndex = 1;
            this.gb_list_elements.TabStop = false;
            this.gb_list_elements.Text = "Elements";
            // 
            // lv_elements
            // 
            this.lv_elements.Dock = DockStyle.Fill;
            this.lv_elements.FullRowSelect = true;
            this.lv_elements.GridLines = true;
            this.lv_elements.HideSelection = false;
            this.lv_elements.Location = new Point(3, 16);
            this.lv_elements.Name = "lv_elements";
            this.lv_elements.Size = new Size(294, 190);
            this.lv_elements.TabIndex = 0;
            this.lv_elements.UseCompatibleStateImageBehavior = false;
            this.lv_elements.View = View.Details;
            // 
            // tableLP
            // 
            this.tableLP.ColumnCount = 4;
            this.tableLP.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLP.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLP.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLP.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLP.Controls.Add(this.b_cdrilievo, 0, 4);
            this.tableLP.Controls.Add(this.gb_info, 0, 5);
            this.tableLP.Controls.Add(this.b_calcola, 0, 2);
            this.tableLP.Controls.Add(this.b_AggDaDis, 2, 2);
            this.tableLP.Controls.Add(this.b_Punti, 0, 1);
            this.tableLP.Controls.Add(this.b_PuntiNoti, 2, 1);
            this.tableLP.Controls.Add(this.ts_impostazioni, 0, 0);
            this.tableLP.Controls.Add(this.b_contorni, 0, 3);
            this.tableLP.Controls.Add(this.b_altro, 2, 4);
            this.tableLP.Controls.Add(this.b_esporta, 2, 3);
            this.tableLP.Dock = DockStyle.Fill;
            this.tableLP.Location = new Point(0, 0);
            this.tableLP.Name = "tableLP";
            this.tableLP.RowCount = 6;
            this.tableLP.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tableLP.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.tableLP.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.tableLP.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.tableLP.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tableLP.RowStyles.Add(new RowStyle());
            this.tableLP.Size = new Size(300, 299);
            this.tableLP.TabIndex = 0;
            // 
            // b_cdrilievo
            // 
            this.tableLP.SetColumnSpan(this.b_cdrilievo, 2);
            this.b_cdrilievo.Dock = DockStyle.Fill;
            this.b_cdrilievo.FlatStyle = FlatStyle.Flat;
            this.b_cdrilievo.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.b_cdrilievo.Image = Resources.RILIEVO;
            this.b_cdrilievo.Location = new Point(3, 179);
            this.b_cdrilievo.Name = "b_cdrilievo";
            this.b_cdrilievo.Size = new Size(144, 26);
            this.b_cdrilievo.TabIndex = 0;
            this.b_cdrilievo.Text = "--►\"RILIEVO\"";
            this.b_cdrilievo.TextAlign = ContentAlignment.MiddleRight;
            this.b_cdrilievo.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b_cdrilievo.UseVisualStyleBackColor = true;
            // 
            // gb_info
            // 
            this.tableLP.SetColumnSpan(this.gb_info, 4);
            this.gb_info.Controls.Add(this.tb_info);
            this.gb_info.Dock = DockStyle.Fill;
            this.gb_info.Location = new Point(3, 211);
            this.gb_info.Name = "gb_info";
            this.gb_info.Size = new Size(294, 85);
            this.gb_info.TabIndex = 12;
            this.gb_info.TabStop = false;
            this.gb_info.Text = "Informazioni";
            // 
            // tb_info
            // 
            this.tb_info.Dock = DockStyle.Fill;
            this.tb_info.Location = new Point(3, 16);
            this.tb_info.Multiline = true;
            this.tb_info.Name = "tb_info";
            this.tb_info.ReadOnly = true;
            this.tb_info.Size = new Size(288, 66);
            this.tb_info.TabIndex = 0;
            // 
            // b_calcola
            // 
            this.tableLP.SetColumnSpan(this.b_calcola, 2);
            this.b_calcola.Dock = DockStyle.Fill;
            this.b_calcola.FlatStyle = FlatStyle.Flat;
            this.b_calcola.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.b_calcola.Image = Resources.CalcolaRilievo;
            this.b_calcola.Location = new Point(3, 83);
            this.b_calcola.Name = "b_calcola";
            this.b_calcola.Size = new Size(144, 42);
            this.b_calcola.TabIndex = 1;
            this.b_calcola.Text = "CALCOLA";
            this.b_calcola.TextAlign = ContentAlignment.MiddleRight;
            this.b_calcola.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b_calcola.UseVisualStyleBackColor = true;
            // 
            // b_AggDaDis
            // 
            this.tableLP.SetColumnSpan(this.b_AggDaDis, 2);
            this.b_AggDaDis.Dock = DockStyle.Fill;
            this.b_AggDaDis.FlatStyle = FlatStyle.Flat;
            this.b_AggDaDis.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.b_AggDaDis.Image = Resources.AggDaDis;
            this.b_AggDaDis.Location = new Point(153, 83);
            this.b_AggDaDis.Name = "b_AggDaDis";
            this.b_AggDaDis.Size = new Size(144, 42);
            this.b_AggDaDis.TabIndex = 6;
            this.b_AggDaDis.Text = "AGGIORNA DA DISEGNO";
            this.b_AggDaDis.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b_AggDaDis.UseVisualStyleBackColor = true;
            // 
            // b_Punti
            // 
            this.tableLP.SetColumnSpan(this.b_Punti, 2);
            this.b_Punti.ContextMenuStrip = this.cms_addpunti;
            this.b_Punti.Dock = DockStyle.Fill;
            this.b_Punti.FlatStyle = FlatStyle.Flat;
            this.b_Punti.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.b_Punti.Image = Resources.plus;
            this.b_Punti.Location = new Point(3, 35);
            this.b_Punti.Name = "b_Punti";
            this.b_Punti.Size = new Size(144, 42);
            this.b_Punti.TabIndex = 9;
            this.b_Punti.Text = "PUNTI";
            this.b_Punti.TextAlign = ContentAlignment.MiddleRight;
            this.b_Punti.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b_Punti.UseVisualStyleBackColor = true;
            // 
            // cms_addpunti
            // 
            this.cms_addpunti.Items.AddRange(new ToolStripItem[] {
                this.b_SelPunti,
                this.b_InsPunti,
                this.b_AddFromTAF});
            this.cms_addpunti.Name = "cms_addpunti";
            this.cms_addpunti.Size = new Size(189, 70);
            // 
            // b_SelPunti
            // 
            this.b_SelPunti.Image = Resources.AddSelPunto;
            this.b_SelPunti.Name = "b_SelPunti";
            this.b_SelPunti.Size = new Size(188, 22);
            this.b_SelPunti.Text = "Seleziona da disegno";
            // 
            // b_InsPunti
            // 
            this.b_InsPunti.Image = Resources.AddInsPunto;
            this.b_InsPunti.Name = "b_InsPunti";
            this.b_InsPunti.Size = new Size(188, 22);
            this.b_InsPunti.Text = "Inserisci nuovo punto";
            // 
            // b_AddFromTAF
            // 
            this.b_AddFromTAF.Name = "b_AddFromTAF";
            this.b_AddFromTAF.Size = new Size(188, 22);
            this.b_AddFromTAF.Text = "Aggiungi da TAF";
            // 
            // b_PuntiNoti
            // 
            this.tableLP.SetColumnSpan(this.b_PuntiNoti, 2);
            this.b_PuntiNoti.ContextMenuStrip = this.cms_addpunti;
            this.b_PuntiNoti.Dock = DockStyle.Fill;
            this.b_PuntiNoti.FlatStyle = FlatStyle.Flat;
            this.b_PuntiNoti.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.b_PuntiNoti.Image = Resources.plus_green;
            this.b_PuntiNoti.Location = new Point(153, 35);
            this.b_PuntiNoti.Name = "b_PuntiNoti";
            this.b_PuntiNoti.Size = new Size(144, 42);
            this.b_PuntiNoti.TabIndex = 10;
            this.b_PuntiNoti.Text = "PUNTI NOTI";
            this.b_PuntiNoti.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b_PuntiNoti.UseVisualStyleBackColor = true;
            // 
            // cms_list
            // 
            this.cms_list.Items.AddRange(new ToolStripItem[] {
                this.tsmi_details,
                this.tsmi_view_lett,
                this.tsmi_view_lettGps,
                this.tsmi_view_punto,
                this.tsmi_view_pnoto,
                this.tsmi_view_stazione,
                this.tsmi_view_stazioneGps,
                this.tsmi_view_contorno,
                this.tsmi_view_allineamento,
                this.tsmi_orientaLetture,
                this.tsmi_spostaLettura,
                this.tsmi_azzeraMVC,
                this.tsmi_scambiaVertStaz,
                this.tsmi_spostaBaseline,
                this.tsmi_creaStazLett,
                this.tsmi_aggiungiArcGPS,
                this.tsmi_elimina});
            this.cms_list.Name = "cms_list";
            this.cms_list.ShowImageMargin = false;
            this.cms_list.Size = new Size(249, 378);
            // 
            // tsmi_details
            // 
            this.tsmi_details.Name = "tsmi_details";
            this.tsmi_details.Size = new Size(248, 22);
            this.tsmi_details.Text = "Proprietà";
            // 
            // tsmi_view_lett
            // 
            this.tsmi_view_lett.Name = "tsmi_view_lett";
            this.tsmi_view_lett.Size = new Size(248, 22);
            this.tsmi_view_lett.Text = "Individua Lettura";
            // 
            // tsmi_view_lettGps
            // 
            this.tsmi_view_lettGps.Name = "tsmi_view_lettGps";
            this.tsmi_view_lettGps.Size = new Size(248, 22);
            this.tsmi_view_lettGps.Text = "Individua Baseline";
            // 
            // tsmi_view_punto
            // 
            this.tsmi_view_punto.Name = "tsmi_view_punto";
            this.tsmi_view_punto.Size = new Size(248, 22);
            this.tsmi_view_punto.Text = "Individua Punto";
            // 
            // tsmi_view_pnoto
            // 
            this.tsmi_view_pnoto.Name = "tsmi_view_pnoto";
            this.tsmi_view_pnoto.Size = new Size(248, 22);
            this.tsmi_view_pnoto.Text = "Individua Punto Noto";
            // 
            // tsmi_view_stazione
            // 
            this.tsmi_view_stazione.Name = "tsmi_view_stazione";
            this.tsmi_view_stazione.Size = new Size(248, 22);
            this.tsmi_view_stazione.Text = "Individua Stazione";
            // 
            // tsmi_view_stazioneGps
            // 
            this.tsmi_view_stazioneGps.Name = "tsmi_view_stazioneGps";
            this.tsmi_view_stazioneGps.Size = new Size(248, 22);
            this.tsmi_view_stazioneGps.Text = "Individua Stazione Gps";
            // 
            // tsmi_view_contorno
            // 
            this.tsmi_view_contorno.Name = "tsmi_view_contorno";
            this.tsmi_view_contorno.Size = new Size(248, 22);
            this.tsmi_view_contorno.Text = "Individua Contorno";
            // 
            // tsmi_view_allineamento
            // 
            this.tsmi_view_allineamento.Name = "tsmi_view_allineamento";
            this.tsmi_view_allineamento.Size = new Size(248, 22);
            this.tsmi_view_allineamento.Text = "Individua Allineamento";
            // 
            // tsmi_orientaLetture
            // 
            this.tsmi_orientaLetture.Name = "tsmi_orientaLetture";
            this.tsmi_orientaLetture.Size = new Size(248, 22);
            this.tsmi_orientaLetture.Text = "Orienta letture";
            // 
            // tsmi_spostaLettura
            // 
            this.tsmi_spostaLettura.Name = "tsmi_spostaLettura";
            this.tsmi_spostaLettura.Size = new Size(248, 22);
            this.tsmi_spostaLettura.Text = "Sposta lettura";
            // 
            // tsmi_azzeraMVC
            // 
            this.tsmi_azzeraMVC.Name = "tsmi_azzeraMVC";
            this.tsmi_azzeraMVC.Size = new Size(248, 22);
            this.tsmi_azzeraMVC.Text = "Azzera matrice di Varianza-Covarianza";
            // 
            // tsmi_scambiaVertStaz
            // 
            this.tsmi_scambiaVertStaz.Name = "tsmi_scambiaVertStaz";
            this.tsmi_scambiaVertStaz.Size = new Size(248, 22);
            this.tsmi_scambiaVertStaz.Text = "Scambia Vertice-Stazione";
            // 
            // tsmi_spostaBaseline
            // 
            this.tsmi_spostaBaseline.Name = "tsmi_spostaBaseline";
            this.tsmi_spostaBaseline.Size = new Size(248, 22);
            this.tsmi_spostaBaseline.Text = "Sposta baseline";
            // 
            // tsmi_creaStazLett
            // 
            this.tsmi_creaStazLett.Name = "tsmi_creaStazLett";
            this.tsmi_creaStazLett.Size = new Size(248, 22);
            this.tsmi_creaStazLett.Text = "Crea Stazione-Lettura";
            // 
            // tsmi_aggiungiArcGPS
            // 
            this.tsmi_aggiungiArcGPS.Name = "tsmi_aggiungiArcGPS";
            this.tsmi_aggiungiArcGPS.Size = new Size(248, 22);
            this.tsmi_aggiungiArcGPS.Text = "Aggiungi ad Archivio GPS";
            // 
            // tsmi_elimina
            // 
            this.tsmi_elimina.Name = "tsmi_elimina";
            this.tsmi_elimina.Size = new Size(248, 22);
            this.tsmi_elimina.Text = "Elimina";
            // 
            // ts_impostazioni
            // 
            this.tableLP.SetColumnSpan(this.ts_impostazioni, 4);
            this.ts_impostazioni.Dock = DockStyle.Fill;
            this.ts_impostazioni.GripStyle = ToolStripGripStyle.Hidden;
            this.ts_impostazioni.Items.AddRange(new ToolStripItem[] {
                this.tsl_hpunti,
                this.tb_hpunti,
                this.tsb_pregeo,
                this.tsb_disegno,
                this.tsb_amb,
                this.tsb_modpnt});
            this.ts_impostazioni.Location = new Point(0, 0);
            this.ts_impostazioni.Name = "ts_impostazioni";
            this.ts_impostazioni.Size = new Size(300, 32);
            this.ts_impostazioni.TabIndex = 11;
            this.ts_impostazioni.Text = "toolStrip2";
            // 
            // tsl_hpunti
            // 
            this.tsl_hpunti.Name = "tsl_hpunti";
            this.tsl_hpunti.Size = new Size(86, 29);
            this.tsl_hpunti.Text = "H(punti) [u.d.]:";
            // 
            // tb_hpunti
            // 
            this.tb_hpunti.BorderStyle = BorderStyle.FixedSingle;
            this.tb_hpunti.Name = "tb_hpunti";
            this.tb_hpunti.Size = new Size(50, 32);
            this.tb_hpunti.TextBoxTextAlign = HorizontalAlignment.Center;
            // 
            // tsb_pregeo
            // 
            this.tsb_pregeo.Alignment = ToolStripItemAlignment.Right;
            this.tsb_pregeo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_pregeo.Image = Resources.Pregeo;
            this.tsb_pregeo.ImageScaling = ToolStripItemImageScaling.None;
            this.tsb_pregeo.ImageTransparentColor = Color.Magenta;
            this.tsb_pregeo.Margin = new Padding(3, 2, 3, 2);
            this.tsb_pregeo.Name = "tsb_pregeo";
            this.tsb_pregeo.Size = new Size(28, 28);
            this.tsb_pregeo.Text = "Pregeo";
            // 
            // tsb_disegno
            // 
            this.tsb_disegno.Alignment = ToolStripItemAlignment.Right;
            this.tsb_disegno.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_disegno.Image = Resources.Disegno;
            this.tsb_disegno.ImageScaling = ToolStripItemImageScaling.None;
            this.tsb_disegno.ImageTransparentColor = Color.Magenta;
            this.tsb_disegno.Margin = new Padding(3, 2, 3, 2);
            this.tsb_disegno.Name = "tsb_disegno";
            this.tsb_disegno.Size = new Size(28, 28);
            this.tsb_disegno.Text = "Disegno";
            // 
            // tsb_amb
            // 
            this.tsb_amb.Alignment = ToolStripItemAlignment.Right;
            this.tsb_amb.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_amb.Image = Resources.DatiAmb;
            this.tsb_amb.ImageScaling = ToolStripItemImageScaling.None;
            this.tsb_amb.ImageTransparentColor = Color.Magenta;
            this.tsb_amb.Margin = new Padding(3, 2, 3, 2);
            this.tsb_amb.Name = "tsb_amb";
            this.tsb_amb.Size = new Size(28, 28);
            this.tsb_amb.Text = "Dati Ambientali";
            // 
            // tsb_modpnt
            // 
            this.tsb_modpnt.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_modpnt.Image = Resources.CDDATTE;
            this.tsb_modpnt.ImageTransparentColor = Color.Magenta;
            this.tsb_modpnt.Name = "tsb_modpnt";
            this.tsb_modpnt.Size = new Size(23, 29);
            this.tsb_modpnt.Text = "Modifca punto";
            // 
            // b_contorni
            // 
            this.tableLP.SetColumnSpan(this.b_contorni, 2);
            this.b_contorni.ContextMenuStrip = this.cms_contorni;
            this.b_contorni.Dock = DockStyle.Fill;
            this.b_contorni.FlatStyle = FlatStyle.Flat;
            this.b_contorni.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.b_contorni.Image = Resources.CONTORNI;
            this.b_contorni.Location = new Point(3, 131);
            this.b_contorni.Name = "b_contorni";
            this.b_contorni.Size = new Size(144, 42);
            this.b_contorni.TabIndex = 13;
            this.b_contorni.Text = "CONTORNI";
            this.b_contorni.TextAlign = ContentAlignment.MiddleRight;
            this.b_contorni.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b_contorni.UseVisualStyleBackColor = true;
            // 
            // cms_contorni
            // 
            this.cms_contorni.Items.AddRange(new ToolStripItem[] {
                this.tsb_inspart,
                this.tsb_modipart,
                this.tsb_canpart});
            this.cms_contorni.Name = "cms_contorni";
            this.cms_contorni.Size = new Size(176, 70);
            // 
            // tsb_inspart
            // 
            this.tsb_inspart.Image = Resources.INSPART;
            this.tsb_inspart.Name = "tsb_inspart";
            this.tsb_inspart.Size = new Size(175, 22);
            this.tsb_inspart.Text = "Aggiungi contorno";
            // 
            // tsb_modipart
            // 
            this.tsb_modipart.Image = Resources.MODIPART;
            this.tsb_modipart.Name = "tsb_modipart";
            this.tsb_modipart.Size = new Size(175, 22);
            this.tsb_modipart.Text = "Modifica contorno";
            // 
            // tsb_canpart
            // 
            this.tsb_canpart.Image = Resources.CANCPART;
            this.tsb_canpart.Name = "tsb_canpart";
            this.tsb_canpart.Size = new Size(175, 22);
            this.tsb_canpart.Text = "Elimina contorno";
            // 
            // b_altro
            // 
            this.tableLP.SetColumnSpan(this.b_altro, 2);
            this.b_altro.Dock = DockStyle.Fill;
            this.b_altro.FlatStyle = FlatStyle.Flat;
            this.b_altro.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.b_altro.Image = Resources.menu16;
            this.b_altro.Location = new Point(153, 179);
            this.b_altro.Name = "b_altro";
            this.b_altro.Size = new Size(144, 26);
            this.b_altro.TabIndex = 14;
            this.b_altro.Text = "  ALTRO";
            this.b_altro.TextAlign = ContentAlignment.MiddleRight;
            this.b_altro.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b_altro.UseVisualStyleBackColor = true;
            // 
            // b_esporta
            // 
            this.tableLP.SetColumnSpan(this.b_esporta, 2);
            this.b_esporta.Dock = DockStyle.Fill;
            this.b_esporta.FlatStyle = FlatStyle.Flat;
            this.b_esporta.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.b_esporta.Image = Resources.export;
            this.b_esporta.Location = new Point(153, 131);
            this.b_esporta.Name = "b_esporta";
            this.b_esporta.Size = new Size(144, 42);
            this.b_esporta.TabIndex = 15;
            this.b_esporta.Text = "ESPORTA";
            this.b_esporta.TextAlign = ContentAlignment.MiddleRight;
            this.b_esporta.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b_esporta.UseVisualStyleBackColor = true;
            // 
            // cms_esporta
            // 
            this.cms_esporta.Items.AddRange(new ToolStripItem[] {
                this.tsmi_report,
                this.tsmi_esporta,
                this.tsmi_ge});
            this.cms_esporta.Name = "cms_esporta";
            this.cms_esporta.Size = new Size(151, 70);
            // 
            // tsmi_report
            // 
            this.tsmi_report.Image = Resources.report;
            this.tsmi_report.Name = "tsmi_report";
            this.tsmi_report.Size = new Size(150, 22);
            this.tsmi_report.Text = "Report";
            // 
            // tsmi_esporta
            // 
            this.tsmi_esporta.Image = Resources.esportaRilievo;
            this.tsmi_esporta.Name = "tsmi_esporta";
            this.tsmi_esporta.Size = new Size(150, 22);
            this.tsmi_esporta.Text = "File strumento";
            // 
            // tsmi_ge
            // 
            this.tsmi_ge.Image = Resources.ge;
            this.tsmi_ge.Name = "tsmi_ge";
            this.tsmi_ge.Size = new Size(150, 22);
            this.tsmi_ge.Text = "Google Earth";
            // 
            // cms_altro
            // 
            this.cms_altro.Items.AddRange(new ToolStripItem[] {
                this.tsmi_cns,
                this.tsmi_rinomina_catastale,
                this.tsmi_ordina_libretto,
                this.tsmi_mutue_distanze});
            this.cms_altro.Name = "cms_altro";
            this.cms_altro.Size = new Size(235, 92);
            // 
            // tsmi_cns
            // 
            this.tsmi_cns.Image = Resources.associa;
            this.tsmi_cns.Name = "tsmi_cns";
            this.tsmi_cns.Size = new Size(234, 22);
            this.tsmi_cns.Text = "Associa Codice-Nota-Simbolo";
            // 
            // tsmi_rinomina_catastale
            // 
            this.tsmi_rinomina_catastale.Image = Resources.Rename;
            this.tsmi_rinomina_catastale.Name = "tsmi_rinomina_catastale";
            this.tsmi_rinomina_catastale.Size = new Size(234, 22);
            this.tsmi_rinomina_catastale.Text = "Rinomina catastale";
            // 
            // tsmi_ordina_libretto
            // 
            this.tsmi_ordina_libretto.Image = Resources.sort;
            this.tsmi_ordina_libretto.Name = "tsmi_ordina_libretto";
            this.tsmi_ordina_libretto.Size = new Size(234, 22);
            this.tsmi_ordina_libretto.Text = "Ordina libretto";
            // 
            // tsmi_mutue_distanze
            // 
            this.tsmi_mutue_distanze.Image = Resources.mutue;
            this.tsmi_mutue_distanze.Name = "tsmi_mutue_distanze";
            this.tsmi_mutue_distanze.Size = new Size(234, 22);
            this.tsmi_mutue_distanze.Text = "Mutue distanze";
            // 
            // CDPaletteSurvey
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.sc_main);
            this.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.Name = "CDPaletteSurvey";
            this.Size = new Size(300, 750);
            this.sc_main.Panel1.ResumeLayout(false);
            this.sc_main.Panel1.PerformLayout();
            this.sc_main.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.sc_main).EndInit();
            this.sc_main.ResumeLayout(false);
            this.ts_up.ResumeLayout(false);
            this.ts_up.PerformLayout();
            this.sc1.Panel1.ResumeLayout(false);
            this.sc1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.sc1).EndInit();
            this.sc1.ResumeLayout(false);
            this.sc2.Panel1.ResumeLayout(false);
            this.sc2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.sc2).EndInit();
            this.sc2.ResumeLayout(false);
            this.gb_list_elements.ResumeLayout(false);
            this.tableLP.ResumeLayout(false);
            this.tableLP.PerformLayout();
            this.gb_info.ResumeLayout(false);
            this.gb_info.PerformLayout();
            this.cms_addpunti.ResumeLayout(false);
            this.cms_list.ResumeLayout(false);
            this.ts_impostazioni.ResumeLayout(false);
            this.ts_impostazioni.PerformLayout();
            this.cms_contorni.ResumeLayout(false);
            this.cms_esporta.ResumeLayout(false);
            this.cms_altro.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
