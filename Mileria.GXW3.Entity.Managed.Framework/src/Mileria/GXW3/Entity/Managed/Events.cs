namespace Mileria.GXW3.Entity.Managed
{
    /// <summary>
    /// Updating and Deleting come before the change, Updated and Deleted after it.
    /// </summary>
    public enum Events
    {
        /// <summary>
        /// Values start at 1, leaving 0 as no event.
        /// </summary>
        Created = 1,
        Updating = 2,
        Updated = 3,
        Deleting = 4,
        Deleted = 5,
        /// <summary>
        /// The element's change was confirmed (the parameter windows' name for Updated).
        /// </summary>
        Changed = Updated,
        DataChanged = Updated,
        /// <summary>
        /// The project was closed (raised on the system status element). The database's slots
        /// take the five kinds above; SignalHandler.CreateSlot hands this one on as Deleted.
        /// </summary>
        ProjectClosed = 6,
    }
}
