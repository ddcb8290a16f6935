/*
 * Two int codes, 0 and 1. They are static fields rather than const, so they cannot serve as switch
 * case labels.
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    #region ConvTargetValue
    public class ConvTargetValue
    {
        public static int NotTarget                         = 0;
        public static int IsTarget                          = 1;
    }
    #endregion
}
