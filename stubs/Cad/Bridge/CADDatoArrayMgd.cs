// Stand-in for the maker's CAD bridge (namespace Quatania.CADInterfaceMgd): the list of
// (group code, value) pairs every bridge call takes. Small working replacement, see README.
using System;
using System.Collections;
using System.Collections.Generic;
using Quatania.GenericDatoMgd;

namespace Quatania.CADInterfaceMgd
{
    public class CADDatoArrayMgd : IEnumerable
    {
        /// <summary>
        /// One pair. An entry added with a code only is a request that GetDato fills in place.
        /// </summary>
        public class CADDato
        {
            public int Codice;
            public object Valore;

            public CADDato(int codice, object valore)
            {
                Codice = codice;
                Valore = valore;
            }

            public IEntityIDMgd GetEntityID() { return Valore as IEntityIDMgd; }
            public string GetStringa() { return Valore == null ? "" : Convert.ToString(Valore, System.Globalization.CultureInfo.InvariantCulture); }
            public int GetIntero() { return Valore is IConvertible ? Convert.ToInt32(Valore) : 0; }
            public double GetDouble() { return Valore is IConvertible ? Convert.ToDouble(Valore) : 0.0; }
            public Point3DMgd GetPunto() { return Valore as Point3DMgd; }
            public CADDatoArrayMgd GetArray() { return Valore as CADDatoArrayMgd; }
            public void Set(int v) { Valore = v; }
            public void Set(double v) { Valore = v; }
            public void Set(string v) { Valore = v; }
            public void Set(Point3DMgd v) { Valore = v; }
        }

        private readonly List<CADDato> dati = new List<CADDato>();

        public CADDatoArrayMgd()
        {
        }

        public CADDatoArrayMgd(int codice)
        {
            Add(codice);
        }

        public CADDatoArrayMgd(int codice, int valore)
        {
            Add(codice, valore);
        }

        public CADDatoArrayMgd(int codice, double valore)
        {
            Add(codice, valore);
        }

        public void Add(int codice) { dati.Add(new CADDato(codice, null)); }
        public void Add(int codice, string valore) { dati.Add(new CADDato(codice, valore)); }
        public void Add(int codice, int valore) { dati.Add(new CADDato(codice, valore)); }
        public void Add(int codice, double valore) { dati.Add(new CADDato(codice, valore)); }
        public void Add(int codice, Point3DMgd valore) { dati.Add(new CADDato(codice, valore)); }
        public void Add(int codice, IEntityIDMgd valore) { dati.Add(new CADDato(codice, valore)); }
        public void Add(int codice, CADDatoArrayMgd valore) { dati.Add(new CADDato(codice, valore)); }

        /// <summary>
        /// Adds a pair whose value is already boxed; the bridge uses it to hand data back.
        /// </summary>
        public void AddValore(int codice, object valore) { dati.Add(new CADDato(codice, valore)); }

        public void Clear() { dati.Clear(); }

        public int GetCount() { return dati.Count; }

        public CADDato this[int i] { get { return dati[i]; } }

        /// <summary>
        /// The entries under one code, sharing the entry objects with this array.
        /// </summary>
        public CADDatoArrayMgd GetArray(int codice)
        {
            CADDatoArrayMgd res = new CADDatoArrayMgd();
            foreach (CADDato d in dati)
            {
                if (d.Codice == codice)
                {
                    res.dati.Add(d);
                }
            }
            return res;
        }

        public IEnumerator GetEnumerator() { return dati.GetEnumerator(); }
    }
}
