// Stand-in for the maker's project manager (Quatania.ProjectManager): the data folder the host
// initialises it with, and the project's symbol table. Small working replacement, see README.
using System.Collections.Generic;
using System.IO;
using Quatania.CADInterfaceMgd;

namespace Quatania.ProjectManager
{
    public class CDProjectManager
    {
        static CDUtils utils;

        /// <summary>Called by the host with the data folder; until then nothing is initialised.</summary>
        public static void Inizializza(string cartellaDati)
        {
            string path = Path.GetFullPath(cartellaDati);
            utils = new CDUtils(path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar);
        }

        public static bool IsCDInizializzato()
        {
            return utils != null;
        }

        public static CDUtils Utils()
        {
            return utils;
        }
    }

    public class CDUtils
    {
        readonly string cdPath;
        readonly Dictionary<string, CADDatoArrayMgd> simboli = new Dictionary<string, CADDatoArrayMgd>();

        internal CDUtils(string path)
        {
            cdPath = path;
        }

        public string GetCDPath()
        {
            return cdPath;
        }

        /// <summary>Copies the symbol's values into result; an unknown symbol leaves it empty.</summary>
        public void GetSym(string nome, CADDatoArrayMgd result)
        {
            CADDatoArrayMgd v;
            if (simboli.TryGetValue(nome, out v))
            {
                foreach (CADDatoArrayMgd.CADDato d in v)
                {
                    result.AddValore(d.Codice, d.Valore);
                }
            }
        }

        public void PutSym(string nome, CADDatoArrayMgd valore)
        {
            simboli[nome] = valore;
        }
    }
}
