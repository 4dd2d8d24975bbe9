// Stand-in for the CAD host's add-in interface (the host itself cannot be had here): the host
// creates the add-in, calls ConnectToSW with its application object and DisconnectFromSW when
// it unloads it.
namespace SolidWorks.Interop.swpublished
{
    public interface ISwAddin
    {
        bool ConnectToSW(object ThisSW, int Cookie);
        bool DisconnectFromSW();
    }
}
