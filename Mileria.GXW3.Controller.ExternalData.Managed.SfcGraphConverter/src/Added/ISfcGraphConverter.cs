using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter
{
    /// <summary>
    /// The SFC list to chart XML service, as the program converter (135) asks the service bus for
    /// it; not in the first commit.
    /// </summary>
    public interface ISfcGraphConverter : IService
    {
        bool ConvertListToSfcGraphXml(List<string> listCode, List<string> listActionNo,
                                      List<string> listTransitionNo, ref string xml, ref uint checkResults);
    }
}
