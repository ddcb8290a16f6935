using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.Standard.Managed.PAC;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.ConvertData
{
    public partial class ConvertDataPresentation : Presentation
    {
    }
}
