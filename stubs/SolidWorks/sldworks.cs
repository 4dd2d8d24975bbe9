// Stand-in for the CAD host's interop types (the host itself cannot be had here): plain interfaces
// with only the members the add-in calls, compiled into the add-in as embedded interop types are.
// Their events use the delegate types in src/SolidWorks/Interop/sldworks/.
namespace SolidWorks.Interop.sldworks
{
    public interface ISldWorks
    {
        /// <summary>The object whose public methods the host calls back, such as menu commands.</summary>
        bool SetAddinCallbackInfo(object AddinCallbacks, int Cookie);
        /// <summary>The open documents, as an array of ModelDoc2.</summary>
        object GetDocuments();
        object ActiveDoc { get; }
        /// <summary>Adds a menu item that calls the callback object's public method of that name.</summary>
        int AddMenuItem(string MenuItem, string CallbackMethod);
        bool RemoveMenuItem(string MenuItem);
    }

    public interface SldWorks : ISldWorks
    {
        event DSldWorksEvents_FileNewNotify2EventHandler FileNewNotify2;
        event DSldWorksEvents_FileOpenPostNotifyEventHandler FileOpenPostNotify;
    }

    public interface ModelDoc2
    {
        /// <summary>The document's model views, as an array of IModelView.</summary>
        object GetModelViews();
        /// <summary>Saves a copy of the document; the file's extension gives its format.</summary>
        bool SaveAs(string NewName);
    }

    public interface PartDoc
    {
        event DPartDocEvents_DestroyNotifyEventHandler DestroyNotify;
        event DPartDocEvents_NewSelectionNotifyEventHandler NewSelectionNotify;
    }

    public interface DrawingDoc
    {
        event DDrawingDocEvents_DestroyNotifyEventHandler DestroyNotify;
        event DDrawingDocEvents_NewSelectionNotifyEventHandler NewSelectionNotify;
    }

    public interface IModelView
    {
    }

    public interface ModelView : IModelView
    {
        event DModelViewEvents_DestroyNotify2EventHandler DestroyNotify2;
        event DModelViewEvents_RepaintNotifyEventHandler RepaintNotify;
    }
}
