/*
 * Supplies the icon for add-on parameter comparison results. The MotionParameterDataIcon resource
 * is converted to a bitmap on the first request, and that bitmap is reused afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Entity.Managed.Base.Comparison;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData
{
    /// <summary>
    /// アドオン機能 モーションパラメータなど アブストラクション基底クラス。
    /// </summary>
	public class AddonParameterAbstraction : MotionParameterDataAbstraction
	{
		public override Image Icon
        {
			get 
			{
				// Only the first read builds the bitmap, and the icon resource is disposed once it
				// has been converted.
				if ( _icon == null )
				{
					using (Icon icon = Properties.Resources.MotionParameterDataIcon )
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
