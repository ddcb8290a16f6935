/*
 * An internal Element subclass (it has no access modifier) that implements IConnection and adds no
 * members.
 */
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    class Connection : Element,IConnection
    {
    }
}
