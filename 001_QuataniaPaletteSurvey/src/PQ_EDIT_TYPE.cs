namespace Quatania.PaletteSurvey
{
    /// <summary>
    /// The edits UtilityPQ.EditPuntiCD applies to a plan's point blocks. The callers ask for SIZE;
    /// EditPuntiCD does the size edit under WIDTH, so SIZE is the same value.
    /// </summary>
    public enum PQ_EDIT_TYPE
    {
        VISIBLE,
        WIDTH,
        COLOR,
        SIZE = WIDTH
    }
}
