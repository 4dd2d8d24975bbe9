// Stand-in for the CAD host's application and documents (the host itself cannot be had here): it
// keeps the open documents, raises the events for an opened or closed document and calls the
// add-in's menu commands back by name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SldWorksHost
{
    public class HostApp
    {
        public readonly HostObject Com;
        public readonly List<HostDocument> Documents = new List<HostDocument>();
        public readonly List<KeyValuePair<string, string>> MenuItems = new List<KeyValuePair<string, string>>();
        private object callbacks;

        public HostApp()
        {
            Com = new HostObject(this, typeof(SldWorks));
        }

        public HostDocument Active { get; private set; }

        public object ActiveDoc
        {
            get { return Active == null ? null : Active.Com.GetTransparentProxy(); }
        }

        public bool SetAddinCallbackInfo(object AddinCallbacks, int Cookie)
        {
            callbacks = AddinCallbacks;
            return true;
        }

        public object GetDocuments()
        {
            return Documents.Select(doc => doc.Com.GetTransparentProxy()).ToArray();
        }

        public int AddMenuItem(string MenuItem, string CallbackMethod)
        {
            MenuItems.Add(new KeyValuePair<string, string>(MenuItem, CallbackMethod));
            return MenuItems.Count;
        }

        public bool RemoveMenuItem(string MenuItem)
        {
            return MenuItems.RemoveAll(item => item.Key == MenuItem) > 0;
        }

        /// <summary>Opens a drawing for *.slddrw, otherwise a part, and makes it the active one.</summary>
        public HostDocument Open(string path)
        {
            Active = new HostDocument(path);
            Documents.Add(Active);
            Com.Raise("FileOpenPostNotify", Path.GetFileName(path));
            return Active;
        }

        /// <summary>Closes the active document: its DestroyNotify, then its view's DestroyNotify2.</summary>
        public HostDocument Close()
        {
            var doc = Active;
            doc.Com.Raise("DestroyNotify");
            doc.View.Raise("DestroyNotify2", (int)swDestroyNotifyType_e.swDestroyNotifyDestroy);
            Documents.Remove(doc);
            Active = Documents.LastOrDefault();
            return doc;
        }

        /// <summary>Calls menu item N (from 1) back by its method's name.</summary>
        public void Run(int n)
        {
            callbacks.GetType().GetMethod(MenuItems[n - 1].Value).Invoke(callbacks, null);
        }
    }

    public class HostDocument
    {
        public readonly string Path;
        public readonly bool IsDrawing;
        public readonly HostObject Com;
        public readonly HostObject View = new HostObject(new object(), typeof(ModelView));

        public HostDocument(string path)
        {
            Path = path;
            IsDrawing = path.EndsWith(".slddrw", StringComparison.OrdinalIgnoreCase);
            Com = new HostObject(this, typeof(ModelDoc2), IsDrawing ? typeof(DrawingDoc) : typeof(PartDoc));
        }

        public object GetModelViews()
        {
            return new[] { View.GetTransparentProxy() };
        }

        /// <summary>Writes the document's file under the new name.</summary>
        public bool SaveAs(string NewName)
        {
            if (!File.Exists(Path))
                return false;
            File.Copy(Path, NewName, true);
            return true;
        }
    }
}
