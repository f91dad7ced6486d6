/*
 * Opens the terrain and survey palettes inside AutoCAD, keeps survey points in step with drawing
 * events, and wraps a few Win32 calls on the host's main window. StartTerrain and StartSurvey each
 * return early unless the project is initialized, build a translation dictionary, create a palette
 * set and store it in static fields. UpdateSurvey reads those fields. It buffers qualifying point
 * IDs in IDS and refreshes the survey palette once, when an end-of-command event arrives. Both
 * start methods write the same _pltSet, so whichever ran last owns it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Quatania.CDPalette;
using Quatania.CADFactoryMgd;
using Quatania.ProjectManager;
using Quatania.CADInterfaceMgd;
using Quatania.CDTranslatorMgd;

namespace Quatania.PaletteSurvey
{

    /// <summary>
    /// Professional ToolStrip renderer whose border hook is overridden with an empty body, so no
    /// border is painted.
    /// </summary>
    public class ToolStripOverride : System.Windows.Forms.ToolStripProfessionalRenderer
    {

        public ToolStripOverride()
        {
        }

        protected override void OnRenderToolStripBorder(System.Windows.Forms.ToolStripRenderEventArgs e)
        {
        }

    }

    public class CDPaletteCommand
    {
        #region WindowWrapper

        /// <summary>
        /// Exposes a raw window handle through IWin32Window, so it can be passed wherever WinForms
        /// expects an owner window.
        /// </summary>
        public class WindowWrapper : IWin32Window
        {
            private IntPtr _hwnd;

            public WindowWrapper(IntPtr handle)
            {
                _hwnd = handle;
            }

            public IntPtr Handle
            {
                get { return _hwnd; }
            }
        }

        #endregion

        [DllImport("user32.dll")]
        static extern IntPtr SetActiveWindow(IntPtr hwnd);
        [DllImport("user32.dll")]
        public static extern bool EnableWindow(IntPtr HWnd, bool Enabled);
        [DllImport("user32.dll")]
        static extern IntPtr SetFocus(IntPtr hwnd);

        private static IntPtr _cadHwnd;
        /// <summary>
        /// Shared, mutable UI colours. Any assignment changes them for every later reader.
        /// </summary>
        public static Color BgColor = Color.FromArgb(59, 68, 83);
        public static Color BgColor2 = Color.FromArgb(46, 52, 64);
        public static Color BgColor3 = Color.FromArgb(140, 149, 164);
        public static Color BgColor4 = Color.FromArgb(170, 179, 194);
        public static Color FgColor = Color.White;

        /// <summary>
        /// Set by whichever start command ran last. UpdateSurvey does nothing while this or
        /// _plt_Survey is null.
        /// </summary>
        private static CDPaletteSet _pltSet = null;
        private static CDPaletteTerrain _plt_Terrain = null;
        private static CDPaletteSurvey _plt_Survey = null;
        /// <summary>
        /// Point IDs gathered between end-of-command events. UpdateSurvey clears it only after a
        /// dynamic refresh.
        /// </summary>
        private static List<IEntityIDMgd> IDS = new List<IEntityIDMgd>();

        #region commands

        //[start]
        public static void StartTerrain(int activationType)
        {
            if (!CDProjectManager.IsCDInizializzato())
            {
                return;
            }

            _cadHwnd = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;

            TranslationManager manager = new TranslationManager();
            manager.CreateDictionary();
            Autodesk.AutoCAD.ApplicationServices.Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            try
            {
                // Maps activationType to palette options: 2 hides stations, 4 shows the online
                // section, and any other value keeps stations visible with online hidden.
                bool stationsVisible = true;
                bool onlineVisible = false;
                if (activationType == 2)
                {
                    //-cdterran o chiamato da codice di CDTERRAIN
                    stationsVisible = false;
                }
                if (activationType == 4)
                {
                    //-cdterran o chiamato da codice di CDTERRAIN
                    onlineVisible = true;
                }
                CDPaletteTerrain pluginTerrain = new CDPaletteTerrain(manager, document, stationsVisible, onlineVisible);
                _pltSet = CDPaletteSetInitializer.CreateCDPaletteSet(pluginTerrain);
                _pltSet.Visible = true;
                _pltSet.ActivatePalette(pluginTerrain.PaletteName);
                // The palette gets its back-reference only after the set has been created and
                // activated.
                pluginTerrain.PaletteSet = _pltSet;
                _plt_Terrain = pluginTerrain;
            }
            catch (System.Exception excetp)
            {
                // Creation failures are reported on the command line rather than rethrown, so
                // _pltSet may keep a previous value.
                document.Editor.WriteMessage("\nError: " + excetp.Message);
            }
        }

        public static void StartSurvey(int activationType)
        {
            if (!CDProjectManager.IsCDInizializzato())
            {
                return;
            }

            _cadHwnd = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;

            IDizionarioMgd dizionario = IDizionarioFactoryMgd.getFactory().getDizionario("cdpalettesurvey.dll");

            TranslationManager manager = new TranslationManager();
            manager.CreateDictionary();
            Autodesk.AutoCAD.ApplicationServices.Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            try
            {
                CDPaletteSurvey pluginSurvey = new CDPaletteSurvey(manager, document);
                _pltSet = CDPaletteSetInitializer.CreateCDPaletteSet(pluginSurvey);
                _pltSet.Visible = true;
                _pltSet.ActivatePalette(pluginSurvey.PaletteName);
                _plt_Survey = pluginSurvey;
            }
            catch (System.Exception excetp)
            {
                document.Editor.WriteMessage("\nError: " + excetp.Message);
            }
        }

        /// <summary>
        /// Handles drawing events, with evento coded as in the comment below. Only a valid point on
        /// the survey layer prefix is queued.
        /// </summary>
        public static void UpdateSurvey(IEntityIDMgd idMgd, int evento, string cmdStr)
        {
            //l'evento è definito così:
            //0 undo, 1 redo, 2 inserimento oggetti, 3 fine comando 4 non differite
            if (idMgd != null && !idMgd.IsValid() && evento < 3){
                return;
            }
            // A null ID is accepted only for event 3. This guarantees idMgd is non-null in every
            // later branch that dereferences it.
            if (idMgd == null && evento != 3){
                return;
            }
            TranslationManager manager = new TranslationManager();
            manager.CreateDictionary();

            //Ma, in caso di cancellazione di punti, la palette dovrebbe poterne controllare la cancellazione impedendola dove la trova vietata
            if (evento == 0 && idMgd.GetGraphicalType() == 10032 && cmdStr == "ERASE" && _plt_Survey != null && _plt_Survey.IsDynamic)  //10032 OdGraphicalType_Point       cancellato
            {
                string layer="";
                idMgd.GetLayer(ref layer);
                if (layer.ToUpper().EndsWith("-PUNTO"))
                {
                    CADDatoArrayMgd datoArray = new CADDatoArrayMgd();
                    idMgd.GetXData("CD-CIVIL_DESIGN-TOPO", datoArray);
                    // Requires at least three XData items before reading index 2. A count of 2 or
                    // less skips the check.
                    if (datoArray.GetCount() > 2 && datoArray[2].GetIntero() == 1)
                    {
                        // Queues an undo through the command line before showing the message box.
                        // The method then returns without queueing the ID.
                        CADFactory.GetGeneralUtils().SendToExecute("_u\n");
                        System.Windows.Forms.MessageBox.Show(null, manager.TrMsg("La cancellazione di una stazione non è permessa!"), "CIVIL Design");
                        return;
                    }
                }
            }

            // The remaining steps run only when a survey palette exists, is dynamic, and its set
            // is visible.
            if (_pltSet == null || _plt_Survey==null)
            {
                return;
            }
            if (!_plt_Survey.IsDynamic)
            {
                return;
            }
            if (!_pltSet.Visible)
            {
                return;
            }

            // For example, three points inserted during one command are queued on three events.
            // Event 3 then calls DynamicUpdate once and empties the list. With nothing queued, no
            // refresh happens.
            if (evento == 3)
            {
                //Civil3d crea alcuni oggetti come point3d senza comunicarlo ..dunque alla fine di un comando potrebbe non aggiornare nulla
                //per situazioni come INSERT CON BLOCCO sD da occhiello
                if (IDS.Count > 0)
                {
                    _plt_Survey.DynamicUpdate();
                    IDS.Clear();
                }
                return;
            }

            string layerRil = "";
            bool is_punto_ril_dtm = false;
            idMgd.GetLayer(ref layerRil);
            
            // Compares the layer against the palette's prefix case-sensitively, using StartsWith.
            if (layerRil.StartsWith(_plt_Survey.GetLayerRilPrefix()))
            {
                is_punto_ril_dtm = true;
            }

            // Both conditions are plain booleans, so & gives the same result as && here.
            if (idMgd.GetGraphicalType() == 10032 & is_punto_ril_dtm)
            {
                IDS.Add(idMgd);
            }
        }

        //[cdrilievo]
        public static void startCDRilievo()
        {
            // Runs cdrilievo by sending text to the active document's command line, not by calling
            // it directly. It starts with echo enabled.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute("cdrilievo\n", true, false, false);
        }
        //[cdcontornodtm]
        public static void StartContornoDTM(int activationType)
        {
            // Same initialization guard as the palette commands; activationType is not read.
            if (!CDProjectManager.IsCDInizializzato())
                return;

            TranslationManager manager = new TranslationManager();
            manager.CreateDictionary();
            UtilityDTM.ContornoDTM(manager);
        }

        #endregion

        #region public static void
        /// <summary>
        /// Each helper below looks up the process main window handle again at call time instead of
        /// using _cadHwnd.
        /// </summary>
        public static void SetActiveMainWindow()
        {
            IntPtr MAINhwnd = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
            SetActiveWindow(MAINhwnd);
        }
        /// <summary>
        /// Passing false disables input to the main window. A later call with true is needed to
        /// restore it.
        /// </summary>
        public static void EnableMainWindow(bool enable = true)
        {
            IntPtr MAINhwnd = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
            EnableWindow(MAINhwnd, enable);
        }

        public static void SetFocusMainWindow()
        {
            IntPtr MAINhwnd = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
            SetFocus(MAINhwnd);
        }
        #endregion


    }

}
