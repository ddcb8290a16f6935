// Written for ApkInfoJsonModel.Clone: a deep copy of a model through its JSON form.
using Newtonsoft.Json;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    internal static class AddOnManagementJson
    {
        public static T Copy<T>(T model)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(model));
        }
    }
}
