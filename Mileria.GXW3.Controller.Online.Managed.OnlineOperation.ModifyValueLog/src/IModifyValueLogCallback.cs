using System;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.ModifyValueLog
{
    /// <summary>
    /// Callback interface for responding to events within the object identifier picker.
    /// </summary>
    public interface IModifyValueLogCallback
    {
        /// <summary>
        /// Filter function that can be applied to the data (pre-cache).
        /// </summary>
        /// <param name="AllData">If false, then filter as normal. If true, then
        /// pass back the current filter in 
        /// <param name="Filter"/>, 
        /// the current data type in 
        /// <param name="DataType"/>, 
        /// and any context data within
        /// <param name="Context"/>
        /// to the QueryFilter function called on the host or calling object. The host
        /// can then extract and add any additional information as required, and call 
        /// QueryFilter again with the same 
        /// <param name="Context"/>
        /// data, and AllData set to false.
        /// </param>
        /// <param name="Filter">Input/output filter string.</param>
        /// <param name="DataType">The current type of data being displayed (ie. Object,
        /// External Reference, Local Reference, etc.)</param>
        /// <param name="Context">Any additional context information that can
        /// be passed around. This parameter does not need to be interpreted.</param>
        /// <returns>Return true if processed, or false to indicate that it hasn't
        /// been processed, and the operation should continue as normal.</returns>
        bool QueryFilter(bool AllData, ref string Filter, ref int DataType, ref object Context);

        /// <summary>
        /// Recieves a handle to the parent window, which can be used as the parent for
        /// any additional dialog boxes that should be created by the controller.
        /// </summary>
        IntPtr EditorHandle { get; }
    }
}
