/*
 * Supplies the icon for axis group data comparison results. The AxisGroupDataIcon resource is
 * converted to a bitmap the first time it is read, and the cached bitmap is returned afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Entity.Managed.Base.Comparison;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData
{
    /// <summary>
    /// 軸グループデータ アブストラクション基底クラス。
    /// </summary>
	public class AxisGroupDataAbstraction : MotionParameterDataAbstraction
	{
		public override Image Icon
        {
			get 
			{
				if ( _icon == null )
				{
					// The resource icon is disposed as soon as the bitmap exists.
					using (Icon icon = Properties.Resources.AxisGroupDataIcon )
					{
						_icon = icon.ToBitmap();
					}
				}
				return _icon;
			}
		}

        protected override void Dispose(Boolean disposing)
		{
			base.Dispose(disposing);
		}
	}
}
