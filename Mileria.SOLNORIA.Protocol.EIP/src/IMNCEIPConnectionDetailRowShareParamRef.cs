using System;
using Mileria.SOLNORIA.Common;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    #region interface IMNCEIPConnectionDetailRowShareParamRef
    /// <summary>
    /// interface for MILALIAConnectionDetailRowShareParamRef
    /// </summary>
    interface IMNCEIPConnectionDetailRowShareParamRef
    {
        /// <summary>
        /// Name
        /// </summary>
        string strName { get; }

        /// <summary>
        /// Range
        /// </summary>
        SOLNORIARange cRange { get; }
        /// <summary>
        /// Gets the currently stored value
        /// </summary>
        /// <param name="cData"> MILALIAConnectionData value</param>
        /// <returns>the value set in the property grid</returns>
        uint GetValue(MILALIAConnectionData cData);

        /// <summary>
        /// Sets the currently stored value
        /// </summary>
        /// <param name="cData"> MILALIAConnectionData value</param>
        /// <param name="uiValue">value set in the property grid</param>
        void SetValue(MILALIAConnectionData cData, uint uiValue);
    }

    #endregion
}
