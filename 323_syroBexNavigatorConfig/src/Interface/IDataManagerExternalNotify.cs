namespace syroBex.Navigator.Config.Interface.CLI
{
    /// <summary>Data manager as the external (host) side notifies it.</summary>
    public interface IDataManagerExternalNotify
    {
    }
}

namespace syroBex.Navigator.Config.Interface.Tool
{
    /// <summary>Error message manager as the diagram tools use it.</summary>
    public interface IBaseErrorMessageManager
    {
    }
}

namespace syroBex.Navigator.Config.Interface.Tool
{
    /// <summary>A unit configuration diagram control as the error handling and the host call it.</summary>
    public interface IBaseUserControlDiagram
    {
        /// <summary>Reads every object of the configuration again and redraws the diagram.</summary>
        void ReloadAllObjects();
    }
}
