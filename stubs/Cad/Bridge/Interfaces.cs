// Stand-in for the maker's CAD bridge (namespace Quatania.CADInterfaceMgd): the interfaces the
// plug-in calls, with only the members it calls. Small working replacement, see README.
using Autodesk.AutoCAD.DatabaseServices;
using Quatania.GenericDatoMgd;

namespace Quatania.CADInterfaceMgd
{
    public enum GraphicalTypeMgd
    {
        Line = 10021,
        Polyline = 10023,
        Text = 10034
    }

    public interface IGeneralUtilsMgd
    {
        int LockCurDoc(bool lockDoc);
        int SendToExecute(string cmd);
        int UpdateDisplay();
        int GrDraw(CADDatoArrayMgd vettore, int colore);
        int GetPoint(Point3DMgd basePt, string prompt, out Point3DMgd pt);
        int Prompt(string msg);
    }

    public interface IEntityUtilsMgd
    {
        int SSGetEntity(CADDatoArrayMgd res, string modo, Point3DMgd pt1, Point3DMgd pt2, CADDatoArrayMgd filtro, int opzioni = 0);
        int EraseEntity(IEntityIDMgd id);
        int DrawEntity(out IEntityIDMgd id, int graphicalType, CADDatoArrayMgd dati);
        int DrawPolyline(out IPolylineIDMgd id, int graphicalType, CADDatoArrayMgd dati, CADDatoArrayMgd extra);
    }

    public interface ITableUtilsMgd
    {
        int FindTableRecordsByNamePrefix(CADDatoArrayMgd res, int tableType, string prefix);
        int FindLayerNamesByNamePrefix(string prefix, CADDatoArrayMgd res, Database db);
        int FindLayerByName(out ILayerIDMgd layer, string name, Database db = null);
        int AddLayer(out ILayerIDMgd layer, string name, CADDatoArrayMgd dati = null, Database db = null);
    }

    public interface IEntityIDMgd
    {
        bool IsValid();
        int GetGraphicalType();
        int GetLayer(ref string layer);
        int GetXData(string appName, CADDatoArrayMgd dati);
        int GetDato(CADDatoArrayMgd dati);
        int SetDato(CADDatoArrayMgd dati);
    }

    public interface IBlockRefIDMgd : IEntityIDMgd
    {
        int GetAttribute(string tag, CADDatoArrayMgd dati);
        int GetAttributes(CADDatoArrayMgd dati);
        int SetAttributes(CADDatoArrayMgd dati);
        int SetAttribute(string tag, CADDatoArrayMgd dati);
        int GetGeomExtents(out Point3DMgd min, out Point3DMgd max);
    }

    public interface IPolylineIDMgd : IEntityIDMgd
    {
        int GetVertexes(CADDatoArrayMgd dati);
    }

    public interface ILayerIDMgd
    {
        int GetDato(CADDatoArrayMgd dati);
        int SetDato(CADDatoArrayMgd dati);
    }
}
