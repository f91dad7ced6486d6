// Stand-in for the maker's CAD bridge (namespace Quatania.GenericDatoMgd): the plain data
// objects the bridge and the survey engine pass around. Small working replacement, see README.
namespace Quatania.GenericDatoMgd
{
    public class Point3DMgd
    {
        public double x;
        public double y;
        public double z;

        public Point3DMgd()
        {
        }

        public Point3DMgd(double _x, double _y, double _z)
        {
            x = _x;
            y = _y;
            z = _z;
        }
    }

    /// <summary>
    /// One value of a data dictionary or element, under its code (tipo).
    /// </summary>
    public class DatoMgd
    {
        public int tipo { get; set; }
        public string stringa { get; set; } = "";
        public double reale { get; set; }
        public int intero { get; set; }
        public bool booleano { get; set; }
        public Point3DMgd punto { get; set; }
        public object cdObj { get; set; }

        public DatoMgd()
        {
        }

        public DatoMgd(int _tipo)
        {
            tipo = _tipo;
        }
    }
}
