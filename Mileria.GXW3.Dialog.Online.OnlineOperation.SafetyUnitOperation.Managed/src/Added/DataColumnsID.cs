namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyUnitOperation.Managed
{
    /// <summary>
    /// What a unit's show string holds (UnitItemData.GetShowString): the grid column numbers of
    /// GridCol for the grid's columns, and GridCol.ProgressUnitName for the progress display's unit.
    /// </summary>
    public enum DataColumnsID
    {
        AddressRaw = GridCol.StationNo,
        AddressBase = GridCol.Base,
        AddressSlot = GridCol.SlotNo,
        UnitName = GridCol.UnitName,
        UnitStatus = GridCol.UnitStatus,
        LEDStatus = GridCol.LEDStatus,
        AddressEx = GridCol.ProgressUnitName
    }
}
