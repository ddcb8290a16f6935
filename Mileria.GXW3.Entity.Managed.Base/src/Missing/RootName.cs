// The names of the entity roots (EntityProvider.FindRoot), as constants per module.
namespace Mileria.GXW3.Entity.Managed.Base.Product
{
    public static class RootName
    {
        public const string Product = "Product";
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    public static class RootName
    {
        public const string Project = "Project";
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.User
{
    public static class RootName
    {
        public const string User = "User";
    }
}
