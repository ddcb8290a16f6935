namespace Mileria.GXW3.Resident.Managed.Base
{
    /// <summary>
    /// A resident of the suite (ProgramStructure, StEditor, LadderEditor): a service that lives for
    /// the whole session, set up once by InitializeResident and torn down by FinalizeResident; each
    /// returns true when it succeeded.
    /// </summary>
    public interface IResident
    {
        bool InitializeResident();

        bool FinalizeResident();
    }
}
