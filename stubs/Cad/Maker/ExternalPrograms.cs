// Stand-ins for two outside programs the plug-in hands work to: WBTManager (a GIS program that
// computes contour lines from a DEM) and geimp (the maker's GIS import program). Neither is
// available here: each call says so on the command line and nothing is drawn. Plain stand-ins,
// see README.
using CadStubs;

namespace WBTManager
{
    public enum WBT_CALC
    {
        ISOIPSE
    }

    public class WBTSettings
    {
        public string ISO_interval = "", ISO_smooth = "", ISO_tolerance = "", ISO_out = "";
        public string MainFolder = "";

        public void SetMainFolder(string folder)
        {
            MainFolder = folder;
        }
    }

    public static class WBT
    {
        public static WBTSettings Wm = new WBTSettings();
        /// <summary>1 when a calculation ran; it never does here.</summary>
        public static int Result = 0;

        public static void Run(WBT_CALC calc)
        {
            Result = 0;
            CommandLine.Write("WBT " + calc + " interval=" + Wm.ISO_interval + " smooth=" + Wm.ISO_smooth + " tolerance=" + Wm.ISO_tolerance
                + " folder=" + Wm.MainFolder + ": the GIS program is not available (stand-in).");
        }
    }
}

namespace geimp
{
    public static class Program
    {
        public static void SilentImportSHP(string shpFile, string layer)
        {
            CommandLine.Write("geimp SilentImportSHP " + shpFile + ": the GIS import program is not available (stand-in).");
        }

        public static void ImportDEM()
        {
            CommandLine.Write("geimp ImportDEM: the GIS import program is not available (stand-in).");
        }
    }
}
