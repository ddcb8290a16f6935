/*
 * Integer codes for the kinds of axis a parameter can describe; the dialog compares the axis type
 * it is given against Real and Encoder when filtering slaves.
 */
using System.Windows.Forms;
using System.Text;

using Mileria.GXW3.Entity.Managed;

namespace Mileria.GXW3.Dialog.Parameter.Managed.NetAddressDialog
{
    class AxisType
    {
        public const int Real = 0;            ///< 実軸
        public const int Encoder = 2;         ///< エンコーダ軸
        public const int Virtual = 3;         ///< 仮想軸 （Reserved）Parameter獲得値に含まれる可能性あり
        public const int VirtualEncoder = 4;  ///< 仮想軸エンコーダ軸 （Reserved）Parameter獲得値に含まれる可能性あり
        public const int VirtualLink = 5;     ///< 仮想軸Link （Reserved）Parameter獲得値に含まれる可能性あり
    }
}
