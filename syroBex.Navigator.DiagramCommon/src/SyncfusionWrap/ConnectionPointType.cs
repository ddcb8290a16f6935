namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    /// <summary>Role of a slot's connection point, kept with the slot and saved with it.</summary>
    public enum ConnectionPointType
    {
        None,
        Input,
        Output,
    }
}
