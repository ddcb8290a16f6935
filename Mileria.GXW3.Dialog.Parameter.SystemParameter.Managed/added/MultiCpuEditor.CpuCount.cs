namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    public partial class MultiCpuEditor
    {
        /// <summary>
        /// CPU台数の設定: the count the I/O assignment shows becomes the CPU count item, in the way
        /// SetComAreaSetting sets the area sizes.
        /// </summary>
        public void SetCpuCount(uint cpuCount)
        {
            SetComAreaSetting(NID_MCpu_CpuCount, IID_MCpu_CpuCount, cpuCount);
        }
    }
}
