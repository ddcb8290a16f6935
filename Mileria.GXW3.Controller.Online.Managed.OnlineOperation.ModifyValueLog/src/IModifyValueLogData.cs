using System;
using System.Data;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.ModifyValueLog
{
    /// <summary>
    /// Modify Value Log data model provider.
    /// </summary>
    public interface IModifyValueLogData : IDisposable
    {
        #region Fields

        /// <summary>
        /// This value indicates which column must be selected when rendering a data picker dropdown list.
        /// </summary>
        int ResultColumn { get; }
        /// <summary>
        /// Represents the data table to display.
        /// </summary>
        DataTable DataTable { get; }

        #endregion // Fields

        #region Methods

        /// <summary>
        /// Initialize the model data provider.
        /// </summary>
        void Initialize(object initData);

        /// <summary>
        /// GetData
        /// </summary>
        /// <param name="szFilter">Filter</param>
        /// <param name="piColumn">Result column index</param>
        object GetData(string szFilter, ref int piColumn);

        /// <summary>
        /// Invalidates any cached information the data provider contains.
        /// </summary>
        void InvalidateData();

        /// <summary>
        /// Returns the name of a particular data item.
        /// </summary>
        /// <param name="data">A data result indicated by one of the item identifiers in the table</param>
        /// <returns>Name of the result data</returns>
        string GetDataName(object data);

        #endregion // Methods
    }
}
