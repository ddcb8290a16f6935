using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The CommunicationServiceProxy members the native engine offers that have no device behind them here: each
    /// fails with CommunicationEngine.NotSupported (releases succeed).
    /// </summary>
    public partial class CommunicationServiceProxy
    {
        /// <summary>The error of an operation the engine cannot run here.</summary>
        private int Fail()
        {
            return CommunicationEngine.NotSupported;
        }

    }
}
