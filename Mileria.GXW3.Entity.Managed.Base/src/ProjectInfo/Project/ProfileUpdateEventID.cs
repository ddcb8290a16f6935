namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// What changed in a profile data element when the profile data list is told to update.
    /// </summary>
    public enum ProfileUpdateEventID
    {
        PROFILE_PROPERTY_UPDATE,
        PROFILE_NAME_UPDATE
    }
}
