// Stand-in for Microsoft.VisualC.MFC (the MFC managed interfaces, mfcmifc80): the interface a Windows
// Forms control hosted in an MFC view implements to receive the frame's command source, and that
// command source. Only what the hosted controls implement.
namespace Microsoft.VisualC.MFC
{
    /// <summary>The frame's source of menu/toolbar commands handed to a hosted control.</summary>
    public interface ICommandSource
    {
    }

    /// <summary>A hosted control that takes commands; the host calls Initialize once with its command source.</summary>
    public interface ICommandTarget
    {
        void Initialize(ICommandSource cmdSource);
    }
}
