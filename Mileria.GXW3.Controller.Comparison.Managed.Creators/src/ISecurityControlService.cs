/*
 * Reports lock state for a pair of identifiers and unlocks by block password, both returning pairs
 * of flags.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators
{
    public interface ISecurityControlService
    {
        Tuple<bool, bool> GetSecurityLockState(ulong lhs, ulong rhs, uint iVerifyType);
        Tuple<bool, bool> UnlockBlockPassword(ulong lhs, ulong rhs);
    }
}
