/*
 * Holds two static string keys whose values both start with Function.
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    public class IFunPouEventKeys
    {
        public static string UseENENO = "FunctionUseENENO";
        public static string ReturnType = "FunctionReturnType";
    }
}
