/*
 * Checks a sequence of MIL commands against each operator's argument specifications and gathers
 * errors and warnings in a checker result set. Check walks the sequence and toggles a function
 * flag on start and end annotations. It sends each command to Check_MilCommand, which runs the
 * argument-count, argument-type, string-length-combination and pointer-label checks in that order
 * and stops at the first error. The type check descends recursively through array, member-access
 * and modified-variable trees to test undefined labels, array sizes and indices, FB member access,
 * safety and normal label use, and real-constant digits. Per-command state lives in
 * m_chkArgStrLenList, which the type check fills and the combination check reads; the function
 * mode and the bit flags in m_lCheckerOption tune the behaviour.
 */
using System.Collections.Generic;
using MIL = Mileria.GXW3.Domain.Managed.Mil;
using LANG = Mileria.GXW3.Domain.Managed.Lang;
using CHK = Mileria.GXW3.Domain.Managed.Lang.Checker;
using TR_LANG = Mileria.GXW3.Utility.Managed.Translator.Lang;
using TR_MIL = Mileria.GXW3.Utility.Managed.Translator.Mil;
using System.Linq;

using System;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd
{
    /// <summary>
    /// MILコマンドの命令語と引数をチェックするクラス
    /// </summary>
    public partial class MilArgumentChecker
    {
        /// <summary>配列文字列の長さチェック用リスト</summary>
        private List<int> m_chkArgStrLenList;

        /// <summary>引数値に対する指定型変換器</summary>
        private TR_LANG.VariableToUserStringTranslator m_v2us;
        /// <summary>文字列に対する変数指定変換器;ラベルデータベースにより変換対象は異なる</summary>
        private TR_LANG.UserStringToVariableTranslator m_us2v;
        /// <summary>型変換器;命令語→命令名の変換のために利用する</summary>
        private TR_MIL.MilOperatorToUserStringTranslator m_mo2us;

        /// <summary>ファンクションモードの設定値</summary>
        private uint m_functionMode;

        /// <summary>
        /// ファンクションチェックを実施中かどうか
        /// 呼び出し側の実施状況を保持する
        /// </summary>
        private bool m_bCheckFunction;

        private LANG.AbstractFunctionDatabase FunctionDatabase;

        #region Propertys used in Check_ArgAccepts
        /// <summary>ラベルデータベース</summary>
        private LANG.AbstractLabelDatabase m_labelDB { get; set; }
        /// <summary>型ユーティリティ</summary>
        private LANG.TypeInfoUtil m_tiUtil { get; set; }
        /// <summary>
        /// チェック時のオプション
        /// </summary>
        public long m_lCheckerOption { get; set; }

        /// <summary>
        /// システム構造体の変換テーブル
        /// 接点・コイル・現在値のデバイス記号に変換する
        /// </summary>
        private Dictionary<LANG.VariableType, Tuple<LANG.DeviceSymbol, LANG.DeviceSymbol, LANG.DeviceSymbol>> m_ConvSytetemStructure =
            new Dictionary<LANG.VariableType, Tuple<LANG.DeviceSymbol, LANG.DeviceSymbol, LANG.DeviceSymbol>>
            {
                //SYS_TIMER
                { LANG.VariableType.TIMER   , new Tuple<LANG.DeviceSymbol, LANG.DeviceSymbol, LANG.DeviceSymbol>( LANG.DeviceSymbol.TS , LANG.DeviceSymbol.TC , LANG.DeviceSymbol.TN )},
                //SYS_RETENTIVE_TIMER
                { LANG.VariableType.RETENTIVETIMER, new Tuple<LANG.DeviceSymbol, LANG.DeviceSymbol, LANG.DeviceSymbol>( LANG.DeviceSymbol.STS , LANG.DeviceSymbol.STC , LANG.DeviceSymbol.STN )},
                //SYS_COUNTER
                { LANG.VariableType.COUNTER , new Tuple<LANG.DeviceSymbol, LANG.DeviceSymbol, LANG.DeviceSymbol>( LANG.DeviceSymbol.CS , LANG.DeviceSymbol.CC , LANG.DeviceSymbol.CN )},
                //SYS_LONG_COUNTER
                { LANG.VariableType.LONGCOUNTER , new Tuple<LANG.DeviceSymbol, LANG.DeviceSymbol, LANG.DeviceSymbol>( LANG.DeviceSymbol.LCS , LANG.DeviceSymbol.LCC , LANG.DeviceSymbol.LCN )},
                //SYS_LONG_TIMER
                { LANG.VariableType.LONGTIMER , new Tuple<LANG.DeviceSymbol, LANG.DeviceSymbol, LANG.DeviceSymbol>( LANG.DeviceSymbol.LTS , LANG.DeviceSymbol.LTC , LANG.DeviceSymbol.LTN )},
                //SYS_LONG_RETENTIVE_TIMER
                { LANG.VariableType.LONGRETENTIVETIMER , new Tuple<LANG.DeviceSymbol, LANG.DeviceSymbol, LANG.DeviceSymbol>( LANG.DeviceSymbol.LSTS , LANG.DeviceSymbol.LSTC , LANG.DeviceSymbol.LSTN )},
            };

        /// <summary>
        /// 使用可能引数チェック対象の命令名リスト
        /// </summary>
        private List<string> m_UsableCheckArgumentsList = new List<string>()
        {
            "BMOV", "BMOVP", "BDSQRT", "BDSQRTP", "BSQRT", "BSQRTP", "D.DDRD", "DP.DDRD", "D.DDWR", "DP.DDWR",
            "DB*", "DB*P", "DHOURM", "DSORTD", "DVAL", "DVALP", "DWSUM", "DWSUMP", "FMOV", "FMOVP",
            "G.BIDIN", "GP.BIDIN", "G.BIDOUT", "GP.BIDOUT", "G.CCPASET", "GP.CCPASET", "G.CCREQ", "GP.CCREQ", "G.CPRTCL", "GP.CPRTCL",
            "G.GETE", "GP.GETE", "G.INPUT", "G.OGLOAD", "GP.OGLOAD", "G.OGSTOR", "GP.OGSTOR", "G.ONDEMAND", "GP.ONDEMAND", "G.OUTPUT",
            "GP.OUTPUT", "G.PRR", "GP.PRR", "G.PUTE", "GP.PUTE", "G.RDMSG", "GP.RDMSG", "GP.READ", "G.REQ", "GP.REQ",
            "G.RIRCV", "GP.RIRCV", "G.RIRD", "GP.RIRD", "G.RISEND", "GP.RISEND", "G.RIWT", "GP.RIWT", "G.RLPASET", "GP.RLPASET",
            "G.SPBUSY", "GP.SPBUSY", "GP.WRITE", "GP.ECPRTCL", "J.CCREQ", "JP.CCREQ", "J.REQ", "JP.REQ", "J.RIRD", "JP.RIRD",
            "J.RIWT", "JP.RIWT", "J.ZNRD", "JP.ZNRD", "J.ZNWR", "JP.ZNWR", "S.2PID", "S.ABS", "S.ADD", "S.AMR",
            "S.AT1", "S.AVE", "S.BC", "S.BPI", "S.BUMP", "S.D", "S.DBND", "S.DED", "S.DIV", "S.DUTY",
            "S.ENG", "S.=", "S.FG", "S.FLT", "S.>=", "S.>", "S.HS", "S.I", "S.IENG", "S.IFG",
            "S.IN", "S.IPD", "S.<=", "S.LIMT", "S.LLAG", "S.LS", "S.<", "S.MID", "S.MOUT", "S.MUL",
            "S.ONF2", "S.ONF3", "S.OUT1", "S.OUT2", "S.PGS", "S.PHPL", "S.PID", "S.PIDP", "S.PSUM", "S.R",
            "S.SEL", "S.SPI", "S.SQR", "S.SUB", "S.SUM", "S.TPC", "S.VLMT1", "S.VLMT2", "TIME2SEC", "TIME2SECP",
            "SORTD", "SP.ECPRTCL", "STR", "STRP", "VAL", "VALP", "Z.ABRST1", "Z.ABRST2", "Z.ABRST3", "Z.ABRST4",
            "Z.MBREQ", "ZP.MBREQ", "Z.MBRW", "ZP.MBRW", "Z.RECVS", "Z.UINI", "ZP.UINI", "ZP.BUFRCV", "ZP.BUFSND", "ZP.CLOSE",
            "ZP.CSET", "ZP.ERRRD", "ZP.OPEN", "ZP.PFWRT", "ZP.PINIT", "ZP.PSTRT1", "ZP.PSTRT2", "ZP.PSTRT3", "ZP.PSTRT4", "ZP.TEACH1",
            "ZP.TEACH2", "ZP.TEACH3", "ZP.TEACH4"
        };

        /// <summary>
        /// 使用可能引数チェックの除外対象の命令名リスト
        /// </summary>
        private List<string> m_UsableExceptCheckArgumentsList = new List<string>() { "BMOV", "BMOVP", "FMOV", "FMOVP" };

        #endregion

        // Jump命令でラベルや、NコードとPコードにまたがるラベルに対するチェックチェック。
        private Entity.Managed.EntityProvider entityProv = new Entity.Managed.EntityProvider();
        private Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory factory = new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory();

        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="labelDB"></param>
        public MilArgumentChecker(LANG.AbstractLabelDatabase labelDB)
        {
            // The single-argument constructor checks in the Normal function mode; use the other
            // constructor when the safety-label rules must see a different mode.
            InitializeChecker(labelDB, ProjectInfo.Project.FunctionMode.Normal);
        }

        /// <summary>
        /// コンストラクタ;ファンクションモード指定版
        /// </summary>
        /// <param name="labelDB"></param>
        public MilArgumentChecker(LANG.AbstractLabelDatabase labelDB, uint functionMode)
        {
            InitializeChecker(labelDB, functionMode);
        }

        /// <summary>
        /// Both constructors call this method. It binds the label database used by every type and
        /// label lookup, builds the translators and the type utility, and zeroes the option bits,
        /// so any lOptionAllowedIntAryInput or IgnoreCheckFunctionMode flag must be set on
        /// m_lCheckerOption after construction.
        /// </summary>
        private void InitializeChecker(LANG.AbstractLabelDatabase labelDB, uint functionMode)
        {
            //チェック用に使うラベルデータベースの設定
            this.m_labelDB = labelDB;
            this.m_tiUtil = new LANG.TypeInfoUtil();

            //変数保持用リストおよび構造体配列長さチェックフラグの初期化
            m_chkArgStrLenList = new List<int>();

            //変換・チェックに利用するユーティリティの初期化
            this.m_v2us = new TR_LANG.VariableToUserStringTranslator(m_labelDB);
            this.m_us2v = new TR_LANG.UserStringToVariableTranslator(m_labelDB);
            this.m_mo2us = new TR_MIL.MilOperatorToUserStringTranslator();

            this.m_lCheckerOption = 0;

            // m_functionMode is read only by the two safety-label checks, which mask it with the
            // Normal and Safety function-mode values.
            this.m_functionMode = functionMode;
        }

        #endregion //constructor

        #region Check APIs

        /// <summary>
        /// 命令語と引数の受け入れチェック
        /// 命令語に対する引数数と引数型のチェックを行う
        /// </summary>
        /// <param name="msIn"></param>
        /// <returns></returns>
        public CHK.ResultSet Check(MIL.MilSequence msIn)
        {
            // A fresh result set is made per call, but m_bCheckFunction is kept in the checker
            // between calls, since only annotations change it.
            CHK.ResultSet results = new CHK.ResultSet();

            // Elements that are neither commands nor annotations are skipped without any check.
            foreach (var mil in msIn.Elements)
            {
                if (mil is MIL.MilCommand)
                {
                    // Commands are checked in sequence order, and the loop breaks on the first
                    // command whose checks leave an error, so later commands are not examined.
                    Check_MilCommand(mil as MIL.MilCommand, ref results);

                    if (results.HasError)
                    {
                        break;
                    }
                }
                else if (mil is MIL.MilAnnotation)
                {
                    // The flag is set on a FunctionStartTag annotation and cleared on a
                    // FunctionEndTag annotation; annotations with any other key leave it
                    // unchanged.
                    if ((mil as MIL.MilAnnotation).Key == MIL.MilDef.FunctionStartTag)
                    {
                        m_bCheckFunction = true;
                    }
                    else if ((mil as MIL.MilAnnotation).Key == MIL.MilDef.FunctionEndTag)
                    {
                        m_bCheckFunction = false;
                    }
                }
            }

            return results;
        }

        #endregion //Check APIs

        #region ArgAccepts Validation

        /// <summary>
        /// MILシーケンスの各命令語に含まれる引数毎の型チェックを行う
        /// </summary>
        /// <param name="checkMC"></param>
        /// <param name="results"></param>
        private void Check_MilCommand(MIL.MilCommand checkMC, ref CHK.ResultSet results)
        {
            // 命令語から命令名文字列を取得する
            string opName = m_mo2us.Translate(checkMC.Operator);
            // ユーザファンクションは、継続チェックのみ
            if (m_FUNCALL_OpName == opName)
            {
                // A command whose operator name is FUNCALL gets none of the argument checks; the
                // method returns with results untouched and the loop in Check moves on.
                return;
            }

            //命令毎の引数情報取得
            MIL.MilArgSpec[] argSpecs = checkMC.Operator.ArgSpecs;

            //命令毎の渡された引数情報の取得
            var argInputs = checkMC.Args;
            // Every error recorded for this command carries this source location.
            LANG.AbsoluteLocation sourceLoc = ((MIL.MilFrontEndElement)checkMC).SourceLocation;

            //命令の引数の個数のチェック
            Check_ArgNum(ref opName, ref argSpecs, ref argInputs, ref sourceLoc, ref results);

            // The argument count must match before the type check, because Check_ArgAccepts reads
            // argSpecs at each input's position and relies on the two lengths being equal.
            if (results.HasError)
            {
                return;
            }

            //引数の受け入れ型定義チェック
            Check_ArgAccepts(ref argSpecs, ref argInputs, opName, ref sourceLoc, ref results);

            // Check_ArgAccepts must run before Check_ArgCombination, because it clears and refills
            // the string-length list that the combination check compares.
            if (results.HasError)
            {
                return;
            }

            //引数の組み合わせチェック
            //構造体タイプの引数の配列長さをチェックする
            Check_ArgCombination(ref sourceLoc, ref results);

            if (results.HasError)
            {
                return;
            }

            // Jump命令、NコードとPコードにまたがるラベルに対するチェック
            Check_PointerLabel(checkMC, ref argInputs, ref sourceLoc, ref results);
            // The pointer-label check runs last, so its error can only appear once the command has
            // passed every argument check.
            if (results.HasError)
            {
                return;
            }
        }

        /// <summary>
        /// ポインタラベルに対するチェック（JUMP命令など）
        /// </summary>
        /// <param name="checkMC"></param>
        /// <param name="argInputs"></param>
        /// <param name="sourceLoc"></param>
        /// <param name="results"></param>
        private void Check_PointerLabel(MIL.MilCommand checkMC, ref List<MIL.MilCommandArg> argInputs, ref LANG.AbsoluteLocation sourceLoc, ref CHK.ResultSet results)
        {
            // Only commands with the Pointer operator and exactly one argument are examined; any
            // other command returns with results unchanged.
            if (MIL.MilOperator.Pointer != checkMC.Operator.Operator)
            {
                return;
            }

            if(argInputs.Count != 1)
            {
                return;
            }

            LANG.Variable check = (argInputs[0] as MIL.MilVariableArg).Variable;

            // While the variable is a member access, it is replaced with its Block, and an
            // array-element block with its Array, so the label looked up is the outermost block; a
            // null block or array ends the check with no error.
            while(check is LANG.InstanceMember)
            {
                check = (check as LANG.InstanceMember).Block;
                if(null == check)
                {
                    return;
                }
                if(check is LANG.ArrayMember)
                {
                    check = (check as LANG.ArrayMember).Array;
                    if (null == check)
                    {
                        return;
                    }
                }
                
            }

            LANG.LabelInfo info = GetLabelInfo(check);

            if(null == info)
            {
                return;
            }

            // A project-domain label used here is an error only when the POU holding the command
            // has a parent element whose type derives from the FbPou type.
            if(LANG.DomainType.Project == info.DomainInfo.Type)
            {
                LANG.PouId pid = sourceLoc.PouLocation.PouId as LANG.PouId;

                // The POU element is found through the entity provider created with the checker,
                // using the element id from the command's source location.
                IElement elm = entityProv.FindElement(pid.ElementId);

                if (entityProv.IsDerived(elm.Parent.Type, ProjectInfo.Project.Types.FbPou))
                {
                    results.Reset();
                    results.RecordError(new CHK.Result(CHK.CheckerErrorCode.GlobalPointerLabelForFunctionBlockErr, null, true, false, sourceLoc));
                }
            }
        }

        /// <summary>
        /// 命令語に対して指定した引数数が命令語の定義に合致するかどうかのチェックを行う
        /// </summary>
        /// <param name="checkMIL"></param>
        /// <param name="results"></param>
        private void Check_ArgNum(ref string opName, ref MIL.MilArgSpec[] argSpecs, ref List<MIL.MilCommandArg> argInputs, ref LANG.AbsoluteLocation sourceLoc, ref CHK.ResultSet results)
        {
            // On a mismatch, the error message carries the operator name and the expected count;
            // for example, a two-argument operator given three arguments reports the name and "2".
            if (argSpecs.Count() != argInputs.Count())
            {
                results.Reset();
                results.RecordError(new CHK.Result(CHK.CheckerErrorCode.NumberOfArgErr, null, true, false, sourceLoc, new List<string>() { opName, argSpecs.Count().ToString() }));
                return;
            }
        }

        /// <summary>
        /// 引数の受け入れ定義チェック
        /// 定義：数値受け入れンテナに予め受け入れ可能な変数を積んでおき、入力値をそこで弾く
        /// </summary>
        /// <param name="checkMIL"></param>
        /// <param name="results"></param>
        private void Check_ArgAccepts(ref MIL.MilArgSpec[] argSpecs, ref List<MIL.MilCommandArg> argInputs, string opName, 
            ref LANG.AbsoluteLocation sourceLoc, ref CHK.ResultSet results)
        {
            //チェック用に構造体配列長さチェック用のフラグを下ろしておく;GXW3_4_0_0004009697_00 の対応
            m_chkArgStrLenList.Clear();

            //使用可能引数チェックを行うかどうか;isCheckArguments=true:使用可能引数チェックを行う
            bool isCheckArguments = false;
            // LocalIsCheckArguments decides whether the arguments of this operator are checked at
            // all and sets isCheckArguments. A false return skips every per-argument check and
            // leaves the string-length list empty, so Check_ArgCombination passes. When
            // isCheckArguments is true, type failures are reported as UsableArgCheckArgTypeErr
            // instead of ArgTypeErr.
            if (LocalIsCheckArguments(argInputs, opName, ref isCheckArguments) == false)
            {
                return;
            }

            // Each argument is paired with the spec at the same index. Every type failure returns
            // at once, so at most one ArgTypeErr or UsableArgCheckArgTypeErr is recorded per
            // command, while dummy-device warnings and DiffArgTypeRange entries let the loop
            // continue.
            for (var i = 0; i < argInputs.Count; i++)
            {
                //命令毎の渡された引数情報の取得
                MIL.MilVariableArg inVarInfo = argInputs[i] as MIL.MilVariableArg;

                //チェック対象が一時ラベルの場合には無条件でOKとする(チェック対象外);GXW3_4_0_0004009012_00 の対応
                if (inVarInfo.Variable is LANG.TempLabel)
                {
                    // A temporary label skips every check for its argument, including the detail,
                    // type and string-length steps.
                    continue;
                }

                //引数を名前として認識し、その型情報を得る
                LANG.TypeInfo tiInput = m_tiUtil.GetTypeInfo(inVarInfo.Variable, m_labelDB);

                // Dummy devices skip the detail and type checks entirely. When IsM2GProject is
                // true, the error ends the argument loop; otherwise a warning is recorded and the
                // loop goes on. IsM2GProject opens a project lookup each time a dummy device is
                // met.
                if (LANG.VariableType.DUMMYDEVICE == tiInput.Type)
                {
                    //ダミーデバイスはM2Gシリーズのプロジェクトではエラー、それ以外は警告とする
                    if (IsM2GProject())
                    {
                        results.RecordError(new CHK.Result(CHK.CheckerErrorCode.DummyDeviceError, null, true, true, sourceLoc, new List<string>() {
                            GetTargetName(inVarInfo.Variable)
                        }));
                        return;
                    }
                    results.RecordError(new CHK.Result(CHK.CheckerErrorCode.DummyDeviceWarning, null, true, false, sourceLoc, new List<string>() {
                        GetTargetName(inVarInfo.Variable)
                    }));
                }
                else
                {
                    //最小要求数の取得
                    int iMinReq = argSpecs[i].MinimumRequired;

                    //引数の詳細チェック
                    Check_VariableDetail(ref inVarInfo.Variable, ref tiInput, ref iMinReq, ref sourceLoc, ref results);

                    // Any error left by the detail walk ends the argument loop before type
                    // matching starts.
                    if (results.HasError)
                    {
                        //break loop loop
                        return;
                    }

                    // 引数がシステム構造体かどうかをチェックして受け入れ定義と照合する
                    if (-1 == iMinReq && tiInput.Dimensions.Count() == 0 && IsSystemStructure(ref tiInput))
                    {
                        // The system-structure path applies only when the spec has no minimum
                        // element count (-1) and the argument has no dimensions. A TIMER argument,
                        // for instance, passes if the spec accepts the device type of TS, TC or
                        // TN, or TIMER itself, and it then skips the remaining type steps.
                        if (false == AcceptsSystemSt(ref inVarInfo.Variable, ref tiInput, ref argSpecs[i].Type))
                        {
                            //変数が受け入れ定義に一致しない場合は引数型エラーとみなす
                            if (isCheckArguments) //使用可能引数チェック
                            {
                                RecordUsableArgCheckArgTypeErr(ref inVarInfo.Variable, ref sourceLoc, ref results);
                                return;
                            }
                            RecordArgTypeErr(ref inVarInfo.Variable, ref sourceLoc, ref results);
                            return;
                        }
                        continue;
                    }

                    // 対象入力値がANY型の場合、受入れ定義部の方で受入れ型をチェック
                    if (LANG.VariableTypeHelper.IsANY(ref tiInput.Type))
                    {
                        // An ANY-typed input passes when its type set and the spec's type set
                        // share at least one member; a null or empty intersection is a type error.
                        List<LANG.VariableType> iTypes = LANG.VariableTypeHelper.Intersect(tiInput.Type, argSpecs[i].Type);
                        if ((iTypes != null) && (iTypes.Count != 0))
                        {
                            continue;
                        }
                        if (isCheckArguments) //使用可能引数チェック
                        {
                            RecordUsableArgCheckArgTypeErr(ref inVarInfo.Variable, ref sourceLoc, ref results);
                            return;
                        }
                        RecordArgTypeErr(ref inVarInfo.Variable, ref sourceLoc, ref results);
                        return;
                    }

                    //配列文字列の長さチェック用データの格納
                    SaveCheckArgInfo(ref tiInput);

                    //引数検査サブルーチン
                    LANG.VariableType inType = tiInput.Type;

                    // When the spec is an array type or the input is declared with dimensions, the
                    // input is compared as its array type; otherwise its own type is used
                    // directly.
                    if (LANG.VariableTypeHelper.IsArray(argSpecs[i].Type) || (tiInput.Dimensions.Count() > 0))
                    {
                        inType = LANG.VariableTypeHelper.getArrayType(tiInput.Type);
                    }

                    if (!(Accepts(ref inVarInfo.Variable, ref inType, ref argSpecs[i].Type)))
                    {
                        // The second attempt compares the basic type, or the structure type when
                        // the type info is a SystemStructTypeInfo, so an input whose array form
                        // fails can still match a spec written for that type.
                        LANG.VariableType iType;
                        if (!(tiInput is LANG.SystemStructTypeInfo))
                        {
                            iType = LANG.VariableTypeHelper.getBasicType(inType);
                        }
                        else
                        {
                            iType = (tiInput as LANG.SystemStructTypeInfo).SystemStructType;
                        }
                        //変数がシステム構造体ならばアドレスに合致しているか検査する
                        if (!(Accepts(ref inVarInfo.Variable, ref iType, ref argSpecs[i].Type)))
                        {
                            //AnyInt* to Int16* is ok
                            if (lOptionAllowedIntAryInput == (m_lCheckerOption & lOptionAllowedIntAryInput))
                            {
                                // With the lOptionAllowedIntAryInput bit set, a WORD array element
                                // or an INT_ARRAY input is accepted wherever the spec accepts
                                // WDEVICE or STRING, and it skips the sign and type errors below.
                                if (((inVarInfo.Variable is LANG.ArrayMember) && (tiInput.Type == LANG.VariableType.WORD))
                                    || (inType == LANG.VariableType.INT_ARRAY))
                                {
                                    if (LANG.VariableTypeHelper.Accepts(argSpecs[i].Type, LANG.VariableType.WDEVICE) ||
                                        LANG.VariableTypeHelper.Accepts(argSpecs[i].Type, LANG.VariableType.WDEVICE) ||
                                        LANG.VariableTypeHelper.Accepts(argSpecs[i].Type, LANG.VariableType.WDEVICE) ||
                                        LANG.VariableTypeHelper.Accepts(argSpecs[i].Type, LANG.VariableType.STRING))
                                    {
                                        continue;
                                    }
                                }
                            }

                            string varName = GetTargetName(inVarInfo.Variable);
                            // getDiffSignedType maps the input type to a counterpart type. If that
                            // counterpart fits the spec and is not UINT, the mismatch is recorded
                            // as DiffArgTypeRange and the loop continues; any other mismatch ends
                            // the loop with a type error.
                            LANG.VariableType diffType = LANG.VariableTypeHelper.getDiffSignedType(tiInput.Type);
                            if ((LANG.VariableType.UINT != diffType) && //GXW3_4_0_0004018715_00の対応
                                (LANG.VariableTypeHelper.Accepts(diffType, argSpecs[i].Type)))
                            {
                                results.RecordError(new CHK.Result(CHK.CheckerErrorCode.DiffArgTypeRange, null, true, false, sourceLoc, new List<string>() {
                                    varName}));
                            }
                            else
                            {
                                if (isCheckArguments) //使用可能引数チェック
                                {
                                    RecordUsableArgCheckArgTypeErr(ref inVarInfo.Variable, ref sourceLoc, ref results);
                                    return;
                                }
                                RecordArgTypeErr(ref inVarInfo.Variable, ref sourceLoc, ref results);
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 引数型エラーをセットする共通処理
        /// </summary>
        /// <param name="checkVar"></param>
        /// <param name="sourceLoc"></param>
        /// <param name="results"></param>
        private void RecordArgTypeErr(ref LANG.Variable checkVar,
                                      ref LANG.AbsoluteLocation sourceLoc,
                                      ref CHK.ResultSet results)
        {
            // This path is shared by every plain argument-type failure; the message argument is
            // the name that GetTargetName gives the offending variable.
            string varName;
            varName = GetTargetName(checkVar);

            results.Reset();
            results.RecordError(new CHK.Result(CHK.CheckerErrorCode.ArgTypeErr, null, true, false, sourceLoc, new List<string>()
            { varName }));
        }

        /// <summary>
        /// 引数が型情報ASに一致するかどうか
        /// checkVarがStringConstならASの検査を文字列定数用に変化
        /// </summary>
        /// <param name="checkVar"></param>
        /// <param name="inputType"></param>
        /// <param name="specType"></param>
        /// <returns></returns>
        private bool Accepts(ref LANG.Variable checkVar, ref LANG.VariableType inputType, ref LANG.VariableType specType)
        {
            // For a string constant, when the spec accepts STRING, the input type is tested only
            // against STRING rather than against the full spec type.
            if (checkVar is LANG.StringConst && LANG.VariableTypeHelper.Accepts(specType, LANG.VariableType.STRING))
            {
                return LANG.VariableTypeHelper.Accepts(inputType, LANG.VariableType.STRING);
            }
            else
            {
                return LANG.VariableTypeHelper.Accepts(inputType, specType);
            }
        }

        /// <summary>
        /// システム構造体かどうか
        /// </summary>
        /// <param name="tiInput"></param>
        /// <returns></returns>
        private bool IsSystemStructure(ref LANG.TypeInfo tiInput)
        {
            //システム構造体化を確認
            if (tiInput is LANG.SystemStructTypeInfo)
            {
                // Either a SystemStructTypeInfo or a plain type that VariableTypeHelper classifies
                // as a system structure counts; GetSystemStVariableType picks the matching type
                // value for each of the two cases.
                return true;
            }

            if (LANG.VariableTypeHelper.IsSystemStructure(tiInput.Type))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// システム構造体型を返却する
        /// </summary>
        /// <param name="tiInput"></param>
        /// <returns></returns>
        private LANG.VariableType GetSystemStVariableType(ref LANG.Variable checkVar, ref LANG.TypeInfo tiInput)
        {
            //システム構造体化を確認
            if (tiInput is LANG.SystemStructTypeInfo)
            {
                // For a SystemStructTypeInfo, the structure type comes from the info; otherwise
                // the plain Type already holds the structure type that IsSystemStructure
                // recognised.
                return (tiInput as LANG.SystemStructTypeInfo).SystemStructType;
            }

            return tiInput.Type;
        }

        /// <summary>
        /// システム構造体指定対応関数
        /// </summary>
        /// <param name="checkVar"></param>
        /// <param name="tiInput"></param>
        /// <param name="specType"></param>
        /// <returns></returns>
        private bool AcceptsSystemSt(ref LANG.Variable checkVar, ref LANG.TypeInfo tiInput, ref LANG.VariableType specType)
        {
            try
            {
                // The structure type is the key into m_ConvSytetemStructure. The three device
                // symbols of its row are tried in turn against the spec, and then the structure
                // type itself. Any exception inside the try, including one for a type with no row
                // in the table, makes the method return true, so the argument is accepted.
                LANG.VariableType type = GetSystemStVariableType(ref checkVar, ref tiInput);

                if (LANG.VariableTypeHelper.Accepts(LANG.DeviceType.GetType(m_ConvSytetemStructure[type].Item1), specType))
                {
                    return true;
                }
                else if (LANG.VariableTypeHelper.Accepts(LANG.DeviceType.GetType(m_ConvSytetemStructure[type].Item2), specType))
                {
                    return true;
                }
                else if (LANG.VariableTypeHelper.Accepts(LANG.DeviceType.GetType(m_ConvSytetemStructure[type].Item3), specType))
                {
                    return true;
                }

                if (LANG.VariableTypeHelper.Accepts(type, specType))
                {
                    return true;
                }

            }
            catch
            {
                return true;
            }

            // This is reached only when none of the row's device types, nor the structure type
            // itself, fits the spec.
            return false;
        }

        /// <summary>
        /// 引数値の詳細チェック;多次元配列の範囲ダブルチェックに対応:GXW3_4_0_0004009376_00
        /// </summary>
        /// <param name="checkMIL"></param>
        /// <param name="results"></param>
        private void Check_VariableDetail(ref LANG.Variable checkVar, ref LANG.TypeInfo tiInput, ref int iMinReq, ref LANG.AbsoluteLocation sourceLoc, ref CHK.ResultSet results)
        {
            // The plain overload passes true, which turns on the minimum-size and dimension-count
            // checks for the top-level variable.
            Check_VariableDetail(true, ref checkVar, ref tiInput, ref iMinReq, ref sourceLoc, ref results);
        }

        /// <summary>
        /// 引数値の詳細チェック;多次元配列の範囲ダブルチェックに対応:GXW3_4_0_0004009376_00
        /// </summary>
        /// <param name="checkMIL"></param>
        /// <param name="results"></param>
        private void Check_VariableDetail(bool isInstanceMember, ref LANG.Variable checkVar, ref LANG.TypeInfo tiInput, ref int iMinReq, ref LANG.AbsoluteLocation sourceLoc, ref CHK.ResultSet results)
        {
            //undefined labelのチェック
            if (HasUndefinedVariable(checkVar))
            {
                // Undefined labels anywhere in the tree are reported before any other detail
                // check, and the message names the whole argument.
                results.Reset();
                results.RecordError(new CHK.Result(CHK.CheckerErrorCode.UndefinedLabel, null, true, false, sourceLoc, new List<string>() {
                    GetTargetName(checkVar)
                }));
                return;
            }

            if (checkVar is LANG.DefinedLabel)
            {
                // A defined label ends the recursion, and isInstanceMember becomes the flag that
                // turns on its minimum-size check.
                Check_DefinedLabel(checkVar as LANG.DefinedLabel, isInstanceMember, ref tiInput, ref iMinReq, ref sourceLoc, ref results);
                return;
            }
            else if (checkVar is LANG.ArrayMember)
            {
                // An array element is first checked at its own level for dimension count and index
                // ranges. The recursion then continues into the array variable and each index
                // expression, so an index such as B[5] inside A[B[5]] is also checked.
                Check_ArrayMember(checkVar as LANG.ArrayMember, isInstanceMember, ref sourceLoc, ref results);

                if ((checkVar as LANG.ArrayMember).Array != null)
                {
                    Check_VariableDetail(isInstanceMember, ref(checkVar as LANG.ArrayMember).Array, ref tiInput, ref iMinReq, ref sourceLoc, ref results);
                }

                // The index list may be null, in which case only the array variable is walked.
                if ((checkVar as LANG.ArrayMember).Indices != null)
                {
                    int idxCnt = (checkVar as LANG.ArrayMember).Indices.Count();
                    for (int i = 0; i < idxCnt; ++i)
                    {
                        // Indices are checked with the same type info and minimum count as the
                        // whole argument, so a defined-label index also gets the minimum-size test
                        // while the flag is set.
                        Check_VariableDetail(isInstanceMember, ref (checkVar as LANG.ArrayMember).Indices[i], ref tiInput, ref iMinReq, ref sourceLoc, ref results);
                    }
                }
                return;
            }
            //デバイズインスタンスの場合);FBインスタンス含む
            else if (checkVar is LANG.InstanceMember)
            {
                // デバイスインスタンスのブロック部がインスタンスドデバイスだった場合で外部アクセスが禁止されているデバイスならエラー
                Check_FBMemberExternalAccess(checkVar as LANG.InstanceMember, ref sourceLoc, ref results);

                // デバイスインスタンスブロック部のチェック
                Check_InstanceBlock((checkVar as LANG.InstanceMember).Block, ref sourceLoc, ref results);

                //ArrayMemberの場合;INST.LABEL[0].x等
                if (((checkVar as LANG.InstanceMember).Block as LANG.ArrayMember) != null)
                {
                    // For a block written like INST.LABEL[0].x, the element is checked with the
                    // dimension-count test forced on, whatever the incoming flag.
                    Check_ArrayMember((checkVar as LANG.InstanceMember).Block as LANG.ArrayMember, true, ref sourceLoc, ref results);
                }

                // ブロック部がデバイスインスタンスの場合に、Block、Member、の順でチェックする再帰呼び出し
                Check_VariableDetail(false, ref(checkVar as LANG.InstanceMember).Block, ref tiInput, ref iMinReq, ref sourceLoc, ref results);

                // The block is walked with the flag false, so a block's array size is never
                // compared with the argument's minimum count; the member inherits the caller's
                // flag.
                if ((checkVar as LANG.InstanceMember).Member != null)
                {
                    // メンバ部はisInstanceMemberを引き継いでチェックする
                    Check_VariableDetail(isInstanceMember, ref(checkVar as LANG.InstanceMember).Member, ref tiInput, ref iMinReq, ref sourceLoc, ref results);
                }
            }
            else if (checkVar is LANG.ModifiedVariable)
            {
                if ((checkVar as LANG.ModifiedVariable).Base != null)
                {
                    // The base of a modified variable goes through the plain overload, which sets
                    // the flag back to true instead of inheriting it.
                    Check_VariableDetail(ref (checkVar as LANG.ModifiedVariable).Base, ref  tiInput, ref  iMinReq, ref  sourceLoc, ref  results);
                }
                return;
            }
        }

        /// <summary>
        /// 引数値の詳細チェック;インスタンスの乗る親;
        /// 引数値のブロック部に入る変数がインスタンスならば即座にチェックアウト
        /// </summary>
        /// <param name="checkMIL"></param>
        /// <param name="results"></param>
        private void Check_InstanceBlock(LANG.Variable var, ref LANG.AbsoluteLocation sourceLoc, ref CHK.ResultSet results)
        {
            if (var is LANG.InstanceMember)
            {
                // Both sides of a nested member access are walked. Only a defined label met along
                // the way can fail, and an array element stops the walk because its indexing is
                // checked by Check_ArrayMember.
                Check_InstanceBlock((var as LANG.InstanceMember).Block, ref sourceLoc, ref results);
                Check_InstanceBlock((var as LANG.InstanceMember).Member, ref sourceLoc, ref results);

                return;
            }
            else if (var is LANG.ArrayMember)
            {
                return;
            }
            else if (var is LANG.DefinedLabel)
            {
                // A block that names an array label without an index is an error, and the message
                // reports the label's dimension count; for example, a two-dimensional label used
                // as ARR.x reports "2".
                LANG.LabelInfo info = GetLabelInfo(var);

                if (null == info)
                {
                    return;
                }

                //配列定義はチェックアウト
                if (1 <= info.LabelType.Dimensions.Count())
                {
                    results.Reset();
                    results.RecordError(new CHK.Result(CHK.CheckerErrorCode.ArrayDimErr, null, true, false, sourceLoc, new List<string>() {
                        info.LabelType.Dimensions.Count().ToString()
                    }));
                }
                return;
            }
        }

        /// <summary>
        /// インスタンスメンバに対して子がFBかどうかのチェックを行う;指定した値が一致したら抜ける仕様
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="sourceLoc"></param>
        /// <param name="results"></param>
        private void Check_FBMemberExternalAccess(LANG.InstanceMember instance, ref LANG.AbsoluteLocation sourceLoc, ref CHK.ResultSet results)
        {
            // An array-element block such as FBARR[1] is reduced to its array label, so the FB
            // type is read from the label's declaration.
            LANG.Variable block = instance.Block;
            if (instance.Block is LANG.ArrayMember)
            {
                block = (instance.Block as LANG.ArrayMember).Array;
            }
            LANG.Variable member = instance.Member;

            LANG.LabelInfo info = GetLabelInfo(block);

            if (null == info)
            {
                return;
            }

            // Only FB-typed blocks are checked; other blocks, and blocks with no label info, pass.
            if (LANG.VariableType.FB != info.VariableType)
            {
                return;
            }

            // A member whose label info is not a MemberLabelInfo passes without an access check.
            info = GetLabelInfo(member);
            LANG.MemberLabelInfo memberInfo = info as LANG.MemberLabelInfo;

            // Any member with an access modifier other than Public cannot be reached from outside
            // the FB.
            if ((null != memberInfo) && memberInfo.AccessModifier != LANG.AccessModifier.Public)
            {
                results.Reset();
                results.RecordError(new CHK.Result(CHK.CheckerErrorCode.MemberAccessErr, null, true, false, sourceLoc));
            }
        }

        /// <summary>
        /// 定義ラベルを引数に持つ単純デバイスの詳細チェック
        /// </summary>
        /// <param name="checkVar"></param>
        /// <param name="results"></param>
        private void Check_DefinedLabel(LANG.DefinedLabel checkVar, ref LANG.TypeInfo tiInput, ref int iMinReq, ref LANG.AbsoluteLocation sourceLoc, ref CHK.ResultSet results)
        {
            // The plain overload turns the minimum-size check on.
            Check_DefinedLabel(checkVar, true, ref tiInput, ref iMinReq, ref sourceLoc, ref results);
        }

        /// <summary>
        /// 定義ラベルを引数に持つ単純デバイスの詳細チェック
        /// </summary>
        /// <param name="checkVar"></param>
        /// <param name="results"></param>
        private void Check_DefinedLabel(LANG.DefinedLabel checkVar, bool isInstanceBlock, ref LANG.TypeInfo tiInput, ref int iMinReq, ref LANG.AbsoluteLocation sourceLoc, ref CHK.ResultSet results)
        {
            //定義ラベル情報の取得
            LANG.LabelInfo info = GetLabelInfo(checkVar);

            if (null == info)
            {
                return;
            }
            //ブロック部チェックフラグ
            if (isInstanceBlock)
            {
                //配列サイズチェック
                int cnt = info.LabelType.Dimensions.Count();

                // The total here is the product of the dimension sizes, so a 3x4
                // array counts as 12 against the minimum required.
                Int64 iTotalSize = (0 == cnt) ? 0 : 1;
                // A label with no dimensions totals 0 and so fails any minimum of 1 or more, while
                // a minimum of -1 turns the test off. For example, a minimum of 16 with an
                // ARRAY[0..9] label gives 10 < 16, so the label name and "16" are reported.
                for (int i = 0; i < cnt; i++)
                {
                    iTotalSize *= info.LabelType.Dimensions[i].Size;
                }
                if ( -1 != iMinReq && iTotalSize < iMinReq)
                {
                    //シンタックス違反
                    results.Reset();
                    results.RecordError(new CHK.Result(CHK.CheckerErrorCode.FewNumArrayDim, null, true, false, sourceLoc, new List<string>() {
                        info.Name,
                        iMinReq.ToString()
                    }));
                    return;
                }
            }
            //安全ラベル・通常ラベルの参照チェック
            if (!CheckSafetyLabelFromNormal(info))
            {
                // The two safety-label rules run in turn, each with its own error code, and the
                // first failure ends the detail check for this label.
                results.Reset();
                results.RecordError(new CHK.Result(CHK.CheckerErrorCode.NormalGlobalLabelFromSafetyProgramErr, null, true, false, sourceLoc));
                return;
            }
            if (!CheckSafetyLabelFromSafety(info))
            {
                results.Reset();
                results.RecordError(new CHK.Result(CHK.CheckerErrorCode.SafetyGlobalLabelFromNormalProgramErr, null, true, false, sourceLoc));
                return;
            }

            // The digit check runs only when the label's Persistence is zero and the argument type
            // is REAL or LREAL. It splits the label's constant text at '.' and compares the length
            // of the integer part with m_iRealDigit (6) or m_iLRealDigit (14). For example, a REAL
            // constant "1234567.5" has a 7-character integer part, 7 > 6, so DigitNumErr is
            // recorded with 7 and 15 as message arguments and without a reset.
            if (0 == info.Persistence)
            {
                int chkCnt = 0;
                if (LANG.VariableType.REAL == tiInput.Type)
                {
                    chkCnt = m_iRealDigit;
                }
                else if (LANG.VariableType.LREAL == tiInput.Type)
                {
                    chkCnt = m_iLRealDigit;
                }

                if (chkCnt != 0)
                {
                    var sp = info.Constant.Split(new char[] { '.' });
                    if (0 < sp.Count())
                    {
                        if (chkCnt < sp[0].Length)
                        {
                            results.RecordError(new CHK.Result(CHK.CheckerErrorCode.DigitNumErr, null, true, false, sourceLoc, new List<string>() {
                                (m_iRealDigit + 1).ToString(),
                                (m_iLRealDigit + 1).ToString()
                            }));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 通常ドメインから安全ラベルの参照を規制する:GXW3_4_0_0004009922_00の対2応
        /// Normal→ラベルOK
        /// Safety→NG
        /// IgnoreCheck:Safetyは常にOKとして扱う
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private bool CheckSafetyLabelFromNormal(LANG.LabelInfo info)
        {
            // Setting the IgnoreCheckFunctionMode bit (2) in m_lCheckerOption turns off both this
            // rule and the safety-side rule; labels in the Program domain are also exempt.
            long option = IgnoreCheckFunctionMode & m_lCheckerOption;
            if (IgnoreCheckFunctionMode == option)
            {
                return true;
            }

            //ローカルドメインのラベルはチェック対象外
            if (LANG.DomainType.Program == info.DomainInfo.Type)
            {
                return true;
            }
            // The rule fails only when every bit of the Normal function-mode value is set in
            // m_functionMode and the label's mode is Normal; every other combination passes.
            uint func = m_functionMode & ProjectInfo.Project.FunctionMode.Normal;
            
            if (ProjectInfo.Project.FunctionMode.Normal == func && LANG.LabelMode.Normal == info.Mode)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 安全ドメインからラベルを参照する際の規制
        /// Safety→ラベルOK
        /// Normal→NG
        /// IgnoreCheck:Safetyは常にOKとして扱う
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private bool CheckSafetyLabelFromSafety(LANG.LabelInfo info)
        {
            long option = IgnoreCheckFunctionMode & m_lCheckerOption;
            if (IgnoreCheckFunctionMode == option)
            {
                return true;
            }

            //ローカルドメインのラベルはチェック対象外
            if (LANG.DomainType.Program == info.DomainInfo.Type)
            {
                return true;
            }

            // When every Safety bit is set in the function mode, a label in Safety or None mode
            // passes only if its element, or one of its ancestors, has one of the four library
            // file names below, compared without case. A label with no LabelId, or whose element
            // is not found, also passes.
            uint func = m_functionMode & ProjectInfo.Project.FunctionMode.Safety;
            if (ProjectInfo.Project.FunctionMode.Safety == func)
            {
                if ((LANG.LabelMode.Safety == info.Mode || LANG.LabelMode.None == info.Mode))
                {
                    LANG.LabelId labelId = info.LabelId as LANG.LabelId;
                    if (null == labelId)
                    {
                        return true;
                    }
                    IElement element = entityProv.FindElement(labelId.ElementId);
                    if (null == element)
                    {
                        return true;
                    }
                    // The walk follows Parent links until it reaches null, so a label declared
                    // anywhere under a library file element is accepted.
                    while (null != element)
                    {
                        //スタンダードライブラリのとき
                        if (String.Compare(element.Name, "SlibFunFile", true, GXW3CultureInfo.CurrentCulture) == 0 ||
                            String.Compare(element.Name, "MlibFunFile", true, GXW3CultureInfo.CurrentCulture) == 0 ||
                            String.Compare(element.Name, "SlibFbFile", true, GXW3CultureInfo.CurrentCulture) == 0 ||
                            String.Compare(element.Name, "MlibFbFile", true, GXW3CultureInfo.CurrentCulture) == 0)
                        {
                            return true;
                        }
                        element = element.Parent;
                    }

                    return false;
                }
            }

            // Labels in Normal mode pass this rule, and so does every label when the Safety bits
            // are not all set.
            return true;
        }

        /// <summary>
        /// 配列引数の詳細チェック
        /// </summary>
        /// <param name="checkVar"></param>
        /// <param name="sourceLoc"></param>
        /// <param name="results"></param>
        private void Check_ArrayMember(LANG.ArrayMember checkVar, ref LANG.AbsoluteLocation sourceLoc, ref CHK.ResultSet results)
        {
            // The plain overload turns the dimension-count check on; nested array indices are
            // checked through it.
            Check_ArrayMember(checkVar, true, ref sourceLoc, ref results);
        }

        /// <summary>
        /// 配列引数の詳細チェック
        /// </summary>
        /// <param name="checkVar"></param>
        /// <param name="sourceLoc"></param>
        /// <param name="results"></param>
        private void Check_ArrayMember(LANG.ArrayMember checkVar, bool isInstanceMemeber, ref LANG.AbsoluteLocation sourceLoc, ref CHK.ResultSet results)
        {
            // 配列ラベルの情報の取得
            LANG.LabelInfo info = GetLabelInfoArray(checkVar);
            // GetLabelInfoArray digs through array and member wrappers to the declared label, and
            // when no label info is found nothing is checked.
            if (null == info)
            {
                return;
            }
            int cnt = info.LabelType.Dimensions.Count();

            //定義領域が配列型でなければエラー
            if (0 == cnt)
            {
                results.Reset();
                results.RecordError(new CHK.Result(CHK.CheckerErrorCode.NotArrayType, null, true, false, sourceLoc, new List<string>()
                {
                    info.Name
                }));
                return;
            }

            //配列の次元数に一致しているかどうか:ブロック部チェックフラグが立っていたらチェック
            if (isInstanceMemeber && cnt != checkVar.Indices.Count())
            {
                // With the flag on, the index count must equal the declared dimension count, so
                // ARR[1] on a two-dimensional label reports "2". With the flag off, fewer indices
                // are allowed, and the per-dimension check skips dimensions that have no index.
                results.Reset();
                results.RecordError(new CHK.Result(CHK.CheckerErrorCode.ArrayDimErr, null, true, false, sourceLoc, new List<string>()
                {
                    cnt.ToString()
                }));
                return;
            }
            // Dimensions are checked in order, each against its declared range, and the first
            // error stops the loop.
            for (var iDim = 0; iDim < cnt; iDim++)
            {
                LANG.IndexRange aRange = info.LabelType.Dimensions[iDim];
                Check_ArrayMember_MemberInfo(ref iDim, ref checkVar, ref aRange, ref sourceLoc, ref results);

                if (results.HasError)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 配列引数の詳細チェック時のメンバチェック;引数で指定したDimのみのチェック
        /// </summary>
        /// <param name="iTargetDim"></param>
        /// <param name="checkVar"></param>
        /// <param name="indexInfo"></param>
        /// <param name="sourceLoc"></param>
        /// <param name="results"></param>
        private void Check_ArrayMember_MemberInfo(ref int iTargetDim, ref LANG.ArrayMember checkVar, ref LANG.IndexRange indexInfo, ref LANG.AbsoluteLocation sourceLoc, ref CHK.ResultSet results)
        {
            //対象次元数が超えたら、
            if ((checkVar.Indices.Count() - 1) < iTargetDim)
            {
                // A dimension with no written index is skipped; this can only happen when the
                // dimension-count check was turned off.
                return;
            }

            // A temporary-label index has neither its type nor its value checked.
            if (checkVar.Indices[iTargetDim] is LANG.TempLabel)
            {
                return;
            }

            LANG.VariableType iType = m_tiUtil.GetType(checkVar.Indices[iTargetDim], this.m_labelDB);

            //引数型がシステム生成型の場合エイリアスした場合の型に変換する
            if (LANG.VariableTypeHelper.IsSystemStructure(iType) && checkVar.Indices[iTargetDim] is LANG.Device)
            {
                // A system-structure device used as an index is typed by the third symbol of its
                // m_ConvSytetemStructure row; for example, a TIMER device is typed as TN.
                iType = LANG.DeviceType.GetType(m_ConvSytetemStructure[iType].Item3);
            }

            // The index type must be accepted as INT. The error reports the dimension number
            // counting from 1, so a bad second index reports "2", and it is recorded without a
            // reset.
            if (!(LANG.VariableTypeHelper.Accepts(iType, LANG.VariableType.INT)))
            {
                results.RecordError(new CHK.Result(CHK.CheckerErrorCode.ArrayIndexTypeErr, null, true, false, sourceLoc, new List<string>()
                {
                    (iTargetDim + 1).ToString()
                }));
                return;
            }

            //配列アクセスの最小次元含む場合を除いて引数が配列でない場合は再起しない
            if ((checkVar.Indices[iTargetDim] is LANG.ArrayMember))
            {
                // An index that is itself an array element is checked as a full array access with
                // the flag on, and it gets no range check against this dimension.
                Check_ArrayMember((checkVar.Indices[iTargetDim] as LANG.ArrayMember), ref sourceLoc, ref results);
                return;
            }

            long indexNo = 0;
            // When GetIndexNo returns false, no range test is made for this dimension.
            if (GetIndexNo(ref checkVar.Indices[iTargetDim], out indexNo) == false)
            {
                return;
            }

            // Valid indices run from MinIndex to MinIndex + Size - 1. For example, with MinIndex 1
            // and Size 10, the values 1 to 10 pass, 0 reports ArrayIndexSmall, and 11 reports
            // ArrayIndexLarge because 1 + 10 <= 11.
            long minIndex = indexInfo.MinIndex;
            if (indexNo < minIndex)
            {
                results.Reset();
                results.RecordError(new CHK.Result(CHK.CheckerErrorCode.ArrayIndexSmall, null, true, false, sourceLoc));
                return;
            }
            if ((minIndex + indexInfo.Size) <= indexNo)
            {
                results.Reset();
                results.RecordError(new CHK.Result(CHK.CheckerErrorCode.ArrayIndexLarge, null, true, false, sourceLoc));
                return;
            }
        }

        /// <summary>
        /// チェック対象サイズのデータ型の保持を行う;チェック項目;・配列文字列のサイズ比較用データ格納
        /// </summary>
        /// <param name="typeInfo"></param>
        private void SaveCheckArgInfo(ref LANG.TypeInfo typeInfo)
        {
            //データ型が文字列ならば
            if (typeInfo is LANG.StringTypeInfo)
            {
                //配列ならば
                if (typeInfo.IsArray())
                {
                    // Only string arrays are recorded, one entry per argument, each holding the
                    // Length of its string type info.
                    LANG.StringTypeInfo iTypeInfo = typeInfo as LANG.StringTypeInfo;
                    m_chkArgStrLenList.Add(iTypeInfo.Length);
                }
            }
        }

        /// <summary>
        /// 引数の組み合わせチェック
        /// </summary>
        /// <param name="results"></param>
        private void Check_ArgCombination(ref LANG.AbsoluteLocation sourceLoc, ref CHK.ResultSet results)
        {
            // More than one distinct length among the string-array arguments is an error. Lengths
            // 32 and 32 pass, 32 and 16 fail, and a command with no string-array argument leaves
            // the list empty and passes.
            var IEnur = m_chkArgStrLenList.Distinct();
            if (1 < IEnur.Count())
            {
                results.Reset();
                results.RecordError(new CHK.Result(CHK.CheckerErrorCode.ArrayDiffStrLength, null, true, false, sourceLoc));
                return;
            }
        }

        #endregion

        #region Common function for validate

        /// <summary>
        /// 配列の構造体のラベルを取得する関数
        /// </summary>
        /// <param name="targetVar"></param>
        /// <returns></returns>
        private LANG.LabelInfo GetLabelInfoArray(LANG.Variable targetVar)
        {
            // The method follows Array for an array element and Member for a member access until
            // neither remains, then looks up the label of what is left.
            if(targetVar is LANG.ArrayMember)
            {
                return GetLabelInfoArray((targetVar as LANG.ArrayMember).Array);
            }
            else if(targetVar is LANG.InstanceMember)
            {
                return GetLabelInfoArray((targetVar as LANG.InstanceMember).Member);
            }
            // Any other kind of variable, including a defined label, goes straight to
            // GetLabelInfo.
            return GetLabelInfo(targetVar);
        }

        /// <summary>
        /// ラベルに未定義ラベルを含んでいるかどうか判定する
        /// </summary>
        /// <param name="variable"></param>
        /// <returns></returns>
        public bool HasUndefinedVariable(LANG.Variable variable)
        {
            // The method dispatches on the variable's kind: a plain undefined label is true, and
            // any other kind not listed here is false.
            if(variable is LANG.ArrayMember)
            {
                return HasUndefinedLabel(variable as LANG.ArrayMember);
            }
            if(variable is LANG.InstanceMember)
            {
                return HasUndefinedLabel(variable as LANG.InstanceMember);
            }
            if(variable is LANG.ModifiedVariable)
            {
                return HasUndefinedLabel(variable as LANG.ModifiedVariable);
            }
            if(variable is LANG.UndefinedLabel)
            {
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// FBインスタンス未定義ラベルチェック
        /// </summary>
        /// <param name="instance"></param>
        /// <returns></returns>
        private bool HasUndefinedLabel(LANG.InstanceMember instance)
        {
            LANG.Variable block = instance.Block;
            LANG.Variable member = instance.Member;

            // An undefined label on either side of the member access counts, but only the block
            // side is searched deeper, through nested member accesses and array elements.
            if ((block is LANG.UndefinedLabel) || (member is LANG.UndefinedLabel))
            {
                return true;
            }

            if (block is LANG.InstanceMember)
            {
                return HasUndefinedLabel(block as LANG.InstanceMember);
            }
            else if (block is LANG.ArrayMember)
            {
                return HasUndefinedLabel(block as LANG.ArrayMember);
            }

            return false;
        }

        /// <summary>
        /// ARRAYデバイス未定義ラベルチェック
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        private bool HasUndefinedLabel(LANG.ArrayMember array)
        {
            // An array element is undefined when its array variable is undefined, or when any
            // index is undefined or holds an undefined label inside a modified variable, member
            // access or nested array element. An array variable that is a member access is
            // searched as well.
            if ((array.Array is LANG.UndefinedLabel) || array.Indices.Any(e => ((e is LANG.UndefinedLabel) || ((e is LANG.ModifiedVariable) && HasUndefinedLabel(e as LANG.ModifiedVariable)) || ((e is LANG.InstanceMember) && HasUndefinedLabel(e as LANG.InstanceMember)) || ((e is LANG.ArrayMember) && HasUndefinedLabel(e as LANG.ArrayMember)))))
            {
                return true;
            }

            if ((array.Array is LANG.InstanceMember) && HasUndefinedLabel(array.Array as LANG.InstanceMember))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Variableに付加されたRangeArray、VariableArray用未定義ラベルチェック
        /// </summary>
        /// <param name="modVal"></param>
        /// <returns></returns>
        private bool HasUndefinedLabel(LANG.ModifiedVariable modVal)
        {
            // Modified variables are unwrapped through Base, following nested modifiers, member
            // accesses and array elements.
            if (modVal.Base is LANG.UndefinedLabel)
            {
                return true;
            }

            if (modVal.Base is LANG.ModifiedVariable)
            {
                return HasUndefinedLabel(modVal.Base as LANG.ModifiedVariable);
            }
            else if (modVal.Base is LANG.InstanceMember)
            {
                return HasUndefinedLabel(modVal.Base as LANG.InstanceMember);
            }
            else if (modVal.Base is LANG.ArrayMember)
            {
                return HasUndefinedLabel(modVal.Base as LANG.ArrayMember);
            }

            return false;
        }

        /// <summary>
        /// 使用可能引数の引数型エラーをセットする共通処理
        /// </summary>
        /// <param name="checkMIL"></param>
        /// <param name="results"></param>
        private void RecordUsableArgCheckArgTypeErr(ref LANG.Variable checkVar, 
                                                    ref LANG.AbsoluteLocation sourceLoc, 
                                                    ref CHK.ResultSet results)
        {
            string varName;
            varName = GetTargetName(checkVar);

            // This has the same shape as RecordArgTypeErr but uses the usable-argument error code,
            // which is chosen when LocalIsCheckArguments set isCheckArguments.
            results.Reset();
            results.RecordError(new CHK.Result(CHK.CheckerErrorCode.UsableArgCheckArgTypeErr, null, true, false, sourceLoc, new List<string>() 
            { varName }));
        }
        /// M2Gシリーズのプロジェクトかどうか:TRUEの場合はM2Gシリーズのプロジェクト
        internal static bool IsM2GProject()
        {
            bool bFlag = false;

            // A new EntityProvider is opened and disposed on every call, apart from the checker's
            // own entityProv, which lets the method stay static.
            using (EntityProvider prov = new EntityProvider())
            {
                var proot = prov.FindRoot(m_szRootName);
                if (null != proot)
                {
                    // Only the first Project descendant under the root named by m_szRootName is
                    // checked, and the result is false when that root is not found.
                    IElement[] proj = proot.FindDescendants(ProjectInfo.Project.Types.Project);
                    if (null != proj)
                    {
                        ProjectInfo.Project.IProject project = (ProjectInfo.Project.IProject)proj[0];
                        if ((ProjectInfo.Project.PcSeries.M2GSeries == project.PCSeries))
                        {
                            bFlag = true;
                        }
                    }
                }
            }
            return bFlag;
        }
        #endregion //Common functions for validate

        #region members

        /// <summary>
        /// 実数データの整数部の桁数上限
        /// </summary>
        private static int m_iRealDigit = 6;

        /// <summary>
        /// 倍精度実数データの整数部の桁数上限
        /// </summary>
        private static int m_iLRealDigit = 14;

        /// <summary>
        /// USER FUNCTIONのオペレータ名
        /// </summary>
        private static readonly string m_FUNCALL_OpName = "FUNCALL";
        #endregion //members

        #region actual option APIs

        /// <summary>
        /// Option bit 1 for m_lCheckerOption makes Check_ArgAccepts accept WORD array elements and
        /// INT_ARRAY inputs for specs that accept WDEVICE or STRING. The options are tested with
        /// masks, so they can be combined; for example, 3 turns on both.
        /// </summary>
        public static long lOptionAllowedIntAryInput = 1;
        /// <summary>
        /// ファンクションモードによる安全ラベルチェックを無視するオプション
        /// </summary>
        public static long IgnoreCheckFunctionMode = 2;

        #endregion //actual option APIs

        /// <summary>
        /// プロジェクトのルート名
        /// </summary>
        private static readonly string m_szRootName = "Project";
    }
}
