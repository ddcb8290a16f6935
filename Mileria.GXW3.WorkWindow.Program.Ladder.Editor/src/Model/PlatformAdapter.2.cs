/*
 * Builds a PlatformAdapter for the given id by giving each instance its own empty caches and
 * queues, default strings, mode numbers and IDs, and fixed lookup tables for special instructions,
 * monitorable sequence instructions, timer symbols and device-kind data types. Each dictionary
 * initializer calls Add, which throws ArgumentException on a repeated key, so a bad entry stops
 * construction. In m_exceptionalInstruction each value holds an argument count, a type list of
 * exactly that length, and 0 for the OUT entries or -1 for the rest. The device-kind map is a
 * thread-safe Lazy, built on first access to Value. SetRootName and PlatformAdapterCommon run only
 * after all of this.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Controller.SymbolPos.Managed.DeviceServer;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using DataType = Mileria.GXW3.Domain.Managed.Lang.DataType;
using DeviceKind = Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    /// <summary>
    /// プラットフォーム連携クラス
    /// </summary>
    public partial class PlatformAdapter : IDisposable
    {
        #region publicメソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">複数VC対応用ID[QP][QS]</param>
        public PlatformAdapter(UInt64 id)
        {
            #region [QS]Ver.100 プロジェクトデータ共有化対応 2011.10.17
            // The consumer and the action list both start empty; nothing is queued when
            // construction finishes.
            _concumer = new Consumer<Action>();
            // Each construction assigns a new Consumer and a new list, so two adapters never share
            // either queue, and the consumer and the list are separate objects.
            m_action = new List<Action>();


            // List<T> does not override Equals, so with default Tuple equality two keys built from
            // equal but separate lists would never match and every lookup would miss. The comparer
            // passed in here decides when two argument signatures count as the same key. Keep it
            // if the key type changes, or the cache will only grow.
            m_MilArgSpecCache = new Dictionary<Tuple<string, List<Type>, List<TypeInfo>>, List<MilArgSpec>>(new VariableTypes());
            #endregion [QS]Ver.100 プロジェクトデータ共有化対応 2011.10.17

            // Membership follows the Equals and GetHashCode of InstructionDataList, so whether two
            // equal-looking lists are stored once or twice depends on that type.
            m_InstListCacheForMonitor = new HashSet<InstructionDataList>();
            // Keyed by int, so each key holds one argument list; storing again under the same key
            // replaces the earlier list.
            m_InstructionArgListCasheForMonitor = new Dictionary<int, List<DbInstructionArgList>>();   // [QS]Ver100,CPのワードや整数の略称を略称で保存する。2011.10.26

            // Both write strings start as String.Empty rather than null, so they can be read,
            // compared or appended to before the first assignment without a null check.
            m_writeBoolString = System.String.Empty;
            // Strings are immutable, so both fields pointing at String.Empty does not link them;
            // assigning a new value to one leaves the other empty.
            m_writeOtherString = System.String.Empty;

            // The display scale starts at 100.
            _dispScale = 100;
            // ↓↓ [QS] ビルド時からの対策 [A] LadderEmulate_Step4 2012.04.10
            // ラダー・エミュレーション ユーティリティ
            m_EmulateUtility = new EmulateUtility();
            // ↑↑ [QS] ビルド時からの対策 [A] Ladderエミュレーション 2012.04.10

            m_jumpFormat = "ID={0}\tPI=BlockID={1},Col={2},Row={3},Note={4},PIStatement={5}";
            // m_jumpEndFormat only uses {0}, so string.Format(m_jumpEndFormat, 5) gives
            // "ID=5\tPI=Col=0,Row=0"; extra arguments are ignored. m_jumpFormat above uses {0} to
            // {5}, so calls to it need at least six arguments or string.Format throws
            // FormatException. Both put a tab between the ID part and the PI part.
            m_jumpEndFormat = "ID={0}\tPI=Col=0,Row=0";
            // This is a single tab character, the same separator the two jump formats above use
            // between ID and PI.
            m_localProgramtab = "\t";

            // The key is a Tuple of a string and an enum value, and both compare by value, so the
            // same text with the same VariableType hits the same entry. The text is compared
            // ordinally, so "d0" and "D0" are separate keys.
            m_UserStringToVariableCahse = new Dictionary<Tuple<String, VariableType>, Variable>();
            // Keyed by Variable, so a hit depends on that type's equality; a fresh Variable with
            // the same contents only matches if Variable overrides Equals and GetHashCode.
            m_VariableToTypeInfoCahse = new Dictionary<Variable, TypeInfo>();

            // Entries are VariableType values covering devices, constants (the _K kinds) and
            // symbols. None of the six timer symbol kinds held in m_timer below is in this set,
            // although the matching timer device kinds are. A repeated entry would be dropped
            // silently by the HashSet, so a typo that duplicates a value leaves its intended
            // neighbour out without any error.
            m_ObscureVariableTypeHashSet = new HashSet<VariableType>(){
                VariableType.Bit_K       
                , VariableType.BitDevice       
                , VariableType.BitSym       
                , VariableType.BOOL       
                , VariableType.BYTE       
                , VariableType.Char_K       
                , VariableType.CounterDevice       
                , VariableType.CounterSym       
                , VariableType.Double_K       
                , VariableType.DWORD       
                , VariableType.ExtendedBit_K       
                , VariableType.ExtendedCounterDevice       
                , VariableType.ExtendedCounterSym       
                , VariableType.ExtendedRetentiveTimerDevice       
                , VariableType.ExtendedTimerDevice       
                , VariableType.ExtendedWordDevice       
                , VariableType.ExtendedWordSym       
                , VariableType.File_CamDevice       
                , VariableType.File_CamSym       
                , VariableType.Float_K       
                , VariableType.FloatDevice       
                , VariableType.HexInt16_K       
                , VariableType.HexInt32_K       
                , VariableType.Int16_K       
                , VariableType.Int32_K       
                , VariableType.Int64_K       
                , VariableType.IntDevice       
                , VariableType.IntegerType       
                , VariableType.IntSym       
                , VariableType.Long_K       
                , VariableType.LongCounterDevice       
                , VariableType.LongCounterSym       
                , VariableType.LongDevice       
                , VariableType.LongRetentiveTimerDevice       
                , VariableType.LongTimerDevice       
                , VariableType.REAL       
                , VariableType.RetentiveTimerDevice       
                , VariableType.SByteType       
                , VariableType.Short_K       
                , VariableType.ShortDevice       
                , VariableType.String_K       
                , VariableType.STRING       
                , VariableType.TimerDevice       
                , VariableType.USByteType       
                , VariableType.UShortType       
                , VariableType.WordDevice       
                , VariableType.WORD       
                , VariableType.WordSym       
            
            };

            // This starts as an empty string, not null, for the same reason as the write strings
            // above.
            m_szOldFbInstanceNameString = "";
            // Model Framework対応
            m_provider = new EntityProvider();

            // ↓↓ [QS] 功能仕様変更(尤度対応)の対策([REG2F]) 2012.9.2
            // モードの初期化();
            Safety_Circuit_Mode = 6;
            // Together with the safety mode set just above, the four modes get the values 6, 1, 3
            // and 4, so no two modes compare equal.
            Normal_Circuit_Mode = 1;
            // No mode is given 0, so a mode value left at its numeric default matches none of the
            // four; 2 and 5 are also unused, so a mode of 2 equals neither Normal_Circuit_Mode (1)
            // nor SfcAction_Mode (3).
            SfcAction_Mode = 3;
            // All four modes are assigned here in the constructor, so they already hold these
            // numbers when SetRootName and PlatformAdapterCommon run at its end.
            SfcTransition = 4;
            // ↑↑ [QS] 功能仕様変更(尤度対応)*([REG2F]) 2012.9.2

            // [QS]Ver. TextEDITOR対応 2011.5.11 Start -----
            // 特殊命令セット作成

            // ↓↓ [QS] 功能仕様変更(尤度対応)の対策([CPU-COM]) 2012.9.2
            m_exceptionalInstruction = new Dictionary< string, Tuple<int, List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int > >() {
                {"OUT__16", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 2, new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() { 
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.ShortDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.ShortDevice}, 0 )}
                , {"OUT__32", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 2,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() { 
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.LongDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.LongDevice }, 0 )}
                , {"OUTH__16", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 2,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() { 
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.ShortDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.ShortDevice }, 0 )}
                , {"OUTH__32", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 2,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() { 
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.LongDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.LongDevice }, 0 )}
                , {"OUTHS__16", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 2,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() { 
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.ShortDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.ShortDevice }, 0 )}
                , {"OUTHS__32", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 2,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() { 
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.LongDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.LongDevice }, 0 )}
                , {"Z.ABRST1", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() { 
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.ABRST2", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3, new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.ABRST3", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.ABRST4", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.BUFRCVS", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 3, new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice }, -1 )} 
                , {"Z.FTPGET", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 3, new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.FTPPUT", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.LOG", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.LOGDEL", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 3, new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.MBREQ", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 5,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice  , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.MBRW", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 5,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice  , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.RCPREAD", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.RCPWRITE", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.RECVS", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 4,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice, Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.RRUN", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 6, new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice  , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.RSTOP", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 6,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice  , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.RTMRD", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 6,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice  , Mileria.GXW3.Domain.Managed.Lang.VariableType.FloatDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.RTMWR", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 6,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice  , Mileria.GXW3.Domain.Managed.Lang.VariableType.FloatDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.TAG", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.UINI", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.WFDEL", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 3, new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.WFREAD", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 4,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice, Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.WFWRITE", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 4, new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice, Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.WMSEND", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 4,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice, Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"Z.YCHECK", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 2,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice }, -1 )} 
                , {"ZP.BUFRCV", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 5,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice  , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.BUFSND", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 5,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice  , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.CLOSE", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 4,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice, Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.CSET", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 5,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice  , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.DSTRT1", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.DSTRT2", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.DSTRT3", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.ERRCLEAR", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.ERRRD", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.FTPGET", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.FTPPUT", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.LOG", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3, new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.LOGDEL", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.MBREQ", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 5,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice  , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.MBRW", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 5, new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice  , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.OPEN", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 4,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice, Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.PFWRT", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.PINIT", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.PSTRT1", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.PSTRT2", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.PSTRT3", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.PSTRT4", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.RCPREAD", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.RCPWRITE", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.REMFR", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 8,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K, Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice  , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.REMTO", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 8,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice  , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.RRUN", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 6, new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice  , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.RSTOP", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 6,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice  , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.RTMRD", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 6,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice  , Mileria.GXW3.Domain.Managed.Lang.VariableType.FloatDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.RTMWR", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 6,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice  , Mileria.GXW3.Domain.Managed.Lang.VariableType.FloatDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.SPCHG1", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.SPCHG2", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.SPCHG3", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3, new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.TAG", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.TEACH1", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.TEACH2", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.TEACH3", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.TEACH4", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.UINI", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.WFDEL", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 3,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.WFREAD", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 4,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice, Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.WFWRITE", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 4,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice, Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.WMSEND", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 4, new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice, Mileria.GXW3.Domain.Managed.Lang.VariableType.WordSym}, -1 )} 
                , {"ZP.YCHECK", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType>, int >( 2,new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.String_K , Mileria.GXW3.Domain.Managed.Lang.VariableType.WordDevice }, -1 )} 
                , {"DHSCS", new Tuple< int ,List< Mileria.GXW3.Domain.Managed.Lang.VariableType >, int >( 3, new List< Mileria.GXW3.Domain.Managed.Lang.VariableType >() {
                    Mileria.GXW3.Domain.Managed.Lang.VariableType.IntegerType , Mileria.GXW3.Domain.Managed.Lang.VariableType.IntegerType , Mileria.GXW3.Domain.Managed.Lang.VariableType.IntDevice }, -1 )} 
            };
            // ↑↑ [QS] 功能仕様変更(尤度対応)*([CPU-COM]) 2012.9.2

            //[QS]2010.08.23 V30.D10  注意カラーコメント登録時にプロトコルデバイス
            m_CanRegCmntDic = new Dictionary<CanRegisterCommentDeviceData, bool>();

            // COLOR_FONT_DATA_ID gets 1 and Ladder_ShortCut_ID below gets 2000; like the other
            // defaults, both are set before PlatformAdapterCommon runs at the end of the
            // constructor.
            COLOR_FONT_DATA_ID = 1;

            // ↓↓ [QS] ビルド時からの対策 [D] ショートカットキー対応 Step2 2012.04.10
            // ショートカットキーID
            Ladder_ShortCut_ID = 2000;
            // ↑↑ [QS] ビルド時からの対策 [D] ショートカットキー対応 Step2 2012.04.10

            // ↓↓ [QS] ビルド時からの対策 [E] On Execution Monitoring追加対応 REQ-20111222-001
            m_monitorbleSequenceInstruction = new HashSet<string>() { "LD", "LDP", "LDF", "LDI", "LDPI", "LDFI", "AND", "ANDP","ANDF", "ANI", "ANDPI", "ANDFI", "OR", "ORP","ORF", "ORI", "ORPI", "ORFI", "INV", "MEP","MEF", "EGP", "EGF", "OUT", "OUTH", "OUTHS", "ANS","ALT", "ALTP"};
            // ↑↑ [QS] ビルド時からの対策 [E] On Execution Monitoring追加対応 REQ-20111222-001
            // 定時間タイマの記号略称定義
            m_timer = new HashSet<VariableType>() { VariableType.TimerSym, VariableType.ExtendedTimerSym,
                                         VariableType.LongTimerSym , VariableType.RetentiveTimerSym,
                                          VariableType.ExtendedRetentiveTimerSym , VariableType.LongRetentiveTimerSym };

            // Each key is a DeviceSymbol name made by ToString, not an enum value, so lookups must
            // use the same spelling. Each value always holds, in order, the contact symbol name,
            // the coil symbol name and the current value symbol name. For example, the T
            // key maps to TC, TS and TN. The six keys match the
            // six kinds in m_timer, so a new timer kind needs an entry in both. A duplicate key
            // throws ArgumentException here, inside the constructor.
            m_TimerSymbolConvertDictionary = new Dictionary<String, Tuple<String, String, String>>() {
                {   
                    DeviceSymbol.T.ToString(),   
                        new Tuple<String, String, String>(
                        DeviceSymbol.TC.ToString(),
                        DeviceSymbol.TS.ToString(),
                        DeviceSymbol.TN.ToString())}
                   
                ,   
            {   
                    DeviceSymbol.ExtendedTimerSym.ToString(),   
                        new Tuple<String, String, String>(
                        DeviceSymbol.ExtendedTimerContact.ToString(),
                        DeviceSymbol.ExtendedTimerCoil.ToString(),
                        DeviceSymbol.ExtendedTimerCurrentValue.ToString())}
                 
                ,   
            {   
                    DeviceSymbol.LT.ToString(),   
                        new Tuple<String, String, String>(
                        DeviceSymbol.LTC.ToString(),
                        DeviceSymbol.LTS.ToString(),
                        DeviceSymbol.LTN.ToString())}
                 
                ,   
            {   
                    DeviceSymbol.ST.ToString(),   
                        new Tuple<String, String, String>(
                        DeviceSymbol.STC.ToString(),
                        DeviceSymbol.STS.ToString(),
                        DeviceSymbol.STN.ToString())}
                  
                ,   
            {   
                    DeviceSymbol.ExtendedRetentiveTimerSym.ToString(), 
                        new Tuple<String, String, String>(
                        DeviceSymbol.ExtendedRetentiveTimerContact.ToString(),
                        DeviceSymbol.ExtendedRetentiveTimerCoil.ToString(),
                        DeviceSymbol.ExtendedRetentiveTimerCurrentValue.ToString())}
                    
                ,   
            {   
                    DeviceSymbol.LST.ToString(),   
                        new Tuple<String, String, String>(
                        DeviceSymbol.LSTC.ToString(),
                        DeviceSymbol.LSTS.ToString(),
                    DeviceSymbol.LSTN.ToString())}
                    
                };


            // ローカル変数モニタ検索用デフォルトプレフィックス
            AutoAssingedLocalPrefix = "LV:";
            // The local prefix "LV:" and this separator are matched as plain text, so any change
            // must also match the names they are compared against.
            AutoAssingedChar = ":";
            // The two suffixes differ only in the last digit, ".1" here and ".0" on the next line,
            // so the two cases must stay distinct.
            AutoAssingedModifiedS = ".1";
            // Both suffixes are two characters starting with a dot, so a name ending in ".0", such
            // as "X.0", matches this suffix and not AutoAssingedModifiedS, while "X.1" matches
            // only that one.
            AutoAssingedModifiedC = ".0";

            // ↓↓ [QS] ビルド時からの対策 [B] 2012.04.11
            //[REG2F]セーフティプレフィックス
            SafetyDevicePrefix = "SA\\";
            // ↑↑ [QS] ビルド時からの対策 [B] 2012.04.11
            
            m_monitoringPrgPouName = string.Empty;
            // Both monitoring names start empty rather than null, so string comparisons against
            // them work before monitoring begins.
            m_monitoringInstanceName = string.Empty;

            // デバイス種別からデータ型を決定するディクショナリ
            m_deviceDataTypeMap = new Lazy<Dictionary<short, DataType>>(() => new Dictionary<short, DataType>()
            {
                { DeviceKind.DeviceKindBit, DataType.VarType_Bool },
                { DeviceKind.DeviceKindTimer, DataType.VarType_Timer },
                { DeviceKind.DeviceKindCounter, DataType.VarType_Counter },
                { DeviceKind.DeviceKindRetentiveTimer, DataType.VarType_RetentiveTimer },
                { DeviceKind.DeviceKindLongTimer, DataType.VarType_Ltimer },
                { DeviceKind.DeviceKindLongCounter, DataType.VarType_Lcounter },
                { DeviceKind.DeviceKindLongRetentiveTimer, DataType.VarType_LretentiveTimer },
                { DeviceKind.DeviceKindWord, DataType.VarType_Word },
                { DeviceKind.DeviceKindWord_K, DataType.VarType_Word },
                { DeviceKind.DeviceKindIndex, DataType.VarType_Word },
                { DeviceKind.DeviceKindDoubleWord, DataType.VarType_Dword },
                { DeviceKind.DeviceKindLongIndex, DataType.VarType_Dword },
                { DeviceKind.DeviceKindQuadWord, DataType.VarType_Dword },
            }, true);

            //[QP][QS]
            SetRootName(id);
            // This runs last, after every table and default above has been assigned, so
            // PlatformAdapterCommon sees a fully initialised instance. SetRootName is called first
            // with the same id. Moving either call above the field setup would let them run
            // against fields that are still null.
            PlatformAdapterCommon(id, null);
        }

        #endregion publicメソッド

    }

}
