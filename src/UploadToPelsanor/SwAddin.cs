using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using RhinoDemo;
using RhinoDemo.LanviRio;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swpublished;
using UploadToPelsanor.SolidWorks;

namespace UploadToPelsanor
{
    /// <summary>
    /// The add-in the CAD host loads. It gives every open part and drawing its event handler and
    /// adds the Upload to LanviRio command.
    /// </summary>
    public class SwAddin : ISwAddin
    {
        private const string UploadMenuItem = "Upload to LanviRio";
        private ISldWorks iSwApp;
        private SldWorks swEventPtr;
        private int addinID;
        private readonly Hashtable openDocs = new Hashtable();
        private string authToken;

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
            iSwApp.AddMenuItem(UploadMenuItem, "UploadToLanviRio");
            return true;
        }

        public bool DisconnectFromSW()
        {
            iSwApp.RemoveMenuItem(UploadMenuItem);
            swEventPtr.FileNewNotify2 -= OnFileNew;
            swEventPtr.FileOpenPostNotify -= OnFileOpenPost;
            foreach (DocumentEventHandler handler in new ArrayList(openDocs.Values))
                handler.DetachEventHandlers();
            swEventPtr = null;
            iSwApp = null;
            return true;
        }

        /// <summary>
        /// The menu command: logs in once while connected, saves the active document as STL to a
        /// temporary file and opens the upload dialog for it.
        /// </summary>
        public void UploadToLanviRio()
        {
            var model = (ModelDoc2)iSwApp.ActiveDoc;
            if (model == null)
            {
                MessageBox.Show("There is no active document to upload.", UploadMenuItem);
                return;
            }
            if (authToken == null)
            {
                using (var login = new LoginForm())
                {
                    if (login.ShowDialog() != DialogResult.OK)
                        return;
                    authToken = login.AuthToken;
                }
            }

            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".stl");
            if (!model.SaveAs(path))
            {
                MessageBox.Show("The document could not be saved as STL.", UploadMenuItem);
                return;
            }
            using (var upload = new UploadModelForm(authToken, path))
                upload.ShowDialog();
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
