// Stand-in for the CAD program's editor and database namespaces (Autodesk.AutoCAD.EditorInput,
// DatabaseServices, Runtime, Geometry). Plain stand-in of a host, see README. Runtime and
// Geometry are imported by the plug-in but none of their types is used: each holds one
// internal placeholder so that the namespace exists.
namespace Autodesk.AutoCAD.EditorInput
{
    public class Editor
    {
        public void WriteMessage(string message, params object[] parameter)
        {
            CadStubs.CommandLine.Write(parameter.Length == 0 ? message : string.Format(message, parameter));
        }
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Database
    {
    }
}

namespace Autodesk.AutoCAD.Runtime
{
    internal class NamespacePlaceholder
    {
    }
}

namespace Autodesk.AutoCAD.Geometry
{
    internal class NamespacePlaceholder
    {
    }
}
