namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
    public partial class MakeWaveformPtDlg
    {
        /// <summary>Releases the graph's drawing resources (the waveform dialog calls it before Dispose).</summary>
        public void ReleaseResource()
        {
            m_dialogControl.ReleaseResource();
        }
    }
}
