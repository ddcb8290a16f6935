/*
 * Builds nine fixed lists of GridColumn entries that seed a frame number editor grid, and then
 * hands them out unchanged. Each entry is made from three strings: a key, a label or byte pattern,
 * and a third value. The constructor fills every list once through its private Set method, reading
 * localized labels from the StringTable it receives. Each public Get method then returns the same
 * list object that was built. Nothing is rebuilt after construction. Labels therefore reflect the
 * table as it was at that moment, and any change a caller makes to a returned list is seen by
 * every later caller of the same getter on that instance.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.FrameNumberEditor
{
    /// <summary>
    /// フレームNoエディターグリッドの初期項目リストクラス
    /// </summary>
    public class GridItemList
    {

        #region フィールド変数

        /// <summary>
        /// キャラクタ入力バッファエリア
        /// </summary>
        private List<GridColumn> m_buffArea;

        /// <summary>
        /// CPUフレーム
        /// </summary>
        private List<GridColumn> m_cpuFrame;

        /// <summary>
        /// デフォルトフレーム
        /// </summary>
        private List<GridColumn> m_defaultFrame;

        /// <summary>
        /// Flashコネクト
        /// </summary>
        private List<GridColumn> m_flashConnect;

        /// <summary>
        /// OS起動初期化項目
        /// </summary>
        private List<GridColumn> m_osInit;

        /// <summary>
        /// ユーザ予約バッファエリア
        /// </summary>
        private List<GridColumn> m_userBuff;

        /// <summary>
        /// ゼロフレーム
        /// </summary>
        private List<GridColumn> m_zeroFrame;

        /// <summary>
        /// ゼロフレーム(回線接続)
        /// </summary>
        private List<GridColumn> m_zeroModem;

        /// <summary>
        /// ゼロフレーム(コールバック)
        /// </summary>
        private List<GridColumn> m_zeroCallback;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strTable">ユーザ定義文字列テーブル</param>
        public GridItemList(StringTable strTable)
        {
            //グリッドの列を初期化
            SetBuffArea(strTable);
            // Each Set call creates its own new list and assigns only its own field, so the order
            // of these calls does not change the contents. If any GetString call throws, the
            // exception leaves the constructor and no instance is produced, so no getter can see a
            // half-filled set of lists.
            SetCpuFrame(strTable);
            SetDefaultFrame(strTable);
            SetFlashConnect(strTable);
            SetOsInit(strTable);
            SetUserBuff(strTable);
            // The three zero-frame lists built from here on all use the key "0" and differ only in
            // their label. Code that merges these lists cannot tell the three entries apart by key
            // alone.
            SetZeroFrame(strTable);
            SetZeroModem(strTable);
            SetZeroCallback(strTable);
        }

        #endregion

        #region パブリックメソッド
        /// <summary>
        /// キャラクタ入力バッファエリアのアイテムリストを取得
        /// </summary>
        /// <returns>キャラクタ入力バッファエリアのアイテムリスト</returns>
        public List<GridColumn> GetBuffArea()
        {
            // Returns the field itself, not a copy, so adding, removing or replacing entries
            // through the result changes what every later call returns. The list holds the single
            // "0x8000" entry built in SetBuffArea.
            return m_buffArea;
        }

        /// <summary>
        /// CPUフレームのアイテムリストを取得
        /// </summary>
        /// <returns>CPUフレームのアイテムリスト</returns>
        public List<GridColumn> GetCpuFrame()
        {
            // Same shared-reference behaviour as GetBuffArea. The list has 14 entries whose keys
            // run from 45057 to 45066 and then jump to 45153 and to 45184 through 45186.
            return m_cpuFrame;
        }

        /// <summary>
        /// デフォルトフレームのアイテムリストを取得
        /// </summary>
        /// <returns>デフォルトフレームのアイテムリスト</returns>
        public List<GridColumn> GetDefaultFrame()
        {
            // Returns the largest list, with 272 entries in the order they were added: 256
            // single-byte patterns followed by 16 multi-byte patterns. Because byte 00h is keyed
            // 256, the list is ordered by key, but not by byte value.
            return m_defaultFrame;
        }

        /// <summary>
        /// Flashコネクトのアイテムリストを取得
        /// </summary>
        /// <returns>Flashコネクトのアイテムリスト</returns>
        public List<GridColumn> GetFlashConnect()
        {
            // Returns 30 entries keyed "3000" to "3029", which all carry the same label, so only
            // the key tells rows apart.
            return m_flashConnect;
        }

        /// <summary>
        /// OS起動初期化項目のアイテムリストを取得
        /// </summary>
        /// <returns>OS起動初期化項目のアイテムリスト</returns>
        public List<GridColumn> GetOsInit()
        {
            // Returns 13 entries keyed from "2000" upward. There is no "2011", so a caller that
            // indexes this list by key minus 2000 would be off by one from "2012" on.
            return m_osInit;
        }

        /// <summary>
        /// ユーザ予約バッファエリアのアイテムリストを取得
        /// </summary>
        /// <returns>ユーザ予約バッファエリアのアイテムリスト</returns>
        public List<GridColumn> GetUserBuff()
        {
            // Returns 31 entries whose keys are hex strings from "0x8001" to "0x801F". Together
            // with the single "0x8000" key from GetBuffArea, the two lists cover 0x8000 through
            // 0x801F with no gap and no overlap.
            return m_userBuff;
        }
        
        /// <summary>
        /// ゼロフレームのアイテムリストを取得
        /// </summary>
        /// <returns>ゼロフレームのアイテムリスト</returns>
        public List<GridColumn> GetZeroFrame()
        {
            // Returns a one-entry list keyed "0". The key is the same as in GetZeroModem and
            // GetZeroCallback, but each of the three is a separate List instance.
            return m_zeroFrame;
        }

        /// <summary>
        /// ゼロフレーム(回線接続)のアイテムリストを取得
        /// </summary>
        /// <returns>ゼロフレーム(回線接続)のアイテムリスト</returns>
        public List<GridColumn> GetZeroModem()
        {
            // Returns a one-entry list keyed "0", labeled from STRID_MODEM_ZERO_FRAME rather than
            // STRID_ZERO_FRAME.
            return m_zeroModem;
        }
     
        /// <summary>
        /// ゼロフレーム(コールバック)のアイテムリストを取得
        /// </summary>
        /// <returns>ゼロフレーム(コールバック)のアイテムリスト</returns>
        public List<GridColumn> GetZeroCallback()
        {
            // Returns a one-entry list keyed "0", labeled from STRID_CALLBACK_ZERO_FRAME. Changing
            // this list does not affect the other two zero-frame lists.
            return m_zeroCallback;
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// キャラクタ入力バッファエリア
        /// </summary>
        /// <param name="strTable">ユーザ定義文字列テーブル</param>
        private void SetBuffArea(StringTable strTable)
        {
            // A new list is created on every call, so the field never refers to a list shared with
            // any other field.
            m_buffArea = new List<GridColumn>();
            // This key is a hex string with a "0x" prefix, unlike the decimal keys in the CPU, OS,
            // Flash and default lists, so key format differs between lists. The third argument is
            // an empty string here and in every list except the default frame list, where it is
            // "0" or a localized text.
            m_buffArea.Add(new GridColumn("0x8000", strTable.GetString(GXW3StringID.STRID_CHARACTER_INPUT_BUFFER_EXCP_USER_RESERVED), "")); // キャラクタ入力バッファエリア／ユーザ予約バッファエリアを除く
        }

        /// <summary>
        /// CPUフレーム
        /// </summary>
        /// <param name="strTable">ユーザ定義文字列テーブル</param>
        private void SetCpuFrame(StringTable strTable)
        {
            // Keys are decimal strings and are not contiguous. There are ten consecutive values
            // from 45057 to 45066, then 45153, then three consecutive values from 45184 to 45186,
            // for 14 entries in total.
            m_cpuFrame = new List<GridColumn>();
            // The label is read from the table at this point and stored as a string. A later
            // change to the table's contents or language does not update entries already in the
            // list.
            m_cpuFrame.Add(new GridColumn("45057", strTable.GetString(GXW3StringID.STRID_LINE_CONNECT_ALARM), ""));
            m_cpuFrame.Add(new GridColumn("45058", strTable.GetString(GXW3StringID.STRID_INTENSE_ALARM), ""));
            m_cpuFrame.Add(new GridColumn("45059", strTable.GetString(GXW3StringID.STRID_BACKLASH_TIME), "")); // バックラッシュ時間
            m_cpuFrame.Add(new GridColumn("45060", strTable.GetString(GXW3StringID.STRID_NETWORK_ALARM), "")); // 通信異常
            m_cpuFrame.Add(new GridColumn("45061", strTable.GetString(GXW3StringID.STRID_COMMUNICATION_ERROR), "")); // 通信エラー
            m_cpuFrame.Add(new GridColumn("45062", strTable.GetString(GXW3StringID.STRID_MEMORY_SWITCH_ERR_ALARM), ""));
            m_cpuFrame.Add(new GridColumn("45063", strTable.GetString(GXW3StringID.STRID_TEMPORARY_STOP), ""));
            m_cpuFrame.Add(new GridColumn("45064", strTable.GetString(GXW3StringID.STRID_INTENSE_ALARM2), ""));
            m_cpuFrame.Add(new GridColumn("45065", strTable.GetString(GXW3StringID.STRID_INTENSE_ALARM3), ""));
            m_cpuFrame.Add(new GridColumn("45066", strTable.GetString(GXW3StringID.STRID_INTENSE_ALARM4), ""));
            // After 45066 the keys jump by 87 to 45153, and then by 31 to 45184. A caller that
            // needs a given key has to search the list instead of computing a position from the
            // first key.
            m_cpuFrame.Add(new GridColumn("45153", strTable.GetString(GXW3StringID.STRID_SEV_MEMORY_CLR_BROWSING), ""));
            m_cpuFrame.Add(new GridColumn("45184", strTable.GetString(GXW3StringID.STRID_DISPENSE_ERROR), ""));
            m_cpuFrame.Add(new GridColumn("45185", strTable.GetString(GXW3StringID.STRID_LABEL_PRINTER_NT), ""));
            m_cpuFrame.Add(new GridColumn("45186", strTable.GetString(GXW3StringID.STRID_CHARACTER_INPUT_BUFFER2), ""));
        }

        /// <summary>
        /// デフォルトフレーム
        /// </summary>
        /// <param name="strTable">ユーザ定義文字列テーブル</param>
        private void SetDefaultFrame(StringTable strTable)
        {
            // Each entry pairs a decimal key with a byte pattern written as text: two uppercase
            // hex digits followed by "h", with multi-byte patterns separated by commas. The third
            // argument is "0" unless a localized description is given instead.
            m_defaultFrame = new List<GridColumn>();

            // 通常フレーム
            m_defaultFrame.Add(new GridColumn("1", "01h", "0"));
            // For keys 1 to 254, the pattern is the key's own value in hex. For example, key "2"
            // is 0x02 and gives "02h", while key "10" is 0x0A and gives "0Ah".
            m_defaultFrame.Add(new GridColumn("2", "02h", "0"));
            m_defaultFrame.Add(new GridColumn("3", "03h", "0"));
            m_defaultFrame.Add(new GridColumn("4", "04h", "0"));
            m_defaultFrame.Add(new GridColumn("5", "05h", "0"));
            m_defaultFrame.Add(new GridColumn("6", "06h", "0"));
            m_defaultFrame.Add(new GridColumn("7", "07h", "0"));
            m_defaultFrame.Add(new GridColumn("8", "08h", "0"));
            m_defaultFrame.Add(new GridColumn("9", "09h", "0"));
            m_defaultFrame.Add(new GridColumn("10", "0Ah", "0"));
            m_defaultFrame.Add(new GridColumn("11", "0Bh", "0"));
            m_defaultFrame.Add(new GridColumn("12", "0Ch", "0"));
            m_defaultFrame.Add(new GridColumn("13", "0Dh", "0"));
            m_defaultFrame.Add(new GridColumn("14", "0Eh", "0"));
            m_defaultFrame.Add(new GridColumn("15", "0Fh", "0"));
            // Key "16" is 0x10, so its pattern text is "10h". The same text appears as a key
            // elsewhere, so key strings and pattern strings must not be compared with each other.
            m_defaultFrame.Add(new GridColumn("16", "10h", "0"));
            m_defaultFrame.Add(new GridColumn("17", "11h", "0"));
            m_defaultFrame.Add(new GridColumn("18", "12h", "0"));
            m_defaultFrame.Add(new GridColumn("19", "13h", "0"));
            m_defaultFrame.Add(new GridColumn("20", "14h", "0"));
            m_defaultFrame.Add(new GridColumn("21", "15h", "0"));
            m_defaultFrame.Add(new GridColumn("22", "16h", "0"));
            m_defaultFrame.Add(new GridColumn("23", "17h", "0"));
            m_defaultFrame.Add(new GridColumn("24", "18h", "0"));
            m_defaultFrame.Add(new GridColumn("25", "19h", "0"));
            m_defaultFrame.Add(new GridColumn("26", "1Ah", "0"));
            m_defaultFrame.Add(new GridColumn("27", "1Bh", "0"));
            m_defaultFrame.Add(new GridColumn("28", "1Ch", "0"));
            m_defaultFrame.Add(new GridColumn("29", "1Dh", "0"));
            m_defaultFrame.Add(new GridColumn("30", "1Eh", "0"));
            m_defaultFrame.Add(new GridColumn("31", "1Fh", "0"));
            // Key "32" is 0x20 and gives "20h", following the same value-to-hex rule as every
            // entry from 1 to 254.
            m_defaultFrame.Add(new GridColumn("32", "20h", "0"));
            m_defaultFrame.Add(new GridColumn("33", "21h", "0"));
            m_defaultFrame.Add(new GridColumn("34", "22h", "0"));
            m_defaultFrame.Add(new GridColumn("35", "23h", "0"));
            m_defaultFrame.Add(new GridColumn("36", "24h", "0"));
            m_defaultFrame.Add(new GridColumn("37", "25h", "0"));
            m_defaultFrame.Add(new GridColumn("38", "26h", "0"));
            m_defaultFrame.Add(new GridColumn("39", "27h", "0"));
            m_defaultFrame.Add(new GridColumn("40", "28h", "0"));
            m_defaultFrame.Add(new GridColumn("41", "29h", "0"));
            m_defaultFrame.Add(new GridColumn("42", "2Ah", "0"));
            m_defaultFrame.Add(new GridColumn("43", "2Bh", "0"));
            m_defaultFrame.Add(new GridColumn("44", "2Ch", "0"));
            m_defaultFrame.Add(new GridColumn("45", "2Dh", "0"));
            m_defaultFrame.Add(new GridColumn("46", "2Eh", "0"));
            m_defaultFrame.Add(new GridColumn("47", "2Fh", "0"));
            m_defaultFrame.Add(new GridColumn("48", "30h", "0"));
            m_defaultFrame.Add(new GridColumn("49", "31h", "0"));
            m_defaultFrame.Add(new GridColumn("50", "32h", "0"));
            m_defaultFrame.Add(new GridColumn("51", "33h", "0"));
            m_defaultFrame.Add(new GridColumn("52", "34h", "0"));
            m_defaultFrame.Add(new GridColumn("53", "35h", "0"));
            m_defaultFrame.Add(new GridColumn("54", "36h", "0"));
            m_defaultFrame.Add(new GridColumn("55", "37h", "0"));
            m_defaultFrame.Add(new GridColumn("56", "38h", "0"));
            m_defaultFrame.Add(new GridColumn("57", "39h", "0"));
            m_defaultFrame.Add(new GridColumn("58", "3Ah", "0"));
            m_defaultFrame.Add(new GridColumn("59", "3Bh", "0"));
            m_defaultFrame.Add(new GridColumn("60", "3Ch", "0"));
            m_defaultFrame.Add(new GridColumn("61", "3Dh", "0"));
            m_defaultFrame.Add(new GridColumn("62", "3Eh", "0"));
            m_defaultFrame.Add(new GridColumn("63", "3Fh", "0"));
            m_defaultFrame.Add(new GridColumn("64", "40h", "0"));
            m_defaultFrame.Add(new GridColumn("65", "41h", "0"));
            m_defaultFrame.Add(new GridColumn("66", "42h", "0"));
            m_defaultFrame.Add(new GridColumn("67", "43h", "0"));
            m_defaultFrame.Add(new GridColumn("68", "44h", "0"));
            m_defaultFrame.Add(new GridColumn("69", "45h", "0"));
            m_defaultFrame.Add(new GridColumn("70", "46h", "0"));
            m_defaultFrame.Add(new GridColumn("71", "47h", "0"));
            m_defaultFrame.Add(new GridColumn("72", "48h", "0"));
            m_defaultFrame.Add(new GridColumn("73", "49h", "0"));
            m_defaultFrame.Add(new GridColumn("74", "4Ah", "0"));
            m_defaultFrame.Add(new GridColumn("75", "4Bh", "0"));
            m_defaultFrame.Add(new GridColumn("76", "4Ch", "0"));
            m_defaultFrame.Add(new GridColumn("77", "4Dh", "0"));
            m_defaultFrame.Add(new GridColumn("78", "4Eh", "0"));
            m_defaultFrame.Add(new GridColumn("79", "4Fh", "0"));
            m_defaultFrame.Add(new GridColumn("80", "50h", "0"));
            m_defaultFrame.Add(new GridColumn("81", "51h", "0"));
            m_defaultFrame.Add(new GridColumn("82", "52h", "0"));
            m_defaultFrame.Add(new GridColumn("83", "53h", "0"));
            m_defaultFrame.Add(new GridColumn("84", "54h", "0"));
            m_defaultFrame.Add(new GridColumn("85", "55h", "0"));
            m_defaultFrame.Add(new GridColumn("86", "56h", "0"));
            m_defaultFrame.Add(new GridColumn("87", "57h", "0"));
            m_defaultFrame.Add(new GridColumn("88", "58h", "0"));
            m_defaultFrame.Add(new GridColumn("89", "59h", "0"));
            m_defaultFrame.Add(new GridColumn("90", "5Ah", "0"));
            m_defaultFrame.Add(new GridColumn("91", "5Bh", "0"));
            m_defaultFrame.Add(new GridColumn("92", "5Ch", "0"));
            m_defaultFrame.Add(new GridColumn("93", "5Dh", "0"));
            m_defaultFrame.Add(new GridColumn("94", "5Eh", "0"));
            m_defaultFrame.Add(new GridColumn("95", "5Fh", "0"));
            m_defaultFrame.Add(new GridColumn("96", "60h", "0"));
            m_defaultFrame.Add(new GridColumn("97", "61h", "0"));
            m_defaultFrame.Add(new GridColumn("98", "62h", "0"));
            m_defaultFrame.Add(new GridColumn("99", "63h", "0"));
            m_defaultFrame.Add(new GridColumn("100", "64h", "0"));
            m_defaultFrame.Add(new GridColumn("101", "65h", "0"));
            m_defaultFrame.Add(new GridColumn("102", "66h", "0"));
            m_defaultFrame.Add(new GridColumn("103", "67h", "0"));
            m_defaultFrame.Add(new GridColumn("104", "68h", "0"));
            m_defaultFrame.Add(new GridColumn("105", "69h", "0"));
            m_defaultFrame.Add(new GridColumn("106", "6Ah", "0"));
            m_defaultFrame.Add(new GridColumn("107", "6Bh", "0"));
            m_defaultFrame.Add(new GridColumn("108", "6Ch", "0"));
            m_defaultFrame.Add(new GridColumn("109", "6Dh", "0"));
            m_defaultFrame.Add(new GridColumn("110", "6Eh", "0"));
            m_defaultFrame.Add(new GridColumn("111", "6Fh", "0"));
            m_defaultFrame.Add(new GridColumn("112", "70h", "0"));
            m_defaultFrame.Add(new GridColumn("113", "71h", "0"));
            m_defaultFrame.Add(new GridColumn("114", "72h", "0"));
            m_defaultFrame.Add(new GridColumn("115", "73h", "0"));
            m_defaultFrame.Add(new GridColumn("116", "74h", "0"));
            m_defaultFrame.Add(new GridColumn("117", "75h", "0"));
            m_defaultFrame.Add(new GridColumn("118", "76h", "0"));
            m_defaultFrame.Add(new GridColumn("119", "77h", "0"));
            m_defaultFrame.Add(new GridColumn("120", "78h", "0"));
            m_defaultFrame.Add(new GridColumn("121", "79h", "0"));
            m_defaultFrame.Add(new GridColumn("122", "7Ah", "0"));
            m_defaultFrame.Add(new GridColumn("123", "7Bh", "0"));
            m_defaultFrame.Add(new GridColumn("124", "7Ch", "0"));
            m_defaultFrame.Add(new GridColumn("125", "7Dh", "0"));
            m_defaultFrame.Add(new GridColumn("126", "7Eh", "0"));
            m_defaultFrame.Add(new GridColumn("127", "7Fh", "0"));
            // Key "128" is 0x80 and gives "80h". The hex digits stay uppercase throughout, for
            // example "AAh" for key 170 further down.
            m_defaultFrame.Add(new GridColumn("128", "80h", "0"));
            m_defaultFrame.Add(new GridColumn("129", "81h", "0"));
            m_defaultFrame.Add(new GridColumn("130", "82h", "0"));
            m_defaultFrame.Add(new GridColumn("131", "83h", "0"));
            m_defaultFrame.Add(new GridColumn("132", "84h", "0"));
            m_defaultFrame.Add(new GridColumn("133", "85h", "0"));
            m_defaultFrame.Add(new GridColumn("134", "86h", "0"));
            m_defaultFrame.Add(new GridColumn("135", "87h", "0"));
            m_defaultFrame.Add(new GridColumn("136", "88h", "0"));
            m_defaultFrame.Add(new GridColumn("137", "89h", "0"));
            m_defaultFrame.Add(new GridColumn("138", "8Ah", "0"));
            m_defaultFrame.Add(new GridColumn("139", "8Bh", "0"));
            m_defaultFrame.Add(new GridColumn("140", "8Ch", "0"));
            m_defaultFrame.Add(new GridColumn("141", "8Dh", "0"));
            m_defaultFrame.Add(new GridColumn("142", "8Eh", "0"));
            m_defaultFrame.Add(new GridColumn("143", "8Fh", "0"));
            m_defaultFrame.Add(new GridColumn("144", "90h", "0"));
            m_defaultFrame.Add(new GridColumn("145", "91h", "0"));
            m_defaultFrame.Add(new GridColumn("146", "92h", "0"));
            m_defaultFrame.Add(new GridColumn("147", "93h", "0"));
            m_defaultFrame.Add(new GridColumn("148", "94h", "0"));
            m_defaultFrame.Add(new GridColumn("149", "95h", "0"));
            m_defaultFrame.Add(new GridColumn("150", "96h", "0"));
            m_defaultFrame.Add(new GridColumn("151", "97h", "0"));
            m_defaultFrame.Add(new GridColumn("152", "98h", "0"));
            m_defaultFrame.Add(new GridColumn("153", "99h", "0"));
            m_defaultFrame.Add(new GridColumn("154", "9Ah", "0"));
            m_defaultFrame.Add(new GridColumn("155", "9Bh", "0"));
            m_defaultFrame.Add(new GridColumn("156", "9Ch", "0"));
            m_defaultFrame.Add(new GridColumn("157", "9Dh", "0"));
            m_defaultFrame.Add(new GridColumn("158", "9Eh", "0"));
            m_defaultFrame.Add(new GridColumn("159", "9Fh", "0"));
            m_defaultFrame.Add(new GridColumn("160", "A0h", "0"));
            m_defaultFrame.Add(new GridColumn("161", "A1h", "0"));
            m_defaultFrame.Add(new GridColumn("162", "A2h", "0"));
            m_defaultFrame.Add(new GridColumn("163", "A3h", "0"));
            m_defaultFrame.Add(new GridColumn("164", "A4h", "0"));
            m_defaultFrame.Add(new GridColumn("165", "A5h", "0"));
            m_defaultFrame.Add(new GridColumn("166", "A6h", "0"));
            m_defaultFrame.Add(new GridColumn("167", "A7h", "0"));
            m_defaultFrame.Add(new GridColumn("168", "A8h", "0"));
            m_defaultFrame.Add(new GridColumn("169", "A9h", "0"));
            m_defaultFrame.Add(new GridColumn("170", "AAh", "0"));
            m_defaultFrame.Add(new GridColumn("171", "ABh", "0"));
            m_defaultFrame.Add(new GridColumn("172", "ACh", "0"));
            m_defaultFrame.Add(new GridColumn("173", "ADh", "0"));
            m_defaultFrame.Add(new GridColumn("174", "AEh", "0"));
            m_defaultFrame.Add(new GridColumn("175", "AFh", "0"));
            m_defaultFrame.Add(new GridColumn("176", "B0h", "0"));
            m_defaultFrame.Add(new GridColumn("177", "B1h", "0"));
            m_defaultFrame.Add(new GridColumn("178", "B2h", "0"));
            m_defaultFrame.Add(new GridColumn("179", "B3h", "0"));
            m_defaultFrame.Add(new GridColumn("180", "B4h", "0"));
            m_defaultFrame.Add(new GridColumn("181", "B5h", "0"));
            m_defaultFrame.Add(new GridColumn("182", "B6h", "0"));
            m_defaultFrame.Add(new GridColumn("183", "B7h", "0"));
            m_defaultFrame.Add(new GridColumn("184", "B8h", "0"));
            m_defaultFrame.Add(new GridColumn("185", "B9h", "0"));
            m_defaultFrame.Add(new GridColumn("186", "BAh", "0"));
            m_defaultFrame.Add(new GridColumn("187", "BBh", "0"));
            m_defaultFrame.Add(new GridColumn("188", "BCh", "0"));
            m_defaultFrame.Add(new GridColumn("189", "BDh", "0"));
            m_defaultFrame.Add(new GridColumn("190", "BEh", "0"));
            m_defaultFrame.Add(new GridColumn("191", "BFh", "0"));
            m_defaultFrame.Add(new GridColumn("192", "C0h", "0"));
            m_defaultFrame.Add(new GridColumn("193", "C1h", "0"));
            m_defaultFrame.Add(new GridColumn("194", "C2h", "0"));
            m_defaultFrame.Add(new GridColumn("195", "C3h", "0"));
            m_defaultFrame.Add(new GridColumn("196", "C4h", "0"));
            m_defaultFrame.Add(new GridColumn("197", "C5h", "0"));
            m_defaultFrame.Add(new GridColumn("198", "C6h", "0"));
            m_defaultFrame.Add(new GridColumn("199", "C7h", "0"));
            // Key "200" is 0xC8 and gives "C8h", one of the entries where the pattern contains a
            // letter digit.
            m_defaultFrame.Add(new GridColumn("200", "C8h", "0"));
            m_defaultFrame.Add(new GridColumn("201", "C9h", "0"));
            m_defaultFrame.Add(new GridColumn("202", "CAh", "0"));
            m_defaultFrame.Add(new GridColumn("203", "CBh", "0"));
            m_defaultFrame.Add(new GridColumn("204", "CCh", "0"));
            m_defaultFrame.Add(new GridColumn("205", "CDh", "0"));
            m_defaultFrame.Add(new GridColumn("206", "CEh", "0"));
            m_defaultFrame.Add(new GridColumn("207", "CFh", "0"));
            m_defaultFrame.Add(new GridColumn("208", "D0h", "0"));
            m_defaultFrame.Add(new GridColumn("209", "D1h", "0"));
            m_defaultFrame.Add(new GridColumn("210", "D2h", "0"));
            m_defaultFrame.Add(new GridColumn("211", "D3h", "0"));
            m_defaultFrame.Add(new GridColumn("212", "D4h", "0"));
            m_defaultFrame.Add(new GridColumn("213", "D5h", "0"));
            m_defaultFrame.Add(new GridColumn("214", "D6h", "0"));
            m_defaultFrame.Add(new GridColumn("215", "D7h", "0"));
            m_defaultFrame.Add(new GridColumn("216", "D8h", "0"));
            m_defaultFrame.Add(new GridColumn("217", "D9h", "0"));
            m_defaultFrame.Add(new GridColumn("218", "DAh", "0"));
            m_defaultFrame.Add(new GridColumn("219", "DBh", "0"));
            m_defaultFrame.Add(new GridColumn("220", "DCh", "0"));
            m_defaultFrame.Add(new GridColumn("221", "DDh", "0"));
            m_defaultFrame.Add(new GridColumn("222", "DEh", "0"));
            m_defaultFrame.Add(new GridColumn("223", "DFh", "0"));
            m_defaultFrame.Add(new GridColumn("224", "E0h", "0"));
            m_defaultFrame.Add(new GridColumn("225", "E1h", "0"));
            m_defaultFrame.Add(new GridColumn("226", "E2h", "0"));
            m_defaultFrame.Add(new GridColumn("227", "E3h", "0"));
            m_defaultFrame.Add(new GridColumn("228", "E4h", "0"));
            m_defaultFrame.Add(new GridColumn("229", "E5h", "0"));
            m_defaultFrame.Add(new GridColumn("230", "E6h", "0"));
            m_defaultFrame.Add(new GridColumn("231", "E7h", "0"));
            m_defaultFrame.Add(new GridColumn("232", "E8h", "0"));
            m_defaultFrame.Add(new GridColumn("233", "E9h", "0"));
            m_defaultFrame.Add(new GridColumn("234", "EAh", "0"));
            m_defaultFrame.Add(new GridColumn("235", "EBh", "0"));
            m_defaultFrame.Add(new GridColumn("236", "ECh", "0"));
            m_defaultFrame.Add(new GridColumn("237", "EDh", "0"));
            m_defaultFrame.Add(new GridColumn("238", "EEh", "0"));
            m_defaultFrame.Add(new GridColumn("239", "EFh", "0"));
            m_defaultFrame.Add(new GridColumn("240", "F0h", "0"));
            m_defaultFrame.Add(new GridColumn("241", "F1h", "0"));
            m_defaultFrame.Add(new GridColumn("242", "F2h", "0"));
            m_defaultFrame.Add(new GridColumn("243", "F3h", "0"));
            m_defaultFrame.Add(new GridColumn("244", "F4h", "0"));
            m_defaultFrame.Add(new GridColumn("245", "F5h", "0"));
            m_defaultFrame.Add(new GridColumn("246", "F6h", "0"));
            m_defaultFrame.Add(new GridColumn("247", "F7h", "0"));
            m_defaultFrame.Add(new GridColumn("248", "F8h", "0"));
            m_defaultFrame.Add(new GridColumn("249", "F9h", "0"));
            m_defaultFrame.Add(new GridColumn("250", "FAh", "0"));
            m_defaultFrame.Add(new GridColumn("251", "FBh", "0"));
            m_defaultFrame.Add(new GridColumn("252", "FCh", "0"));
            m_defaultFrame.Add(new GridColumn("253", "FDh", "0"));
            // This is the last entry whose pattern equals its key in hex. No key "255" follows.
            // The bytes 00h and FFh are listed next under keys 256 and 257, not under 0 and 255.
            m_defaultFrame.Add(new GridColumn("254", "FEh", "0"));
            // Byte 00h is keyed 256 rather than 0, so its key differs from the "0" key used by the
            // three zero-frame lists.
            m_defaultFrame.Add(new GridColumn("256", "00h", "0"));
            // This is the only single-byte entry whose third argument is a localized string from
            // the table instead of "0".
            m_defaultFrame.Add(new GridColumn("257", "FFh", strTable.GetString(GXW3StringID.STRID_OPERATION_END)));

            // 特殊フレーム
            m_defaultFrame.Add(new GridColumn("258", "0Dh,0Ah", "0"));
            // From key 258 on, each pattern has two or more bytes. Keys increase down the list but
            // skip values: 265 to 269, 271, 274, 277, 280 and 282 to 286 have no entry.
            m_defaultFrame.Add(new GridColumn("259", "10h,02h", "0"));
            m_defaultFrame.Add(new GridColumn("260", "10h,03h", "0"));
            // Pattern 261 is the last two bytes of pattern 262, which adds a leading 00h. Two
            // entries can therefore share trailing bytes, and a pattern can only be identified by
            // comparing the whole sequence.
            m_defaultFrame.Add(new GridColumn("261", "00h,FEh", "0"));
            m_defaultFrame.Add(new GridColumn("262", "00h,00h,FEh", "0"));
            // From this entry on, every special pattern has a localized label as its third
            // argument. The five special entries before it use "0".
            m_defaultFrame.Add(new GridColumn("263", "03h,FFh,F1h", strTable.GetString(GXW3StringID.STRID_TARGET_SENSORS)));
            // This pattern is 263's three bytes followed by the same 0Dh,0Ah pair that forms entry
            // 258, so 263 is a prefix of 264.
            m_defaultFrame.Add(new GridColumn("264", "03h,FFh,F1h,0Dh,0Ah", strTable.GetString(GXW3StringID.STRID_TARGET_SENSORS_CR_LF)));
            // Keys 270 to 287 all start with FFh, and their keys follow key = 272 + (second byte −
            // F0h). For example, F9h − F0h = 9 gives 281, EEh − F0h = −2 gives 270, and FFh − F0h
            // = 15 gives 287.
            m_defaultFrame.Add(new GridColumn("270", "FFh,EEh", strTable.GetString(GXW3StringID.STRID_NOP_INSTRUCTION)));
            m_defaultFrame.Add(new GridColumn("272", "FFh,F0h", strTable.GetString(GXW3StringID.STRID_BLACK_BELL)));
            m_defaultFrame.Add(new GridColumn("273", "FFh,F1h", strTable.GetString(GXW3StringID.STRID_PRINTER_FLUVIAL_READ)));
            m_defaultFrame.Add(new GridColumn("275", "FFh,F3h", strTable.GetString(GXW3StringID.STRID_PRINTER_FEED)));
            m_defaultFrame.Add(new GridColumn("276", "FFh,F4h", strTable.GetString(GXW3StringID.STRID_PRINTER_WEIGH)));
            m_defaultFrame.Add(new GridColumn("278", "FFh,F6h", strTable.GetString(GXW3StringID.STRID_WEIGH_OUT_PRINT)));
            m_defaultFrame.Add(new GridColumn("279", "FFh,F7h", strTable.GetString(GXW3StringID.STRID_POST_PRINT)));
            m_defaultFrame.Add(new GridColumn("281", "FFh,F9h", strTable.GetString(GXW3StringID.STRID_WEIGH_OUT_FLUVIAL_READ)));
            // This is the final entry, so the method ends with 272 entries and no key above 287.
            m_defaultFrame.Add(new GridColumn("287", "FFh,FFh", strTable.GetString(GXW3StringID.STRID_INQUIRE)));

        }

        /// <summary>
        /// Flashコネクト
        /// </summary>
        /// <param name="strTable">ユーザ定義文字列テーブル</param>
        private void SetFlashConnect(StringTable strTable)
        {
            // Builds 30 entries with decimal keys from "3000" to "3029", consecutive with no gaps.
            // Each one calls GetString for the same ID, so all rows show identical text and differ
            // only by key.
            m_flashConnect = new List<GridColumn>();
            m_flashConnect.Add(new GridColumn("3000", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3001", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3002", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3003", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3004", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3005", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3006", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3007", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3008", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3009", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3010", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3011", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3012", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3013", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3014", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3015", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3016", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3017", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3018", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3019", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3020", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3021", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3022", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3023", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3024", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3025", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3026", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3027", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3028", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
            m_flashConnect.Add(new GridColumn("3029", strTable.GetString(GXW3StringID.STRID_USER_DEFINITION), "")); // ユーザ定義
        }

        /// <summary>
        /// OS起動初期化項目
        /// </summary>
        /// <param name="strTable">ユーザ定義文字列テーブル</param>
        private void SetOsInit(StringTable strTable)
        {
            // Keys are decimal strings from "2000" to "2010", then "2012" and "2013", giving 13
            // entries. Each label comes from its own string ID.
            m_osInit = new List<GridColumn>();
            m_osInit.Add(new GridColumn("2000", strTable.GetString(GXW3StringID.STRID_INITIALIZE_CONFIRM), "")); // 初期化確認
            m_osInit.Add(new GridColumn("2001", strTable.GetString(GXW3StringID.STRID_NETWORK_CONNECTION), "")); // ネットワーク接続
            m_osInit.Add(new GridColumn("2002", strTable.GetString(GXW3StringID.STRID_OS_STARTUP_INITIALIZATION_BUILDER), "")); // ＯＳ起動初期化ビルダ
            m_osInit.Add(new GridColumn("2003", strTable.GetString(GXW3StringID.STRID_CAMERA_RAM_CLEAR), "")); // カメラＲＡＭクリア
            m_osInit.Add(new GridColumn("2004", strTable.GetString(GXW3StringID.STRID_MEMORY_CLEAR_REQUEST), "")); // メモリクリア要求
            m_osInit.Add(new GridColumn("2005", strTable.GetString(GXW3StringID.STRID_CAMERA_RAM_CLEAR_REQUEST), "")); // カメラＲＡＭクリア要求
            m_osInit.Add(new GridColumn("2006", strTable.GetString(GXW3StringID.STRID_START_BROADCASTING_REQUEST), "")); // 起動放送要求
            m_osInit.Add(new GridColumn("2007", strTable.GetString(GXW3StringID.STRID_STARTUP_INSTRUCTION), "")); // 起動指示
            m_osInit.Add(new GridColumn("2008", strTable.GetString(GXW3StringID.STRID_STARTUP_CONFIRMATION), "")); // 起動確認
            m_osInit.Add(new GridColumn("2009", strTable.GetString(GXW3StringID.STRID_CAMERA_RAM_USE_FLAG), "")); // カメラＲＡＭ使用フラグ
            m_osInit.Add(new GridColumn("2010", strTable.GetString(GXW3StringID.STRID_DENOMINATION_AND_ERIZATION), ""));
            // The key jumps from "2010" to "2012" here, so positions in the list and key offsets
            // from 2000 stop matching. "2012" is at index 11, not 12.
            m_osInit.Add(new GridColumn("2012", strTable.GetString(GXW3StringID.STRID_CENTRAL_CONNECTION), "")); // センター接続
            m_osInit.Add(new GridColumn("2013", strTable.GetString(GXW3StringID.STRID_MOBILE_CONNECTION), "")); // モバイル接続
        }

        /// <summary>
        /// ユーザ予約バッファエリア
        /// </summary>
        /// <param name="strTable">ユーザ定義文字列テーブル</param>
        private void SetUserBuff(StringTable strTable)
        {
            // Builds 31 entries whose keys are fixed-width hex strings with uppercase digits.
            // Because of this, ordinal string order matches numeric order: "0x8009" < "0x800A" <
            // "0x800F" < "0x8010". Every entry uses the STRID_RESERVED_AREA label.
            m_userBuff = new List<GridColumn>();
            m_userBuff.Add(new GridColumn("0x8001", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x8002", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x8003", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x8004", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x8005", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x8006", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x8007", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x8008", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x8009", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            // After "0x8009" the next key is "0x800A", not "0x8010", because the keys count in
            // hex. The 31 keys span 0x8001 = 32769 to 0x801F = 32799.
            m_userBuff.Add(new GridColumn("0x800A", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x800B", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x800C", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x800D", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x800E", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x800F", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x8010", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x8011", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x8012", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x8013", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x8014", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x8015", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x8016", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x8017", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x8018", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x8019", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x801A", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x801B", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x801C", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x801D", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            m_userBuff.Add(new GridColumn("0x801E", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア
            // This is the last key, 0x801F. With 0x8000 from SetBuffArea, the two lists together
            // hold 32 consecutive values from 0x8000 to 0x801F.
            m_userBuff.Add(new GridColumn("0x801F", strTable.GetString(GXW3StringID.STRID_RESERVED_AREA), "")); // 予約エリア

        }

        /// <summary>
        /// ゼロフレーム
        /// </summary>
        /// <param name="strTable">ユーザ定義文字列テーブル</param>
        private void SetZeroFrame(StringTable strTable)
        {
            // Holds one entry whose key "0" is shared with the lists from SetZeroModem and
            // SetZeroCallback. Only the label, taken from STRID_ZERO_FRAME, tells them apart.
            m_zeroFrame = new List<GridColumn>();
            m_zeroFrame.Add(new GridColumn("0", strTable.GetString(GXW3StringID.STRID_ZERO_FRAME), "")); // ゼロフレーム
        }

        /// <summary>
        /// ゼロフレーム(回線接続)
        /// </summary>
        /// <param name="strTable">ユーザ定義文字列テーブル</param>
        private void SetZeroModem(StringTable strTable)
        {
            m_zeroModem = new List<GridColumn>();
            // Same "0" key as in SetZeroFrame, with the label taken from STRID_MODEM_ZERO_FRAME.
            // This is a separate list object, so edits to one do not reach the other.
            m_zeroModem.Add(new GridColumn("0", strTable.GetString(GXW3StringID.STRID_MODEM_ZERO_FRAME), "")); // 回線接続ゼロフレーム
        }

        /// <summary>
        /// ゼロフレーム(コールバック)
        /// </summary>
        /// <param name="strTable">ユーザ定義文字列テーブル</param>
        private void SetZeroCallback(StringTable strTable)
        {
            m_zeroCallback = new List<GridColumn>();
            // This is the third list keyed "0", labeled from STRID_CALLBACK_ZERO_FRAME. Each
            // zero-frame list is its own List instance, so changing one through its getter leaves
            // the other two as built.
            m_zeroCallback.Add(new GridColumn("0", strTable.GetString(GXW3StringID.STRID_CALLBACK_ZERO_FRAME), "")); // コールバックゼロフレーム
        }
        #endregion
    }
}
