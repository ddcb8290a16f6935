using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Profile data of an operation: type, interpolation, sections, stroke, CSV export and
    /// change-tracking flags.
    /// </summary>
    public interface IOperateProfileData : IReferenceLabelParameter 
    {
        /// <remarks> 
        /// Return of the profile type.
        /// </remarks>
        int GetProfileType();

        /// <remarks>
        /// Return of the interpolation method
        /// </remarks>
        int GetInterpolationMethodAssign();

        /// <remarks>
        /// Return of the profile ID 
        /// </remarks>
        int GetProfileID();

        /// <remarks>
        /// Return of the periodic axis function type 
        /// </remarks>
        int GetPeriodic();

        /// <remarks>
        /// Return of the current position address of the input
        /// </remarks>
        int GetInputAbsolute();

        /// <remarks>
        /// Return of the command position address of the output
        /// </remarks>
        int GetOutputAbsolute();

        /// <summary>
        /// Fills the dictionary passed in with export rows keyed by an unsigned index and returns a
        /// status code.
        /// </summary>
        int GetExportData(ref Dictionary<UInt32, List<string>> strDataDic);

        int GetCalcProfileType();

        int GetProfileDataStyle();

        int GetInterpolationMethod();

        int GetResolve();

        int GetSectionsNumber();

        /// <summary>
        /// Length and stroke are returned as strings, not as numbers.
        /// </summary>
        string GetOneCycleLenth();
        string GetStroke();

        string GetProfileStartPosition();

        /// <summary>
        /// Returns the element ID of the parent of this profile.
        /// </summary>
        UInt64 GetParenttElementID();

        /// <summary>
        /// Gives this profile a new data ID.
        /// </summary>
        void CreateProfileDataID();

        /// <summary>
        /// Returns a scope object that holds a reference on the profile while in use.
        /// </summary>
        IRefCountObjectRetainScope GetRefCountObjectRetainScope();

        /// <summary>
        /// Reads or writes the profile CSV at the given path and returns whether it succeeded.
        /// </summary>
        bool GetCsvFile(string szGetPath);
        string GetCsvProfileName();

        /// <summary>
        /// Set IsChanged flag.
        /// </summary>
        /// <param name="bIsChanged">IsChanged flag</param>
        void SetIsChanged(bool bIsChanged);

        /// <summary>
        /// Get IsChanged flag.
        /// </summary>
        /// <returns>Result</returns>
        bool GetIsChanged();

        /// <summary>
        /// To suppress the state of unsaved. (suppression time: for saving)
        /// </summary>
        /// <param name="bSuspend"></param>
        void SuspendUnsavedStateFlag(bool bSuspend);
    }
}
