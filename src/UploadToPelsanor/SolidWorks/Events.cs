/*
 * Subscribes to SolidWorks COM events for part documents, drawing documents and model views. The
 * two document handlers extend DocumentEventHandler: each one hooks its own type's destroy and
 * selection events, then chains to the base class. On destroy, a document handler unhooks itself.
 * DocView hooks destroy and repaint events for a single view, but its handlers only return 0.
 */
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.sldworks;


namespace UploadToPelsanor.SolidWorks
{
	public class PartEventHandler : DocumentEventHandler
	{
		private PartDoc doc;

		public PartEventHandler (ModelDoc2 modDoc, SwAddin addin): base(modDoc, addin)
		{
			// document comes from the base constructor; the cast throws if the model is not a
			// part.
			doc = (PartDoc)document;
		}

		public override bool AttachEventHandlers()
		{
			doc.DestroyNotify += new DPartDocEvents_DestroyNotifyEventHandler(OnDestroy);
			doc.NewSelectionNotify += new DPartDocEvents_NewSelectionNotifyEventHandler(OnNewSelection);
			// Typed events are hooked first; the base result is returned as the overall result.
			return base.AttachEventHandlers();
		}

		public override bool DetachEventHandlers()
		{
			// Removing a newly built delegate works because delegates compare equal when they have
			// the same target and method.
			doc.DestroyNotify -= new DPartDocEvents_DestroyNotifyEventHandler(OnDestroy);
			doc.NewSelectionNotify -= new DPartDocEvents_NewSelectionNotifyEventHandler(OnNewSelection);
			return base.DetachEventHandlers();
		}

		public int OnDestroy()
		{
			// Unhooks all handlers when SolidWorks destroys the document, so no further events
			// reach this object.
			DetachEventHandlers();
			return 0;
		}

		public int OnNewSelection()
		{
			return 0;
		}
	}

	public class DrawingEventHandler : DocumentEventHandler
	{
		private DrawingDoc doc;        

		public DrawingEventHandler (ModelDoc2 modDoc, SwAddin addin): base(modDoc, addin)
		{
			// The cast throws if the model is not a drawing.
			doc = (DrawingDoc)document;
		}

		public override bool AttachEventHandlers()
		{
			doc.DestroyNotify += new DDrawingDocEvents_DestroyNotifyEventHandler(OnDestroy);
			doc.NewSelectionNotify += new DDrawingDocEvents_NewSelectionNotifyEventHandler(OnNewSelection);
			return base.AttachEventHandlers();
		}

		public override bool DetachEventHandlers()
		{
			doc.DestroyNotify -= new DDrawingDocEvents_DestroyNotifyEventHandler(OnDestroy);
			doc.NewSelectionNotify -= new DDrawingDocEvents_NewSelectionNotifyEventHandler(OnNewSelection);
			return base.DetachEventHandlers();
		}

		public int OnDestroy()
		{
			DetachEventHandlers();
			return 0;
		}

		public int OnNewSelection()
		{
			return 0;
		}
	}

    /// <summary>
    /// Holds one model view, its add-in and its owning document handler, and subscribes to that
    /// view's destroy and repaint events.
    /// </summary>
    public class DocView
    {
        private ISldWorks iSwApp;
        private SwAddin userAddin;
        private ModelView mView;
        private DocumentEventHandler parent;

        public DocView(SwAddin addin, IModelView mv, DocumentEventHandler doc)
        {
            userAddin = addin;
            mView = (ModelView)mv;
            // Caches the SolidWorks application object taken from the add-in at construction time.
            iSwApp = userAddin.SwApp;
            parent = doc;
        }

        public bool AttachEventHandlers()
        {
            mView.DestroyNotify2 += new DModelViewEvents_DestroyNotify2EventHandler(OnDestroy);
            mView.RepaintNotify += new DModelViewEvents_RepaintNotifyEventHandler(OnRepaint);
            return true;
        }

        public bool DetachEventHandlers()
        {
            mView.DestroyNotify2 -= new DModelViewEvents_DestroyNotify2EventHandler(OnDestroy);
            mView.RepaintNotify -= new DModelViewEvents_RepaintNotifyEventHandler(OnRepaint);
            return true;
        }

        public int OnDestroy(int destroyType)
        {
            // Every branch only breaks, so the method returns 0 whatever destroyType is.
            switch (destroyType)
            {
                case (int)swDestroyNotifyType_e.swDestroyNotifyDestroy: { break; }
                case (int)swDestroyNotifyType_e.swDestroyNotifyHidden: { break; }

                default: { break; }
            }
            return 0;
        }

        public int OnRepaint(int repaintType)
        {
            // As in OnDestroy, each case falls through to returning 0 without acting.
            switch (repaintType)
            {


                case (int)swRepaintNotifyType_e.swRepaintNotifyDone: { break; }
                case (int)swRepaintNotifyType_e.swRepaintNotifyStart: { break; }

                default: { break; }
            }
            return 0;

        }
    }

}
