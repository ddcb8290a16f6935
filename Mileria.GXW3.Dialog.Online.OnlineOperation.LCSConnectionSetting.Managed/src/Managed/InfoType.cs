/*
 * Numbers four information kinds from zero to three: base, two power entries and slot.
 */
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.LCSConnectionSetting.Managed
{
	public enum InfoType
	{
		BaseInfo = 0,
		PowerInfo1 = 1,
		PowerInfo2 = 2,
		SlotInfo = 3,
	}
}
