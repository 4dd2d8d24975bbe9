using SldWorksHost;
using UploadToPelsanor;
using Xunit;

namespace UploadToPelsanor.Tests
{
    public class SwAddinTests
    {
        [Fact]
        public void TracksPartsAndDrawingsUntilTheyCloseOrTheAddinDisconnects()
        {
            // The update check on connect asks the stand-in server, whose latest version is this one.
            Assert.NotNull(TestServer.Current);
            var app = new HostApp();
            var before = app.Open("open-before-connect.sldprt");
            var addin = new SwAddin();
            addin.ConnectToSW(app.Com.GetTransparentProxy(), 1);
            // A document that was already open when the add-in connected still gets its two
            // document handlers.
            Assert.Equal(2, before.Com.Subscribers);
            Assert.Equal("UploadToLanviRio", Assert.Single(app.MenuItems).Value);

            var part = app.Open("model.stl");
            var drawing = app.Open("sheet.slddrw");
            foreach (var doc in new[] { part, drawing })
            {
                Assert.Equal(2, doc.Com.Subscribers);
                Assert.Equal(2, doc.View.Subscribers);
                // OpenDocs is keyed by the transparent proxy, the same object the host hands to
                // the add-in.
                Assert.True(addin.OpenDocs.Contains(doc.Com.GetTransparentProxy()));
            }
            Assert.IsType<UploadToPelsanor.SolidWorks.DrawingEventHandler>(addin.OpenDocs[drawing.Com.GetTransparentProxy()]);

            // Close returns the active document, here the last one opened. Closing it must remove
            // its handlers and its OpenDocs entry, which leaves the part and the earlier document.
            Assert.Same(drawing, app.Close());
            Assert.Equal(0, drawing.Com.Subscribers);
            Assert.Equal(0, drawing.View.Subscribers);
            Assert.False(addin.OpenDocs.Contains(drawing.Com.GetTransparentProxy()));
            Assert.Equal(2, addin.OpenDocs.Count);

            addin.DisconnectFromSW();
            Assert.Empty(addin.OpenDocs);
            Assert.Empty(app.MenuItems);
            Assert.Equal(0, app.Com.Subscribers);
            // Disconnecting must also unhook the document that was opened before the add-in
            // connected.
            Assert.Equal(0, part.Com.Subscribers + part.View.Subscribers + before.Com.Subscribers);
        }
    }
}
