using System;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;

namespace Mileria.GXW3.Utility.Managed.Storage.Mil
{
    /// <summary>
    /// The exception for Mil storage to report error when storing object successfully,
    /// but updating data failured.
    /// </summary>
    [Serializable]
    public class MilStorageUpdateException : BlockStorageException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MilStorageUpdateException"/> class.
        /// </summary>
        public MilStorageUpdateException()
            : base(MilStorageErrorCode.UpdateErrorCode)
        {
        }
    }
}
