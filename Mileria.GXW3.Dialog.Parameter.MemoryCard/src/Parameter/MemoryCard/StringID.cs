/*
 * Holds the string table IDs that MemoryCardForm passes to StringResource for the dialog title,
 * the OK and Cancel captions, the message box title and the unsaved-changes warning.
 */
namespace Mileria.GXW3.Dialog.Parameter.MemoryCard
{
	class StringID
	{
		/// <summary>
		/// Each value is an integer cast to GXW3StringID; being const, it is copied into the code
		/// that uses it, so changing one needs that code rebuilt.
		/// </summary>
		public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID
			 IDS_PARAM_COMMON_APP_NAME                                      = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10000;
		/// <summary>Cancel</summary>
		public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID
			 IDS_PARAM_COMMON_CAP_CANCEL                                    = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10015;
		/// <summary>OK</summary>
		public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID
			 IDS_PARAM_COMMON_CAP_OK                                        = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10019;
		/// <summary>é¿çsíÜÇ…ê›íËï“èWâÊñ Ç™çXêVÇ≥ÇÍÇ‹ÇµÇΩÅB ÇªÇÃÇ‹Ç‹èàóùÇèIóπÇµÇ‹Ç∑ÅH</summary>
		public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID
			 IDS_PARAM_COMMON_MSG_EDITTING_WARNING                          = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20003;
		/// <summary>MemoryCard</summary>
		public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID
			 IDS_PARAM_COMMON_TITLE_MEMORYCARD                              = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)70009;
	}
}
