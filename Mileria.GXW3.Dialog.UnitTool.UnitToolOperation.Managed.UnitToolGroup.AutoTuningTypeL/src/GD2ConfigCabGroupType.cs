namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.AutoTuningTypeL
{
    /// <summary>
    /// The client group ConfigToolDataIF asks CGD2DataMng for. The group number is the data
    /// manager's client slot, and the I/O unit client is its one real slot (CABTYPE_MONITOR).
    /// </summary>
    public enum GD2ConfigCabGroupType
    {
        GD2COMUI_CABGRPTYPE_IOUNIT = CGD2DataMng.CABTYPE.CABTYPE_MONITOR,
    }
}
