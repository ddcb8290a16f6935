// Written from its caller (the consistency check dialog) and from AddOnManagementAppController,
// the application add-on management service that implements it (not in the build yet: it needs
// the motion control parts library, project and IPC types no part holds): the plug-in names of
// a project's add-ons, each with whether it is in use.
using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    public interface IAddOnManagementAppController : IService
    {
        bool GetPluginNames(string rootName, out SortedDictionary<string, bool> v);
    }
}
