using System;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.ModifyValueLog
{
    /// <summary>
    /// Interface to the Modified object controller.
    /// </summary>
    public interface IModifyValueLogController :
        IService,
        IVersionable,
        IDisposable
    {
        /// <summary>
        /// Registers a caller with the data picker. The current object (names and UIDs of
        /// referenced objects, as well as a value to be referenced) are all passed in the
        /// params to the registration call. These values will be matched against existing
        /// objects, and the object identifier list selector will be initialized according
        /// to the identifiers found.
        /// </summary>
        void Register();

        /// <summary>
        /// Displays the modified token identifier select dialog.
        /// </summary>
        /// <param name="token">
        /// Return value of the modified token identifier selected. This token will be an 
        /// identifier (token) selected by either external identifier, local identifier, or
        /// an object identifier from within the system, and ready to be displayed to the user.
        /// If this value is 0, or NULL, then no token was selected, and the operation
        /// was cancelled by the user.
        /// </param>
        /// <param name="iColumn">The column within the current modified object identifier list
        /// that the user has selected.
        /// </param>
        void Show(string token, int iColumn);

        /// <summary>
        /// Hides the Identifier Picker
        /// </summary>
        void Hide();

        /// <summary>
        /// Create a ModifyValueLogDataType type data provider.
        /// </summary>
        /// <param name="type">Data provider type. If no type is supplied, type 0 will be created and used.</param>
        /// <param name="initData">Initial data</param>
        void CreateData(int type, object initData);

        /// <summary>
        /// Delete previous registered HashCode and SerchKey
        /// </summary>
        void DeleteKey();
    }
}
