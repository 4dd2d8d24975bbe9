// Stand-in for the CAD host's constants (the host itself cannot be had here): the values the
// add-in reads.
namespace SolidWorks.Interop.swconst
{
    public enum swDestroyNotifyType_e
    {
        swDestroyNotifyDestroy,
        swDestroyNotifyHidden
    }

    public enum swRepaintNotifyType_e
    {
        swRepaintNotifyStart,
        swRepaintNotifyDone
    }
}
