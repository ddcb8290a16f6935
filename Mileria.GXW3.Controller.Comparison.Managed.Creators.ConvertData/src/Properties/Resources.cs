// The page's resources (the icons of a program, FB and function file's result page), which the
// first commit's files read and do not hold; Resources.resx beside this file carries them.
namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.ConvertData.Properties
{
    internal static class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager(
                        "Mileria.GXW3.Controller.Comparison.Managed.Creators.ConvertData.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Icon ProgramFile
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("ProgramFile"); }
        }

        internal static System.Drawing.Icon FbFile
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("FbFile"); }
        }

        internal static System.Drawing.Icon FunFile
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("FunFile"); }
        }
    }
}
