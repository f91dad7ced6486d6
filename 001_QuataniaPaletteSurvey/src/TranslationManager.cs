using Quatania.CDTranslatorMgd;

namespace Quatania.PaletteSurvey
{
    /// <summary>
    /// Translates the palette's Italian texts through the dictionary of this dll; a text with no
    /// entry comes back as it is.
    /// </summary>
    public class TranslationManager
    {
        private IDizionarioMgd dizionario = null;

        public void CreateDictionary()
        {
            dizionario = IDizionarioFactoryMgd.getFactory().getDizionario("cdpalettesurvey.dll");
        }

        public string TrMsg(string msg)
        {
            if (dizionario == null)
            {
                return msg;
            }
            return dizionario.traduci(msg);
        }
    }
}
