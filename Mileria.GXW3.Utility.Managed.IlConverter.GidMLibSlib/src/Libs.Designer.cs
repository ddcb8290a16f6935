using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
using System.Text;


namespace Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode()]
    internal class Libs
    {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal Libs()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Libs", typeof(Libs).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string Gxw2MLib
        {
            get
            {
                return ResourceManager.GetString("Gxw2MLib", resourceCulture);
            }
        }

        internal static string Gxw2SLib
        {
            get
            {
                return ResourceManager.GetString("Gxw2SLib", resourceCulture);
            }
        }

        internal static string MLib
        {
            get
            {
                return ResourceManager.GetString("MLib", resourceCulture);
            }
        }

        internal static string SLib
        {
            get
            {
                return ResourceManager.GetString("SLib", resourceCulture);
            }
        }
    }
}
