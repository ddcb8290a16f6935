/*
 * Shows the item's ValueIndex as its cell text, so index 3 displays as "3"; all other behavior
 * comes from ParameterChannelItemInfo.
 */
using System.Windows;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class ParameterChannelItemInfoNo : ParameterChannelItemInfo
    {
        public ParameterChannelItemInfoNo(EventTransfer EventTransferInstance) : base(EventTransferInstance)
        {
        }

        public override void GetValueString(ref string szString)
        {
            szString = base.ValueIndex.ToString();
        }
    }
}
