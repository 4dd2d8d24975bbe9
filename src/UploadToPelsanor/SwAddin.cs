using System.Collections;
using RhinoDemo.LanviRio;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swpublished;
using UploadToPelsanor.SolidWorks;

namespace UploadToPelsanor
{
    /// <summary>
    /// The add-in the CAD host loads. It gives every open part and drawing its event handler.
    /// </summary>
    public class SwAddin : ISwAddin
    {
        private ISldWorks iSwApp;
        private SldWorks swEventPtr;
        private int addinID;
        private readonly Hashtable openDocs = new Hashtable();

        public ISldWorks SwApp
        {
            get { return iSwApp; }
        }

        /// <summary>The handler of each tracked document, keyed by the document.</summary>
        public Hashtable OpenDocs
        {
            get { return openDocs; }
        }

        public bool ConnectToSW(object ThisSW, int Cookie)
        {
            iSwApp = (ISldWorks)ThisSW;
            addinID = Cookie;
            iSwApp.SetAddinCallbackInfo(this, addinID);

            swEventPtr = (SldWorks)iSwApp;
            swEventPtr.FileNewNotify2 += OnFileNew;
            swEventPtr.FileOpenPostNotify += OnFileOpenPost;
            AttachEventsToAllDocuments();
            new LanviRioApi().CheckForUpdates("solidworks");
            return true;
        }

        public bool DisconnectFromSW()
        {
            swEventPtr.FileNewNotify2 -= OnFileNew;
            swEventPtr.FileOpenPostNotify -= OnFileOpenPost;
            foreach (DocumentEventHandler handler in new ArrayList(openDocs.Values))
                handler.DetachEventHandlers();
            swEventPtr = null;
            iSwApp = null;
            return true;
        }

        private int OnFileNew(object newDoc, int docType, string templateName)
        {
            AttachEventsToAllDocuments();
            return 0;
        }

        private int OnFileOpenPost(string fileName)
        {
            AttachEventsToAllDocuments();
            return 0;
        }

        /// <summary>Gives each open part or drawing that has no handler yet its handler.</summary>
        public void AttachEventsToAllDocuments()
        {
            foreach (ModelDoc2 doc in (object[])iSwApp.GetDocuments())
            {
                if (openDocs.Contains(doc))
                    continue;
                DocumentEventHandler handler;
                if (doc is PartDoc)
                    handler = new PartEventHandler(doc, this);
                else if (doc is DrawingDoc)
                    handler = new DrawingEventHandler(doc, this);
                else
                    continue;
                handler.AttachEventHandlers();
                openDocs.Add(doc, handler);
            }
        }

        /// <summary>Forgets the document; its handler calls this when it detaches.</summary>
        public void DetachModelEventHandler(ModelDoc2 doc)
        {
            openDocs.Remove(doc);
        }
    }
}
