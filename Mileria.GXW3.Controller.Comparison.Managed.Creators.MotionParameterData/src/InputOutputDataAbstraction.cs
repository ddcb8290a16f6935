/*
 * Supplies the I/O data icon, cached as a bitmap after first use. It also builds the jump string
 * that lets a comparison row lead back to a source element and one of its property items.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed;
namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData
{
    /// <summary>
    /// I/Oデータ アブストラクション基底クラス。
    /// </summary>
	public class InputOutputDataAbstraction : MotionParameterDataAbstraction
	{
		public override Image Icon
        {
			get 
			{
				if ( _icon == null )
				{
					using (Icon icon = Properties.Resources.InputOutputDataIcon )
					{
						_icon = icon.ToBitmap();
					}
				}
				return _icon;
			}
		}

        /// <summary>
        /// Returns an empty string when the entity provider cannot find the element. Otherwise, for
        /// element 12 and item 5, it returns ID=12, T=Reference, TO=0 and PropertyItemID=5 joined
        /// by tab characters.
        /// </summary>
        public String MakeJumpInfo(UInt64 ElementID, UInt64 ItemID)
        {
            String Info = "";

            using (Entity.Managed.EntityProvider proId = new Entity.Managed.EntityProvider())
            {
                if (null == proId.FindElement(ElementID))
                {
                    return Info;
                }
            }

            Info = "ID=" + ElementID.ToString() + "\tT=Reference\tTO=0" + "\t" + "PropertyItemID=" + ItemID.ToString();

            return Info;
        }

        protected override void Dispose(Boolean disposing)
		{
			base.Dispose(disposing);
		}
	}
}
