// The simple device communication library service as its callers (the parameter screens'
// external device settings, part 269) ask the service bus for it.
using System;
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Controller.Parameter.Managed.SDCL
{
    public interface ISDCLController
    {
        /// <summary>Lets the user pick library files and registers them.</summary>
        void RegistLibrary();

        /// <summary>Re-registers the installed libraries when the index is missing or of another version.</summary>
        bool RegistLibraryAutomaticary();

        /// <summary>The protocols of an installed library, in the culture's language.</summary>
        bool GetLibraryProtocolsData(string szCultureName, string szTagetLibrary, ref List<KeyValuePair<bool, ST_PARAM_SIM_DEV_COMM_PROTOCOL>> stProtocols);

        /// <summary>The registered libraries: manufacturer, category, product, remote port, transport protocol, file name.</summary>
        bool GetSimpleDevCommList(string szCultureName, ref List<Tuple<string, string, string, ushort, byte, string>> simpleDevCommList);
    }
}
