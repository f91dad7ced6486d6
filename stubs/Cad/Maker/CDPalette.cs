// Stand-in for the maker's palette framework (Quatania.CDPalette): a palette set that holds the
// plug-in's palettes and passes on the host's document events. Small working replacement, see
// README.
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Windows;

namespace Quatania.CDPalette
{
    public interface ICDPaletteSet
    {
        string PaletteName { get; }
        CDPaletteSet PaletteSet { get; set; }
    }

    public class CDPaletteSet : PaletteSet
    {
        public event EventHandler<DocumentCollectionEventArgs> DwgBecameCurrent;
        public event EventHandler<DocumentDestroyedEventArgs> DwgDestroyed;

        public CDPaletteSet(string name) : base(name)
        {
            GetDwgManager().DocumentBecameCurrent += OnDocumentBecameCurrent;
            GetDwgManager().DocumentDestroyed += OnDocumentDestroyed;
        }

        void OnDocumentBecameCurrent(object sender, DocumentCollectionEventArgs e)
        {
            if (DwgBecameCurrent != null) DwgBecameCurrent(this, e);
        }

        void OnDocumentDestroyed(object sender, DocumentDestroyedEventArgs e)
        {
            if (DwgDestroyed != null) DwgDestroyed(this, e);
        }

        /// <summary>A destroyed set passes on no more document events.</summary>
        protected override void Destroyed()
        {
            GetDwgManager().DocumentBecameCurrent -= OnDocumentBecameCurrent;
            GetDwgManager().DocumentDestroyed -= OnDocumentDestroyed;
        }

        public DocumentCollection GetDwgManager()
        {
            return Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;
        }

        public void ActivatePalette(string paletteName)
        {
            if (tabs.TabPages.ContainsKey(paletteName))
            {
                tabs.SelectedTab = tabs.TabPages[paletteName];
            }
        }

        /// <summary>Takes the palette out of the set and disposes it; an empty set is hidden.</summary>
        public void RemovePalette(string paletteName)
        {
            TabPage page = tabs.TabPages[paletteName];
            if (page != null)
            {
                tabs.TabPages.Remove(page);
                page.Dispose();
            }
            if (tabs.TabPages.Count == 0)
            {
                Visible = false;
            }
        }
    }

    public static class CDPaletteSetInitializer
    {
        /// <summary>A new set holding the palette under its name; the palette is given the set.</summary>
        public static CDPaletteSet CreateCDPaletteSet(ICDPaletteSet palette)
        {
            CDPaletteSet set = new CDPaletteSet(palette.PaletteName);
            set.Add(palette.PaletteName, (Control)palette);
            palette.PaletteSet = set;
            return set;
        }
    }
}
