namespace syroBex.Navigator.ConfigBase.Resources
{
    /// <summary>Names the designer resources (layout values) of BaseConfigControl.</summary>
    internal class BaseConfigControl_RC
    {
    }

    /// <summary>Names the designer resources (layout values) of BaseUnitConfigControl.</summary>
    public class BaseUnitConfigControl_RC
    {
    }
}

namespace syroBex.Navigator.ConfigBase.Component
{
    /// <summary>Constants shared by the config controls.</summary>
    public static class CommonConst
    {
        /// <summary>Offsets added to a message number to show it as one assembly's message.</summary>
        public enum AssemblyOffset
        {
            PLUGIN_BASE = 0,
        }
    }
}
