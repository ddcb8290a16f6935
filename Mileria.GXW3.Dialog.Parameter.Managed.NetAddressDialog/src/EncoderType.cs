/*
 * Encoder type code under which an encoder axis lists CiA402 slaves.
 */
using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed;

namespace Mileria.GXW3.Dialog.Parameter.Managed.NetAddressDialog
{
    class EncoderType
    {
        public const int DriveUnit = 1;         ///< ドライブユニット（内蔵エンコーダ）
    }
}
