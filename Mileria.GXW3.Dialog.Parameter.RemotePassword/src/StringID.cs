/*
 * Gathers the resource string identifiers for the remote password parameter dialog as named
 * GXW3StringID constants, covering its main form, detail form and message boxes. Every identifier
 * except the application name is an integer literal cast to GXW3StringID, so the values are fixed
 * here rather than taken from enum members. The constants hold no state and need no call order.
 * Because they are const, each use is compiled in as the value, so changing one changes what every
 * user passes on after a rebuild.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.Dialog.Parameter.RemotePassword
{
	/// <summary>
	/// Made only of constants and read as StringID.NAME. A cast such as (GXW3StringID)0x1E8481
	/// compiles whether or not the enum declares a member with that value, so the compiler never
	/// checks these numbers against the enum.
	/// </summary>
	internal class StringID
	{
        /// <summary>
        /// The one entry that reuses an existing enum member instead of a literal, so it always
        /// equals GXW3StringID.IDS_COMMON_APPNAME and follows that member if its value changes.
        /// </summary>
        public const GXW3StringID IDS_COMMON_APPNAME = GXW3StringID.IDS_COMMON_APPNAME;

        // MAIN
        public const GXW3StringID IDS_REMOTEPASSWORD_FORM_MAIN_TITLE = (GXW3StringID)0x1E8481;

        /// <summary>
        /// Dialog identifiers rise by one per constant, from the title at 0x1E8481 through the
        /// buttons at 0x1E8482 to 0x1E8485. The sequence runs unbroken into the detail section, so
        /// the main and detail screens share one range.
        /// </summary>
        public const GXW3StringID IDS_REMOTEPASSWORD_BUTTON_MAIN_CLEAR = (GXW3StringID)0x1E8482;
        public const GXW3StringID IDS_REMOTEPASSWORD_BUTTON_MAIN_OK = (GXW3StringID)0x1E8483;
        public const GXW3StringID IDS_REMOTEPASSWORD_BUTTON_MAIN_CANCEL = (GXW3StringID)0x1E8484;
        public const GXW3StringID IDS_REMOTEPASSWORD_BUTTON_MAIN_PASSWORD = (GXW3StringID)0x1E8485;

        public const GXW3StringID IDS_REMOTEPASSWORD_LABEL_MAIN_TITLE = (GXW3StringID)0x1E8486;
        public const GXW3StringID IDS_REMOTEPASSWORD_LABEL_MAIN_PASSWORDSET = (GXW3StringID)0x1E8487;
        public const GXW3StringID IDS_REMOTEPASSWORD_LABEL_MAIN_NECESSARYSET = (GXW3StringID)0x1E8488;
        public const GXW3StringID IDS_REMOTEPASSWORD_LABEL_MAIN_ALREADYSET = (GXW3StringID)0x1E8489;
        public const GXW3StringID IDS_REMOTEPASSWORD_LABEL_MAIN_SEPARATESET = (GXW3StringID)0x1E848A;
        public const GXW3StringID IDS_REMOTEPASSWORD_LABEL_MAIN_NOTSET = (GXW3StringID)0x1E848B;
        public const GXW3StringID IDS_REMOTEPASSWORD_LABEL_MAIN_ENDSET = (GXW3StringID)0x1E848C;

        /// <summary>
        /// Main grid column headers run 0x1E848D to 0x1E8491.
        /// IDS_REMOTEPASSWORD_GRID_MAIN_INTELIUNITNO is named like them but sits apart at 0x1E84A9.
        /// </summary>
        public const GXW3StringID IDS_REMOTEPASSWORD_GRID_MAIN_NUMBER = (GXW3StringID)0x1E848D;
        public const GXW3StringID IDS_REMOTEPASSWORD_GRID_MAIN_UNITNAME = (GXW3StringID)0x1E848E;
        public const GXW3StringID IDS_REMOTEPASSWORD_GRID_MAIN_IONO = (GXW3StringID)0x1E848F;
        public const GXW3StringID IDS_REMOTEPASSWORD_GRID_MAIN_CONDITION = (GXW3StringID)0x1E8490;
        public const GXW3StringID IDS_REMOTEPASSWORD_GRID_MAIN_DETAILE = (GXW3StringID)0x1E8491;

        // DETAIL
		public const GXW3StringID IDS_REMOTEPASSWORD_FORM_DETAILE_TITLE = (GXW3StringID)0x1E8492;

        public const GXW3StringID IDS_REMOTEPASSWORD_GROUP_DETAILE_USERTITLE = (GXW3StringID)0x1E8493;
        public const GXW3StringID IDS_REMOTEPASSWORD_GROUP_DETAILE_SYSTEMTITLE = (GXW3StringID)0x1E8494;

		public const GXW3StringID IDS_REMOTEPASSWORD_BUTTON_DETAILE_OK = (GXW3StringID)0x1E8495;
		public const GXW3StringID IDS_REMOTEPASSWORD_BUTTON_DETAILE_CANCEL = (GXW3StringID)0x1E8496;

		public const GXW3StringID IDS_REMOTEPASSWORD_TEXT_DETAILE_GUIDE = (GXW3StringID)0x1E8497;
		public const GXW3StringID IDS_REMOTEPASSWORD_TEXT_DETAILE_GUIDEPORT = (GXW3StringID)0x1E8498;

		/// <summary>
		/// CONNECTION1 to CONNECTION5 are consecutive, 0x1E8499 to 0x1E849D, but CONNECTION6 and
		/// CONNECTION7 sit at 0x1E84B2 and 0x1E84B3. Offsetting from CONNECTION1 therefore cannot
		/// reach them: CONNECTION1 + 5 gives 0x1E849E, which is CONNECTIONNUMBER.
		/// </summary>
		public const GXW3StringID IDS_REMOTEPASSWORD_GRID_DETAILE_CONNECTION1 = (GXW3StringID)0x1E8499;
		public const GXW3StringID IDS_REMOTEPASSWORD_GRID_DETAILE_CONNECTION2 = (GXW3StringID)0x1E849A;
		public const GXW3StringID IDS_REMOTEPASSWORD_GRID_DETAILE_CONNECTION3 = (GXW3StringID)0x1E849B;
		public const GXW3StringID IDS_REMOTEPASSWORD_GRID_DETAILE_CONNECTION4 = (GXW3StringID)0x1E849C;
        public const GXW3StringID IDS_REMOTEPASSWORD_GRID_DETAILE_CONNECTION5 = (GXW3StringID)0x1E849D;

        public const GXW3StringID IDS_REMOTEPASSWORD_GRID_DETAILE_CONNECTIONNUMBER = (GXW3StringID)0x1E849E;
        public const GXW3StringID IDS_REMOTEPASSWORD_GRID_DETAILE_CONNECTION = (GXW3StringID)0x1E849F;

		public const GXW3StringID IDS_REMOTEPASSWORD_GRID_DETAILE_PORT1 = (GXW3StringID)0x1E84A0;
		public const GXW3StringID IDS_REMOTEPASSWORD_GRID_DETAILE_PORT2 = (GXW3StringID)0x1E84A1;

		public const GXW3StringID IDS_REMOTEPASSWORD_LABEL_DETAILE_GUIDTOP1 = (GXW3StringID)0x1E84A2;
		public const GXW3StringID IDS_REMOTEPASSWORD_LABEL_DETAILE_GUIDTOP2 = (GXW3StringID)0x1E84A3;
		public const GXW3StringID IDS_REMOTEPASSWORD_LABEL_DETAILE_GUIDTITLE = (GXW3StringID)0x1E84A4;
        public const GXW3StringID IDS_REMOTEPASSWORD_LABEL_DETAILE_GUIDBOTTOM = (GXW3StringID)0x1E84A5;

		public const GXW3StringID IDS_REMOTEPASSWORD_TEXT_DETAILE_GUIDEPORTCPU = (GXW3StringID)0x1E84A6;

		public const GXW3StringID IDS_REMOTEPASSWORD_CHECK_DETAILE_ANDALL = (GXW3StringID)0x1E84A7;
        public const GXW3StringID IDS_REMOTEPASSWORD_CHECK_DETAILE_ALL = (GXW3StringID)0x1E84A8;

        /// <summary>
        /// Although named for the main grid, this value continues the dialog sequence straight
        /// after CHECK_DETAILE_ALL at 0x1E84A8.
        /// </summary>
        public const GXW3StringID IDS_REMOTEPASSWORD_GRID_MAIN_INTELIUNITNO = (GXW3StringID)0x1E84A9;
        public const GXW3StringID IDS_REMOTEPASSWORD_GROUP_DETAILE_SERIALTITLE = (GXW3StringID)0x1E84AA;
		public const GXW3StringID IDS_REMOTEPASSWORD_GROUP_DETAILE_ETHERTITLE = (GXW3StringID)0x1E84AB;
        public const GXW3StringID IDS_REMOTEPASSWORD_LABEL_DETAILE_SERIALTITLE = (GXW3StringID)0x1E84AC;
        /// <summary>
        /// CH0 to CH3 run 0x1E84AD to 0x1E84B0, so CH0 plus a channel index from 0 to 3 lands on
        /// each of them. CHNO follows directly at 0x1E84B1.
        /// </summary>
        public const GXW3StringID IDS_REMOTEPASSWORD_GRID_DETAILE_CH0 = (GXW3StringID)0x1E84AD;
        public const GXW3StringID IDS_REMOTEPASSWORD_GRID_DETAILE_CH1 = (GXW3StringID)0x1E84AE;
        public const GXW3StringID IDS_REMOTEPASSWORD_GRID_DETAILE_CH2 = (GXW3StringID)0x1E84AF;
        public const GXW3StringID IDS_REMOTEPASSWORD_GRID_DETAILE_CH3 = (GXW3StringID)0x1E84B0;
        public const GXW3StringID IDS_REMOTEPASSWORD_GRID_DETAILE_CHNO = (GXW3StringID)0x1E84B1;
        public const GXW3StringID IDS_REMOTEPASSWORD_GRID_DETAILE_CONNECTION6 = (GXW3StringID)0x1E84B2;
        public const GXW3StringID IDS_REMOTEPASSWORD_GRID_DETAILE_CONNECTION7 = (GXW3StringID)0x1E84B3;
        public const GXW3StringID IDS_REMOTEPASSWORD_TEXT_DETAILE_GUIDSLMP = (GXW3StringID)0x1E84B4;

        /// <summary>
        /// A distinct value from IDS_REMOTEPASSWORD_LABEL_MAIN_PASSWORDSET at 0x1E8487, so the two
        /// names select different identifiers.
        /// </summary>
        public const GXW3StringID IDS_REMOTEPASSWORD_LABEL_MAIN_PASSWORDSET_FXV = (GXW3StringID)0x1E84B5;

        // MESSAGEBOX
        public const GXW3StringID IDS_REMOTEPASSWORD_MESSAGEBOX_BLANK = (GXW3StringID)0x2DC6C1;

		/// <summary>
		/// Message box identifiers have their own sequence, apart from the dialog range. It begins
		/// with BLANK at 0x2DC6C1 and rises by one through INTELLINO_OVER at 0x2DC6D4.
		/// </summary>
		public const GXW3StringID IDS_REMOTEPASSWORD_MESSAGEBOX_NODETAILE = (GXW3StringID)0x2DC6C2;

		public const GXW3StringID IDS_REMOTEPASSWORD_MESSAGEBOX_IODUPLICATE = (GXW3StringID)0x2DC6C3;
		public const GXW3StringID IDS_REMOTEPASSWORD_MESSAGEBOX_NOHEXHEAD = (GXW3StringID)0x2DC6C4;
		public const GXW3StringID IDS_REMOTEPASSWORD_MESSAGEBOX_NOHEXBOTTOM = (GXW3StringID)0x2DC6C5;
		public const GXW3StringID IDS_REMOTEPASSWORD_MESSAGEBOX_OVER = (GXW3StringID)0x2DC6C6;
		public const GXW3StringID IDS_REMOTEPASSWORD_MESSAGEBOX_NOPASSWORD = (GXW3StringID)0x2DC6C7;

		public const GXW3StringID IDS_REMOTEPASSWORD_MESSAGEBOX_DATACLEAR = (GXW3StringID)0x2DC6C8;
		public const GXW3StringID IDS_REMOTEPASSWORD_MESSAGEBOX_DATADESTRUCTION = (GXW3StringID)0x2DC6C9;

        public const GXW3StringID IDS_REMOTEPASSWORD_MESSAGEBOX_SETTING = (GXW3StringID)0x2DC6CA;
        public const GXW3StringID IDS_REMOTEPASSWORD_MESSAGEBOX_DETAILSETTING = (GXW3StringID)0x2DC6CB;
        public const GXW3StringID IDS_REMOTEPASSWORD_MESSAGEBOX_IOSETERROR = (GXW3StringID)0x2DC6CC;
        public const GXW3StringID IDS_REMOTEPASSWORD_MESSAGEBOX_IONOINPUTERR = (GXW3StringID)0x2DC6CD;

		/// <summary>
		/// The caution text and its title are adjacent, at 0x2DC6CE and 0x2DC6CF.
		/// </summary>
		public const GXW3StringID IDS_REMOTEPASSWORD_MESSAGEBOX_SERIALETHERCOUTION = (GXW3StringID)0x2DC6CE;
		public const GXW3StringID IDS_REMOTEPASSWORD_MESSAGEBOX_SERIALETHERCOUTIONTITLE = (GXW3StringID)0x2DC6CF;

        /// <summary>
        /// These unsupported-unit variants, at 0x2DC6D0 and 0x2DC6D1, are separate values from
        /// DETAILSETTING at 0x2DC6CB and NODETAILE at 0x2DC6C2.
        /// </summary>
        public const GXW3StringID IDS_REMOTEPASSWORD_MESSAGEBOX_DETAILSETTING_UNSUPPORTUNIT = (GXW3StringID)0x2DC6D0;
        public const GXW3StringID IDS_REMOTEPASSWORD_MESSAGEBOX_NODETAILE_UNSPUPPORTUNIT = (GXW3StringID)0x2DC6D1;

        /// <summary>
        /// The three INTELLINO messages close the message box sequence, at 0x2DC6D2 to 0x2DC6D4.
        /// </summary>
        public const GXW3StringID IDS_REMOTEPASSWORD_MESSAGEBOX_INTELLINO_INPUTERR = (GXW3StringID)0x2DC6D2;
        public const GXW3StringID IDS_REMOTEPASSWORD_MESSAGEBOX_INTELLINO_DUPLICATE = (GXW3StringID)0x2DC6D3;
        public const GXW3StringID IDS_REMOTEPASSWORD_MESSAGEBOX_INTELLINO_OVER = (GXW3StringID)0x2DC6D4;
    }
}
