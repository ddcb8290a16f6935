// Missing from this assembly's files: the external device editor's culture lookup, written from
// its caller (InitializeControl): the protocol libraries list their texts per culture name
// ("en-US", "ja-JP"), and the editor asks for the tool's display language.
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class SimpleDevCommExtDevController
    {
        /// <summary>Takes the tool's display culture name for the library lookups.</summary>
        private void GetCultureName()
        {
            m_szCultureName = GXW3CultureInfo.CurrentUICulture.Name;
        }
    }
}
