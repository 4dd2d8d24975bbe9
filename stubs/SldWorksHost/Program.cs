// Stand-in for the CAD host (the host itself cannot be had here): it loads the add-in and reads
// typed commands: open FILE, close, menu, run N, quit.
using System;
using System.Linq;
using UploadToPelsanor;

namespace SldWorksHost
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var app = new HostApp();
            var addin = new SwAddin();
            addin.ConnectToSW(app.Com.GetTransparentProxy(), 1);
            Console.WriteLine("add-in connected; commands: open FILE, close, menu, run N, quit");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var words = line.Trim().Split(new[] { ' ' }, 2);
                switch (words[0])
                {
                    case "open":
                        Print("opened", app.Open(words[1]));
                        break;
                    case "close":
                        if (app.Active == null)
                            Console.WriteLine("no open document");
                        else
                            Print("closed", app.Close());
                        break;
                    case "menu":
                        for (int i = 0; i < app.MenuItems.Count; i++)
                            Console.WriteLine("{0}. {1}", i + 1, app.MenuItems[i].Key);
                        break;
                    case "run":
                        app.Run(int.Parse(words[1]));
                        break;
                    case "quit":
                        addin.DisconnectFromSW();
                        Console.WriteLine("add-in disconnected; {0} handlers left on the application and its documents",
                            app.Com.Subscribers + app.Documents.Sum(doc => doc.Com.Subscribers + doc.View.Subscribers));
                        return;
                    case "":
                        break;
                    default:
                        Console.WriteLine("unknown command: " + words[0]);
                        break;
                }
            }
        }

        static void Print(string what, HostDocument doc)
        {
            Console.WriteLine("{0} {1} {2}: {3} handlers on the document, {4} on its view",
                what, doc.IsDrawing ? "drawing" : "part", doc.Path, doc.Com.Subscribers, doc.View.Subscribers);
        }
    }
}
