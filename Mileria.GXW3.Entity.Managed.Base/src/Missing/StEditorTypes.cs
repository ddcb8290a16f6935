// Types the ST editor resident (214) and the ST storage of a body name in the project namespace.
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>Asks whether a name in an ST body is a device or a label.</summary>
    public delegate void QueryDeviceOrLabelEventHandler(object sender, QueryDeviceOrLabelEventArgs e);

    /// <summary>Asks for the argument list of a function or FB named in an ST body.</summary>
    public delegate void QueryArgumentListEventHandler(object sender, QueryArgumentListEventArgs e);

    /// <summary>The keys the convert data element signals around a conversion.</summary>
    public class ConvertDataEventKeys
    {
        /// <summary>A conversion started.</summary>
        public static string cnstwsConvertStart = "ConvertStart";

        /// <summary>A conversion completed.</summary>
        public static string cnstwsConvertCompletion = "ConvertCompletion";
    }
}
