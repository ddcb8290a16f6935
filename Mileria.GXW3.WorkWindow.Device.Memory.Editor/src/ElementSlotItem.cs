using System;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
	/// <summary>
	/// エレメントおよびSlot IDを管理する
	/// </summary>
    public class ElementSlotItem
    {
		/// <summary>
		/// エレメント
		/// </summary>
		public IElement Element { get; set; }

		/// <summary>
		/// Slot ID
		/// </summary>
        public ulong SlotId { get; set; }

        /// <summary>
        /// 通知の終了
        /// </summary>
        public void Disconnect()
        {
            // A SlotId of 0 means no connection, so Disconnect then does nothing and can be called
            // more than once.
            if (Element != null && 0 < SlotId)
            {
				Element.Disconnect(SlotId);
            }
        }
    }
}
