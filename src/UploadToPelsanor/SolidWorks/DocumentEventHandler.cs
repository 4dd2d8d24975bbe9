using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace UploadToPelsanor.SolidWorks
{
    /// <summary>
    /// Base of the per-document handlers. Attaching also attaches a DocView to each of the
    /// document's model views; detaching takes them off and makes the add-in forget the document.
    /// </summary>
    public class DocumentEventHandler
    {
        protected ISldWorks iSwApp;
        protected ModelDoc2 document;
        protected SwAddin userAddin;
        private readonly List<DocView> views = new List<DocView>();

        public DocumentEventHandler(ModelDoc2 modDoc, SwAddin addin)
        {
            document = modDoc;
            userAddin = addin;
            iSwApp = addin.SwApp;
        }

        public virtual bool AttachEventHandlers()
        {
            foreach (IModelView mv in (object[])document.GetModelViews())
            {
                var view = new DocView(userAddin, mv, this);
                view.AttachEventHandlers();
                views.Add(view);
            }
            return true;
        }

        public virtual bool DetachEventHandlers()
        {
            foreach (var view in views)
                view.DetachEventHandlers();
            views.Clear();
            userAddin.DetachModelEventHandler(document);
            return true;
        }
    }
}
