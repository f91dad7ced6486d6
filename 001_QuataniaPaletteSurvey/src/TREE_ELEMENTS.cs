namespace Quatania.PaletteSurvey
{
    /// <summary>
    /// The kinds of survey element the palette's tree and list show: a category, or the children
    /// of one of its elements.
    /// </summary>
    public enum TREE_ELEMENTS
    {
        STAZIONI,
        LETTURE,
        STAZIONI_GPS,
        LETTURE_GPS,
        ALLINEAMENTI,
        SQUADRI,
        POLIGONALI,
        VX_POLIGONALE,
        LINEE,
        VX_LINEA,
        CONTORNI,
        VX_CONTORNO,
        PUNTI_NOTI,
        PUNTI
    }
}
