// The ladder storage class, named here so that 258's LdBody can hold its field: its pieces
// (src/LadderStorage*.cs) are left out of this project until the ILadderStorage members that are
// in no piece are written; they declare this same partial class and join it when brought in.
namespace Mileria.GXW3.Entity.Managed.Storage
{
    public partial class LadderStorage
    {
    }
}
