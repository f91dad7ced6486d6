namespace Quatania.PaletteSurvey
{
    /// <summary>
    /// The contour line settings, saved as XML in CdPaletteSurvey.set. The defaults pass the
    /// checks of FormSettingsIso.
    /// </summary>
    public class Settings
    {
        public double Iso_ht_quote { get; set; } = 1.0;
        public int Iso_PassoCurvePrincipali { get; set; } = 5;
        public int Iso_interpolazione { get; set; } = 2;
        public double Iso_tensione { get; set; } = 0.5;
        public bool Iso_arrotonda { get; set; } = false;
        public bool Iso_disegnaQuote { get; set; } = true;
        public bool IsPrincipali { get; set; } = true;
        public bool Is16 { get; set; } = true;
    }
}
