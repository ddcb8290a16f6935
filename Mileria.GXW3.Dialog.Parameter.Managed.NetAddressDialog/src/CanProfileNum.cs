/*
 * CANopen profile number that a CANopen-compatible slave must report before the dialog lists it.
 */
using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed;

namespace Mileria.GXW3.Dialog.Parameter.Managed.NetAddressDialog
{
    class CanProfileNum
    {
        public const int CiA402 = 402;
    }
}
