// Stand-in for the CAD program's application services (Autodesk.AutoCAD.ApplicationServices):
// the open documents, each loaded from a DXF file, and the document events. Plain stand-in of a
// host, see README. Only the types the plug-in names are declared here.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public class Document
    {
        public Document(string fileName)
        {
            Name = fileName ?? "Drawing1.dwg";
            IsNamedDrawing = fileName != null;
            Drawing = fileName != null ? CadStubs.Drawing.Load(fileName) : new CadStubs.Drawing();
            Database = new Database();
            Editor = new Editor();
        }

        public string Name { get; private set; }
        public bool IsNamedDrawing { get; private set; }
        public bool IsActive { get { return Core.Application.DocumentManager.MdiActiveDocument == this; } }
        public Editor Editor { get; private set; }
        public Database Database { get; internal set; }
        /// <summary>The drawing of this document (the host's own, not part of the CAD program's API).</summary>
        public CadStubs.Drawing Drawing { get; private set; }
        /// <summary>Command strings sent to this document, for the host to run after the current command.</summary>
        public readonly Queue<string> Sent = new Queue<string>();

        /// <summary>
        /// All three flags are ignored in this stub, unlike AutoCAD's method. The string is always
        /// echoed, with line breaks turned into spaces, even when echoCommand is false. The
        /// document is not made current when activate is true. The command is not run here: it is
        /// only queued in Sent for the host, whereas AutoCAD runs the string itself once the
        /// command processor is idle.
        /// </summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
        {
            CadStubs.CommandLine.Write("Command: " + command.Replace("\n", " ").Trim());
            Sent.Enqueue(command);
        }
    }

    public class DocumentCollection
    {
        readonly List<Document> docs = new List<Document>();
        Document active;

        public event EventHandler<DocumentCollectionEventArgs> DocumentBecameCurrent;
        public event EventHandler<DocumentDestroyedEventArgs> DocumentDestroyed;

        public int Count { get { return docs.Count; } }

        public Document MdiActiveDocument
        {
            get { return active; }
            set
            {
                active = value;
                if (value != null && DocumentBecameCurrent != null)
                {
                    DocumentBecameCurrent(this, new DocumentCollectionEventArgs(value));
                }
            }
        }

        public Document Open(string fileName)
        {
            Document d = new Document(fileName);
            docs.Add(d);
            MdiActiveDocument = d;
            return d;
        }

        public void Close(Document d)
        {
            docs.Remove(d);
            d.Database = null;
            d.Drawing.Closed = true;
            MdiActiveDocument = docs.LastOrDefault();
            if (DocumentDestroyed != null)
            {
                DocumentDestroyed(this, new DocumentDestroyedEventArgs(d.Name));
            }
        }
    }

    public class DocumentCollectionEventArgs : EventArgs
    {
        public DocumentCollectionEventArgs(Document document) { Document = document; }
        public Document Document { get; private set; }
    }

    public class DocumentDestroyedEventArgs : EventArgs
    {
        public DocumentDestroyedEventArgs(string fileName) { FileName = fileName; }
        public string FileName { get; private set; }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        static readonly DocumentCollection documentManager = new DocumentCollection();
        public static DocumentCollection DocumentManager { get { return documentManager; } }
    }
}
