/*
 * Holds two static string keys whose values both start with Fb.
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    public class IFbPouEventKeys 
    {
        public static string UseENENO = "FbUseENENO";
        public static string UseMCMCR = "FbUseMCMCR";
    }
}
