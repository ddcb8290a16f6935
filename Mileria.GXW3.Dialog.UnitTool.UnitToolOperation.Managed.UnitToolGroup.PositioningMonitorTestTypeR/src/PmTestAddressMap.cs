/*
 * Holds the two static tables that PMTestData reads together to build and fill the positioning
 * test monitor grid. OperationMonitorGridData gives one entry per grid row, each with a string ID
 * and a CLASS_TYPE, and OperationMonitorAxisAddressMap gives a row of four address label strings
 * for each entry. Both tables hold 30 rows in the same order, and PMTestData passes them together
 * to each of its grid methods. The 16 BIT entries at indexes 9 to 24 sit at the same indexes as
 * the 16 bit-level addresses. Adding, removing or moving a row in one table without the other
 * shifts every later row.
 */
using System.Linq;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
	/// <summary>
	/// Test画面のアドレス情報
	/// </summary>
	class PMTestAddressMap
	{
		/// <summary>
		/// Thirty entries, one per grid row. PMTestData finds a grid row by scanning this array for
		/// a CLASS_TYPE and adding one to the index. The ERRCODE entry at index 3 gives row 4, the
		/// WARNINGCODE entry at index 4 gives row 5, and the single MCODE entry at index 29 gives
		/// row 30. Reordering entries or changing their types moves those rows, and GetMCodeONFlg
		/// then reads a different row.
		/// </summary>
		public static ST_GRID_TYPE[] OperationMonitorGridData = {
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000238, 200, CLASS_TYPE.SHORT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000239, 200, CLASS_TYPE.SHORT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000240, 200, CLASS_TYPE.SHORT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000241, 200, CLASS_TYPE.ERRCODE, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000242, 200, CLASS_TYPE.WARNINGCODE, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000243, 200, CLASS_TYPE.SHORT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000244, 200, CLASS_TYPE.SHORT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000245, 200, CLASS_TYPE.SHORT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000246, 200, CLASS_TYPE.SHORT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000247, 200, CLASS_TYPE.BIT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000248, 200, CLASS_TYPE.BIT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000249, 200, CLASS_TYPE.BIT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000250, 200, CLASS_TYPE.BIT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000251, 200, CLASS_TYPE.BIT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000252, 200, CLASS_TYPE.BIT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000253, 200, CLASS_TYPE.BIT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000254, 200, CLASS_TYPE.BIT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000255, 200, CLASS_TYPE.BIT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000256, 200, CLASS_TYPE.BIT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000257, 200, CLASS_TYPE.BIT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000258, 200, CLASS_TYPE.BIT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000259, 200, CLASS_TYPE.BIT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000260, 200, CLASS_TYPE.BIT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000261, 200, CLASS_TYPE.BIT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000262, 200, CLASS_TYPE.BIT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000263, 200, CLASS_TYPE.SHORT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000264, 200, CLASS_TYPE.SHORT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000265, 200, CLASS_TYPE.SHORT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000266, 200, CLASS_TYPE.SHORT, OFFSET_TYPE.START_END, ""),
								new ST_GRID_TYPE(GXW3StringID.IDS_UTS_00000267, 0, CLASS_TYPE.MCODE, OFFSET_TYPE.START_END, "") //M_Code
								};

		/// <summary>
		/// Thirty rows of four label strings each, in the same row order as
		/// OperationMonitorGridData. Each string has the form name(address) or
		/// name(address,address), or name(address:Nb) for bit N of a word. Within a row the address
		/// steps by 100 from one column to the next: the first row uses 800, 900, 1000 and 1100.
		/// The last row uses X4 to X7 and lines up with the MCODE entry. C# requires every row of a
		/// rectangular array initializer to have the same length, so a new row needs all four
		/// strings.
		/// </summary>
		public static string[ , ] OperationMonitorAxisAddressMap = {
				{"Md.20(800,801)","Md.20(900,901)","Md.20(1000,1001)","Md.20(1100,1101)"}, //Status
				{"Md.21(802,803)","Md.21(902,903)","Md.21(1002,1003)","Md.21(1102,1103)"}, //Output signal from the SSC
				{"Md.22(804,805)","Md.22(904,905)","Md.22(1004,1005)","Md.22(1104,1105)"}, //Input signal To the SSC 
				{"Md.23(806)","Md.23(906)","Md.23(1006)","Md.23(1106)"}, //Bit device signal status
				{"Md.24(807)","Md.24(907)","Md.24(1007)","Md.24(1107)"}, //SV ON status
				{"Md.25(808)","Md.25(908)","Md.25(1008)","Md.25(1108)"}, //Interlock in continuous operation mode
				{"Md.26(809)","Md.26(909)","Md.26(1009)","Md.26(1109)"}, //Interruption DOG signal ON
				{"Md.27(810,811)","Md.27(910,911)","Md.27(1010,1011)","Md.27(1110,1111)"}, //Rear signal 1,2
				{"Md.28(812,813)","Md.28(912,913)","Md.28(1012,1013)","Md.28(1112,1113)"}, //Rear signal 3,4
 				{"Md.30(816:0b)","Md.30(916:0b)","Md.30(1016:0b)","Md.30(1116:0b)"}, //Existent error/warning
 				{"Md.30(816:1b)","Md.30(916:1b)","Md.30(1016:1b)","Md.30(1116:1b)"}, //Moving
 				{"Md.30(816:2b)","Md.30(916:2b)","Md.30(1016:2b)","Md.30(1116:2b)"}, //Stopping
 				{"Md.30(816:3b)","Md.30(916:3b)","Md.30(1016:3b)","Md.30(1116:3b)"}, //Positioning in progress
 				{"Md.30(816:4b)","Md.30(916:4b)","Md.30(1016:4b)","Md.30(1116:4b)"}, //Origin return in progress
 				{"Md.30(816:5b)","Md.30(916:5b)","Md.30(1016:5b)","Md.30(1116:5b)"}, //JOG oparation in progress
 				{"Md.30(816:6b)","Md.30(916:6b)","Md.30(1016:6b)","Md.30(1116:6b)"}, //System area writing in progress
 				{"Md.30(816:8b)","Md.30(916:8b)","Md.30(1016:8b)","Md.30(1116:8b)"}, //Forced stop
 				{"Md.31(817:0b)","Md.31(917:0b)","Md.31(1017:0b)","Md.31(1117:0b)"}, //M code ON
 				{"Md.31(817:1b)","Md.31(917:1b)","Md.31(1017:1b)","Md.31(1117:1b)"}, //Travel mode in continuous loci operation 
 				{"Md.31(817:2b)","Md.31(917:2b)","Md.31(1017:2b)","Md.31(1117:2b)"}, //Interpolation control in continouos loci operation
 				{"Md.31(817:3b)","Md.31(917:3b)","Md.31(1017:3b)","Md.31(1117:3b)"}, //Speed control/Speed-position control switching in progress in continuous loci operation
 				{"Md.31(817:4b)","Md.31(917:4b)","Md.31(1017:4b)","Md.31(1117:4b)"}, //Step start information
 				{"Md.31(817:5b)","Md.31(917:5b)","Md.31(1017:5b)","Md.31(1117:5b)"}, //Step valid
 				{"Md.31(817:9b)","Md.31(917:9b)","Md.31(1017:9b)","Md.31(1117:9b)"}, //Step M code ON
 				{"Md.31(817:10b)","Md.31(917:10b)","Md.31(1017:10b)","Md.31(1117:10b)"}, //Virtual positioning is executing
 				{"Md.32(818,819)","Md.32(918,919)","Md.32(1018,1019)","Md.32(1118,1119)"}, //Continuous Path control start point data No. 
 				{"Md.33(820,821)","Md.33(920,921)","Md.33(1020,1021)","Md.33(1120,1121)"}, //Program No.
 				{"Md.39(830)","Md.39(930)","Md.39(1030)","Md.39(1130)"},  //Continuous Path control operation cycle units
 				{"Md.40(831)","Md.40(931)","Md.40(1031)","Md.40(1131)"},  //Continuous Path control operating cycle time
 				{"X4","X5","X6","X7"} //M Code
			};
	}
}
