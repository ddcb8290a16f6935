namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    public partial class IntelliParameterControl
    {
        /// <summary>The name of the culture the suite's string table shows (e.g. "en-US"), which names the language profile.</summary>
        private string GetCurrentCultureName()
        {
            return m_ResourceManager.GetCulture();
        }
    }
}
