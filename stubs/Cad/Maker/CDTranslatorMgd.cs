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
        readonly Dictionary<string, IDizionarioMgd> dizionari = new Dictionary<string, IDizionarioMgd>();

        public static IDizionarioFactoryMgd getFactory()
        {
            return factory;
        }

        public IDizionarioMgd getDizionario(string dllName)
        {
            IDizionarioMgd d;
            // Before the data folder is known there is no file to read: every key comes back as it is.
            if (!CDProjectManager.IsCDInizializzato())
            {
                return new Dizionario(null);
            }
            if (!dizionari.TryGetValue(dllName.ToLower(), out d))
            {
                d = new Dizionario(Path.Combine(CDProjectManager.Utils().GetCDPath(), Path.ChangeExtension(dllName.ToLower(), ".lng")));
                dizionari[dllName.ToLower()] = d;
            }
            return d;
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
