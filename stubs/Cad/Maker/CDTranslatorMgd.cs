// Stand-in for the maker's translator (Quatania.CDTranslatorMgd): one dictionary per dll name,
// read from "<dll name without extension>.lng" in the data folder (key=value lines, "\n" written
// as \n); a key with no entry is given back as it is. Small working replacement, see README.
using System.Collections.Generic;
using System.IO;
using Quatania.ProjectManager;

namespace Quatania.CDTranslatorMgd
{
    public interface IDizionarioMgd
    {
        string traduci(string chiave);
    }

    public class IDizionarioFactoryMgd
    {
        static readonly IDizionarioFactoryMgd factory = new IDizionarioFactoryMgd();

        public static IDizionarioFactoryMgd getFactory()
        {
            return factory;
        }

        /// <summary>The dictionary as the file holds it now; before the data folder is known, an empty one.</summary>
        public IDizionarioMgd getDizionario(string dllName)
        {
            return new Dizionario(CDProjectManager.IsCDInizializzato()
                ? Path.Combine(CDProjectManager.Utils().GetCDPath(), Path.ChangeExtension(dllName.ToLower(), ".lng")) : null);
        }
    }

    internal class Dizionario : IDizionarioMgd
    {
        readonly Dictionary<string, string> voci = new Dictionary<string, string>();

        public Dizionario(string file)
        {
            if (file == null || !File.Exists(file))
            {
                return;
            }
            foreach (string riga in File.ReadAllLines(file))
            {
                int i = riga.IndexOf('=');
                if (i > 0)
                {
                    voci[riga.Substring(0, i).Replace("\\n", "\n")] = riga.Substring(i + 1).Replace("\\n", "\n");
                }
            }
        }

        public string traduci(string chiave)
        {
            string v;
            return chiave != null && voci.TryGetValue(chiave, out v) ? v : chiave;
        }
    }
}
