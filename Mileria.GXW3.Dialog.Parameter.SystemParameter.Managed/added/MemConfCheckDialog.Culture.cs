// Missing from the memory configuration check dialog (070, built here): the culture folder its
// layout images are looked up in.
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class MemConfCheckDialog
    {
        /// <summary>The suite's current display culture name, e.g. "en-US".</summary>
        private string GetClutureName()
        {
            return Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentUICulture.Name;
        }
    }
}
