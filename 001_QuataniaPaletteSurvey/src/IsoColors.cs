namespace Quatania.PaletteSurvey
{
    /// <summary>
    /// The contour colours (R, G, B) of the colour scale and of principal and secondary lines,
    /// saved as XML in CDIsoColors.set. The defaults are those of FormColorIso.
    /// </summary>
    public class IsoColors
    {
        public int[] C1 { get; set; } = { 255, 0, 255 };
        public int[] C2 { get; set; } = { 0, 0, 255 };
        public int[] C3 { get; set; } = { 0, 255, 255 };
        public int[] C4 { get; set; } = { 0, 255, 0 };
        public int[] C5 { get; set; } = { 255, 255, 0 };
        public int[] C6 { get; set; } = { 255, 127, 0 };
        public int[] C7 { get; set; } = { 255, 0, 0 };
        public int[] Cprinc { get; set; } = { 255, 255, 0 };
        public int[] Csec { get; set; } = { 0, 255, 0 };
    }
}
