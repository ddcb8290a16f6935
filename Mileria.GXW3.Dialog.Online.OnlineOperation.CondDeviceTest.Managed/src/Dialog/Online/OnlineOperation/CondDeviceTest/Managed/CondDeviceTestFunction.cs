/*
 * Validates and converts what a user enters in the conditional device test dialog: the POU name,
 * step number, label or device, data type and setting value. It also turns error codes into
 * localized messages. The constructor resolves the controller services, the project root and the
 * project element once, and every later check reads them. DoOFFLineCheck runs the checks in a
 * fixed order (POU name, global label compilation, label or device, step number) and stops at the
 * first code that is not success. On an over-END step it saves the last usable step for GetMessage
 * to format. Entered text becomes a Variable tree through GetVariable using a label database
 * chosen per POU and cached until ClearLabelDBInfo, and most checks then walk that tree
 * recursively through its ModifiedVariable, BlockVariable, InstanceMember and ArrayMember
 * wrappers.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.Checker.Managed;
using System.Globalization;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Controller.Converter.Managed;
using System.Linq;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.SymbolPos.Managed.Sfc;
using ISfcBody = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ISfcBody;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using TreeView = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using DataType = Mileria.GXW3.Domain.Managed.Lang.DataType;
using IProgramFile = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProgramFile;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.CondDeviceTest.Managed
{
    /// <summary>
    /// 条件付きデバイステストダイアログ機能クラス。
    /// </summary>
    public partial class CondDeviceTestFunction
    {
        /// <summary>定数：初期化時に割り振る実行順序の値</summary>
        private const int UNSET_EXECUTE_ORDER = 0;

        /// <summary>条件チェックコントローラインターフェース</summary>
        private ICheckerController m_cChecker;
        /// <summary>ラベル参照コントローラインターフェース</summary>
        private ILabelReferenceDataController m_cLabelReferenceDataCtrl;
        /// <summary>ステップ情報コントローラインターフェース</summary>
        private IStepInfoController m_cStepInfo;
        /// <summary>ルートエレメント情報</summary>
        private IRoot m_cRoot;
        /// <summary>プロジェクトエレメント情報</summary>
        private IProject m_cProject;

        /// <summary>ラベルデータベース</summary>
        private Dictionary<string, EntityLabelDatabase> m_localLabelDBList = new Dictionary<string, EntityLabelDatabase>();
        /// <summary>機能ブロック定義エンティティ</summary>
        private EntityFunctionBlockDatabase m_cFbDB;
        /// <summary>ファンクション定義エンティティ</summary>
        private EntityFunctionDatabase m_cFunDB;

        /// <summary>ラベルコンテキスト情報</summary>
        private EntityTranslatorContext m_cTranslatorContext;

        /// <summary>デバイスコメント参照コントローラー</summary>
        private IDeviceCommentReferDataController m_cDevCommentRefer;

        /// <summary> 前回チェック名前誘導先情報</summary>
        private StepNoErrInfo m_stLastStepErrInfo;

        /// <summary>グローバルラベルデフィニションのラベルデータベース</summary>
        private EntityLabelDatabase m_globalLabelDB;
        /// <summary>デフォルトローカルラベルデフィニションのラベルデータベース</summary>
        private EntityLabelDatabase m_defaultLocalLabelDB;

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// 条件付きデバイステスト機能クラスのコンストラクタ。
        /// </summary>
        public CondDeviceTestFunction()
        {
            // Everything the checks depend on is set up here: services, the project root and
            // project element, and the function and function block databases. A service or element
            // that cannot be found is reported by the assertions inside the Init methods during
            // construction, before any public method runs.
            InitMember();
        }

        /// <summary>
        /// 条件付きデバイステスト機能クラスのデストラクタ。
        /// </summary>
        ~CondDeviceTestFunction()
        {
        }

        #endregion

        #region メンバー変数初期化関連

        /// <summary>
        /// メンバー変数初期化。
        /// </summary>
        private void InitMember()
        {
            // Services come first. The element and database setup that follows does not use them,
            // but every check method later relies on all four controller fields being set.
            InitProviderInfo();
            // The root must be found before the project element, because InitProjectElement
            // searches below m_cRoot; InitElementInfo keeps that order.
            InitElementInfo();
            InitDatabase();

            m_cTranslatorContext = new EntityTranslatorContext();
        }

        /// <summary>
        /// プロバイダー情報を初期化する。
        /// </summary>
        private void InitProviderInfo()
        {
            // One provider resolves every controller through an out parameter. Each result is
            // asserted straight after it is requested, so a service that cannot be provided is
            // reported at the exact request rather than as a null field during a later check.
            ServiceProvider provider = new ServiceProvider();
            provider.ProvideService(out m_cChecker);
            SafetyUtility.SafetyAssert(null != m_cChecker);

            // The label reference controller answers which device a label is assigned to and
            // returns label comments, for SeeAssignedDeviceSimple, SeeAssignedDevice and
            // GetLabelComment.
            provider.ProvideService(out m_cLabelReferenceDataCtrl);
            SafetyUtility.SafetyAssert(null != m_cLabelReferenceDataCtrl);

            // The step information controller supplies body and POU step sizes and the block, mil
            // and source position of a step. All the step number checks and the head and tail step
            // searches depend on it.
            provider.ProvideService(out m_cStepInfo);
            SafetyUtility.SafetyAssert(null != m_cStepInfo);


            // Used only by GetDeviceComment to read the comment of a device in the scope of a POU.
            provider.ProvideService(out m_cDevCommentRefer);
            SafetyUtility.SafetyAssert(null != m_cDevCommentRefer);
        }

        /// <summary>
        /// エレメント情報を初期化する。
        /// </summary>
        private void InitElementInfo()
        {
            // InitRootElement stores m_cRoot, which InitProjectElement then searches, so the two
            // calls cannot be swapped.
            InitRootElement();
            InitProjectElement();
        }

        /// <summary>
        /// データベースを初期化する。
        /// </summary>
        private void InitDatabase()
        {
            // Both definition databases are built with one adapter factory and the "Project" scope
            // name, the same scope name used for the root lookup and for every label database
            // created later.
            EntityAdapterFactory entityFactory = new EntityAdapterFactory();

            //エンティティを機能ブロック定義エンティティに変換
            m_cFbDB = new EntityFunctionBlockDatabase(entityFactory, "Project");

            //エンティティをファンクション定義エンティティに変換
            m_cFunDB = new EntityFunctionDatabase(entityFactory, "Project");
        }

        #endregion

        #region データ初期化関連

        /// <summary>
        /// 前誘導先情報初期化。
        /// </summary>
        private void InitLastStepErrInfo()
        {
            // Clears the saved END-only flag, END step and command head step. GetMessage calls
            // this after formatting an OVER_END or OVER_BRANCH message, so a later message cannot
            // reuse a step number saved by an earlier check.
            m_stLastStepErrInfo.bIsEndOnly = false;
            m_stLastStepErrInfo.iEndStepNo = 0;
            m_stLastStepErrInfo.iCommandFirstStepNo = 0;
        }

        /// <summary>
        /// ルートエレメント情報初期化
        /// </summary>
        private void InitRootElement()
        {
            // The provider is disposed once the root is found. The root element reference is kept
            // in m_cRoot and used for every later descendant search in this class.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                //プロジェクトのルート情報を取得
                m_cRoot = entityProvider.FindRoot("Project");
                // The root is required by nearly every method here, from the POU list to the label
                // databases, so its absence is asserted at once.
                SafetyUtility.SafetyAssert(null != m_cRoot);
            }
        }

        /// <summary>
        /// プロジェクトエレメント情報初期化。
        /// </summary>
        private void InitProjectElement()
        {
            //プロジェクトエレメント情報に変換
            IElement[] elems = m_cRoot.FindDescendants(Project.Types.Project);
            // Takes the first Project element below the root. The array is read at index 0 without
            // a length check, so at least one such element is expected. m_cProject stays null if
            // that element does not cast to IProject, and CheckDeviceRange later reads its PCType.
            m_cProject = elems[0] as IProject;
        }

        #endregion

        #region 格納文字列操作関連

        /// <summary>
        /// 指定された値で指定された文字数が元の文字列が左に足される。<br />
        /// 指定文字の数値は以下の通り<br />
        /// 0：文字が足さなれない場合　元の文字列を返す<br />
        /// 1～：指定文字数の数値を足す
        /// </summary>
        /// <param name="strValue">元の文字列</param>
        /// <param name="iAddNum">指定文字数</param>
        /// <param name="strAddValue">指定値</param>
        /// <returns>指定文字足された文字列</returns>
        private string AddString(string strValue, int iAddNum, string strAddValue)
        {
            // Prepends strAddValue iAddNum times. For example AddString("1F", 2, "0") gives
            // "001F". A count of zero or less skips the loop and returns the original text. The
            // hex formatting in ChangeSettingValueToString relies on that when the digits already
            // fill or exceed the width.
            string strRiu = strValue;
            for (int i = 0; i < iAddNum; i++)
            {
                strRiu = strAddValue + strRiu;
            }

            return strRiu;
        }

        /// <summary>
        /// デバイスを増やす
        /// </summary>
        /// <param name="strDeviceName">デバイス名</param>
        /// <param name="iAddNum">増やす数</param>
        /// <returns>増加後のデバイス名</returns>
        private string IncreaseDeviceNo(string strDeviceName, int iAddNum)
        {
            // Stays empty only if the proxy call is never reached; otherwise the proxy's result is
            // returned as is.
            string strTemp = string.Empty;
            using (CDeviceAnalyzerProxy proxy = new CDeviceAnalyzerProxy())
            {
                // The device analyzer does the arithmetic on the device name text. iAddNum is cast
                // to uint, so only non-negative offsets make sense; CheckDeviceKindRange passes 1
                // or 3.
                strTemp = proxy.IncreaseDeviceNo(strDeviceName, (uint)iAddNum);
            }
            return strTemp;
        }

        #endregion

        #region チェック関連

        /// <summary>
        /// ラベル型（デバイス含む）の妥当性のチェックを行う
        /// </summary>
        /// <param name="eVarType">チェック対象</param>
        /// <param name="iSelectedDataType">ユーザー指定の入力データ型</param>
        /// <param name="bIsBitSpecificFlag">ビット指定フラグ</param>
        /// <returns>エラーコード</returns>
        private int CheckCommonLabelType(VariableType eVarType, int iSelectedDataType, bool bIsBitSpecificFlag)
        {
            // Starts as a type mismatch and each case overwrites it. The numbers compared with
            // iSelectedDataType are the codes produced by ChangeDataTypeToInt: 0 Bit, 1 INT, 2
            // DINT, 3 SFLOAT, 4 DFLOAT, 5 WORD, 6 DWORD.
            int iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_TYPERELATION;

            switch (eVarType)
            {
                case VariableType.BIT:
                    {
                        // A BIT label accepts only the Bit selection.
                        if (0 == iSelectedDataType)
                        {
                            iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
                        }
                        else
                        {
                            iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_TYPERELATION;
                        }
                    }
                    break;
                case VariableType.INT:
                    {
                        // For an INT label, a bit specifier (a label with a dot and bit number)
                        // selects one bit, so only Bit is accepted. Without a bit specifier only
                        // INT is accepted; WORD is rejected even though it has the same width.
                        if (bIsBitSpecificFlag)
                        {
                            if (0 == iSelectedDataType)
                            {
                                iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
                            }
                            else
                            {
                                iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_TYPERELATION;
                            }
                        }
                        else
                        {
                            if (1 == iSelectedDataType)
                            {
                                iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
                            }
                            else
                            {
                                iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_TYPERELATION;
                            }
                        }
                    }
                    break;
                case VariableType.DINT:
                    {
                        // A DINT label accepts only DINT. DWORD and SFLOAT, though also 32 bits
                        // wide, give TYPERELATION.
                        if (2 == iSelectedDataType)
                        {
                            iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
                        }
                        else
                        {
                            iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_TYPERELATION;
                        }
                    }
                    break;
                case VariableType.WORD:
                    {
                        // Same rule as INT. A bit-specified WORD label needs Bit, and a plain WORD
                        // label needs the WORD code 5.
                        if (bIsBitSpecificFlag)
                        {
                            if (0 == iSelectedDataType)
                            {
                                iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
                            }
                            else
                            {
                                iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_TYPERELATION;
                            }
                        }
                        else
                        {
                            if (5 == iSelectedDataType)
                            {
                                iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
                            }
                            else
                            {
                                iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_TYPERELATION;
                            }
                        }
                    }
                    break;
                case VariableType.DWORD:
                    {
                        // A DWORD label accepts only the DWORD code 6.
                        if (6 == iSelectedDataType)
                        {
                            iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
                        }
                        else
                        {
                            iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_TYPERELATION;
                        }
                    }
                    break;
                case VariableType.REAL:
                    {
                        // REAL pairs with SFLOAT (3) and LREAL below pairs with DFLOAT (4). No
                        // integer selection is accepted for floating point labels.
                        if (3 == iSelectedDataType)
                        {
                            iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
                        }
                        else
                        {
                            iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_TYPERELATION;
                        }
                    }
                    break;
                case VariableType.LREAL:
                    {
                        if (4 == iSelectedDataType)
                        {
                            iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
                        }
                        else
                        {
                            iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_TYPERELATION;
                        }
                    }
                    break;
                // Timer and counter type labels accept Bit, INT or WORD. CheckLabelType rejects
                // their PV mode labels before this switch is reached.
                case VariableType.TIMER:
                case VariableType.COUNTER:
                case VariableType.LONGCOUNTER:
                    {
                        if (1 == iSelectedDataType || 0 == iSelectedDataType || 5 == iSelectedDataType)
                        {
                            iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
                        }
                        else
                        {
                            iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_TYPERELATION;
                        }
                    }
                    break;
                // Z, G and LONGTIMER accept Bit, DINT or DWORD, the 32-bit counterparts of the
                // timer and counter group above.
                case VariableType.Z:
                case VariableType.G:
                case VariableType.LONGTIMER:
                    {
                        if (2 == iSelectedDataType || 0 == iSelectedDataType || 6 == iSelectedDataType)
                        {
                            iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
                        }
                        else
                        {
                            iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_TYPERELATION;
                        }
                    }
                    break;
                // Any other label type, including NONE when GetLabelType could not resolve the
                // type, gives INVALID_DATATYPE rather than TYPERELATION. That keeps "unsupported
                // type" apart from "wrong selection".
                default:
                    iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_INVALID_DATATYPE;
                    break;
            }

            return iErrCode;
        }

        /// <summary>
        /// デバイスの形式をチェックする
        /// </summary>
        /// <param name="stDisplayData">表示データ</param>
        /// <param name="varDevice">デバイス情報</param>
        /// <returns>エラーコード</returns>
        private int CheckDevice(RegisterDisplayData stDisplayData, Variable varDevice)
        {
            int iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;

            varDevice = GetDeviceWithoutIndexer(varDevice);

            // A device that GetCondDeviceKind cannot put into any kind fails here, before the
            // range checker is consulted.
            if (!CheckDeviceCode(varDevice))
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_DEVICECODE;
            }

            // The range check uses the device text from the display data, not the stripped
            // variable. Any index expression in the text therefore reaches the checker.
            if (!CheckDeviceRange(stDisplayData.strPouName, stDisplayData.strLabelDevice))
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_DEVICECODE;
            }

            // Pairs the device kind with the selected data type. An unrecognized type string is
            // converted to 0 and checked as Bit.
            if (!CheckDeviceKindCombined(varDevice, stDisplayData.strDataType))
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_TYPERELATION;
            }

            // For values wider than one device word, CheckDeviceKindRange also checks the last
            // device the value occupies. Its code, such as RANGE_DINT or RANGE_DFLOAT, is returned
            // unchanged.
            iErrCode = CheckDeviceKindRange(stDisplayData.strPouName, stDisplayData.strLabelDevice, varDevice, stDisplayData.strDataType);
            if ((int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS != iErrCode)
            {
                return iErrCode;
            }

            return (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
        }

        /// <summary>
        /// デバイスのファイル種類をチェックする
        /// </summary>
        /// <param name="varDevice">デバイス情報</param>
        /// <returns>デバイスファイル種類が正常かどうか</returns>
        private bool CheckDeviceCode(Variable varDevice)
        {
            // Only the success flag matters here; the kind number is discarded, and
            // CheckDeviceKindCombined computes it again.
            int iTempDeviceKind = 0;
            return GetCondDeviceKind(varDevice, out iTempDeviceKind);
        }

        /// <summary>
        /// デバイスのファイル種類と入力した型のカップルをチェックする
        /// </summary>
        /// <param name="varDevice">デバイス情報</param>
        /// <param name="strDataType">入力した型</param>
        /// <returns>チェック成功と失敗</returns>
        private bool CheckDeviceKindCombined(Variable varDevice, string strDataType)
        {
            bool bCheckRiu = false;

            // 入力した型の確認をする
            int iCondDataType = ChangeDataTypeToInt(strDataType);

            // 確認対象のデバイスなファイル種類を取る
            int iCondDevice = 0;
            // If the device cannot be classified, the pairing fails before the data type is looked
            // at.
            bCheckRiu = GetCondDeviceKind(varDevice, out iCondDevice);
            if (!bCheckRiu)
            {
                return false;
            }

            // デバイスなファイル種類と入力した型のカップルをチェックする
            switch (iCondDataType)
            {
                case 0: //val [Bit]
                    bCheckRiu = IsBitDataType(iCondDevice);
                    break;
                case 1: //val [INT]
                    bCheckRiu = IsIntDataType(iCondDevice);
                    break;
                case 5: //val [WORD]
                    bCheckRiu = IsWordDataType(iCondDevice);
                    break;
                case 2: //val[DINT]
                    bCheckRiu = IsDIntDataType(iCondDevice);
                    break;
                case 6: //val [DWORD]
                    bCheckRiu = IsDWordDataType(iCondDevice);
                    break;
                case 3: //val [SFLOAT]
                    bCheckRiu = IsFloatDataType(iCondDevice);
                    break;
                case 4: //val [DFLOAT]
                    bCheckRiu = IsDoubleDataType(iCondDevice);
                    break;
                default:
                    bCheckRiu = false;
                    break;
            }

            return bCheckRiu;
        }

        /// <summary>
        /// デバイスのファイル種類と入力した型的な範囲（max-min）がデバイスの範囲内かどうかチェックする
        /// </summary>
        /// <param name="strPouName">入力したPOU名</param>
        /// <param name="strDeviceName">入力したデバイス名</param>
        /// <param name="varDevice">デバイス情報</param>
        /// <param name="strDataType">入力した型</param>
        /// <returns>エラーコード</returns>
        private int CheckDeviceKindRange(string strPouName, string strDeviceName, Variable varDevice, string strDataType)
        {
            // 確認対象のデバイスなファイル種類を取る
            int iCondDevice = 0;

            // Returns FAILED rather than DEVICECODE. In CheckDevice this runs only after
            // CheckDeviceCode has already classified the same variable.
            if (!GetCondDeviceKind(varDevice, out iCondDevice))
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
            }

            // デバイスファイル種類と入力した型的な範囲がデバイスの範囲内かどうかチェックする
            switch (ChangeDataTypeToInt(strDataType))
            {
                // A 32-bit value on a 16-bit word kind takes two consecutive devices. The device
                // one number past the start must also pass CheckDeviceRange; for a start device
                // numbered 100 the name the analyzer returns for 101 is checked. Word kinds are
                // those IsIntDataType or IsWordDataType accepts.
                case 2: //DINT
                case 3: //SFLOAT
                case 6: //DWORD
                    {
                        if (IsIntDataType(iCondDevice) || IsWordDataType(iCondDevice))
                        {
                            int iAddNum = 1;
                            string strTemp = IncreaseDeviceNo(strDeviceName, iAddNum);
                            if (!CheckDeviceRange(strPouName, strTemp))
                            {
                                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_RANGE_DINT;
                            }
                        }
                    }
                    break;
                // DFLOAT takes 64 bits. On a 16-bit word kind the fourth device (start plus 3) is
                // checked, and on a 32-bit kind the second (start plus 1). Kinds in neither group
                // get no extra check.
                case 4: //DFLOAT
                    {
                        if (IsIntDataType(iCondDevice) || IsWordDataType(iCondDevice))
                        {
                            int iAddNum = 3;
                            string strTemp = IncreaseDeviceNo(strDeviceName, iAddNum);
                            if (!CheckDeviceRange(strPouName, strTemp))
                            {
                                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_RANGE_DFLOAT;
                            }
                        }
                        else if (IsDIntDataType(iCondDevice) || IsDWordDataType(iCondDevice))
                        {
                            int iAddNum = 1;
                            string strTemp = IncreaseDeviceNo(strDeviceName, iAddNum);
                            if (!CheckDeviceRange(strPouName, strTemp))
                            {
                                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_RANGE_DFLOAT;
                            }
                        }
                    }
                    break;
                // Bit, INT and WORD occupy only the start device, which CheckDevice has already
                // range-checked.
                default: // 他の場合はなし
                    break;
            }

            return (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
        }

        /// <summary>
        /// デバイスがファンクションの部分で使われているかどうか範囲をチェックする
        /// </summary>
        /// <param name="strPouName">入力したPOU名</param>
        /// <param name="strDeviceName">入力したデバイス名</param>
        /// <returns>デバイスがファンクションの部分で使われている場合、trueを返す</returns>
        private bool CheckDeviceRange(string strPouName, string strDeviceName)
        {
            // Member devices of a system structure, such as the contact or value form of a timer,
            // are first converted back to the structure device symbol so that the checker sees the
            // form it checks. The project's PLC type is passed so the device limits of that CPU
            // apply.
            string strTemp = ChangeSystemStructMemberToDevice(strPouName, strDeviceName);
            CheckResults results = null;
            m_cChecker.DeviceCheck(m_cProject.PCType, strTemp, out results);

            // An empty result list counts as in range. Otherwise only the first result decides,
            // with error code 0 meaning no error; later results are not examined.
            if (0 == results.GetSize())
            {
                return true;
            }

            return (0 == results.GetErrorCode(0)) ? true : false;
        }

        /// <summary>
        /// ビット指定デジットラベルの妥当性のチェックを行う
        /// </summary>
        /// <param name="eVarType">チェック対象</param>
        /// <param name="iDigitNum">チェック対象デジット数</param>
        /// <param name="iSelectedDataType">ユーザー指定の入力データ型</param>
        /// <returns>エラーコード</returns>
        private int CheckDigitSpecificLabelType(VariableType eVarType, int iDigitNum, int iSelectedDataType)
        {
            // Only a BIT label can carry a digit specifier, and iDigitNum is the K number from
            // IsDigitSpecific. K1 to K4 accept INT or WORD; K5 to K8 accept DINT, DWORD or SFLOAT.
            // For example K4 with DINT gives TYPERELATION. K0 or K9 gives INVALID_VARIABLETYPE,
            // and DFLOAT is never accepted.
            int iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_TYPERELATION;

            switch (eVarType)
            {
                case VariableType.BIT:
                    {
                        if (1 <= iDigitNum && 4 >= iDigitNum)
                        {
                            if (1 == iSelectedDataType || 5 == iSelectedDataType)
                            {
                                iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
                            }
                            else
                            {
                                iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_TYPERELATION;
                            }
                        }
                        else if (5 <= iDigitNum && 8 >= iDigitNum)
                        {
                            if (2 == iSelectedDataType || 6 == iSelectedDataType || 3 == iSelectedDataType)
                            {
                                iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
                            }
                            else
                            {
                                iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_TYPERELATION;
                            }
                        }
                        else
                        {
                            iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_INVALID_VARIABLETYPE;
                        }
                    }

                    break;

                default:
                    iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_INVALID_VARIABLETYPE;
                    break;
            }

            return iErrCode;
        }

        /// <summary>
        /// ラベルの内容にあったチェックを行う
        /// </summary>
        /// <param name="stDisplayData">表示データ</param>
        /// <param name="cVarLabel">デバイスを参照するラベル情報</param>
        /// <returns>エラーコード</returns>
        private int CheckLabel(RegisterDisplayData stDisplayData, Variable cVarLabel)
        {
            // The label is checked in three stages: its own type, then the device it is assigned
            // to, then whether any part of it is an instance of a macro function block. The first
            // stage that does not return success ends the check.
            int iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;

            iErrCode = CheckLabelType(stDisplayData, cVarLabel);
            if ((int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS != iErrCode)
            {
                return iErrCode;
            }

            iErrCode = CheckLabelAssign(stDisplayData);
            if ((int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS != iErrCode)
            {
                return iErrCode;
            }

            iErrCode = CheckMacroFBInstance(stDisplayData, cVarLabel);
            if ((int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS != iErrCode)
            {
                return iErrCode;
            }

            return (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
        }

        /// <summary>
        /// マクロFBインスタンスのチェックを行う
        /// </summary>
        /// <param name="stDisplayData">表示データ</param>
        /// <param name="cVarLabel">デバイスを参照するラベル情報</param>
        /// <returns>エラーコード</returns>
        private int CheckMacroFBInstance(RegisterDisplayData stDisplayData, Variable cVarLabel)
        {
            // Recursive over the variable tree. Any variable kind not handled below, such as a
            // device, a constant or an undefined label, returns the initial success.
            int iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;

            // For a defined label of FB type, the entity chain runs from the FB type's POU id to
            // the local label element of that FB, then to its FB POU and that POU's FB file. Only
            // a file flagged Macro gives NG_MACRO_FBINSTANCE, and a break anywhere in the chain
            // gives FAILED.
            if (cVarLabel is DefinedLabel)
            {
                LabelInfo cLabelInfo = null;

                DefinedLabel varDefineLabel = cVarLabel as DefinedLabel;
                if (!GetLabelInfo(stDisplayData.strPouName, varDefineLabel, out cLabelInfo))
                {
                    return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
                }

                if (null == cLabelInfo)
                {
                    return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
                }

                // Labels of any other type pass; only function block instances can come from a
                // macro file.
                if (VariableType.FB == cLabelInfo.VariableType)
                {
                    //機能ブロックタイプ情報を取得
                    FunctionBlockTypeInfo fbType = cLabelInfo.LabelType as FunctionBlockTypeInfo;
                    if (null == fbType)
                    {
                        return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
                    }

                    using (EntityProvider entityProvider = new EntityProvider())
                    {
                        //ラベルエレメントID取得
                        PouId pouId = fbType.PouId as PouId;
                        // The element id held in the FB type's PouId locates the local label
                        // element of the FB definition. The lookup happens inside the using block,
                        // while the provider is still open.
                        ILocalLabel cLocalLabel = entityProvider.FindElement(pouId.ElementId) as ILocalLabel;

                        if (null == cLocalLabel)
                        {
                            return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
                        }

                        //ラベルエレメントが属する機能ブロック取得
                        IFbPou cFbPou = cLocalLabel.Parent as IFbPou;

                        if (null == cFbPou)
                        {
                            return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
                        }

                        //機能ブロックが属するファイル取得
                        IFbFile cFbFile = cFbPou.Parent as IFbFile;

                        if (null == cFbFile)
                        {
                            return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
                        }

                        if (cFbFile.Macro)
                        {
                            return (int)CondDeviceErrorCode.CDE_ERROR_CODE_NG_MACRO_FBINSTANCE;
                        }
                    }
                }
            }
            else if (cVarLabel is ModifiedVariable)
            {
                // Both parts are checked, modifier first. A label used as an index or digit
                // modifier is tested in the same way as the base.
                ModifiedVariable modLabel = cVarLabel as ModifiedVariable;

                iErrCode = CheckMacroFBInstance(stDisplayData, modLabel.Modifier);
                if ((int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS != iErrCode)
                {
                    return iErrCode;
                }

                iErrCode = CheckMacroFBInstance(stDisplayData, modLabel.Base);
                if ((int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS != iErrCode)
                {
                    return iErrCode;
                }
            }
            else if (cVarLabel is InstanceMember)
            {
                // Checking the block and then the member catches a macro FB instance at any level
                // of a dotted path.
                InstanceMember instLabel = cVarLabel as InstanceMember;

                iErrCode = CheckMacroFBInstance(stDisplayData, instLabel.Block);
                if ((int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS != iErrCode)
                {
                    return iErrCode;
                }

                iErrCode = CheckMacroFBInstance(stDisplayData, instLabel.Member);
                if ((int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS != iErrCode)
                {
                    return iErrCode;
                }
            }
            else if (cVarLabel is ArrayMember)
            {
                // Only the array part is checked; index expressions of an ArrayMember are not
                // visited.
                ArrayMember arrayLabel = cVarLabel as ArrayMember;

                iErrCode = CheckMacroFBInstance(stDisplayData, arrayLabel.Array);
                if ((int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS != iErrCode)
                {
                    return iErrCode;
                }
            }

            return iErrCode;
        }

        /// <summary>
        /// ラベルの指定デバイスのチェックを行う
        /// </summary>
        /// <param name="stDisplayData">表示データ</param>
        /// <returns>エラーコード</returns>
        private int CheckLabelAssign(RegisterDisplayData stDisplayData)
        {
            // The return code of SeeAssignedDevice is not inspected here; only the device text it
            // writes is used.
            string strTempDevice = string.Empty;
            SeeAssignedDevice(stDisplayData.strPouName, stDisplayData.strLabelDevice, out strTempDevice);
            // An automatically assigned device (text containing "GV:" or "LV:") has no fixed
            // device number, so there is nothing to range-check and the label passes.
            if (IsAutoAssignDevice(strTempDevice))
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
            }

            // The copy carries the assigned device text in place of the label text, so CheckDevice
            // range-checks the device name. The original display data keeps the label.
            RegisterDisplayData stTempDisplayData = stDisplayData;
            stTempDisplayData.strLabelDevice = strTempDevice;
            Variable cVarDevice = GetVariable(stDisplayData.strPouName, strTempDevice);
            return CheckDevice(stTempDisplayData, cVarDevice);
        }

        /// <summary>
        /// ラベルの型が適切のチェックを行う
        /// </summary>
        /// <param name="stDisplayData">表示データ</param>
        /// <param name="cVarLabel">デバイスを参照するラベル情報</param>
        /// <returns>エラーコード</returns>
        private int CheckLabelType(RegisterDisplayData stDisplayData, Variable cVarLabel)
        {
            //1、ラベル情報を取得
            LabelInfo cLabelInfo = null;
            // A defined label that is an array as a whole cannot be a test target, and neither can
            // one whose information is not found; both give FAILED.
            if (cVarLabel is DefinedLabel)
            {
                if ((!GetLabelInfo(stDisplayData.strPouName, (cVarLabel as DefinedLabel), out cLabelInfo)) || (cLabelInfo.LabelType.IsArray()))
                {
                    return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
                }
            }

            //2、ラベルの型がリテラルの場合はエラー
            //指定ラベルが構造体メンバの場合、型ベース情報を取得
            DefinedLabel BaseLabel = GetBaseVariable(cVarLabel) as DefinedLabel;
            if (null == BaseLabel)
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_INVALID_VARIABLETYPE;
            }
            if (!GetLabelInfo(stDisplayData.strPouName, BaseLabel, out cLabelInfo))
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_INVALID_VARIABLETYPE;
            }
            // Constant labels cannot be written. The code returned depends on whether the project
            // is a safety project: NG_PVLABEL if it is, CONST_FALSE otherwise.
            if (Persistence.Constant == cLabelInfo.Persistence)
            {
                if (IsEnabledSafetyRCPUForCondDeviceTest())
                {
                    return (int)CondDeviceErrorCode.CDE_ERROR_CODE_NG_PVLABEL;
                }
                else
                {
                    return (int)CondDeviceErrorCode.CDE_ERROR_CODE_CONST_FALSE;
                }
            }

            //3、ラベルはタイマ、カウンタのPV現在値を設定する場合、エラー
            if ((LabelMode.TimerPV == cLabelInfo.Mode) || (LabelMode.CounterPV == cLabelInfo.Mode))
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_NG_PVLABEL;
            }

            //4、ラベルの型情報を取得する
            VariableType eLabelType;
            // The success flag of GetLabelType is not used. For a structure or FB type eLabelType
            // stays NONE, and the later checks then return INVALID_DATATYPE or
            // INVALID_VARIABLETYPE.
            GetLabelType(cLabelInfo, out eLabelType);

            //5、表示データ．Operation Data Typeの変換
            int iDataType = ChangeDataTypeToInt(stDisplayData.strDataType);

            //6、指定したラベルがシステム構造体のメンバー（.S、.N、.C）であるかどうか判断する
            byte tempIndexer = 0;
            // tempIndexer receives the member kind (S, N or C). It is tested before the flag,
            // because a .C member also sets the flag.
            bool bSystemStructFlag = IsSystemStructLabelMember(stDisplayData.strPouName, stDisplayData.strLabelDevice, out tempIndexer);

            //構造体メンバーラベルはデバイスと同じチェックする
            if (SystemStructMemberByte.C == tempIndexer)
            {
                // The .C member is never accepted as a test target, whatever data type is
                // selected.
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
            }
            else if (bSystemStructFlag)
            {
                VariableType eStructVarType = VariableType.NONE;
                // For .S and .N, the type of the enclosing structure decides which selections fit.
                // If that type cannot be found, the result is INVALID_DATATYPE.
                if (!GetSystemStructLabelBlockDataType(stDisplayData.strPouName, stDisplayData.strLabelDevice, out eStructVarType))
                {
                    return (int)CondDeviceErrorCode.CDE_ERROR_CODE_INVALID_DATATYPE;
                }

                return CheckSystemStructMemberLabelType(eStructVarType, cLabelInfo, iDataType);
            }

            //In case of normal label or digit and bit specific
            int iValNum = 0;
            // A digit specifier on the outermost modifier is handled before a bit specifier. A
            // label with a K prefix therefore never reaches CheckCommonLabelType.
            if (IsDigitSpecific(stDisplayData.strPouName, stDisplayData.strLabelDevice, out iValNum))
            {
                int iTempErrCode = CheckDigitSpecificLabelType(eLabelType, iValNum, iDataType);
                return iTempErrCode;
            }

            //Check normal label or bit child member label
            bool bIsBitSpecificFlag = IsBitSpecific(stDisplayData.strPouName, stDisplayData.strLabelDevice);
            return CheckCommonLabelType(eLabelType, iDataType, bIsBitSpecificFlag);
        }

        /// <summary>
        /// ステップ番号のコマンドチェックを行う
        /// </summary>
        /// <param name="prgPou">プログラムPOU情報</param>
        /// <param name="ldBody">ボディー情報</param>
        /// <param name="iStepNo">チェック対象ステップ番号</param>
        /// <param name="stSourcePosInfo">チェック対象ソース情報</param>
        /// <returns>コマンドチェックに合格かどうか</returns>
        private bool CheckStepNoCommand(IPrgPou prgPou, ILdBody ldBody, int iStepNo, SourcePosInfo stSourcePosInfo)
        {
            // Only a step that starts its instruction row passes. For a step in the middle, the
            // row's first step is saved in m_stLastStepErrInfo so that GetMessage can name it in
            // the OVER_BRANCH message.
            int iFirstStepNo = 0;
            //分岐の先頭ステップを取得
            iFirstStepNo = GetCommandFirstStep(prgPou, ldBody, iStepNo, stSourcePosInfo);

            if (iFirstStepNo != iStepNo)
            {
                m_stLastStepErrInfo.iCommandFirstStepNo = iFirstStepNo;
                return false;
            }
            return true;
        }

        /// <summary>
        /// ステップ番号終端チェックを行う
        /// </summary>
        /// <param name="iStepNo">ステップ番号</param>
        /// <param name="prgPou">プログラムPOU情報</param>
        /// <param name="ldBody">ボディー情報</param>
        /// <returns>エラーコード</returns>
        private int CheckStepNoEnd(int iStepNo, IPrgPou prgPou, ILdBody ldBody)
        {
            // Filled in by the step information controller through ref; it stays 0 if the
            // controller writes nothing.
            int iStepSize = 0;

            //ステップ数を取得
            m_cStepInfo.GetBodyStepSize(prgPou.Id, ldBody.Id, ref iStepSize);
            // The last usable step is the body step size minus 2. For example a body of 100 steps
            // accepts steps up to 98, and step 99 gives OVER_END.
            int iEndStepNo = iStepSize - 2;

            //End制限チェックを行う
            if (iStepNo > iEndStepNo)
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_OVER_END;
            }

            return (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
        }

        /// <summary>
        /// ステップ番号の入力値の範囲をチェックを行う
        /// </summary>
        /// <param name="strStepNo">ステップ番号</param>
        /// <returns>エラーコード</returns>
        private int CheckStepNoLegal(string strStepNo)
        {
            //コンボボックスが空であるかどうかチェックを行う
            if (string.Empty == strStepNo)
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_OVER_END;
            }

            //入力値が7桁を超える場合はエラー
            if (strStepNo.Length > 7)
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_OVER_END;
            }

            //入力値が数値以外はエラー
            uint iStepNo = 0;
            // Text such as "12a" fails with NOT_INT. Within the 7-character limit any digit-only
            // value fits in uint, so only non-numeric text fails here.
            if (!uint.TryParse(strStepNo, out iStepNo))
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_NOT_INT;
            }

            return (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
        }

        /// <summary>
        /// ステップ番号の範囲をチェックを行う
        /// </summary>
        /// <param name="stDisplayData">表示データ</param>
        /// <returns>エラーコード</returns>
        private int CheckStepNoPos(RegisterDisplayData stDisplayData)
        {
            int iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;

            //1、POUを取得できなかった場合エラー
            IPrgPou prgPou = GetPouByName(stDisplayData.strPouName);
            if (null == prgPou)
            {
                // A safety project reports NO_DATA and any other project ABNORMAL. The same split
                // is used in CheckPouName.
                if (IsEnabledSafetyRCPUForCondDeviceTest())
                {
                    return (int)CondDeviceErrorCode.CDE_ERROR_CODE_NO_DATA;
                }
                else
                {
                    return (int)CondDeviceErrorCode.CDE_ERROR_CODE_ABNORMAL;
                }
            }

            //2、ボディーを取得
            ILdBody ldBody = prgPou.FindFirstChild(Project.Types.LdBody) as ILdBody;
            if (null == ldBody)
            {
                if (IsEnabledSafetyRCPUForCondDeviceTest())
                {
                    return (int)CondDeviceErrorCode.CDE_ERROR_CODE_NO_DATA;
                }
                else
                {
                    return (int)CondDeviceErrorCode.CDE_ERROR_CODE_ABNORMAL;
                }
            }

            //3、ステップ番号をint型に変換する
            int iStepNo = 0;
            // Parsed again as int for the step APIs; CheckStepNoLegal has already checked the text
            // with uint.
            if (!int.TryParse(stDisplayData.strStepNo, out iStepNo))
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_NOT_INT;
            }

            // End制限をチェックする
            iErrCode = CheckStepNoEnd(iStepNo, prgPou, ldBody);
            if ((int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS != iErrCode)
            {
                return iErrCode;
            }

            //4、ステップ番号の行番号を取得
            SourcePosInfo stSourcePosInfo;
            // A step that cannot be mapped to a source position is also reported as OVER_END.
            if (!GetSourcePosInfoFromStep(prgPou, iStepNo, out stSourcePosInfo))
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_OVER_END;
            }

            //5、ステップ番号の行番号が注釈行・ステートメント行であるかどうか
            if ((stSourcePosInfo.bNoteFlag) || (stSourcePosInfo.bStatementFlag))
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_INVALID_STEPNO;
            }

            //6、ブロック制限をチェックを行う
            iErrCode = CheckStepNoBlock(stDisplayData, prgPou, ldBody, iStepNo, stSourcePosInfo);
            if ((int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS != iErrCode)
            {
                return iErrCode;
            }

            return (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
        }

        /// <summary>
        /// システム構造体のメンバーラベルの型が適切のチェックを行う
        /// </summary>
        /// <param name="eStructVarType">チェック対象</param>
        /// <param name="cMemberLabelInfo">ラベル情報</param>
        /// <param name="iSelectedDataType">ユーザー指定の入力データ型</param>
        /// <returns>エラーコード</returns>
        private int CheckSystemStructMemberLabelType(VariableType eStructVarType, LabelInfo cMemberLabelInfo, int iSelectedDataType)
        {
            // Member names are upper-cased with the application culture before comparison, so "s"
            // and "S" both count as the .S member. A known member with a wrong selection keeps the
            // initial TYPERELATION.
            int iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_TYPERELATION;

            switch (eStructVarType)
            {
                case VariableType.TIMER:
                case VariableType.COUNTER:
                case VariableType.LONGCOUNTER:
                    // For 16-bit structures (timer, counter, long counter) .S accepts only Bit,
                    // and .N accepts INT or WORD.
                    if ("S" == cMemberLabelInfo.Name.ToUpper(GXW3CultureInfo.CurrentCulture))
                    {
                        if (0 == iSelectedDataType)
                        {
                            iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
                        }
                    }
                    else if ("N" == cMemberLabelInfo.Name.ToUpper(GXW3CultureInfo.CurrentCulture))
                    {
                        if (1 == iSelectedDataType || 5 == iSelectedDataType)
                        {
                            iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
                        }
                    }
                    else
                    {
                        // Any member other than S or N, including C, gives INVALID_DATATYPE.
                        iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_INVALID_DATATYPE;
                    }
                    break;
                case VariableType.G:
                case VariableType.Z:
                case VariableType.LONGTIMER:
                    // For G, Z and LONGTIMER, .S again needs Bit, while .N needs the 32-bit DINT
                    // or DWORD.
                    if ("S" == cMemberLabelInfo.Name.ToUpper(GXW3CultureInfo.CurrentCulture))
                    {
                        if (0 == iSelectedDataType)
                        {
                            iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
                        }
                    }
                    else if ("N" == cMemberLabelInfo.Name.ToUpper(GXW3CultureInfo.CurrentCulture))
                    {
                        if (2 == iSelectedDataType || 6 == iSelectedDataType)
                        {
                            iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
                        }
                    }
                    else
                    {
                        iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_INVALID_DATATYPE;
                    }
                    break;
                default:
                    iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_INVALID_DATATYPE;
                    break;
            }

            return iErrCode;
        }

        /// <summary>
        /// 未定義ラベルかどうかチェックを行う
        /// </summary>
        /// <param name="var">ラベル情報</param>
        /// <returns>エラーコード</returns>
        private int CheckUnDefineLabel(Variable var)
        {
            // Only an UndefinedLabel gives FAILED; every other variable, including null, gives
            // success.
            int iRetVal = 0;

            if (var is UndefinedLabel)
            {
                iRetVal = (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
            }
            else
            {
                iRetVal = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
            }

            return iRetVal;
        }

        #endregion

        #region 変数情報の形式を変換する関連

        /// <summary>
        /// ラベルの変数の配列メンバの形式を変換
        /// </summary>
        /// <param name="variable">ラベル情報</param>
        /// <returns>配列メンバ情報</returns>
        private Variable GetBaseArrayMember(Variable variable)
        {
            // Follows ArrayMember.Array until it reaches something that is not an ArrayMember. The
            // index expressions are dropped, and a non-array input is returned unchanged.
            Variable retvarlable = variable;
            if (variable is ArrayMember)
            {
                retvarlable = (variable as ArrayMember).Array;
                if (retvarlable is ArrayMember)
                {
                    retvarlable = GetBaseArrayMember(retvarlable);
                }
            }
            return retvarlable;
        }

        /// <summary>
        /// ラベルの変数の構造体メンバに含まれるデバイス情報に変換
        /// </summary>
        /// <param name="variable">ラベル情報</param>
        /// <returns>デバイス情報</returns>
        private Variable GetBaseBlockVariable(Variable variable)
        {
            // Follows BlockVariable.Entry through nested blocks and returns the innermost entry.
            // The block part is dropped.
            Variable retvarlable = variable;
            if (variable is BlockVariable)
            {
                retvarlable = (variable as BlockVariable).Entry;
                if (retvarlable is BlockVariable)
                {
                    retvarlable = GetBaseBlockVariable(retvarlable);
                }
            }
            return retvarlable;
        }

        /// <summary>
        /// ラベルの変数の修整変数形式を変換
        /// </summary>
        /// <param name="variable">ラベル情報</param>
        /// <returns>修整変数情報</returns>
        private Variable GetBaseModifiedVariable(Variable variable)
        {
            // Follows ModifiedVariable.Base through nested modifiers, dropping every modifier
            // (index, digit or bit specifier) on the way.
            Variable retvarlable = variable;
            if (variable is ModifiedVariable)
            {
                retvarlable = (variable as ModifiedVariable).Base;
                if (retvarlable is ModifiedVariable)
                {
                    retvarlable = GetBaseModifiedVariable(retvarlable);
                }
            }
            return retvarlable;
        }

        /// <summary>
        /// ラベルの定数形式を変換
        /// </summary>
        /// <param name="strPouName">POU名</param> 
        /// <param name="varLabel">DefineLabel情報</param>
        /// <param name="lValue">定数値</param>
        /// <returns>ラベルの定数形式</returns>
        private int GetConstLabelValue(string strPouName, DefinedLabel varLabel, out long lValue)
        {
            // lValue is 0 on every failure path, and the error code is what tells the caller
            // whether the value is real.
            lValue = 0L;
            LabelInfo cLabelInfo = null;
            if (!GetLabelInfo(strPouName, varLabel, out cLabelInfo))
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
            }

            // Only labels declared constant have a constant text to evaluate; any other label
            // gives FAILED.
            if (cLabelInfo.Persistence != Persistence.Constant)
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
            }

            EntityLabelDatabase cLebelDB = null;
            // The constant text is translated with the POU's local label database only. If the POU
            // cannot be found, the result is FAILED even when the label came from the global
            // database.
            if (!GetLocalLabelDB(strPouName, out cLebelDB))
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
            }

            // The label's constant text goes through the same text-to-variable translator as user
            // input, so it produces a Const node that the next method can read.
            UserStringToVariableTranslator cUserStrToVarTranslator = new UserStringToVariableTranslator(cLebelDB);
            Variable varConst = cUserStrToVarTranslator.Translate(cLabelInfo.Constant);

            if (!GetConstValueForListIndex(varConst, out lValue))
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
            }

            return (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
        }

        /// <summary>
        /// リスト添え字配列範囲計算を行う
        /// </summary>
        /// <param name="varIndex">定数情報</param>
        /// <param name="lValue">定数値</param>
        /// <returns>定数値</returns>
        private bool GetConstValueForListIndex(Variable varIndex, out long lValue)
        {
            lValue = 0L;
            // Each integral Const type is widened to long. Any other constant, such as a floating
            // point or boolean one, returns false with lValue 0.
            if (varIndex is Const<short>)
            {
                lValue = (varIndex as Const<short>).Value;
            }
            else if (varIndex is Const<ushort>)
            {
                lValue = (varIndex as Const<ushort>).Value;
            }
            else if (varIndex is Const<int>)
            {
                lValue = (varIndex as Const<int>).Value;
            }
            else if (varIndex is Const<uint>)
            {
                lValue = (varIndex as Const<uint>).Value;
            }
            else if (varIndex is Const<long>)
            {
                lValue = (varIndex as Const<long>).Value;
            }
            else if (varIndex is Const<ulong>)
            {
                // ulong型をlong型に変換
                byte[] bVal = BitConverter.GetBytes((varIndex as Const<ulong>).Value);
                lValue = BitConverter.ToInt64(bVal, 0);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ステップ位置情報取得
        /// </summary>
        /// <param name="prgPou">プログラムPOU情報</param>
        /// <param name="ldBody">ボディー情報</param>
        /// <param name="iCurrentStepNo">ステップ番号</param>
        /// <param name="stSourcePosInfo">ステップ位置情報</param>
        /// <returns>ステップの前の命令行の先頭ステップ番号</returns>
        private int GetCommandFirstStep(IPrgPou prgPou, ILdBody ldBody, int iCurrentStepNo, SourcePosInfo stSourcePosInfo)
        {
            //ステップの前の命令行の先頭ステップ番号
            int iFirstStepNo = iCurrentStepNo;

            //コマンド先頭ステップを遡る
            int iTmpStepNo;
            for (; iFirstStepNo > 0; iFirstStepNo = iTmpStepNo)
            {
                // 次のステップへ
                iTmpStepNo = iFirstStepNo - 1;

                // ミル取得
                string strTemp = string.Empty;
                int iTempMilId = 0;
                if (!GetMilFromStep(prgPou, ldBody, iTmpStepNo, ref strTemp, ref iTempMilId))
                {
                    break;
                }

                // 開始位置の行と同じかを確認
                if (!stSourcePosInfo.strBlockId.Equals(strTemp, StringComparison.OrdinalIgnoreCase) || stSourcePosInfo.iMilId != iTempMilId)
                {
                    // The loop advances only when the previous step is part of the same
                    // instruction. At a break iFirstStepNo still holds the earliest matching step.
                    break;
                }
            }

            return iFirstStepNo;
        }

        /// <summary>
        /// ラベルの型が構造体変数の場合、実体情報を取得
        /// </summary>
        /// <param name="variable">ラベル情報</param>
        /// <returns>実体情報</returns>
        private Variable GetInstanceMemberChild(Variable variable)
        {
            // Follows InstanceMember.Member through nested members to the last member of a dotted
            // path. The blocks along the way are dropped.
            Variable retvarlable = variable;
            if (variable is InstanceMember)
            {
                retvarlable = (variable as InstanceMember).Member;
                if (retvarlable is InstanceMember)
                {
                    retvarlable = GetInstanceMemberChild(retvarlable);
                }
            }
            return retvarlable;
        }

        /// <summary>
        /// プログラムPOUリスト取得
        /// </summary>
        /// <returns>ソースプログラムの一覧</returns>
        public List<IPrgPou> GetPrgPouList()
        {
            // Returns an empty list when the tree view bridge or program folder cannot be found,
            // rather than null.
            List<IPrgPou> prgPouList = new List<IPrgPou>();

            // プロジェクトツリービューブリッジ取得
            TreeView.IProjectAndTreeViewBridge bridge = m_cRoot.FindFirstDescendant(TreeView.Types.ProjectAndTreeViewBridge) as TreeView.IProjectAndTreeViewBridge;
            if (null == bridge)
            {
                return prgPouList;
            }

            // ユニットフォルダ取得
            TreeView.IProgramFolder unitFolder = m_cRoot.FindFirstDescendant(TreeView.Types.ProgramFolder) as TreeView.IProgramFolder;
            if (null == unitFolder)
            {
                return prgPouList;
            }

            // POUs come back in tree view sort order, and the result keeps that order.
            List<TreeView.IPrgPou> prgPouList2 = GetTreeViewPouList(unitFolder);
            using (EntityProvider entityProvider = new EntityProvider())
            {
                foreach (TreeView.IPrgPou prgPouTree in prgPouList2)
                {
                    ulong ullProjectId = bridge.GetProjectElementId(prgPouTree.Id);

                    IPrgPou prgPou = entityProvider.FindElement(ullProjectId) as IPrgPou;
                    // Elements that are not program POUs, or that have no parent, are skipped.
                    if ((null != prgPou) && (null != prgPou.Parent))
                    {
                        // Only ladder POUs without the Safety function mode bit are listed. This
                        // list is the search space of GetPouByName and so of every name-based
                        // lookup in this class.
                        if ((POU_LANG_TYPE.LD == prgPou.LangType) && (FunctionMode.Safety != (FunctionMode.Safety & prgPou.FunctionMode)))
                        {
                            prgPouList.Add(prgPou);
                        }
                    }
                }
            }
            return prgPouList;
        }

        /// <summary>
        /// POUリストに変換を行う
        /// </summary>
        /// <param name="parentElement">元のPOU情報</param>
        /// <returns>POUリスト</returns>
        private List<TreeView.IPrgPou> GetTreeViewPouList(IElement parentElement)
        {
            // Depth-first walk. A program POU ends its branch, a category recurses over its
            // children in sort id order, and any other element adds nothing.
            List<TreeView.IPrgPou> pouList = new List<TreeView.IPrgPou>();

            if (parentElement is TreeView.IPrgPou)
            {
                pouList.Add(parentElement as TreeView.IPrgPou);
                return pouList;
            }

            TreeView.ITreeViewCategory folder = parentElement as TreeView.ITreeViewCategory;
            if (null == folder)
            {
                return pouList;
            }

            // Each recursion level opens its own EntityProvider for looking up its children.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                foreach (ulong sortId in folder.GetSortIdList())
                {
                    IElement elem = entityProvider.FindElement(sortId);

                    pouList.AddRange(GetTreeViewPouList(elem));
                }
            }
            return pouList;
        }

        /// <summary>
        /// ステップ番号からソース位置情報を取得する
        /// </summary>
        /// <param name="prgPou">プログラムPOU情報</param>
        /// <param name="iStepNo">ステップ番号</param>
        /// <param name="stSourcePosInfo">ステップ位置情報</param>
        /// <returns>取得成功かどうか</returns>
        private bool GetSourcePosInfoFromStep(IPrgPou prgPou, int iStepNo, out SourcePosInfo stSourcePosInfo)
        {
            // The out struct is set first, so every false return still hands back default values.
            stSourcePosInfo = new SourcePosInfo();

            string strInfoForMonitor = null;
            int iMilId = 0;

            // 監視用ステップ標示のソース情報と合わせるため、注釈・ステートメント行表示非表示調整済みのインターフェースで情報を取得する
            m_cStepInfo.GetSourcePosAndMilFromStep(prgPou.Id, iStepNo, ref strInfoForMonitor, ref iMilId);
            if (string.IsNullOrEmpty(strInfoForMonitor))
            {
                return false;
            }

            // The text is comma separated: field 0 is the block id in braces, field 1 the column,
            // field 2 the row, and optional fields 3 and 4 the note and statement flags. For
            // example "{id},3,7" gives block id "id", column 3, row 7 and both flags false.
            string[] strSourceInfos = strInfoForMonitor.Split(new char[] { ',' });
            if (strSourceInfos.Length < 3)
            {
                return false;
            }
            // The braces are removed so that the block id can be compared with the GUID text from
            // GetMilFromStep.
            strSourceInfos[0] = strSourceInfos[0].Replace("{", "");
            strSourceInfos[0] = strSourceInfos[0].Replace("}", "");

            string strNoteFlag = "0";
            string strStatementFlag = "0";
            // When fewer than five fields arrive, both flags keep the default "0" and count as not
            // set.
            if (5 <= strSourceInfos.Length)
            {
                strNoteFlag = strSourceInfos[3];
                strStatementFlag = strSourceInfos[4];
            }

            try
            {
                stSourcePosInfo.strBlockId = strSourceInfos[0];
                // A column or row that is not an integer fails the lookup, and the fields set so
                // far stay in the out struct.
                if (!int.TryParse(strSourceInfos[1], out stSourcePosInfo.iCol))
                {
                    return false;
                }
                if (!int.TryParse(strSourceInfos[2], out stSourcePosInfo.iRow))
                {
                    return false;
                }

                // Only the exact text "0" means not set; any other value, even "00", sets the
                // flag.
                if ("0" == strNoteFlag)
                {
                    stSourcePosInfo.bNoteFlag = false;
                }
                else
                {
                    stSourcePosInfo.bNoteFlag = true;
                }

                if ("0" == strStatementFlag)
                {
                    stSourcePosInfo.bStatementFlag = false;
                }
                else
                {
                    stSourcePosInfo.bStatementFlag = true;
                }

                // The mil id comes from the step information call, not from the text;
                // GetCommandFirstStep compares it.
                stSourcePosInfo.iMilId = iMilId;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ステップ番号からミル位置情報を取得する。
        /// </summary>
        /// <param name="prgPou">プログラム情報</param>
        /// <param name="ldBody">ボディ情報</param>
        /// <param name="iStepNo">ステップ番号を取得するための引数</param>
        /// <param name="strBlockId">取得したブロック情報ID</param>
        /// <param name="milId">取得したミルID</param>
        /// <returns>true:位置情報取得成功、false:位置情報取得失敗</returns>
        private bool GetMilFromStep(IPrgPou prgPou, ILdBody ldBody, int iStepNo, ref string strBlockId, ref int milId)
        {
            // The controller returns a status code; it is compared with ERR_CD_CMN_NORMALLY to
            // decide success.
            uint iRetVal = 0;

            GuidId blockId = new GuidId();
            ulong milElementId = 0;
            int iMilId = 0;

            //ミル位置情報を取得
            iRetVal = m_cStepInfo.GetBlockAndMilFromStep(prgPou.Id, iStepNo, ref blockId, ref iMilId, ref milElementId);
            // On failure the ref arguments are left as they were.
            if (iRetVal != (int)ErrorCode.ERR_CD_CMN_NORMALLY)
            {
                return false;
            }

            // The GUID text form is what GetCommandFirstStep and the head and tail searches
            // compare, case-insensitively, with the block id from the source position.
            strBlockId = blockId.ToString();
            milId = iMilId;

            return true;
        }

        /// <summary>
        /// デバイスはTCかどうか
        /// </summary>
        /// <param name="varDevice">デバイス情報</param>
        /// <returns>デバイスはTC場合true</returns>
        private bool IsTCDevice(Variable varDevice)
        {
            // Only a bare Device whose symbol is in the TC list counts; a modified or block device
            // is not a TC device here.
            if (varDevice is Device)
            {
                Device cCurDevice = varDevice as Device;
                if (DeviceSymbolList.TCDevice.Contains(cCurDevice.Symbol))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// デバイスの種類がLTC
        /// </summary>
        /// <param name="varDevice">デバイス情報</param>
        /// <returns>デバイスはLTC場合true</returns>
        private bool IsLTCDevice(Variable varDevice)
        {
            // Same shape as IsTCDevice, but with the LTC symbol list.
            if (varDevice is Device)
            {
                Device cCurDevice = varDevice as Device;
                if (DeviceSymbolList.LTCDevice.Contains(cCurDevice.Symbol))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// デバイスの種類がBIT
        /// </summary>
        /// <param name="varDevice">デバイス情報</param>
        /// <returns>デバイスがBITの場合true</returns>
        private bool IsBitDevice(Variable varDevice)
        {
            // A bare bit device counts, and so does a J block whose entry symbol is in the
            // J-specific bit list. Other block kinds, such as U, are rejected.
            if (varDevice is Device)
            {
                Device cCurDevice = varDevice as Device;
                if (DeviceSymbolList.BitDevice.Contains(cCurDevice.Symbol))
                {
                    return true;
                }
            }
            else if (varDevice is BlockVariable)
            {
                BlockVariable cBlockVariable = varDevice as BlockVariable;

                Device cCurDeviceBlock = cBlockVariable.Block as Device;
                if (null == cCurDeviceBlock)
                {
                    return false;
                }

                if (DeviceSymbol.J != cCurDeviceBlock.Symbol)
                {
                    return false;
                }

                if (cBlockVariable.Entry is Device)
                {
                    Device cCurDeviceEntry = cBlockVariable.Entry as Device;
                    if (DeviceSymbolList.BitDevice_Jn.Contains(cCurDeviceEntry.Symbol))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// デバイスの種類がBIT指定
        /// </summary>
        /// <param name="varDevice">デバイス情報</param>
        /// <returns>デバイスがBIT指定の場合true</returns>
        private bool IsBitDeviceBitSpecific(Variable varDevice)
        {
            // Needs a bit specifier (DotsConst) as the outermost modifier. The base may be a plain
            // word device, a J or U block with a word entry, or an indirectly addressed word
            // device.
            if (varDevice is ModifiedVariable)
            {
                ModifiedVariable cCurModelVar = varDevice as ModifiedVariable;

                if (!(cCurModelVar.Modifier is DotsConst))
                {
                    return false;
                }

                if (cCurModelVar.Base is Device)
                {
                    Device cCurDevice = cCurModelVar.Base as Device;
                    if (DeviceSymbolList.BitDevice_Word_BitSpecific.Contains(cCurDevice.Symbol))
                    {
                        return true;
                    }
                }
                else if (cCurModelVar.Base is BlockVariable)
                {
                    BlockVariable cBlockVariable = cCurModelVar.Base as BlockVariable;

                    Device cCurDeviceBlock = cBlockVariable.Block as Device;
                    Device cCurDeviceEntry = cBlockVariable.Entry as Device;

                    if (null == cCurDeviceBlock || null == cCurDeviceEntry)
                    {
                        return false;
                    }

                    // J blocks and U blocks use separate allowed entry lists.
                    if (DeviceSymbol.J == cCurDeviceBlock.Symbol)
                    {
                        if (DeviceSymbolList.BitDevice_Word_Jn_BitSpecific.Contains(cCurDeviceEntry.Symbol))
                        {
                            return true;
                        }
                    }
                    else if (DeviceSymbol.U == cCurDeviceBlock.Symbol)
                    {
                        // U block addresses 0 to 255 and 992 to 995 each have their own allowed
                        // entry list; any other U address is rejected.
                        if (0L <= cCurDeviceBlock.Address && 255L >= cCurDeviceBlock.Address)
                        {
                            if (DeviceSymbolList.BitDevice_Word_Un_BitSpecific.Contains(cCurDeviceEntry.Symbol))
                            {
                                return true;
                            }
                        }
                        else if (992L <= cCurDeviceBlock.Address && 995L >= cCurDeviceBlock.Address)
                        {
                            if (DeviceSymbolList.BitDevice_Word_U3En_BitSpecific.Contains(cCurDeviceEntry.Symbol))
                            {
                                return true;
                            }
                        }
                    }
                }
                else if (cCurModelVar.Base is ModifiedVariable)
                {
                    // Bit specification on an indirect device is accepted for the three indirect
                    // forms tested here: plain, block-based (ext) and TC.
                    ModifiedVariable cCurModelVarModel = cCurModelVar.Base as ModifiedVariable;
                    //間接指定の確認をする
                    if (IsWordDeviceIndirect(cCurModelVarModel))
                    {
                        return true;
                    }

                    //間接指定（二重“@”）の確認をする
                    if (IsWordDeviceIndirectExt(cCurModelVarModel))
                    {
                        return true;
                    }

                    //TC、LTCの間接指定の確認をする
                    if (IsWordDeviceIndirectTC(cCurModelVarModel))
                    {
                        return true;
                    }
                }

            }

            return false;
        }

        /// <summary>
        /// デバイスの種類がWORD
        /// </summary>
        /// <param name="varDevice">デバイス情報</param>
        /// <returns>デバイスがWORDの場合true</returns>
        private bool IsWordDevice(Variable varDevice)
        {
            // A plain word device, or a J or U block whose entry is a word device of the matching
            // list. Both block and entry must be Device objects.
            if (varDevice is Device)
            {
                Device cCurDevice = varDevice as Device;
                if (DeviceSymbolList.WordDevice.Contains(cCurDevice.Symbol))
                {
                    return true;
                }
            }
            else if (varDevice is BlockVariable)
            {
                BlockVariable cBlockVariable = varDevice as BlockVariable;

                Device cCurDeviceBlock = cBlockVariable.Block as Device;
                Device cCurDeviceEntry = cBlockVariable.Entry as Device;

                if (null == cCurDeviceBlock || null == cCurDeviceEntry)
                {
                    return false;
                }

                if (DeviceSymbol.J == cCurDeviceBlock.Symbol)
                {
                    if (DeviceSymbolList.WordDevice_Jn.Contains(cCurDeviceEntry.Symbol))
                    {
                        return true;
                    }
                }
                else if (DeviceSymbol.U == cCurDeviceBlock.Symbol)
                {
                    // As in IsBitDeviceBitSpecific, U addresses 0 to 255 and 992 to 995 select
                    // different word lists, and other addresses fail.
                    if (0L <= cCurDeviceBlock.Address && 255L >= cCurDeviceBlock.Address)
                    {
                        if (DeviceSymbolList.WordDevice_Un.Contains(cCurDeviceEntry.Symbol))
                        {
                            return true;
                        }

                    }
                    else if (992L <= cCurDeviceBlock.Address && 995L >= cCurDeviceBlock.Address)
                    {
                        if (DeviceSymbolList.WordDevice_U3En.Contains(cCurDeviceEntry.Symbol))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// デバイスの種類がBit indexrのWORD
        /// </summary>
        /// <param name="varDevice">デバイス情報</param>
        /// <returns>デバイスがBit indexrのWORDの場合true</returns>
        private bool IsWordDeviceBitDigit(Variable varDevice)
        {
            if (varDevice is ModifiedVariable)
            {
                ModifiedVariable cCurModelVar = varDevice as ModifiedVariable;

                // A digit specifier (KsConst) from K1 to K4 on a word device. K5 to K8 are handled
                // by IsDWordDeviceBitDigit instead.
                if (cCurModelVar.Modifier is KsConst)
                {
                    KsConst cKsConst = cCurModelVar.Modifier as KsConst;

                    Device cDeviceModelVar = cCurModelVar.Base as Device;
                    if (null == cDeviceModelVar)
                    {
                        return false;
                    }
                    if (1 <= cKsConst.Value && 4 >= cKsConst.Value)
                    {
                        if (DeviceSymbolList.WordDevice_Bit_Digit.Contains(cDeviceModelVar.Symbol))
                        {

                            return true;
                        }
                    }
                }
            }
            else if (varDevice is BlockVariable)
            {
                // The digit form inside a J block: the block must be a J device and the entry a
                // digit-specified device from the J-specific list.
                BlockVariable cBlockVariable = varDevice as BlockVariable;
                if (!(cBlockVariable.Block is Device))
                {
                    return false;
                }

                Device cCurDeviceBlock = cBlockVariable.Block as Device;
                if (DeviceSymbol.J != cCurDeviceBlock.Symbol)
                {
                    return false;
                }

                ModifiedVariable cCurModelVar = cBlockVariable.Entry as ModifiedVariable;

                if (null == cCurModelVar)
                {
                    return false;
                }

                if (cCurModelVar.Modifier is KsConst)
                {
                    KsConst cKsConst = cCurModelVar.Modifier as KsConst;
                    Device cDeviceModelVar = cCurModelVar.Base as Device;
                    if (null == cDeviceModelVar)
                    {
                        return false;
                    }
                    if (1 <= cKsConst.Value && 4 >= cKsConst.Value)
                    {
                        if (DeviceSymbolList.WordDevice_Bit_Jn_Digit.Contains(cDeviceModelVar.Symbol))
                        {
                            return true;
                        }
                    }

                }
            }

            return false;
        }

        /// <summary>
        /// デバイスの種類がIndirectのWORD
        /// </summary>
        /// <param name="varDevice">デバイス情報</param>
        /// <returns>デバイスがIndirectのWORDの場合true</returns>
        private bool IsWordDeviceIndirect(Variable varDevice)
        {
            if (varDevice is ModifiedVariable)
            {
                ModifiedVariable cCurModelVar = varDevice as ModifiedVariable;

                // Indirect addressing is an AtsConst modifier on a plain device from the indirect
                // word list. A block base is handled by IsWordDeviceIndirectExt.
                AtsConst cAtsConst = cCurModelVar.Modifier as AtsConst;
                if (null == cAtsConst)
                {
                    return false;
                }

                if (cCurModelVar.Base is Device)
                {
                    Device cCurDevice = cCurModelVar.Base as Device;
                    if (DeviceSymbolList.WordDevice_Indirect.Contains(cCurDevice.Symbol))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// デバイスの種類がIndirect Extし且つWORD
        /// 　パターンはブロック指定とジャンプ（Ｊｎ）指定とユニット直接指定（Ｕｎ）とユニット間接（Ｕｎ￥Ｇｎ）
        /// </summary>
        /// <param name="varDevice">デバイス情報</param>
        /// <returns>デバイスがIndirect Extし且つWORDの場合true</returns>
        private bool IsWordDeviceIndirectExt(Variable varDevice)
        {
            if (varDevice is ModifiedVariable)
            {
                ModifiedVariable cCurModelVar = varDevice as ModifiedVariable;

                // The same AtsConst modifier, on a J or U block. The block address ranges follow
                // the same split as IsWordDevice.
                AtsConst cAtsConst = cCurModelVar.Modifier as AtsConst;
                if (null == cAtsConst)
                {
                    return false;
                }

                if (cCurModelVar.Base is BlockVariable)
                {
                    BlockVariable cBlockVariable = cCurModelVar.Base as BlockVariable;

                    Device cCurDeviceBlock = cBlockVariable.Block as Device;
                    Device cCurDeviceEntry = cBlockVariable.Entry as Device;

                    if (null == cCurDeviceBlock || null == cCurDeviceEntry)
                    {
                        return false;
                    }

                    if (DeviceSymbol.J == cCurDeviceBlock.Symbol)
                    {
                        if (DeviceSymbolList.WordDevice_Jn_Indirect.Contains(cCurDeviceEntry.Symbol))
                        {
                            return true;
                        }
                    }
                    else if (DeviceSymbol.U == cCurDeviceBlock.Symbol)
                    {
                        if (0L <= cCurDeviceBlock.Address && 255L >= cCurDeviceBlock.Address)
                        {
                            if (DeviceSymbolList.WordDevice_Un_Indirect.Contains(cCurDeviceEntry.Symbol))
                            {
                                return true;
                            }
                        }
                        else if (992L <= cCurDeviceBlock.Address && 995L >= cCurDeviceBlock.Address)
                        {
                            if (DeviceSymbolList.WordDevice_U3En_Indirect.Contains(cCurDeviceEntry.Symbol))
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// デバイスの種類がTC IndirectのWORD
        /// </summary>
        /// <param name="varDevice">デバイス情報</param>
        /// <returns>デバイスがTC IndirectのWORDの場合true</returns>
        private bool IsWordDeviceIndirectTC(Variable varDevice)
        {
            if (varDevice is ModifiedVariable)
            {
                ModifiedVariable cCurModelVar = varDevice as ModifiedVariable;

                // Same shape as IsWordDeviceIndirect but with the TC list. GetCondDeviceKind tests
                // IsWordDeviceIndirect first, so a symbol in both lists is reported as plain
                // indirect.
                AtsConst cAtsConst = cCurModelVar.Modifier as AtsConst;
                if (null == cAtsConst)
                {
                    return false;
                }

                if (cCurModelVar.Base is Device)
                {
                    Device cCurDevice = cCurModelVar.Base as Device;
                    if (DeviceSymbolList.WordDevice_TC_Indirect.Contains(cCurDevice.Symbol))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// デバイスの種類がDWORD
        /// </summary>
        /// <param name="varDevice">デバイス情報</param>
        /// <returns>デバイスがDWORDの場合true</returns>
        private bool IsDWordDevice(Variable varDevice)
        {
            // Only bare devices whose symbol is in the double word list count.
            if (varDevice is Device)
            {
                Device cCurDevice = varDevice as Device;
                if (DeviceSymbolList.DWordDevice.Contains(cCurDevice.Symbol))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// デバイスの種類がDWORD LZ
        /// </summary>
        /// <param name="varDevice">デバイス情報</param>
        /// <returns>デバイスがDWORDの場合true</returns>
        private bool IsDWordDeviceLZ(Variable varDevice)
        {
            // A separate list, so LZ devices get their own kind number in GetCondDeviceKind.
            if (varDevice is Device)
            {
                Device cCurDevice = varDevice as Device;
                if (DeviceSymbolList.DWordDevice_LZ.Contains(cCurDevice.Symbol))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// デバイスの種類がBit indexrのDWORD
        /// </summary>
        /// <param name="varDevice">デバイス情報</param>
        /// <returns>デバイスがBit indexrのDWORDの場合true</returns>
        private bool IsDWordDeviceBitDigit(Variable varDevice)
        {
            if (varDevice is ModifiedVariable)
            {
                ModifiedVariable cCurModelVar = varDevice as ModifiedVariable;

                // Digit specifiers K5 to K8 on a device from the double word digit list. For
                // example K8 passes and K4 fails here, since K4 belongs to IsWordDeviceBitDigit.
                if (cCurModelVar.Modifier is KsConst)
                {
                    KsConst cKsConst = cCurModelVar.Modifier as KsConst;

                    Device cDeviceModelVar = cCurModelVar.Base as Device;
                    if (null == cDeviceModelVar)
                    {
                        return false;
                    }
                    if (5 <= cKsConst.Value && 8 >= cKsConst.Value)
                    {
                        if (DeviceSymbolList.DWordDevice_Bit_Digit.Contains(cDeviceModelVar.Symbol))
                        {
                            return true;
                        }
                    }
                }
            }
            else if (varDevice is BlockVariable)
            {
                // The J block form of the digit check. A block that is not a Device falls through
                // to false.
                BlockVariable cBlockVariable = varDevice as BlockVariable;
                if (cBlockVariable.Block is Device)
                {
                    Device cCurDeviceBlock = cBlockVariable.Block as Device;
                    if (DeviceSymbol.J != cCurDeviceBlock.Symbol)
                    {
                        return false;
                    }

                    ModifiedVariable cCurModelVar = cBlockVariable.Entry as ModifiedVariable;
                    if (null == cCurModelVar)
                    {
                        return false;
                    }

                    if (cCurModelVar.Modifier is KsConst)
                    {
                        KsConst cKsConst = cCurModelVar.Modifier as KsConst;

                        Device cDeviceModelVar = cCurModelVar.Base as Device;
                        if (null == cDeviceModelVar)
                        {
                            return false;
                        }
                        if (5 <= cKsConst.Value && 8 >= cKsConst.Value)
                        {
                            if (DeviceSymbolList.DWordDevice_Bit_Jn_Digit.Contains(cDeviceModelVar.Symbol))
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// デバイスを判定する
        /// </summary>
        /// <param name="varLabelDevice">デバイス情報</param>
        /// <returns>デバイス場合true</returns>
        private bool IsDevice(Variable varLabelDevice)
        {
            // Null is not a device. AbstractDevice and BlockVariable count as devices.
            bool bRiu = false;
            if (null != varLabelDevice)
            {
                if (varLabelDevice is AbstractDevice || varLabelDevice is BlockVariable)
                {
                    bRiu = true;
                }
                else if (varLabelDevice is ModifiedVariable)
                {
                    // A ModifiedVariable is judged by its base, so an indexed or bit-specified
                    // device counts as a device while a modified label does not.
                    return IsDevice((varLabelDevice as ModifiedVariable).Base);
                }
            }

            return bRiu;
        }

        #endregion

        #region システム構造体を表示のラベルと登録のラベル情報の変換関連

        /// <summary>
        /// システム構造体のメンバーのラベル情報の変換
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="stLabelInfoList">ラベル情報リスト</param>
        private void ChangeLabelInfoListSystemStructMember(string strPouName, ref List<ST_LABEL_RESTORE_INFO_MNG> stLabelInfoList)
        {
            string strName = string.Empty;
            // Only the last entry is examined, and only when the list holds at least two entries;
            // a list with one entry or none is returned unchanged.
            int iLastIndex = stLabelInfoList.Count - 1;

            if (0 >= iLastIndex)
            {
                return;
            }

            GetLabelNameById(stLabelInfoList[iLastIndex].ullTraceabilityId, stLabelInfoList[iLastIndex].lRowId, out strName);

            // A trailing S or N member gets the fixed id pair (traceability id 0 with row 1 for S,
            // row 3 for N). GetLabelNameById turns that pair back into "S" or "N".
            if ("S" == strName)
            {
                stLabelInfoList[iLastIndex].ullTraceabilityId = 0;
                stLabelInfoList[iLastIndex].lRowId = 1;
            }
            else if ("N" == strName)
            {
                stLabelInfoList[iLastIndex].ullTraceabilityId = 0;
                stLabelInfoList[iLastIndex].lRowId = 3;
            }
        }

        /// <summary>
        /// ラベル情報構造体を作成を行う
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="strLabel">ラベル情報</param>
        /// <param name="stLabelInfoList">ラベル情報リスト</param>
        /// <returns>エラーコード</returns>
        public int MakeLabelInfoData(string strPouName, string strLabel, out List<ST_LABEL_RESTORE_INFO_MNG> stLabelInfoList)
        {
            // Translates the text, lets the Variable overload build the list, and then rewrites a
            // trailing S or N member. A non-zero code from the overload is returned unchanged,
            // with whatever list it produced.
            int iRetErr = 0;

            stLabelInfoList = new List<ST_LABEL_RESTORE_INFO_MNG>();

            Variable cVar = GetVariable(strPouName, strLabel);
            iRetErr = MakeLabelInfoData(strPouName, cVar, out stLabelInfoList);
            if (0 != iRetErr)
            {
                return iRetErr;
            }

            // Runs only after a successful build, so a failed list is never rewritten.
            ChangeLabelInfoListSystemStructMember(strPouName, ref stLabelInfoList);

            return (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
        }

        #endregion

        #region ロジック情報関連

        /// <summary>
        /// 末ステップ取られる情報を保存を行う
        /// </summary>
        /// <param name="stDisplayData">表示データ</param>
        private void SaveStepNoEmptyEndErrInfo(RegisterDisplayData stDisplayData)
        {
            // The exception handler covers the POU or body lookup failing as well as the step size
            // call.
            try
            {
                IPrgPou PrgPou = GetPouByName(stDisplayData.strPouName);
                ILdBody LdBody = PrgPou.FindFirstChild(Project.Types.LdBody) as ILdBody;

                int iStepSize = 0;
                //ステップ数を取得
                m_cStepInfo.GetBodyStepSize(PrgPou.Id, LdBody.Id, ref iStepSize);
                // END-1 is worked out as in CheckStepNoEnd (step size minus 2) and saved for the
                // OVER_END message in GetMessage.
                int iEndStepNo = iStepSize - 2;

                m_stLastStepErrInfo.iEndStepNo = iEndStepNo;

                // A value of 0 means the program holds only END. bIsEndOnly is only ever set true
                // here; InitLastStepErrInfo clears it.
                if (0 == iEndStepNo)
                {
                    m_stLastStepErrInfo.bIsEndOnly = true;
                }
            }
            catch
            {
                // Any exception is treated the same as an END-only program, so GetMessage shows
                // the no-data message instead of a step number.
                m_stLastStepErrInfo.bIsEndOnly = true;
                m_stLastStepErrInfo.iEndStepNo = 0;
            }
        }

        /// <summary>
        /// 代入されているデバイス情報を取得する（ただし、ループバック考えません）
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="strLabel">ラベル情報</param>
        /// <returns>代入されているデバイス情報</returns>
        private string SeeAssignedDeviceSimple(string strPouName, string strLabel)
        {
            // The local label element id of the POU scopes the lookup. It stays 0 when the POU or
            // its local label element cannot be found.
            ulong PouId = 0;

            IPrgPou cPrgPou = GetPouByName(strPouName);
            if (null != cPrgPou)
            {
                IElement localLabelElement = cPrgPou.FindFirstChild(Project.Types.LocalLabel);
                if (null != localLabelElement)
                {
                    PouId = localLabelElement.Id;
                }
            }

            return m_cLabelReferenceDataCtrl.SeeAssignedDevice(strLabel, PouId);
        }

        /// <summary>
        /// 代入されているデバイス情報を取得する
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="strLabel">ラベル情報</param>
        /// <param name="strDeviceName">代入されているデバイス情報</param>
        /// <returns>エラーコード</returns>
        private int SeeAssignedDevice(string strPouName, string strLabel, out string strDeviceName)
        {
            strDeviceName = string.Empty;

            // A plain label is resolved directly. For a system structure member (.S, .N or .C),
            // the structure type, the base device and the member name are combined by the
            // controller.
            byte bMemberTypeNo = 0;
            if (!(IsSystemStructLabelMember(strPouName, strLabel, out bMemberTypeNo)))
            {
                strDeviceName = SeeAssignedDeviceSimple(strPouName, strLabel);
            }
            else
            {
                VariableType eVarType = VariableType.NONE;
                // The type of the enclosing structure decides which DataType code the controller
                // receives.
                if (!GetSystemStructLabelBlockDataType(strPouName, strLabel, out eVarType))
                {
                    return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
                }

                DataType eDataType;
                if (!ChangeSystemStructVariableTypeToDataType(eVarType, out eDataType))
                {
                    return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
                }

                // The full label text, member included, is passed to the simple lookup, and its
                // result is used as the base device for the member lookup.
                string strBaseLabel = SeeAssignedDeviceSimple(strPouName, strLabel);

                LabelInfo cMemberLabelInfo = null;
                if (!GetLabelInfo(strPouName, strLabel, out cMemberLabelInfo))
                {
                    return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
                }

                // The member label's own name (S, N or C) picks which member device the controller
                // returns.
                strDeviceName = m_cLabelReferenceDataCtrl.SeeSystemStructMemberDevice((int)eDataType, strBaseLabel, cMemberLabelInfo.Name);
            }

            return (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
        }

        /// <summary>
        /// 代入されているデバイス情報のグローバル情報かどうか判断する
        /// </summary>
        /// <param name="strDeviceName">代入されているデバイス情報</param>
        /// <returns>代入されているデバイス情報のグローバル情報かどうか</returns>
        private bool IsGlobalAutoAssignDevice(string strDeviceName)
        {
            // Matches "GV:" anywhere in the text. An empty string contains no marker and returns
            // false.
            if (strDeviceName.Contains("GV:"))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// デバイスのなかにIndexerがついているのか判断する
        /// </summary>
        /// <param name="cDevice">デバイス情報</param>
        /// <returns>デバイスのなかにIndexerがついているかどうか</returns>
        private bool IsIndexerDevice(Device cDevice)
        {
            if (null == cDevice)
            {
                return false;
            }

            if (DeviceSymbol.A == cDevice.Symbol
                || DeviceSymbol.I == cDevice.Symbol
                || DeviceSymbol.Z == cDevice.Symbol)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 代入されているデバイス情報はこのプロジェクトのローカル情報かどうか判断する
        /// </summary>
        /// <param name="strDeviceName">代入されているデバイス情報</param>
        /// <returns>代入されているデバイス情報はこのプロジェクトのローカル情報かどうか</returns>
        private bool IsLocalAutoAssignDevice(string strDeviceName)
        {
            // Matches "LV:" anywhere in the text, like the global marker test above.
            if (strDeviceName.Contains("LV:"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ローカルl情報かどうか判断
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="strDeviceName">デバイス情報</param>
        /// <returns>ローカル情報かどうか</returns>
        private bool IsLocalDevice(string strPouName, string strDeviceName)
        {
            // GetVariable returns null for a local device found through the default local
            // database. GetBaseVariable then gives null too, and the decision falls to the
            // analyzer text test below.
            Variable cVar = GetVariable(strPouName, strDeviceName);

            Device cDevice = GetBaseVariable(cVar) as Device;
            if ((null != cDevice) && cDevice.Local)
            {
                return true;
            }
            // The analyzer judges locality from the device text alone, so even a name that cannot
            // be translated can still be recognized as local.
            using (CDeviceAnalyzerProxy proxy = new CDeviceAnalyzerProxy())
            {
                if (proxy.IsLocalDevice(strDeviceName))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// POUからプログラム番号取得
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <returns>プログラム番号</returns>
        private uint GetProgramNo(string strPouName)
        {
            // uint.MaxValue means no number was found: no program setting, no POU, or no program
            // file above the POU.
            uint iProgramNo = UInt32.MaxValue;
            IParameterCpuProgramSetting cPrgSetting = m_cRoot.FindFirstDescendant(Project.Types.ParameterCpuProgramSetting) as IParameterCpuProgramSetting;

            if (null != cPrgSetting)
            {
                IPrgPou cPrgPou = GetPouByName(strPouName);
                if (null == cPrgPou)
                {
                    return iProgramNo;
                }
                IElement ielem = cPrgPou.Parent;
                // Walks up the parents to the nearest program file; the number is looked up by
                // that file's name.
                while (null != ielem)
                {
                    if ((ielem as IProgramFile) != null)
                    {
                        break;
                    }
                    ielem = ielem.Parent;
                }

                if (null != ielem)
                {
                    string strProgramName = ielem.Name;
                    // プログラムエレメントからプログラム番号の取得
                    cPrgSetting.GetProgramNo(strProgramName, out iProgramNo);
                }
            }
            return iProgramNo;
        }

        /// <summary>
        /// ラベルデータベースを取得
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="localLabelDB">POUからのラベルデータベース</param>
        /// <returns>成功したかどうか</returns>
        private bool GetLocalLabelDB(string strPouName, out EntityLabelDatabase localLabelDB)
        {
            localLabelDB = null;
            // The cache key is the POU name compared exactly, so names that differ only in case
            // build separate databases.
            if (m_localLabelDBList.ContainsKey(strPouName))
            {
                localLabelDB = m_localLabelDBList[strPouName];
            }
            else
            {
                IPrgPou cPrgPou = GetPouByName(strPouName);
                if (null == cPrgPou)
                {
                    return false;
                }

                //ローカルラベル定義情報遷移してDBを作成を行う
                ILdBody ldBody = cPrgPou.FindFirstChild(Project.Types.LdBody) as ILdBody;
                if (null == ldBody)
                {
                    return false;
                }

                EntityAdapterFactory entityFactory = new EntityAdapterFactory();
                Id localLabelDefId = entityFactory.GetHeaderId(ldBody.Id);
                localLabelDB = new EntityLabelDatabase(localLabelDefId, entityFactory, "Project");
                // Only successful builds are cached. A failed lookup returns false and is tried
                // again on the next call.
                m_localLabelDBList[strPouName] = localLabelDB;
            }
            return true;
        }

        /// <summary>
        /// グローバルデータベースを取得
        /// </summary>
        /// <param name="globalLabelDB">グローバルラベルデータベース</param>
        /// <returns>成功したかどうか</returns>
        private bool GetGlobalLabelDB(out EntityLabelDatabase globalLabelDB)
        {
            globalLabelDB = null;
            // Cached for the life of the object or until ClearLabelDBInfo.
            if (null != m_globalLabelDB)
            {
                globalLabelDB = m_globalLabelDB;
            }
            else
            {
                IElement globalLabelElement = m_cRoot.FindFirstDescendant(Project.Types.GlobalLabel);
                if (null == globalLabelElement)
                {
                    return false;
                }

                //グローバルラベル定義情報遷移してDBを作成を行う
                Id localLabelDefId = new PouId(globalLabelElement.Id);

                EntityAdapterFactory entityFactory = new EntityAdapterFactory();
                globalLabelDB = new EntityLabelDatabase(localLabelDefId, entityFactory, "Project");

                m_globalLabelDB = globalLabelDB;
            }
            return true;
        }

        /// <summary>
        /// ローカルデフォルトデータベースを取得
        /// </summary>
        /// <param name="localLabelDB">ローカルデフォルトラベルデータベース</param>
        /// <returns>成功したかどうか</returns>
        private bool GetDefaultLocalDB(out EntityLabelDatabase localLabelDB)
        {
            localLabelDB = null;
            if (null != m_defaultLocalLabelDB)
            {
                localLabelDB = m_defaultLocalLabelDB;
            }
            else
            {
                // The first LocalLabel element anywhere below the root serves as the default local
                // scope. GetLabelDB falls back to it only when neither a POU database nor the
                // global database can be found.
                IElement localLabelElement = m_cRoot.FindFirstDescendant(Project.Types.LocalLabel);
                if (null == localLabelElement)
                {
                    return false;
                }

                //ローカルラベル定義情報遷移してDBを作成を行う
                EntityAdapterFactory entityFactory = new EntityAdapterFactory();
                Id localLabelDefId = entityFactory.GetHeaderId(localLabelElement.Id);
                localLabelDB = new EntityLabelDatabase(localLabelDefId, entityFactory, "Project");

                m_defaultLocalLabelDB = localLabelDB;
            }
            return true;
        }

        #endregion

        #region オンラインプレゼンテーション関連

        /// <summary>
        /// コンパイルチェックを行う
        /// </summary>
        /// <returns>エラーコード</returns>
        public int CheckGlobalLabelCompiled()
        {
            EntityAdapterFactory entityFactory = new EntityAdapterFactory();

            IElement[] globalLabelArray = m_cRoot.FindDescendants(Project.Types.GlobalLabel);

            // Every GlobalLabel element must be compiled, and the first uncompiled one ends the
            // loop. Elements that do not cast to IGlobalLabel are skipped, and a project without
            // global labels passes.
            foreach (var obj in globalLabelArray)
            {
                IGlobalLabel globalLabel = obj as IGlobalLabel;
                if (null == globalLabel)
                {
                    continue;
                }
                if (!globalLabel.CompiledFlag)
                {
                    // グローバルラベルが未コンパイルの場合はエラー
                    return (int)CondDeviceErrorCode.CDE_ERROR_CODE_CONPIL_CHECKED;
                }
            }

            return (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
        }

        /// <summary>
        /// コンパイルチェックを行う
        /// </summary>
        /// <returns>コンパイルに成功したがどうか</returns>
        public bool CheckRootCompiled()
        {
            return m_cRoot.RootCompiledFlag;
        }

        /// <summary>
        /// ラベル情報構造体にを初期化
        /// </summary>
        /// <param name="stLabelInfo">ラベル情報</param>
        private void InitLabelRestoreInfo(ST_LABEL_RESTORE_INFO_MNG stLabelInfo)
        {
            // cBitSpecific -1 means no bit specifier, matching the 0 or greater test in
            // GetLabelNameByInfoList; all zero counts mean no digit and no array index.
            stLabelInfo.ullTraceabilityId = 0;
            stLabelInfo.lRowId = 0;
            stLabelInfo.ucArrayIndexCount = 0;
            stLabelInfo.llFirstArrayIndex = 0;
            stLabelInfo.llSecondArrayIndex = 0;
            stLabelInfo.llThirdArrayIndex = 0;
            stLabelInfo.ucBitDigit = 0;
            stLabelInfo.cBitSpecific = -1;
        }

        /// <summary>
        /// 入力した値は妥当かどうかチェックを行う
        /// </summary>
        /// <param name="strSettingValue">入力した値</param>
        /// <param name="iDataType">入力する型</param>
        /// <returns>入力した値は妥当かどうか</returns>
        public bool CheckSettingValue(string strSettingValue, int iDataType)
        {
            bool bRiu = false;

            // The cases use the data type codes from ChangeDataTypeToInt. Any other code returns
            // false.
            switch (iDataType)
            {
                // val [Bit]の場合
                case 0:
                    {
                        // Only an exact match with the localized OFF or ON text is accepted for
                        // Bit; case and surrounding spaces matter.
                        if (strSettingValue == GetString(GXW3StringID.STRID_GXW3_CDE_OFF) ||
                            strSettingValue == GetString(GXW3StringID.STRID_GXW3_CDE_ON))
                        {
                            bRiu = true;
                        }
                        else
                        {
                            bRiu = false;
                        }
                    }
                    break;

                // val [INT]の場合
                case 1:
                    {
                        short iValue = 0;
                        // A leading upper-case "H" marks hex, and the rest is parsed with
                        // HexNumber, which reads the digits as the type's bit pattern. "HFFFF" is
                        // therefore accepted as -1 for INT. A decimal entry must lie from -32768
                        // to 32767.
                        if (strSettingValue.StartsWith("H"))
                        {
                            bRiu = Int16.TryParse(strSettingValue.Remove(0, 1), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out iValue);
                        }
                        else
                        {
                            bRiu = Int16.TryParse(strSettingValue, out iValue);
                        }
                    }
                    break;

                // val [WORD]の場合
                case 5:
                    {
                        ushort iValue = 0;
                        if (strSettingValue.StartsWith("H"))
                        {
                            // WORD uses the unsigned 16-bit range, so "H10000" and "-1" both fail
                            // while "65535" passes.
                            bRiu = UInt16.TryParse(strSettingValue.Remove(0, 1), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out iValue);
                        }
                        else
                        {
                            bRiu = UInt16.TryParse(strSettingValue, out iValue);
                        }
                    }
                    break;

                // val [DINT]の場合
                case 2:
                    {
                        int iValue = 0;
                        if (strSettingValue.StartsWith("H"))
                        {
                            // DINT hex also reads the bit pattern, so "HFFFFFFFF" is accepted as
                            // -1; a lower-case "h" prefix is not recognized as hex.
                            bRiu = Int32.TryParse(strSettingValue.Remove(0, 1), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out iValue);
                        }
                        else
                        {
                            bRiu = Int32.TryParse(strSettingValue, out iValue);
                        }
                    }
                    break;

                // val [DWORD]の場合
                case 6:
                    {
                        uint iValue = 0;
                        if (strSettingValue.StartsWith("H"))
                        {
                            // DWORD accepts 0 to 4294967295 in decimal, or up to eight hex digits
                            // after "H".
                            bRiu = UInt32.TryParse(strSettingValue.Remove(0, 1), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out iValue);
                        }
                        else
                        {
                            bRiu = UInt32.TryParse(strSettingValue, out iValue);
                        }
                    }
                    break;

                // val [SFLOAT]の場合
                case 3:
                    {
                        float fValue = 0;
                        // Floating point input is parsed with the format info from
                        // NumberFormat.DefaultInfo rather than the current culture. Whitespace, a
                        // sign, a decimal point, thousands separators and an exponent are allowed;
                        // hex is not.
                        bRiu = float.TryParse(strSettingValue,
                                              NumberStyles.AllowLeadingWhite |
                                              NumberStyles.AllowTrailingWhite |
                                              NumberStyles.AllowLeadingSign |
                                              NumberStyles.AllowDecimalPoint |
                                              NumberStyles.AllowThousands |
                                              NumberStyles.AllowExponent,
                                              NumberFormat.DefaultInfo,
                                              out fValue);
                    }
                    break;

                // val [DFLOAT]の場合
                case 4:
                    {
                        double fValue = 0;
                        bRiu = double.TryParse(strSettingValue,
                                               NumberStyles.AllowLeadingWhite |
                                                NumberStyles.AllowTrailingWhite |
                                                NumberStyles.AllowLeadingSign |
                                                NumberStyles.AllowDecimalPoint |
                                                NumberStyles.AllowThousands |
                                                NumberStyles.AllowExponent,
                                               NumberFormat.DefaultInfo,
                                               out fValue);
                    }
                    break;

                default:
                    bRiu = false;
                    break;
            }

            return bRiu;
        }

        /// <summary>
        /// ラベルデバイスのチェックを行う
        /// </summary>
        /// <param name="stDisplayData">表示データ</param>
        /// <returns>エラーコード</returns>
        public int CheckLabelDevice(RegisterDisplayData stDisplayData)
        {
            int iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;

            // An empty entry is reported with its own code before any translation is tried.
            if (stDisplayData.strLabelDevice == string.Empty)
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_NULL_INPUT_DEVICE;
            }

            //1 システム構造体の指定ラベルが存在し、システム構造体のメンバー以外の場合は選択されるデータがによりメンバーに変換を行う
            int iSelType = ChangeDataTypeToInt(stDisplayData.strDataType);
            stDisplayData.strLabelDevice = ChangeSystemStructLabelToMember(stDisplayData.strPouName, stDisplayData.strLabelDevice, iSelType);

            // 2.指定したデバイスを取得
            Variable cVarLabel = GetVariable(stDisplayData.strPouName, stDisplayData.strLabelDevice);
            if (null == cVarLabel)
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
            }
            if (cVarLabel is UndefinedLabel)
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
            }

            // 3.ユーザーが指定したデバイスのチェックを行う
            if (IsDevice(cVarLabel))
            {
                // 4.指定デバイスの形式をチェックしこのイベントから戻す。
                iErrCode = CheckDevice(stDisplayData, cVarLabel);
            }
            else
            {
                // 5.指定ラベルの形式をチェックしこのイベントから戻す。
                iErrCode = CheckLabel(stDisplayData, cVarLabel);
            }

            return iErrCode;
        }

        /// <summary>
        /// POU名のチェックを行う
        /// </summary>
        /// <param name="stDisplayData">表示データ</param>
        /// <returns>エラーコード</returns>
        public int CheckPouName(RegisterDisplayData stDisplayData)
        {
            // 1、入力したPOUの検査を行う
            // POUが入力されていない
            if (stDisplayData.strPouName == string.Empty)
            {
                if (IsEnabledSafetyRCPUForCondDeviceTest())
                {
                    return (int)CondDeviceErrorCode.CDE_ERROR_CODE_NO_DATA;
                }
                else
                {
                    return (int)CondDeviceErrorCode.CDE_ERROR_CODE_ABNORMAL;
                }
            }

            // リストから対象POUを取得
            IPrgPou cCurPou = GetPouByName(stDisplayData.strPouName);
            // POU取得失敗
            if (null == cCurPou)
            {
                if (IsEnabledSafetyRCPUForCondDeviceTest())
                {
                    return (int)CondDeviceErrorCode.CDE_ERROR_CODE_NO_DATA;
                }
                else
                {
                    return (int)CondDeviceErrorCode.CDE_ERROR_CODE_ABNORMAL;
                }
            }

            // The POU must be compiled before its steps and labels can be used.
            if (!cCurPou.CompiledFlag)
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_NO_COMPILE;
            }

            return (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
        }

        /// <summary>
        /// ステップ番号のチェックを行う
        /// </summary>
        /// <param name="stDisplayData">表示データ</param>
        /// <returns>エラーコード</returns>
        public int CheckStepNo(RegisterDisplayData stDisplayData)
        {
            int iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;

            // The text form is checked first, so CheckStepNoPos always receives a step that
            // parses.
            iErrCode = CheckStepNoLegal(stDisplayData.strStepNo);
            if ((int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS != iErrCode)
            {
                return iErrCode;
            }

            iErrCode = CheckStepNoPos(stDisplayData);
            if ((int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS != iErrCode)
            {
                return iErrCode;
            }

            return (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
        }

        /// <summary>
        /// データ型の変換を行う（文字列からint型に変換）
        /// </summary>
        /// <param name="strDataType">データ型文字列</param>
        /// <returns>変更後のint型</returns>
        public int ChangeDataTypeToInt(string strDataType)
        {
            // Each comparison fetches the localized string again. Text that matches none of them,
            // including an empty string, returns 0, the Bit code.
            int iDataType = 0;

            if (GetString(GXW3StringID.STRID_GXW3_CDE_DATATYPE_BIT) == strDataType)
            {
                iDataType = 0;
            }
            else if (GetString(GXW3StringID.STRID_GXW3_CDE_DATATYPE_INT) == strDataType)
            {
                iDataType = 1;
            }
            else if (GetString(GXW3StringID.STRID_GXW3_CDE_DATATYPE_DINT) == strDataType)
            {
                iDataType = 2;
            }
            else if (GetString(GXW3StringID.STRID_GXW3_CDE_DATATYPE_SFLOAT) == strDataType)
            {
                iDataType = 3;
            }
            else if (GetString(GXW3StringID.STRID_GXW3_CDE_DATATYPE_DFLOAT) == strDataType)
            {
                iDataType = 4;
            }
            else if (GetString(GXW3StringID.STRID_GXW3_CDE_DATATYPE_WORD) == strDataType)
            {
                iDataType = 5;
            }
            else if (GetString(GXW3StringID.STRID_GXW3_CDE_DATATYPE_DWORD) == strDataType)
            {
                iDataType = 6;
            }

            return iDataType;
        }

        /// <summary>
        /// データ型の変換を行う（int型から文字列に変換）
        /// </summary>
        /// <param name="iDataType">int型のデータ型</param>
        /// <returns>変更後の文字列</returns>
        public string ChangeDataTypeToString(int iDataType)
        {
            string strDataType = string.Empty;

            switch (iDataType)
            {
                case 0:
                    strDataType = GetString(GXW3StringID.STRID_GXW3_CDE_DATATYPE_BIT);
                    break;
                case 1:
                    strDataType = GetString(GXW3StringID.STRID_GXW3_CDE_DATATYPE_INT);
                    break;
                case 2:
                    strDataType = GetString(GXW3StringID.STRID_GXW3_CDE_DATATYPE_DINT);
                    break;
                case 3:
                    strDataType = GetString(GXW3StringID.STRID_GXW3_CDE_DATATYPE_SFLOAT);
                    break;
                case 4:
                    strDataType = GetString(GXW3StringID.STRID_GXW3_CDE_DATATYPE_DFLOAT);
                    break;
                case 5:
                    strDataType = GetString(GXW3StringID.STRID_GXW3_CDE_DATATYPE_WORD);
                    break;
                case 6:
                    strDataType = GetString(GXW3StringID.STRID_GXW3_CDE_DATATYPE_DWORD);
                    break;
                default:
                    // Unknown codes map back to the Bit text, mirroring ChangeDataTypeToInt, which
                    // maps unknown text to 0.
                    strDataType = GetString(GXW3StringID.STRID_GXW3_CDE_DATATYPE_BIT);
                    break;
            }

            return strDataType;
        }

        /// <summary>
        /// 動作タイミングの変換を行う（int型から文字列に変換）
        /// </summary>
        /// <param name="iOperationTiming">int型の動作タイミング</param>
        /// <returns>変更後の文字列</returns>
        public string ChangeOperationTimingToString(int iOperationTiming)
        {
            string strOperationTiming = string.Empty;

            switch (iOperationTiming)
            {
                case 0:
                    strOperationTiming = GetString(GXW3StringID.STRID_GXW3_CDE_OPERATIONTIMING_PER_STEP);
                    break;
                case 1:
                    strOperationTiming = GetString(GXW3StringID.STRID_GXW3_CDE_OPERATIONTIMING_PER_SCAN);
                    break;
                default:
                    // Unknown codes map to per-step, the same default that
                    // ChangeOperationTimingToInt gives unknown text.
                    strOperationTiming = GetString(GXW3StringID.STRID_GXW3_CDE_OPERATIONTIMING_PER_STEP);
                    break;
            }

            return strOperationTiming;
        }

        /// <summary>
        /// 動作タイミングの変換を行う（文字列からint型に変換）
        /// </summary>
        /// <param name="strOperationTiming">文字列の動作タイミング</param>
        /// <returns>変更後のint型</returns>
        public int ChangeOperationTimingToInt(string strOperationTiming)
        {
            int iOperationTiming = 0;

            // Text matching neither localized timing gives 0, the per-step code.
            if (GetString(GXW3StringID.STRID_GXW3_CDE_OPERATIONTIMING_PER_STEP) == strOperationTiming)
            {
                iOperationTiming = 0;
            }
            else if (GetString(GXW3StringID.STRID_GXW3_CDE_OPERATIONTIMING_PER_SCAN) == strOperationTiming)
            {
                iOperationTiming = 1;
            }

            return iOperationTiming;
        }

        /// <summary>
        /// 登録用デバイス名に合わせて変換を行う
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="strDeviceName">デバイス名</param>
        /// <param name="iSelectedDataType">選択したデバイス</param>
        /// <returns>変換後のデバイス</returns>
        public string ChangeDeviceNameForRegister(string strPouName, string strDeviceName, int iSelectedDataType)
        {
            // まず全部大文字で統合、後々の比較が楽になる
            string strTemp = strDeviceName.ToUpper(GXW3CultureInfo.CurrentCulture);

            // Runs after upper-casing. System structure devices become their member form first,
            // and then a local device gets the program number prefix;
            // ConvertLocalDeviceLabelToSettingData describes that prefix.
            strTemp = ChangeSystemStructDeviceToMember(strPouName, strTemp, iSelectedDataType);
            strTemp = ConvertLocalDeviceLabelToSettingData(strPouName, strTemp);
            return strTemp;
        }

        /// <summary>
        /// システム構造体のデバイスをメンバーデバイスに変換
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="strDeviceName">デバイス名</param>
        /// <param name="iSelectedDataType">入力指定型</param>
        /// <returns>変換後のデバイス名</returns>
        public string ChangeSystemStructDeviceToMember(string strPouName, string strDeviceName, int iSelectedDataType)
        {
            string strResult = strDeviceName;

            // If the text cannot be translated, the null variable is not a Device or
            // ModifiedVariable, so the conversion reports false and the original text is returned.
            Variable cVarLabel = GetVariable(strPouName, strDeviceName);
            bool bSuccess = ChangeSystemStructDeviceVariableToMemberVariable(ref cVarLabel, iSelectedDataType);
            if (!bSuccess)
            {
                return strResult;
            }

            // システム構造体のデバイス情報に変換してから、再度表示用文字列に変換する
            string strLabel = GetStringByVariable(strPouName, cVarLabel);
            strResult = strLabel;

            return strResult;
        }

        /// <summary>
        /// 変数を参照するし、システム構造体デバイスならから、システム構造体のデバイス
        /// </summary>
        /// <param name="var">変数情報</param>
        /// <param name="iSelectedDataType">入力指定型</param>
        /// <returns>変換したかどうか</returns>
        public bool ChangeSystemStructDeviceVariableToMemberVariable(ref Variable var, int iSelectedDataType)
        {
            bool bAnsNotUse = false;

            // The structure device symbol is replaced in place by its contact symbol when Bit (0)
            // is selected, and by its value symbol for any other selection. For example TM becomes
            // T for Bit and TN otherwise.
            if (var is Device)
            {
                Device curDevice = var as Device;
                switch (curDevice.Symbol)
                {
                    case DeviceSymbol.TM: //T currentValue
                        if (0 == iSelectedDataType)
                        {
                            curDevice.Symbol = DeviceSymbol.T;
                        }
                        else
                        {
                            curDevice.Symbol = DeviceSymbol.TN;
                        }
                        bAnsNotUse = true;
                        break;
                    case DeviceSymbol.CM: //C currentValue
                        if (0 == iSelectedDataType)
                        {
                            curDevice.Symbol = DeviceSymbol.C;
                        }
                        else
                        {
                            curDevice.Symbol = DeviceSymbol.CN;
                        }
                        bAnsNotUse = true;
                        break;
                    case DeviceSymbol.ZM: //Z currentValue
                        if (0 == iSelectedDataType)
                        {
                            curDevice.Symbol = DeviceSymbol.ZR;
                        }
                        else
                        {
                            curDevice.Symbol = DeviceSymbol.ZRN;
                        }
                        bAnsNotUse = true;
                        break;
                    case DeviceSymbol.GM: //G currentValue
                        if (0 == iSelectedDataType)
                        {
                            curDevice.Symbol = DeviceSymbol.G;
                        }
                        else
                        {
                            curDevice.Symbol = DeviceSymbol.GN;
                        }
                        bAnsNotUse = true;
                        break;
                    case DeviceSymbol.LTM: //LT currentValue
                        if (0 == iSelectedDataType)
                        {
                            curDevice.Symbol = DeviceSymbol.LT;
                        }
                        else
                        {
                            curDevice.Symbol = DeviceSymbol.LTN;
                        }
                        bAnsNotUse = true;
                        break;
                    case DeviceSymbol.LCM: //LC currentValue
                        if (0 == iSelectedDataType)
                        {
                            curDevice.Symbol = DeviceSymbol.LC;
                        }
                        else
                        {
                            curDevice.Symbol = DeviceSymbol.LCN;
                        }
                        bAnsNotUse = true;
                        break;
                    default:
                        bAnsNotUse = false;
                        break;
                }
            }
            else if (var is ModifiedVariable)
            {
                ModifiedVariable cCurModelVar = var as ModifiedVariable;
                // Recurses into Base by reference, so a device wrapped in a modifier such as an
                // index is converted too, and the wrapper keeps its modifier.
                bAnsNotUse |= ChangeSystemStructDeviceVariableToMemberVariable(ref cCurModelVar.Base, iSelectedDataType);
            }

            return bAnsNotUse;
        }

        /// <summary>
        /// システム構造体のラベルをメンバーラベルに変換
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="strLabel">ラベル名</param>
        /// <param name="iSelectedDataType">入力指定型</param>
        /// <returns>変換後のラベル名</returns>
        public string ChangeSystemStructLabelToMember(string strPouName, string strLabel, int iSelectedDataType)
        {
            LabelInfo cCurLabel = null;
            string strResult = strLabel;

            // システム構造体のメンバであれば、そのまま返す
            byte bMemberTypeNo = 0;
            // A member that is already named is kept as written, whatever type is selected.
            if (IsSystemStructLabelMember(strPouName, strLabel, out bMemberTypeNo))
            {
                return strLabel;
            }

            // ラベル情報を取得
            if (!GetLabelInfo(strPouName, strLabel, out cCurLabel))
            {
                return strResult;
            }

            // ラベルの型情報を取得
            VariableType eType;
            if (!GetLabelType(cCurLabel, out eType))
            {
                return strResult;
            }

            // システム構造体型の場合は、選択されている型により、メンバーラベルを表示する。
            switch (eType)
            {
                case VariableType.TIMER:
                case VariableType.COUNTER:
                case VariableType.LONGCOUNTER:
                case VariableType.Z:
                case VariableType.G:
                case VariableType.LONGTIMER:
                    if (0 == iSelectedDataType)
                    {
                        strResult = strLabel + ".S";
                    }
                    else
                    {
                        strResult = strLabel + ".N";
                    }
                    break;
                default:
                    break;
            }

            return strResult;
        }

        /// <summary>
        /// システム構造体のデバイスをメンバーデバイスから、システム構造体のデバイスに変換
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="strDeviceName">デバイス名</param>
        /// <returns>変換後のデバイス名</returns>
        public string ChangeSystemStructMemberToDevice(string strPouName, string strDeviceName)
        {
            string strResult = strDeviceName;

            // The reverse of ChangeSystemStructDeviceToMember. CheckDeviceRange uses it so that
            // the device checker receives the structure symbol.
            Variable varLabel = GetVariable(strPouName, strDeviceName);
            if (!ChangeSystemStructMemberVariableToDeviceVariable(ref varLabel))
            {
                return strResult;
            }

            // システム構造体のデバイス情報に変換してから、再度表示用文字列に変換する
            string strLabel = GetStringByVariable(strPouName, varLabel);
            strResult = strLabel;

            return strResult;
        }

        /// <summary>
        /// 変数を参照するし、システム構造体メンバーから、システム構造体デバイス
        /// </summary>
        /// <param name="var">変数情報</param>
        /// <returns>変換したかどうか</returns>
        public bool ChangeSystemStructMemberVariableToDeviceVariable(ref Variable var)
        {
            bool Ret = false;

            if (var is Device)
            {
                Device curDevice = var as Device;
                // Contact and value symbols both map back to one structure symbol, so the result
                // does not record which member was chosen; for example T and TN both become TM.
                switch (curDevice.Symbol)
                {
                    case DeviceSymbol.T:
                    case DeviceSymbol.TN:
                        curDevice.Symbol = DeviceSymbol.TM;
                        Ret = true;
                        break;
                    case DeviceSymbol.C:
                    case DeviceSymbol.CN:
                        curDevice.Symbol = DeviceSymbol.CM;
                        Ret = true;
                        break;
                    case DeviceSymbol.ZR:
                    case DeviceSymbol.ZRN:
                        curDevice.Symbol = DeviceSymbol.ZM;
                        Ret = true;
                        break;
                    case DeviceSymbol.G:
                    case DeviceSymbol.GN:
                        curDevice.Symbol = DeviceSymbol.GM;
                        Ret = true;
                        break;
                    case DeviceSymbol.LT:
                    case DeviceSymbol.LTN:
                        curDevice.Symbol = DeviceSymbol.LTM;
                        Ret = true;
                        break;
                    case DeviceSymbol.LC:
                    case DeviceSymbol.LCN:
                        curDevice.Symbol = DeviceSymbol.LCM;
                        Ret = true;
                        break;
                    default:
                        Ret = false;
                        break;
                }
            }
            else if (var is ModifiedVariable)
            {
                ModifiedVariable cCurModelVar = var as ModifiedVariable;
                // As in the forward conversion, a modifier wrapper is kept and only its base
                // device is changed.
                Ret |= ChangeSystemStructMemberVariableToDeviceVariable(ref cCurModelVar.Base);
            }

            return Ret;
        }

        /// <summary>
        /// システム構造体の型は変換
        /// </summary>
        /// <param name="eVarType">変数型</param>
        /// <param name="eDataType">データ型</param>
        /// <returns>変換成功かどうか</returns>
        public bool ChangeSystemStructVariableTypeToDataType(VariableType eVarType, out DataType eDataType)
        {
            bool bRiu = false;
            eDataType = DataType.VarType_Unknown;

            // A fixed table gives each system structure type the DataType code that
            // SeeSystemStructMemberDevice receives. Any other type fails with VarType_Unknown.
            switch (eVarType)
            {
                case VariableType.TIMER:
                    eDataType = DataType.VarType_Bool;
                    bRiu = true;
                    break;
                case VariableType.COUNTER:
                    eDataType = DataType.VarType_Word;
                    bRiu = true;
                    break;
                case VariableType.LONGCOUNTER:
                    eDataType = DataType.VarType_Ulint;
                    bRiu = true;
                    break;
                case VariableType.Z:
                    eDataType = DataType.VarType_Dword;
                    bRiu = true;
                    break;
                case VariableType.LONGTIMER:
                    eDataType = DataType.VarType_Udint;
                    bRiu = true;
                    break;
                case VariableType.G:
                    eDataType = DataType.VarType_Lword;
                    bRiu = true;
                    break;
                default:
                    bRiu = false;
                    break;
            }

            return bRiu;
        }

        /// <summary>
        /// オフラインチェック関連のチェックを行う
        /// </summary>
        /// <param name="stDisplayData">登録対象情報</param>
        /// <returns>エラーコード</returns>
        public int DoOFFLineCheck(RegisterDisplayData stDisplayData)
        {
            int iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;

            //1、入力したPOU名チェックを行う
            iErrCode = CheckPouName(stDisplayData);
            if ((int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS != iErrCode)
            {
                return iErrCode;
            }

            //2、グローバルラベルのコンパイル状態をチェックを行う
            iErrCode = CheckGlobalLabelCompiled();
            if ((int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS != iErrCode)
            {
                return iErrCode;
            }

            //3、ラベルの情報チェックを行う
            iErrCode = CheckLabelDevice(stDisplayData);
            if ((int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS != iErrCode)
            {
                return iErrCode;
            }

            //4、入力した行番号の情報チェックを行う
            iErrCode = CheckStepNo(stDisplayData);
            if ((int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS != iErrCode)
            {
                //END-1直前ステップを計算し、情報を保存を行う。
                if ((int)CondDeviceErrorCode.CDE_ERROR_CODE_OVER_END == iErrCode)
                {
                    SaveStepNoEmptyEndErrInfo(stDisplayData);
                }

                return iErrCode;
            }

            return (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
        }

        /// <summary>
        /// 指定したラベルのデバイスを参照するために、デバイスとデバイスのコメントを取得
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="strLabelDevice">ラベル名</param>
        /// <param name="IsAssignedDevice">デバイスを参照するフラグ</param>
        /// <param name="strDeviceName">デバイス情報</param>
        /// <returns>エラーコード</returns>
        public int GetAssignedDevice(string strPouName, string strLabelDevice, out bool IsAssignedDevice, out string strDeviceName)
        {
            IsAssignedDevice = false;
            strDeviceName = string.Empty;

            int iErrCode = (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;

            // A null result is not an UndefinedLabel and not a device, so text that cannot be
            // translated takes the label path below.
            Variable varLabelDevice = GetVariable(strPouName, strLabelDevice);
            if (varLabelDevice is UndefinedLabel)
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
            }

            // A device is returned as typed, and IsAssignedDevice false tells the caller no label
            // lookup took place.
            if (IsDevice(varLabelDevice))
            {
                strDeviceName = strLabelDevice;
                IsAssignedDevice = false;
            }
            else
            {
                // For a label, the assigned device is looked up, including the member form for
                // system structure members.
                iErrCode = SeeAssignedDevice(strPouName, strLabelDevice, out strDeviceName);
                if ((int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS != iErrCode)
                {
                    return iErrCode;
                }

                IsAssignedDevice = true;
            }

            return (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
        }

        /// <summary>
        /// ラベルの型情報を取得
        /// </summary>
        /// <param name="variable">ラベル情報</param>
        /// <returns>ラベルの型情報</returns>
        public Variable GetBaseVariable(Variable variable)
        {
            // Peels one wrapper kind, then recurses while the result is still a wrapper. For
            // example a ModifiedVariable whose base is an InstanceMember whose last member is a
            // DefinedLabel resolves to that DefinedLabel.
            Variable retvarlable = variable;

            if (retvarlable is InstanceMember)
            {
                retvarlable = GetInstanceMemberChild(retvarlable);
            }
            else if (retvarlable is ModifiedVariable)
            {
                retvarlable = GetBaseModifiedVariable(retvarlable);
            }
            else if (retvarlable is BlockVariable)
            {
                retvarlable = GetBaseBlockVariable(retvarlable);
            }
            else if (retvarlable is ArrayMember)
            {
                retvarlable = GetBaseArrayMember(retvarlable);
            }

            if ((retvarlable is InstanceMember) ||
                (retvarlable is ModifiedVariable) ||
                (retvarlable is BlockVariable) ||
                (retvarlable is ArrayMember))
            {
                retvarlable = GetBaseVariable(retvarlable);
            }

            return retvarlable;
        }

        /// <summary>
        /// デバイスのファイル種類を取得する
        /// </summary>
        /// <param name="varDevice">デバイス変数</param>
        /// <param name="iCondDeviceKind">デバイスのファイル種類</param>
        /// <returns>デバイスがファイル種類を取得できたかどうか</returns>
        public bool GetCondDeviceKind(Variable varDevice, out int iCondDeviceKind)
        {
            // Kind 0 is returned on failure.
            iCondDeviceKind = 0;

            // デバイスはTCかどうかのチェック
            if (IsTCDevice(varDevice))
            {
                iCondDeviceKind = 1;
                return true;
            }
            // デバイスの種類がLTCを判定
            if (IsLTCDevice(varDevice))
            {
                iCondDeviceKind = 2;
                return true;
            }
            // デバイスの種類がBITを判定
            if (IsBitDevice(varDevice))
            {
                iCondDeviceKind = 3;
                return true;
            }
            // デバイスの種類がBIT指定を判定
            if (IsBitDeviceBitSpecific(varDevice))
            {
                iCondDeviceKind = 4;
                return true;
            }
            // デバイスの種類がWORDを判定
            if (IsWordDevice(varDevice))
            {
                iCondDeviceKind = 5;
                return true;
            }
            // デバイスの種類がBit indexrのWORDを判定
            if (IsWordDeviceBitDigit(varDevice))
            {
                iCondDeviceKind = 6;
                return true;
            }
            // デバイスの種類がIndirectのWORDを判定
            if (IsWordDeviceIndirect(varDevice))
            {
                iCondDeviceKind = 7;
                return true;
            }
            // デバイスの種類がIndirect ExtのWORDを判定
            if (IsWordDeviceIndirectExt(varDevice))
            {
                iCondDeviceKind = 12;
                return true;
            }
            // デバイスの種類がTC IndirectのWORDを判定
            if (IsWordDeviceIndirectTC(varDevice))
            {
                iCondDeviceKind = 8;
                return true;
            }
            // デバイスの種類がDWORDを判定
            if (IsDWordDevice(varDevice))
            {
                iCondDeviceKind = 9;
                return true;
            }
            // デバイスの種類がDWORD LZを判定
            if (IsDWordDeviceLZ(varDevice))
            {
                iCondDeviceKind = 10;
                return true;
            }
            // デバイスの種類がBit indexrのDWORDを判定
            if (IsDWordDeviceBitDigit(varDevice))
            {
                iCondDeviceKind = 11;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 代入されているデバイスコメント情報を取得する
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="strDeviceName">代入されているデバイス情報</param>
        /// <param name="strDeviceComment">デバイスコメント情報</param>
        /// <returns>エラーコード</returns>
        public int GetDeviceComment(string strPouName, string strDeviceName, out string strDeviceComment)
        {
            strDeviceComment = string.Empty;

            IPrgPou cCurPou = GetPouByName(strPouName);
            if (null == cCurPou)
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_ABNORMAL;
            }
            uint uiOptionSize = 0;
            m_cDevCommentRefer.GetDeviceCommentOptiongSize(cCurPou.Id, strDeviceName, out strDeviceComment, out uiOptionSize);
            return (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
        }

        /// <summary>
        /// デバイス変数情報のから配列とIndirectを取って忘れて、本来のデバイス情報を参照する
        /// </summary>
        /// <param name="cInputVar">デバイス変数</param>
        /// <returns>デバイス変数</returns>
        public Variable GetDeviceWithoutIndexer(Variable cInputVar)
        {
            Variable cVarModifiedVariable = cInputVar;

            // A bare device has no indexer to remove and is returned as is.
            if (cInputVar is Device)
            {
                return cVarModifiedVariable;
            }

            if (cInputVar is ModifiedVariable)
            {
                ModifiedVariable cCurModifiedVariable = cInputVar as ModifiedVariable;
                if (cCurModifiedVariable.Modifier is Device)
                {
                    // デバイスに配列とIndirectを取って忘れて、本来のデバイスをチエックすれば良い
                    if (IsIndexerDevice(cCurModifiedVariable.Modifier as Device))
                    {
                        cVarModifiedVariable = GetDeviceWithoutIndexer(cCurModifiedVariable.Base);
                    }
                    else
                    {
                        cCurModifiedVariable.Modifier = GetDeviceWithoutIndexer(cCurModifiedVariable.Modifier);
                        cCurModifiedVariable.Base = GetDeviceWithoutIndexer(cCurModifiedVariable.Base);
                        cVarModifiedVariable = cCurModifiedVariable;
                    }
                }
                else
                {
                    // A non-device modifier is kept. Both parts are stripped in place, so the
                    // caller's object is changed as well as returned.
                    cCurModifiedVariable.Modifier = GetDeviceWithoutIndexer(cCurModifiedVariable.Modifier);
                    cCurModifiedVariable.Base = GetDeviceWithoutIndexer(cCurModifiedVariable.Base);
                    cVarModifiedVariable = cCurModifiedVariable;
                }
            }
            else if (cInputVar is BlockVariable)
            {
                // Block and entry are stripped independently, so an indexed block entry is
                // classified by its base device.
                BlockVariable cBlockVariable = cInputVar as BlockVariable;
                cBlockVariable.Block = GetDeviceWithoutIndexer(cBlockVariable.Block);
                cBlockVariable.Entry = GetDeviceWithoutIndexer(cBlockVariable.Entry);
                cVarModifiedVariable = cBlockVariable;
            }

            return cVarModifiedVariable;
        }

        /// <summary>
        /// ErrMessageでコマンド行先頭行を取得を行う
        /// </summary>
        /// <returns>コマンド行先頭ステップ番号</returns>
        public int GetErrMessageCommandFirstStepNo()
        {
            // Returns the head step saved by CheckStepNoCommand; GetMessage clears it after
            // formatting an OVER_BRANCH message.
            return m_stLastStepErrInfo.iCommandFirstStepNo;
        }

        /// <summary>
        /// ラベルのインスチャなメンバーのBlockを取得
        /// </summary>
        /// <param name="variable">ラベル情報</param>
        /// <param name="bNeedRecursion">再帰するかどうか</param>
        /// <returns>Block情報</returns>
        public Variable GetInstanceMemberBlock(Variable variable, bool bNeedRecursion = true)
        {
            // Follows InstanceMember.Block. With bNeedRecursion false it stops at the immediate
            // block, which GetSystemStructLabelBlockDataType uses to reach the structure that owns
            // an .S or .N member.
            Variable retvarlable = variable;
            if (variable is InstanceMember)
            {
                retvarlable = (variable as InstanceMember).Block;
                if (retvarlable is InstanceMember)
                {
                    if (bNeedRecursion)
                    {
                        retvarlable = GetInstanceMemberBlock(retvarlable, true);
                    }
                }
            }
            return retvarlable;
        }

        /// <summary>
        /// 指定したラベル情報リストからラベル名を取得
        /// </summary>
        /// <param name="stLabelInfoList">ラベル情報リスト</param>
        /// <param name="strCompleteLabelName">ラベル名</param>
        /// <returns>成功したかどうか</returns>
        public bool GetLabelNameByInfoList(List<ST_LABEL_RESTORE_INFO_MNG> stLabelInfoList, out string strCompleteLabelName)
        {
            strCompleteLabelName = string.Empty;
            // Each entry adds one dotted segment: an optional "K" digit prefix, the name, up to
            // three array indexes in brackets, and an optional hex bit number. Entries name "arr",
            // two indexes 1 and 3, bit 10, then "S" give "arr[1,3].A.S".
            foreach (ST_LABEL_RESTORE_INFO_MNG stLabelInfo in stLabelInfoList)
            {
                string strTemp = string.Empty;
                // An entry whose name cannot be resolved ends the build with false, and the partly
                // built name is left in the out parameter.
                if (!GetLabelNameById(stLabelInfo.ullTraceabilityId, stLabelInfo.lRowId, out strTemp))
                {
                    return false;
                }
                if (0 < stLabelInfo.ucBitDigit)
                {
                    strTemp = "K" + stLabelInfo.ucBitDigit.ToString() + strTemp;
                }
                if (0 < stLabelInfo.ucArrayIndexCount)
                {
                    strTemp += "[";
                    strTemp += stLabelInfo.llFirstArrayIndex.ToString();
                }
                if (1 < stLabelInfo.ucArrayIndexCount)
                {
                    strTemp += ",";
                    strTemp += stLabelInfo.llSecondArrayIndex.ToString();
                }
                if (2 < stLabelInfo.ucArrayIndexCount)
                {
                    strTemp += ",";
                    strTemp += stLabelInfo.llThirdArrayIndex.ToString();
                }
                if (0 < stLabelInfo.ucArrayIndexCount)
                {
                    strTemp += "]";
                }
                // The bit number is written in upper-case hex, and -1 means no bit specifier.
                if (0 <= stLabelInfo.cBitSpecific)
                {
                    strTemp += "." + stLabelInfo.cBitSpecific.ToString("X");
                }
                if (string.IsNullOrWhiteSpace(strCompleteLabelName))
                {
                    strCompleteLabelName = strTemp;
                }
                else
                {
                    strCompleteLabelName = strCompleteLabelName + "." + strTemp;
                }
            }
            return true;
        }

        /// <summary>
        /// IDから、ラベル名を取得
        /// </summary>
        /// <param name="ullTraceabilityId">ラベルID</param>
        /// <param name="iRowId">行ID</param>
        /// <param name="strLabelName">ラベル名</param>
        /// <returns>取得成功かどうか</returns>
        public bool GetLabelNameById(ulong ullTraceabilityId, int iRowId, out string strLabelName)
        {
            strLabelName = string.Empty;
            // Traceability id 0 is reserved for the fixed S (row 1) and N (row 3) members written
            // by ChangeLabelInfoListSystemStructMember. Any other row with id 0 fails.
            if (0 == ullTraceabilityId)
            {
                if (1 == iRowId)
                {
                    strLabelName = "S";
                }
                else if (3 == iRowId)
                {
                    strLabelName = "N";
                }
                else
                {
                    return false;
                }
                return true;
            }
            // Each call creates a new translator context to turn the traceability id into an
            // element id.
            TranslatorContext transContext = new EntityTranslatorContext();
            ulong ullElementId = transContext.TraceabilityIdToElementId(ullTraceabilityId);
            using (EntityProvider entityProvider = new EntityProvider())
            {
                ILabelBase cLabel = entityProvider.FindElement(ullElementId) as ILabelBase;
                if (null == cLabel)
                {
                    return false;
                }
                // The row id selects one label inside the label element, and an empty name is
                // treated as not found.
                if (!cLabel.GetLabelName(iRowId, out strLabelName))
                {
                    return false;
                }
                if (string.Empty == strLabelName)
                {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// 代入する情報をラベルコメント情報を取られる
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="strLabelName">ラベル情報</param>
        /// <param name="strLabelComment">ラベルコメント情報</param>
        /// <returns>エラーコード</returns>
        public int GetLabelComment(string strPouName, string strLabelName, out string strLabelComment)
        {
            strLabelComment = string.Empty;
            EntityLabelDatabase cLebelDB = null;

            // Comments are read from the POU's local database only; a POU name that cannot be
            // resolved gives ABNORMAL.
            if (!GetLocalLabelDB(strPouName, out cLebelDB))
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_ABNORMAL;
            }

            UserStringToVariableTranslator cUserStrToVarTranslator = new UserStringToVariableTranslator(cLebelDB);
            Variable varLabel = cUserStrToVarTranslator.Translate(strLabelName);
            // Array members, bit-specified labels and structure members take their comment from
            // the reference controller for the whole text. The database's DomainId is cast to
            // PouId to supply the scope id.
            if ((varLabel is ArrayMember) || (varLabel is ModifiedVariable && (varLabel as ModifiedVariable).Modifier is DotsConst) || (varLabel is InstanceMember))
            {
                strLabelComment = m_cLabelReferenceDataCtrl.SeeAssignedComment((cLebelDB.DomainId as PouId).ElementId, strLabelName);
            }
            else
            {
                // Other labels use the declared comment of their base label. A text that does not
                // resolve to a defined label gives DISPLAY_ERROR.
                DefinedLabel varDefineLabel = GetBaseVariable(varLabel) as DefinedLabel;
                if (null == varDefineLabel)
                {
                    return (int)CondDeviceErrorCode.CDE_ERROR_CODE_DISPLAY_ERROR;
                }
                LabelInfo CurLabelInfo = cLebelDB.Lookup(varDefineLabel);
                if (null == CurLabelInfo)
                {
                    return (int)CondDeviceErrorCode.CDE_ERROR_CODE_DISPLAY_ERROR;
                }
                strLabelComment = CurLabelInfo.Comment;
            }
            return (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
        }        

        /// <summary>
        /// ラベルデータベースを取得
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="cLabelDB">データベース</param>
        /// <param name="iLabelDBType">ラベルデータベースのタイプ</param>
        /// <returns>成功したかどうか</returns>
        public bool GetLabelDB(string strPouName, out EntityLabelDatabase cLabelDB, out int iLabelDBType)
        {
            cLabelDB = null;
            iLabelDBType = 0;

            //★POU基づき、データベース情報を取るは
            if (!string.IsNullOrWhiteSpace(strPouName) && GetLocalLabelDB(strPouName, out cLabelDB))
            {
                iLabelDBType = LabelDBType.LocalLabelDB;
                return true;
            }

            //POU名が空白のです場合、グローバルラベルデータベースから、ラベル情報を取る
            if (GetGlobalLabelDB(out cLabelDB))
            {
                iLabelDBType = LabelDBType.GlobalLabelDB;
                return true;
            }

            //グローバルラベルデータベースが見つからないだと、デフォルトローカルデータベースから、ラベル情報を取る
            if (GetDefaultLocalDB(out cLabelDB))
            {
                iLabelDBType = LabelDBType.DefualtLocalLabelDB;
                return true;
            }

            return false;
        }

        /// <summary>
        /// ラベルのラベル情報を取得
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="strLabel">ラベル名</param>
        /// <param name="cLabelInfo">ラベル情報</param>
        /// <returns>成功したかどうか</returns>
        public bool GetLabelInfo(string strPouName, string strLabel, out LabelInfo cLabelInfo)
        {
            cLabelInfo = null;

            // Wrappers are stripped first, so for "a.b" the information returned is that of member
            // b; a device or constant has no DefinedLabel and fails.
            Variable varLabel = GetVariable(strPouName, strLabel);
            DefinedLabel varDefineLabel = GetBaseVariable(varLabel) as DefinedLabel;
            if (null == varDefineLabel)
            {
                return false;
            }

            return GetLabelInfo(strPouName, varDefineLabel, out cLabelInfo);
        }

        /// <summary>
        /// ラベルのラベル情報を取得
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="varDefineLabel">DefineLabel情報></param>
        /// <param name="cLabelInfo">ラベル情報</param>
        /// <returns>成功したかどうか</returns>
        public bool GetLabelInfo(string strPouName, DefinedLabel varDefineLabel, out LabelInfo cLabelInfo)
        {
            cLabelInfo = null;

            //★POU基づき、データベース情報を取るは
            EntityLabelDatabase cLebelDB = null;
            int iLabelDBType = 0;
            // The database is chosen as in GetLabelDB, so the label must be declared in the
            // database that wins there.
            if (!GetLabelDB(strPouName, out cLebelDB, out iLabelDBType))
            {
                return false;
            }

            //ラベルの型情報を取得
            cLabelInfo = cLebelDB.Lookup(varDefineLabel);
            if (null == cLabelInfo)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ラベル情報を取得を行う
        /// </summary>
        /// <param name="cLabelInfo">ラベル情報</param>
        /// <param name="eLabelType">ラベルの型情報</param>
        /// <returns>取得できたかどうか</returns>
        public bool GetLabelType(LabelInfo cLabelInfo, out VariableType eLabelType)
        {
            bool bRiu = false;
            eLabelType = VariableType.NONE;

            // Simple types report their type directly and system structures their structure type.
            // Arrays, function blocks and other structures fail with NONE.
            if (cLabelInfo.LabelType is SimpleTypeInfo)
            {
                eLabelType = cLabelInfo.LabelType.Type;
                bRiu = true;
            }
            else if (cLabelInfo.LabelType is SystemStructTypeInfo)
            {
                eLabelType = (cLabelInfo.LabelType as SystemStructTypeInfo).SystemStructType;
                bRiu = true;
            }
            else
            {
                bRiu = false;
            }

            return bRiu;
        }

        /// <summary>
        /// ラベルが適切のプロジェクトフォルダの中の指定したPOUからPOU名を取得する
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="strPouFile">POUファイル名</param>
        /// <returns>成功したかどうか</returns>
        public bool GetLegalPouFile(string strPouName, out string strPouFile)
        {
            strPouFile = string.Empty;

            IPrgPou cCurPou = GetPouByName(strPouName);
            if ((null == cCurPou) || null == cCurPou.Parent)
            {
                return false;
            }

            bool bRiu = false;
            IElement cCurParElement = cCurPou.Parent;

            // Walks up the parents to the nearest program file. Its name is returned, and false
            // means no program file lies above the POU.
            while (null != cCurParElement)
            {
                IProgramFile cCurProgramFile = cCurParElement as IProgramFile;
                if (null == cCurProgramFile)
                {
                    cCurParElement = cCurParElement.Parent;
                    continue;
                }

                strPouFile = cCurProgramFile.Name;

                bRiu = true;
                break;
            }

            return bRiu;
        }

        /// <summary>
        /// エラーコードを基づき、エラーメッセージを取得を行う
        /// </summary>
        /// <param name="iErrCode">エラーコード</param>
        /// <param name="iFunctionType">デバイスメモリ登録機能タイプ</param>
        /// <returns>エラーメッセージ</returns>
        public string GetMessage(int iErrCode, int iFunctionType)
        {
            string strErrMessage = string.Empty;

            // Maps each code to its localized message. Any code without a case here yields an
            // empty string.
            switch (iErrCode)
            {
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_FAILED);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_TYPERELATION:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_TYPERELATION);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_NULL_INPUT_DEVICE:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_NULL_INPUT_DEVICE);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_ABNORMAL:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_ABNORMAL);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_NO_COMPILE:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_NO_COMPILE);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_OVER_END:
                    {
                        // In normal monitor mode, the message shows the END-1 step saved by
                        // SaveStepNoEmptyEndErrInfo, and the saved information is then cleared. An
                        // END-only program shows the no-data message instead and keeps the saved
                        // information.
                        if (iFunctionType == (int)CondDeviceFunctionType.CDE_FUNCTION_TYPE_NORMAL_MONITOR)
                        {
                            //END-1直前ステップをメッセージに表示する
                            if (!m_stLastStepErrInfo.bIsEndOnly)
                            {
                                strErrMessage = string.Format(GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_OVER_END), m_stLastStepErrInfo.iEndStepNo);
                                InitLastStepErrInfo();
                            }
                            else
                            {
                                //プログラムにENDしか存在しない場合
                                strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_NOT_DATA);
                            }
                        }
                        else
                        {
                            strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_NOT_DATA);
                        }
                    }
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_OVER_BRANCH:
                    // The branch message shows the head step that CheckStepNoCommand saved, and
                    // clears it afterwards. Other function types get a message without a step
                    // number.
                    if (iFunctionType == (int)CondDeviceFunctionType.CDE_FUNCTION_TYPE_NORMAL_MONITOR)
                    {
                        //分岐の先頭ステップをメッセージに表示する。
                        strErrMessage = string.Format(GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_OVER_BRANCH), m_stLastStepErrInfo.iCommandFirstStepNo);
                        InitLastStepErrInfo();
                    }
                    else
                    {
                        strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_OVER_BRANCH_NOT_DATA);
                    }
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_NOT_INT:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_NOT_INT);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_NULL_INPUT_DATATYPE:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_NULL_INPUT_DATATYPE);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_RANGE_DINT:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_RANGE_DINT);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_RANGE_DFLOAT:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_RANGE_DFLOAT);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_CONPIL_CHECKED:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_CONPIL_CHECKED);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_PROGRAM_EMPTY:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_PROGRAM_EMPTY);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_ERROR_SETTING_VALUE:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_ERROR_SETTING_VALUE);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_CONDITION_NOT_SAVE:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_CONDITION_NOT_SAVE);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_INVALID_STEPNO:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_INVALID_STEPNO);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_SAVE_CONDITION_FAIL:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_SAVE_CONDITION_FAIL);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_SUCCESS);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_DEVICE_RANGE_OVER:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_DEVICE_RANGE_OVER);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_CANTGET_INFO:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_CANTGET_INFO);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_NOT_REGISTERED:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_NOT_REGISTERED);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_CONDDEVICE_CREATE_FAIL:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_CONDDEVICE_CREATE_FAIL);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_REGISTER_OVER:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_REGISTER_OVER);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_CONST_FALSE:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_CONST_FALSE);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_UNSUPPORTED_DEVICE:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_UNSUPPORTED_DEVICE);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_NO_MEMBER_LABEL:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_NO_MEMBER_LABEL);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_NO_DATA:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_NO_DATA);
                    break;
                case (int)CondDeviceErrorCode.CDE_ERROR_CODE_NG_PVLABEL:
                    strErrMessage = GetString(GXW3StringID.STRID_GXW3_CDE_ERROR_CODE_NG_PVLABEL);
                    break;
                default:
                    strErrMessage = string.Empty;
                    break;
            }

            return strErrMessage;
        }

        /// <summary>
        /// POU名からPOUを取得する
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <returns>POU</returns>
        public IPrgPou GetPouByName(string strPouName)
        {
            IPrgPou retPou = null;

            // 指定されたPOU名の因子を持つIPrgPou型インスタンスの取得
            foreach (IPrgPou prgpou in GetPrgPouList())
            {
                if (prgpou.Name == strPouName)
                {
                    retPou = prgpou;
                    break;
                }
            }
            return retPou;
        }

        /// <summary>
        /// 言語を切り替える
        /// </summary>
        /// <param name="id">文字文字列</param>
        /// <returns>文字列</returns>
        public string GetString(GXW3StringID id)
        {
            // Strings come from the shared message table instance, in its current language.
            return CondDeviceTestMsg.Instance.GetString(id);
        }

        /// <summary>
        /// ラベル参照のための情報を取得を行う
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="cVar">変数情報</param>
        /// <returns>表示用文字列</returns>
        public string GetStringByVariable(string strPouName, Variable cVar)
        {
            int iLabelDBType = 0;
            EntityLabelDatabase cLabelDB = null;
            // Uses the same database choice as GetVariable, so text translated and written back in
            // one POU scope round-trips. An empty string means no database was found.
            if (!GetLabelDB(strPouName, out cLabelDB, out iLabelDBType))
            {
                return string.Empty;
            }

            VariableToUserStringTranslator cVarTransUser = new VariableToUserStringTranslator(cLabelDB);

            return cVarTransUser.Translate(cVar);
        }

        /// <summary>
        /// システム構造体のメンバーは定義するの実際データ型情報を取得を行う
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="strSystemLabel">ラベル情報</param>
        /// <param name="eBlockLabelType">データ型情報</param>
        /// <returns>成功したかどうか</returns>
        public bool GetSystemStructLabelBlockDataType(string strPouName, string strSystemLabel, out VariableType eBlockLabelType)
        {
            LabelInfo cLabelInfo = null;
            eBlockLabelType = VariableType.NONE;

            DefinedLabel cDefLabel = null;

            // For a member such as tmr.S the variable is an InstanceMember. A text that is not a
            // member gives null here, so the else branch below returns false.
            Variable cCurLabelInfo = GetVariable(strPouName, strSystemLabel);

            // Only the immediate block is wanted, the structure variable that owns the member, so
            // recursion is off.
            Variable varBlock = GetInstanceMemberBlock(cCurLabelInfo as InstanceMember, false);
            // An array of structures, such as an indexed timer label, is reduced to the array
            // label itself.
            if (varBlock is ArrayMember)
            {
                varBlock = GetBaseArrayMember(varBlock);
            }

            if (varBlock is DefinedLabel)
            {
                cDefLabel = varBlock as DefinedLabel;
            }
            else if (varBlock is InstanceMember)
            {
                // When the block is itself a member path, its last member is taken as the
                // structure label.
                cDefLabel = GetInstanceMemberChild(varBlock as InstanceMember) as DefinedLabel;
            }
            else
            {
                return false;
            }

            if (null == cDefLabel)
            {
                return false;
            }

            if (!GetLabelInfo(strPouName, cDefLabel, out cLabelInfo))
            {
                return false;
            }

            if (!GetLabelType(cLabelInfo, out eBlockLabelType))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 変数情報を取得を行う
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="strLabelDevice">代入されているデバイス情報</param>
        /// <returns>変数情報</returns>
        public Variable GetVariable(string strPouName, string strLabelDevice)
        {
            //★POU基づき、データベース情報を取るは
            EntityLabelDatabase cLabelDB = null;
            int iLabelDBType = 0;
            // Returns null when none of the three label databases can be found.
            if (!GetLabelDB(strPouName, out cLabelDB, out iLabelDBType))
            {
                return null;
            }

            // 表示文字列→変数情報に変換
            UserStringToVariableTranslator cUserStrToVarTranslator = new UserStringToVariableTranslator(cLabelDB);
            Variable cVarLabel = cUserStrToVarTranslator.Translate(strLabelDevice);
            if (null == cVarLabel)
            {
                return null;
            }

            // デフォルトローカルラベルから取得した場合はデバイスになるか確認する
            if (LabelDBType.DefualtLocalLabelDB == iLabelDBType)
            {
                if (IsDevice(cVarLabel))
                {
                    // ローカルデバイスを参照する場合には、表示不可
                    Device cDevice = GetBaseVariable(cVarLabel) as Device;
                    if (null == cDevice)
                    {
                        return null;
                    }

                    if (cDevice.Local)
                    {
                        return null;
                    }
                    using (CDeviceAnalyzerProxy proxy = new CDeviceAnalyzerProxy())
                    {
                        if (proxy.IsLocalDevice(strLabelDevice))
                        {
                            return null;
                        }
                    }
                }
                else
                {
                    return null;
                }
            }

            return cVarLabel;
        }

        /// <summary>
        /// ビット指定デジットラベルのビット値を取得
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="strLabel">ラベル名</param>
        /// <param name="iDigitNumber">デジット数</param>
        /// <returns>該当する場合、trueを返す</returns>
        public bool IsDigitSpecific(string strPouName, string strLabel, out int iDigitNumber)
        {
            bool bRiu = false;
            iDigitNumber = 0;

            // Only an outermost ModifiedVariable with a KsConst counts. For K4 the digit number is
            // 4; the allowed ranges are checked by the callers.
            Variable cVar = GetVariable(strPouName, strLabel);
            if ((cVar is ModifiedVariable) && (cVar as ModifiedVariable).Modifier is KsConst)
            {
                KsConst cKsConst = (cVar as ModifiedVariable).Modifier as KsConst;
                iDigitNumber = cKsConst.Value;
                bRiu = true;
            }

            return bRiu;
        }

        /// <summary>
        /// ビット指定かどうか
        /// </summary>
        /// <param name="varLabel">ラベル情報</param>
        /// <returns>ビット指定である場合、trueを返す</returns>
        public bool IsBitSpecific(Variable varLabel)
        {
            bool bRiu = false;

            // Only the outermost modifier is examined, so a bit specifier nested under another
            // modifier is not detected.
            if ((varLabel is ModifiedVariable) && (varLabel as ModifiedVariable).Modifier is DotsConst)
            {
                bRiu = true;
            }

            return bRiu;
        }

        /// <summary>
        /// ビット指定かどうか
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="strLabel">ラベル名</param>
        /// <returns>ビット指定である場合、trueを返す</returns>
        public bool IsBitSpecific(string strPouName, string strLabel)
        {
            // Null from GetVariable is not a ModifiedVariable, so text that cannot be translated
            // reports false.
            Variable cVar = GetVariable(strPouName, strLabel);
            return IsBitSpecific(cVar);
        }

        /// <summary>
        /// ユーザーが入力したラベル名はデバイスの場合
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="strLabelDevice">デバイス情報</param>
        /// <returns>デバイスの場合、trueを返す</returns>
        public bool IsDevice(string strPouName, string strLabelDevice)
        {
            Variable varLabelDevice = null;

            //文字情報を変数情報に変換（特に構造体メンバ変換、配列とTC）
            varLabelDevice = GetVariable(strPouName, strLabelDevice);
            // Null from GetVariable reports false, the same as a label.
            return IsDevice(varLabelDevice);
        }
        #endregion

        /// <summary>
        /// 開いているプロジェクトのラダーのソースプログラムの一覧を取得する
        /// </summary>
        /// <returns>POU名一覧</returns>
        public List<string> GetInitPouNameList()
        {
            // Names are returned in the order of GetPrgPouList, ladder POUs without the Safety bit
            // only.
            List<string> strPouNameList = new List<string>();
            // GetPrgPouListはラダープログラム一覧
            List<IPrgPou> PouList = this.GetPrgPouList();

            foreach (IPrgPou PouData in PouList)
            {
                strPouNameList.Add(PouData.Name);
            }
            return strPouNameList;
        }

        /// <summary>
        /// 設定値文字列から値を取得する
        /// </summary>
        /// <param name="strSettingValue">設定値文字列</param>
        /// <param name="iDataType">対象データ型</param>
        /// <param name="ullValue">取得した値</param>
        /// <param name="iRadixType">取得した基数種別</param>
        /// <returns>bool true 正常 false 不正</returns>
        public bool ChangeSettingValueToValue(string strSettingValue, int iDataType, ref ulong ullValue, ref int iRadixType)
        {
            bool bRet = false;

            // Converts the text to its raw bit pattern in ullValue and reports how it was written
            // in iRadixType. On failure ullValue is left unchanged.
            switch (iDataType)
            {

                // ビットデバイス
                case 0:
                    // OFF stores 0 and ON stores 1; iRadixType is set to 0 in both cases.
                    if (this.GetString(GXW3StringID.STRID_GXW3_CDE_OFF) == strSettingValue)
                    {
                        ullValue = 0;
                        iRadixType = 0;
                        bRet = true;
                    }
                    else if (this.GetString(GXW3StringID.STRID_GXW3_CDE_ON) == strSettingValue)
                    {
                        ullValue = 1;
                        iRadixType = 0;
                        bRet = true;
                    }
                    else
                    {
                        bRet = false;
                    }
                    break;

                // INT型のワードデバイス
                case 1:
                    {
                        short iInt16Value = 0;
                        // iRadixTypeの値に従い、文字列を解析する
                        if (strSettingValue.StartsWith("H"))
                        {
                            bRet = Int16.TryParse(strSettingValue.Remove(0, 1), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out iInt16Value);
                            iRadixType = (int)CondDeviceTest_RadixType.Hex;
                        }
                        else
                        {
                            bRet = Int16.TryParse(strSettingValue, out iInt16Value);
                            iRadixType = (int)CondDeviceTest_RadixType.Dec;
                        }

                        if (bRet)
                        {
                            // A negative INT is stored as its 16-bit pattern, so "-1" becomes
                            // 65535 and "H8000" becomes 32768.
                            byte[] bConvBuffer = BitConverter.GetBytes(iInt16Value);
                            ullValue = BitConverter.ToUInt16(bConvBuffer, 0);
                        }
                        else
                        {
                            // A failed parse sets the radix to None so that the caller does not
                            // store a half-parsed value.
                            iRadixType = (int)CondDeviceTest_RadixType.None;
                        }
                    }
                    break;

                // WORD型のワードデバイス
                case 5:
                    {
                        ushort iUInt16Value = 0;
                        // iRadixTypeの値に従い、文字列を解析する
                        if (strSettingValue.StartsWith("H"))
                        {
                            bRet = UInt16.TryParse(strSettingValue.Remove(0, 1), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out iUInt16Value);
                            iRadixType = (int)CondDeviceTest_RadixType.Hex;
                        }
                        else
                        {
                            bRet = UInt16.TryParse(strSettingValue, out iUInt16Value);
                            iRadixType = (int)CondDeviceTest_RadixType.Dec;
                        }

                        if (bRet)
                        {
                            // WORD values are already unsigned and are widened as they are.
                            ullValue = Convert.ToUInt64(iUInt16Value);
                        }
                        else
                        {
                            iRadixType = (int)CondDeviceTest_RadixType.None;
                        }
                    }
                    break;

                // DINT型のワードデバイス
                case 2:
                    {
                        int iInt32Value = 0;
                        // iRadixTypeの値に従い、文字列を解析する
                        if (strSettingValue.StartsWith("H"))
                        {
                            bRet = Int32.TryParse(strSettingValue.Remove(0, 1), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out iInt32Value);
                            iRadixType = (int)CondDeviceTest_RadixType.Hex;
                        }
                        else
                        {
                            bRet = Int32.TryParse(strSettingValue, out iInt32Value);
                            iRadixType = (int)CondDeviceTest_RadixType.Dec;
                        }

                        if (bRet)
                        {
                            // A negative DINT is stored as its 32-bit pattern, so "-1" becomes
                            // 4294967295.
                            byte[] bConvBuffer = BitConverter.GetBytes(iInt32Value);
                            ullValue = BitConverter.ToUInt32(bConvBuffer, 0);
                        }
                        else
                        {
                            iRadixType = (int)CondDeviceTest_RadixType.None;
                        }
                    }
                    break;

                // DWORD型のワードデバイス
                case 6:
                    {
                        uint iUInt32Value = 0;
                        // iRadixTypeの値に従い、文字列を解析する
                        if (strSettingValue.StartsWith("H"))
                        {
                            bRet = UInt32.TryParse(strSettingValue.Remove(0, 1), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out iUInt32Value);
                            iRadixType = (int)CondDeviceTest_RadixType.Hex;
                        }
                        else
                        {
                            bRet = UInt32.TryParse(strSettingValue, out iUInt32Value);
                            iRadixType = (int)CondDeviceTest_RadixType.Dec;
                        }

                        if (bRet)
                        {
                            ullValue = Convert.ToUInt64(iUInt32Value);
                        }
                        else
                        {
                            iRadixType = (int)CondDeviceTest_RadixType.None;
                        }
                    }
                    break;
                    

                // SFLOAT型
                case 3:
                    {
                        float fSFloatValue = 0;
                        bRet = float.TryParse(strSettingValue,
                                               NumberStyles.AllowLeadingWhite |
                                                NumberStyles.AllowTrailingWhite |
                                                NumberStyles.AllowLeadingSign |
                                                NumberStyles.AllowDecimalPoint |
                                                NumberStyles.AllowThousands |
                                                NumberStyles.AllowExponent,
                                               NumberFormat.DefaultInfo,
                                               out fSFloatValue);

                        if (bRet)
                        {
                            // The IEEE 754 single precision bits go in the lower 32 bits, so "1"
                            // becomes 1065353216 (hex 3F800000). Floats are always marked decimal.
                            byte[] bConvBuffer = BitConverter.GetBytes(fSFloatValue);
                            ullValue = BitConverter.ToUInt32(bConvBuffer, 0);
                            iRadixType = (int)CondDeviceTest_RadixType.Dec;
                        }
                    }
                    // On a failed float parse, unlike the integer cases, iRadixType is not
                    // changed.
                    break;

                // DFLOAT型
                case 4:
                    {
                        double fDFloatValue = 0;
                        bRet = double.TryParse(strSettingValue,
                                               NumberStyles.AllowLeadingWhite |
                                                NumberStyles.AllowTrailingWhite |
                                                NumberStyles.AllowLeadingSign |
                                                NumberStyles.AllowDecimalPoint |
                                                NumberStyles.AllowThousands |
                                                NumberStyles.AllowExponent,
                                               NumberFormat.DefaultInfo,
                                               out fDFloatValue);

                        if (bRet)
                        {
                            // The full 64-bit IEEE 754 pattern is stored, so "1" becomes hex
                            // 3FF0000000000000.
                            byte[] bConvBuffer = BitConverter.GetBytes(fDFloatValue);
                            ullValue = BitConverter.ToUInt64(bConvBuffer, 0);
                            iRadixType = (int)CondDeviceTest_RadixType.Dec;
                        }
                    }
                    break;

                default:
                    // An unknown data type code gives false with radix None.
                    iRadixType = (int)CondDeviceTest_RadixType.None;
                    break;
            }

            return bRet;
        }
        /// <summary>
        /// 取得した値から、設定値文字列に変換する
        /// </summary>
        /// <param name="ullValue">取得した値</param>
        /// <param name="iDataType">対象データ型</param>
        /// <param name="iRadixType">取得した基数種別</param>
        /// <param name="strSettingValue">設定値文字列</param>
        /// <returns>bool true 正常 false 不正</returns>
        public bool ChangeSettingValueToString(ulong ullValue, int iDataType, int iRadixType, ref string strSettingValue)
        {
            bool bRet = false;

            switch (iDataType)
            {

                // ビットデバイス
                case 0:
                    // Bit values must carry the None radix, and only 0 and 1 convert; any other
                    // value returns false and leaves strSettingValue unchanged.
                    if ((int)CondDeviceTest_RadixType.None == iRadixType)
                    {
                        if (0 == ullValue)
                        {
                            strSettingValue = this.GetString(GXW3StringID.STRID_GXW3_CDE_OFF);
                            bRet = true;
                        }
                        else if (1 == ullValue)
                        {
                            strSettingValue = this.GetString(GXW3StringID.STRID_GXW3_CDE_ON);
                            bRet = true;
                        }
                    }
                    break;

                // INTワードデバイス
                case 1:
                    {
                        // Convert.ToUInt16 throws OverflowException for values above 65535. The 16
                        // bits are then read as signed, so 65535 shows as "-1" in decimal.
                        short iInt16Value = System.BitConverter.ToInt16(BitConverter.GetBytes(Convert.ToUInt16(ullValue)), 0);
                        if ((int)CondDeviceTest_RadixType.Hex == iRadixType)
                        {
                            // Hex output is padded to four digits. 31 gives "H001F", and a
                            // negative INT formats as its 16-bit pattern, so 65535 gives "HFFFF".
                            string srtBuf = iInt16Value.ToString("X");
                            int iAddNum = 4 - srtBuf.Length;
                            srtBuf = AddString(srtBuf, iAddNum, "0");
                            strSettingValue = "H" + srtBuf;
                            bRet = true;
                        }
                        else if ((int)CondDeviceTest_RadixType.Dec == iRadixType)
                        {
                            strSettingValue = iInt16Value.ToString();
                            bRet = true;
                        }
                    }
                    break;

                // WORDワードデバイス
                case 5:
                    {
                        // Read as unsigned; values above 65535 make Convert.ToUInt16 throw.
                        ushort iUInt16Value = Convert.ToUInt16(ullValue);

                        if ((int)CondDeviceTest_RadixType.Hex == iRadixType)
                        {
                            string srtBuf = iUInt16Value.ToString("X");
                            int iAddNum = 4 - srtBuf.Length;
                            srtBuf = AddString(srtBuf, iAddNum, "0");
                            strSettingValue = "H" + srtBuf;
                            bRet = true;
                        }
                        else if ((int)CondDeviceTest_RadixType.Dec == iRadixType)
                        {
                            strSettingValue = iUInt16Value.ToString();
                            bRet = true;
                        }
                    }
                    break;

                // DINTワードデバイス
                case 2:
                    {

                        // 取得で取得した符号無し変数結果を移動を行う
                        int iInt32Value = System.BitConverter.ToInt32(BitConverter.GetBytes(Convert.ToUInt32(ullValue)), 0);

                        if ((int)CondDeviceTest_RadixType.Hex == iRadixType)
                        {
                            string srtBuf = iInt32Value.ToString("X");
                            int iAddNum = 8 - srtBuf.Length;
                            srtBuf = AddString(srtBuf, iAddNum, "0");
                            strSettingValue = "H" + srtBuf;
                            bRet = true;
                        }
                        else if ((int)CondDeviceTest_RadixType.Dec == iRadixType)
                        {
                            strSettingValue = iInt32Value.ToString();
                            bRet = true;
                        }
                    }
                    break;

                // DWORDワードデバイス
                case 6:
                    {
                        uint iUInt32Value = Convert.ToUInt32(ullValue);

                        // Hex output is padded to eight digits, for example 255 gives "H000000FF".
                        if ((int)CondDeviceTest_RadixType.Hex == iRadixType)
                        {
                            string srtBuf = iUInt32Value.ToString("X");
                            int iAddNum = 8 - srtBuf.Length;
                            srtBuf = AddString(srtBuf, iAddNum, "0");
                            strSettingValue = "H" + srtBuf;
                            bRet = true;
                        }
                        else if ((int)CondDeviceTest_RadixType.Dec == iRadixType)
                        {
                            strSettingValue = iUInt32Value.ToString();
                            bRet = true;
                        }
                    }
                    break;

                // SFLOAT型
                case 3:
                    if ((int)CondDeviceTest_RadixType.Dec == iRadixType)
                    {
                        // Only the decimal radix converts. The lower 32 bits are read as a float
                        // and formatted with the current culture.
                        float fSFloatValue = System.BitConverter.ToSingle(BitConverter.GetBytes(Convert.ToUInt32(ullValue)), 0);
                        strSettingValue = fSFloatValue.ToString();
                        bRet = true;
                    }
                    break;

                // DFLOAT型
                case 4:
                    if ((int)CondDeviceTest_RadixType.Dec == iRadixType)
                    {
                        // The whole 64-bit value is read as a double, the reverse of
                        // ChangeSettingValueToValue.
                        double fDFloatValue = System.BitConverter.ToDouble(System.BitConverter.GetBytes(ullValue), 0);
                        strSettingValue = fDFloatValue.ToString();
                        bRet = true;
                    }
                    break;

                default:
                    break;
            }

            return bRet;
        }

        /// <summary>
        /// 代入されているデバイス情報は自動引き当てデバイス（グローバルとローカルものを取って忘れて）かどうか判断する
        /// </summary>
        /// <param name="strDeviceName">代入されているデバイス情報</param>
        /// <returns>代入されているデバイス情報は自動引き当てデバイスかどうか</returns>
        public bool IsAutoAssignDevice(string strDeviceName)
        {
            // グローバルのもの
            if (IsGlobalAutoAssignDevice(strDeviceName))
            {
                // Either marker counts: "GV:" for global and "LV:" for local automatic assignment.
                return true;
            }

            // ローカルのもの
            if (IsLocalAutoAssignDevice(strDeviceName))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// デバイスの種類がBITかどうか
        /// </summary>
        /// <param name="iDeviceKind">デバイスのファイル種類</param>
        /// <returns>デバイスがBITの場合、trueを返す</returns>
        public bool IsBitDataType(int iDeviceKind)
        {
            // Bit, bit-specified, TC and LTC kinds can take a Bit value.
            if ((int)CondDeviceKind.BitDevice == iDeviceKind ||
                (int)CondDeviceKind.BitDevice_BitSpecific == iDeviceKind ||
                (int)CondDeviceKind.TCDevice == iDeviceKind ||
                (int)CondDeviceKind.LTCDevice == iDeviceKind)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// デバイスの種類がINTTかどうか
        /// </summary>
        /// <param name="iDeviceKind">デバイスのファイル種類</param>
        /// <returns>デバイスがINTの場合、trueを返す</returns>
        public bool IsIntDataType(int iDeviceKind)
        {
            // INT and WORD accept the same set of kinds: TC, plain word, word digit, and the three
            // indirect word forms.
            if ((int)CondDeviceKind.TCDevice == iDeviceKind ||
                (int)CondDeviceKind.WordDevice == iDeviceKind ||
                (int)CondDeviceKind.WordDevice_BitDigit == iDeviceKind ||
                (int)CondDeviceKind.WordDevice_Indirect == iDeviceKind ||
                (int)CondDeviceKind.WordDevice_Indirect_TC == iDeviceKind ||
                (int)CondDeviceKind.WordDevice_Indirect_Ext == iDeviceKind)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// デバイスの種類がWORDかどうか
        /// </summary>
        /// <param name="iDeviceKind">デバイスのファイル種類</param>
        /// <returns>デバイスがWORDの場合、trueを返す</returns>
        public bool IsWordDataType(int iDeviceKind)
        {
            if ((int)CondDeviceKind.TCDevice == iDeviceKind ||
                (int)CondDeviceKind.WordDevice == iDeviceKind ||
                (int)CondDeviceKind.WordDevice_BitDigit == iDeviceKind ||
                (int)CondDeviceKind.WordDevice_Indirect == iDeviceKind ||
                (int)CondDeviceKind.WordDevice_Indirect_TC == iDeviceKind ||
                (int)CondDeviceKind.WordDevice_Indirect_Ext == iDeviceKind)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// デバイスの種類がDINTかどうか
        /// </summary>
        /// <param name="iDeviceKind">デバイスのファイル種類</param>
        /// <returns>デバイスがDINTの場合、trueを返す</returns>
        public bool IsDIntDataType(int iDeviceKind)
        {
            // DINT adds the LTC and double word kinds but, unlike INT, leaves out the word digit
            // kind (K1 to K4), which is narrower than 32 bits.
            switch (iDeviceKind)
            {
                case (int)CondDeviceKind.TCDevice:
                case (int)CondDeviceKind.LTCDevice:
                case (int)CondDeviceKind.WordDevice:
                case (int)CondDeviceKind.WordDevice_Indirect:
                case (int)CondDeviceKind.WordDevice_Indirect_TC:
                case (int)CondDeviceKind.DWordDevice:
                case (int)CondDeviceKind.DWordDevice_LZ:
                case (int)CondDeviceKind.DWordDevice_BitDigit:
                case (int)CondDeviceKind.WordDevice_Indirect_Ext:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// デバイスの種類がDWORDかどうか
        /// </summary>
        /// <param name="iDeviceKind">デバイスのファイル種類</param>
        /// <returns>デバイスがDWORDの場合、trueを返す</returns>
        public bool IsDWordDataType(int iDeviceKind)
        {
            // Same set as IsDIntDataType.
            switch (iDeviceKind)
            {
                case (int)CondDeviceKind.TCDevice:
                case (int)CondDeviceKind.LTCDevice:
                case (int)CondDeviceKind.WordDevice:
                case (int)CondDeviceKind.WordDevice_Indirect:
                case (int)CondDeviceKind.WordDevice_Indirect_TC:
                case (int)CondDeviceKind.DWordDevice:
                case (int)CondDeviceKind.DWordDevice_LZ:
                case (int)CondDeviceKind.DWordDevice_BitDigit:
                case (int)CondDeviceKind.WordDevice_Indirect_Ext:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// デバイスの種類がDOUBLEかどうか
        /// </summary>
        /// <param name="iDeviceKind">デバイスのファイル種類</param>
        /// <returns>デバイスがDOUBLEの場合、trueを返す</returns>
        public bool IsDoubleDataType(int iDeviceKind)
        {
            // DFLOAT is narrower than the other wide types: only TC, LTC, plain word, plain
            // indirect word and plain double word kinds.
            switch (iDeviceKind)
            {
                case (int)CondDeviceKind.TCDevice:
                case (int)CondDeviceKind.LTCDevice:
                case (int)CondDeviceKind.WordDevice:
                case (int)CondDeviceKind.WordDevice_Indirect:
                case (int)CondDeviceKind.DWordDevice:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// デバイスの種類がFLOATかどうか
        /// </summary>
        /// <param name="iDeviceKind">デバイスのファイル種類</param>
        /// <returns>デバイスがFLOATの場合、trueを返す</returns>
        public bool IsFloatDataType(int iDeviceKind)
        {
            // SFLOAT accepts the same kinds as DINT and DWORD.
            switch (iDeviceKind)
            {
                case (int)CondDeviceKind.TCDevice:
                case (int)CondDeviceKind.LTCDevice:
                case (int)CondDeviceKind.WordDevice:
                case (int)CondDeviceKind.WordDevice_Indirect:
                case (int)CondDeviceKind.WordDevice_Indirect_TC:
                case (int)CondDeviceKind.DWordDevice:
                case (int)CondDeviceKind.DWordDevice_LZ:
                case (int)CondDeviceKind.DWordDevice_BitDigit:
                case (int)CondDeviceKind.WordDevice_Indirect_Ext:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// ラベルのIndexerはシステム構造体のメンバーなかどうかを判断する
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="strLabel">ラベル名</param>
        /// <param name="bSystemStructMemberType">表示のラベルのIndexerは.Nまたは.Sかどうか</param>
        /// <returns>.Nまたは.Sのシステム構造体メンバーなかどうか</returns>
        public bool IsSystemStructLabelMember(string strPouName, string strLabel, out byte bSystemStructMemberType)
        {
            bool bRiu = false;

            // 0 means the label is not an S, C or N member of a system structure.
            bSystemStructMemberType = 0;   // none of SystemStructMemberByte S, C, N

            // 指定されたラベルを変数情報に変換する
            InstanceMember curVarInst = GetVariable(strPouName, strLabel) as InstanceMember;
            if (null == curVarInst)
            {
                // インズターンスメンバーになければもちろん「false」になります
                return false;
            }

            //  指定したラベルのメンバーラベルの名前を取得する。
            DefinedLabel defLabel = GetInstanceMemberChild(curVarInst) as DefinedLabel;
            if (null == defLabel)
            {
                return false;
            }

            // 指定したラベルのメンバーラベルの情報を取得する
            LabelInfo cMemberLabelInfo = null;
            if (!GetLabelInfo(strPouName, defLabel, out cMemberLabelInfo))
            {
                return false;
            }

            // Names are compared upper-cased with the application culture, so lower-case s, n and
            // c count too.
            if ("S" == cMemberLabelInfo.Name.ToUpper(GXW3CultureInfo.CurrentCulture))
            {
                bSystemStructMemberType = SystemStructMemberByte.S;
                bRiu = true;
            }
            else if ("N" == cMemberLabelInfo.Name.ToUpper(GXW3CultureInfo.CurrentCulture))
            {
                bSystemStructMemberType = SystemStructMemberByte.N;
                bRiu = true;
            }
            else if ("C" == cMemberLabelInfo.Name.ToUpper(GXW3CultureInfo.CurrentCulture))
            {
                bSystemStructMemberType = SystemStructMemberByte.C;
                bRiu = true;
            }
            else
            {
                bRiu = false;
            }

            return bRiu;
        }

        /// <summary>
        /// ローカル情報の変換を行う
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="strDevNameDisplayData">デバイス情報</param>
        /// <returns>変換後の情報</returns>
        public string ConvertLocalDeviceLabelToSettingData(string strPouName, string strDevNameDisplayData)
        {
            string strRiu = strDevNameDisplayData;

            // A local device, by "LV:" marker or by IsLocalDevice, gets its program number and a
            // tab prefixed; for program number 3 the text X becomes "3\tX". Other devices are
            // returned unchanged.
            if (IsLocalAutoAssignDevice(strRiu) || IsLocalDevice(strPouName, strRiu))
            {
                // プログラム名からプログラム番号を取得する
                uint strPrgNo = GetProgramNo(strPouName);
                // uint.MaxValue is the not-found value from GetProgramNo, and then the text is
                // left without a prefix.
                if (uint.MaxValue != strPrgNo)
                {
                    // プログラム名書いてあるのラベルの前にプログラム番号をつける。
                    strRiu = strPrgNo.ToString() + "\t" + strRiu;
                }
            }

            return strRiu;
        }

        /// <summary>
        /// お客様が入力のラベルの文字列は完全な形式でフォーマットを行う。
        /// </summary>
        /// <param name="stDisplayData">表示データ</param>
        public void FormatDeviceLabel(ref RegisterDisplayData stDisplayData)
        {
            // Round-trips the text through the label database to get its full form. Text that
            // cannot be translated is left as typed.
            Variable cVarLabel = GetVariable(stDisplayData.strPouName, stDisplayData.strLabelDevice);
            if (null != cVarLabel)
            {
                stDisplayData.strLabelDevice = GetStringByVariable(stDisplayData.strPouName, cVarLabel);
            }
        }

        /// <summary>
        /// DB情報をクリアを行う
        /// </summary>
        public void ClearLabelDBInfo()
        {
            // All three caches are dropped, so the next lookup rebuilds each database from the
            // current project data.
            m_localLabelDBList.Clear();

            m_globalLabelDB = null;

            m_defaultLocalLabelDB = null;
        }
        /// <summary>
        /// セーフティCPUの使用に基づき、
        /// エラーコードを判定する
        /// </summary>
        /// <returns>セーフティCPUの使用するかどうか</returns>
        private bool IsEnabledSafetyRCPUForCondDeviceTest()
        {
            // Resolved on every call. If the controller cannot be provided, the project is treated
            // as not a safety project.
            ServiceProvider provider = new ServiceProvider();
            ICondDeviceTestController cCondDeviceTest = null;
            provider.ProvideService(out cCondDeviceTest);
            return (null != cCondDeviceTest && cCondDeviceTest.IsEnabledSafetyProjectForCondDeviceTest());
        }

        #region 条件付きデバイステストでズーム機能対応

        /// <summary>
        /// POU内のステップエレメント取得
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <returns>最終ステップ番号</returns>
        public int GetPouEndStepNo(string strPouName)
        {
            // Returns 0 when the POU is not found.
            Int32 iStepSize = 0;
            IPrgPou lastPou = GetPouByName(strPouName);
            if (null != lastPou)
            {
                this.m_cStepInfo.GetPouStepSize(lastPou.Id, ref iStepSize);
                // The step size is reduced by 2 and then by 1 more when still positive. 100 steps
                // give 97, 3 give 0 and 2 give 0; a size of 1 or 0 is returned unchanged.
                if (2 <= iStepSize)
                {
                    iStepSize -= 2;
                    if (0 < iStepSize)
                    {
                        iStepSize--;
                    }
                }
            }

            return iStepSize;
        }

        /// <summary>
        /// SFCのPOUを取得
        /// </summary>
        /// <param name="ullPouId">POUID</param>
        /// <param name="strBlockName">POU名</param>
        /// <returns>SFCのPOU</returns>
        private IPrgPou GetSfcPouByName(ulong ullPouId, string strBlockName)
        {
            IPrgPou retPou = null;

            using (EntityProvider entityP = new EntityProvider())
            {
                // The element for ullPouId only has to have a parent. The POU returned is chosen
                // by name among the SFC POUs.
                IElement childElem = entityP.FindElement(ullPouId);
                IElement ilem = childElem.Parent;

                // null参照勧告
                if (null != ilem)
                {
                    List<IPrgPou> prgPouList = GetPrgPouListByType(POU_LANG_TYPE.SFC);
                    foreach (IPrgPou prgpou in prgPouList)
                    {
                        // 指定されたPOU名の因子を持つIPrgPou型インスタンスの取得
                        if (prgpou.Name == strBlockName)
                        {
                            retPou = prgpou;
                            break;
                        }
                    }
                }
            }
            return retPou;
        }

        /// <summary>
        /// ステップ情報を取得
        /// </summary>
        /// <param name="stZoomData">ズームデータ</param>
        /// <param name="strPouName">POU名</param>
        /// <returns>ステップ番号</returns>
        public int GetZoomLadderEndStepNo(ST_SCANTIME_MEASUREMENT_ZOOM_DATA stZoomData, string strPouName)
        {
            Int32 iStepSize = 0;
            IPrgPou sfcPrgPou = null;
            Int32 iMDTStepNo = 0;
            // ズーム情報からブロックSFCのステップ情報を取得
            using (EntityProvider entityP = new EntityProvider())
            {
                // Every failure path returns 0.
                sfcPrgPou = GetSfcPouByName(stZoomData.ullPouId, strPouName);
                if (null == sfcPrgPou)
                {
                    return iStepSize;
                }
                // ズームからSFCのBodyを取得
                IBody body = null;
                // The action body is found by the zoom data's action name, compared
                // case-insensitively, with the SfcAction function mode bit.
                IsActionTransitionBodyExist(sfcPrgPou, stZoomData.szActionName, FunctionMode.SfcAction, out body);
                ILdBody cSfcLdBody = body as ILdBody;
                if (null == cSfcLdBody)
                {
                    return iStepSize;
                }

                IStepInfoController cStepInfo = null;
                ServiceProvider provider = new ServiceProvider();
                if (null == provider)
                {
                    return iStepSize;
                }
                // A separate step information controller is resolved here, rather than the
                // m_cStepInfo field used elsewhere.
                provider.ProvideService(out cStepInfo);
                if (null == cStepInfo)
                {
                    return iStepSize;
                }
                //ステップ数を取得
                cStepInfo.GetBodyStepSize(sfcPrgPou.ElemId, cSfcLdBody.ElemId, ref iMDTStepNo);

                // The result is the action body's step size minus 1, so 50 steps give 49; a size
                // of 0 stays 0.
                if (0 < iMDTStepNo)
                {
                    iStepSize = iMDTStepNo - 1;
                }

            }

            return iStepSize;
        }

        /// <summary>
        /// 指定したエレメントを取得する
        /// </summary>
        /// <param name="elementId">エレメントID</param>
        /// <returns>エレメント</returns>
        private IElement FindParentElement(UInt64 elementId)
        {
            // 探すズームデータのエレメントを取得
            IElement cChildElement = null;
            IElement cParentElement;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // The element is looked up in a provider that is disposed before the loop, and an
                // id that does not resolve returns null.
                cChildElement = entityProvider.FindElement(elementId);
            }
            if (null == cChildElement)
            {
                return cChildElement;
            }
            cParentElement = null;
            while ((null != cChildElement) && (null == cParentElement))
            {
                cParentElement = cChildElement;
                cChildElement = cParentElement.Parent;
            }

            return cParentElement;
        }
        
        /// <summary>
        /// 指定したstepから、先頭のステップ番号取得
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="iStepNo">ステップ番号</param>
        /// <returns>先頭のステップ番号</returns>
        public int GetHeadStepFromStepNo(string strPouName, int iStepNo)
        {
            int iRetHeadStepNo = 0;

            // Returns 0 when the POU, its LD body or the step's source position cannot be found.
            IPrgPou prgPou = GetPouByName(strPouName);
            if (null != prgPou)
            {
                ILdBody ldBody = prgPou.FindFirstChild(Project.Types.LdBody) as ILdBody;

                SourcePosInfo stSourcePosInfo;
                if (null != ldBody)
                {
                    if (GetSourcePosInfoFromStep(prgPou, iStepNo, out stSourcePosInfo))
                    {
                        iRetHeadStepNo = GetHeadStepFromStepNo(prgPou, ldBody, iStepNo, stSourcePosInfo);
                    }
                }
            }

            return iRetHeadStepNo;
        }

        /// <summary>
        /// 指定したstepから、先頭のステップ番号取得
        /// </summary>
        /// <param name="PrgPou">プログラムPOU情報</param>
        /// <param name="LdBody">ボディー情報</param>
        /// <param name="iBeforeStepNo">ステップ番号</param>
        /// <param name="StepPos">ステップ位置情報</param>
        /// <returns>先頭のステップ番号</returns>
        private int GetHeadStepFromStepNo(IPrgPou PrgPou, ILdBody LdBody, int iBeforeStepNo, SourcePosInfo StepPos)
        {
            // Like GetCommandFirstStep, this walks backward, but it compares only the block id and
            // not the mil id, so it returns the first step of the whole block. If steps 5 to 20
            // share one block, starting at 12 gives 5.
            int iRetBeforeStepNo = iBeforeStepNo;
            int iNextStepNo;

            // 指定したステップから、遡って、終わりまで
            for (int iStepNo = iRetBeforeStepNo; 0 < iStepNo; iStepNo = iNextStepNo)
            {
                iNextStepNo = iStepNo - 1;

                // ミル取得
                string strWork = string.Empty;
                int iWorkMilId = 0;
                if (!GetMilFromStep(PrgPou, LdBody, iNextStepNo, ref strWork, ref iWorkMilId))
                {
                    break;
                }

                if (!StepPos.strBlockId.Equals(strWork, StringComparison.OrdinalIgnoreCase))
                {
                    break;
                }

                iRetBeforeStepNo = iNextStepNo;
            }

            return iRetBeforeStepNo;
        }

        /// <summary>
        /// 指定したstepから、最後のステップ番号取得
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <param name="iStepNo">ステップ番号</param>
        /// <returns>最後のステップ番号</returns>
        public int GetTailStepFromStepNo(string strPouName, int iStepNo)
        {
            int iRetTailStepNo = 0;

            // Returns 0 when the POU, its body or the step's position cannot be found, the same as
            // the head search.
            IPrgPou prgPou = GetPouByName(strPouName);
            if (null != prgPou)
            {
                ILdBody ldBody = prgPou.FindFirstChild(Project.Types.LdBody) as ILdBody;

                SourcePosInfo stSourcePosInfo;
                if (null != ldBody)
                {
                    if (GetSourcePosInfoFromStep(prgPou, iStepNo, out stSourcePosInfo))
                    {
                        iRetTailStepNo = GetTailStepFromStepNo(prgPou, ldBody, iStepNo, stSourcePosInfo);
                    }
                }
            }

            return iRetTailStepNo;
        }

        /// <summary>
        /// 指定したstepから、最後のステップ番号取得
        /// </summary>
        /// <param name="PrgPou">プログラムPOU情報</param>
        /// <param name="LdBody">ボディー情報</param>
        /// <param name="iBeforeStepNo">ステップ番号</param>
        /// <param name="StepPos">ステップ位置情報</param>
        /// <returns>最後のステップ番号</returns>
        private int GetTailStepFromStepNo(IPrgPou PrgPou, ILdBody LdBody, int iBeforeStepNo, SourcePosInfo StepPos)
        {
            int iRetBeforeStepNo = iBeforeStepNo;
            int iStepSize = 0;
            // The bound is the POU step size, not the body step size used by the END checks.
            this.m_cStepInfo.GetPouStepSize(PrgPou.Id, ref iStepSize);

            // A start at or beyond the step size returns the size itself.
            if (iStepSize <= iRetBeforeStepNo)
            {
                return iStepSize;
            }

            // 最後のステップまで、検索
            for (; iRetBeforeStepNo < iStepSize; )
            {
                // 指定したステップから、next
                int iNextStepNo = iRetBeforeStepNo + 1;

                // ミル取得
                string strWork = string.Empty;
                int iWorkMilId = 0;
                if (!GetMilFromStep(PrgPou, LdBody, iNextStepNo, ref strWork, ref iWorkMilId))
                {
                    break;
                }

                if (!StepPos.strBlockId.Equals(strWork, StringComparison.OrdinalIgnoreCase))
                {
                    break;
                }

                iRetBeforeStepNo = iNextStepNo;
            }

            return iRetBeforeStepNo;
        }

        /// <summary>
        /// ステップズーム内容を探ししてあるかどうか
        /// </summary>
        /// <param name="stZoomData">ステップ情報</param>
        /// <param name="strPouName">POU名</param>
        /// <param name="iStepDeviceNo">ステップ番号</param>
        /// <returns>ステップズーム内容が空かどうか</returns>
        public bool IsStepDeviceEmpty(ST_SCANTIME_MEASUREMENT_ZOOM_DATA stZoomData, string strPouName, int iStepDeviceNo)
        {
            // The result stays true unless the zoom reference returns at least one successor.
            bool bRet = true;

            IZoomPositionReference zoomPos = null;
            ServiceProvider provider = new ServiceProvider();
            provider.ProvideService(out zoomPos);
            List<int> StepList = new List<int>();

            // ズーム情報からブロックSFCのステップ情報を取得
            IPrgPou sfcPrgPou = GetSfcPouByName(stZoomData.ullPouId, strPouName);

            // ズームからSFCのBodyを取得
            ISfcBody sfcBody = null;
            // If the SFC POU or its SFC body is not found, the list stays empty and the step
            // counts as empty.
            if (null != sfcPrgPou)
            {
                sfcBody = sfcPrgPou.FindFirstChild(Project.Types.SfcBody) as ISfcBody;
            }

            if (null != sfcBody)
            {
                // Successors are looked up by device number in the SFC body, with true passed as
                // the third argument.
                StepList = zoomPos.GetSuccessorObjectsFromDeviceNumber(sfcBody.Id, iStepDeviceNo, true);
            }
            if (1 <= StepList.Count)
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// プログラムファイルを基づき、POU名リスト取得
        /// </summary>
        /// <param name="strPrgFileName">プログラムファイル名</param>
        /// <returns>POU名リスト</returns>
        public List<string> GetPrgPouNameListByPrgFileName(string strPrgFileName)
        {
            List<string> strRetList = new List<string>();
            // An empty file name gives an empty list.
            if (string.Empty != strPrgFileName)
            {
                ServiceProvider provider = new ServiceProvider();
                if (null != provider)
                {
                    IProgramFile cProgrameFile = GetPrgFileByName(strPrgFileName);

                    if (null != cProgrameFile)
                    {
                        using (EntityProvider entityProvider = new EntityProvider())
                        {
                            // All POUs under the file are gathered, and the first one decides how
                            // the whole array is sorted.
                            IElement[] PouElemAry = cProgrameFile.FindDescendants(Project.Types.Pou);

                            IPou testPou = null;
                            if (1 <= PouElemAry.Count())
                            {
                                testPou = PouElemAry[0] as IPou;
                            }

                            if (null != testPou)
                            {
                                IPrgPou prgPou = PouElemAry[0] as IPrgPou;
                                // An execute order of 0 (UNSET_EXECUTE_ORDER) on the first POU
                                // means the link order from the code converter decides the
                                // sequence.
                                if (prgPou.ProgramExecuteOrder == UNSET_EXECUTE_ORDER)
                                {
                                    // リンクオーダーPOU配列の取得
                                    List<ulong> linkOrderPouIdList = new List<ulong>();
                                    ICodeConvertController codeConvert = null;
                                    provider.ProvideService<ICodeConvertController>(out codeConvert);
                                    codeConvert.GetLinkOrderPouArray(cProgrameFile.Id, ref linkOrderPouIdList);

                                    // リンクオーダーの順にソートする
                                    System.Action<IElement[]> sortAction = ary =>
                                    {
                                        // Each POU gets as its key its 1-based position in the
                                        // link order, and a POU not in the link order keeps key 0
                                        // and sorts first. With link order B, A and POUs A, B, C
                                        // the keys are 2, 1, 0 and the result is C, B, A.
                                        int[] ArrayIndex = new int[ary.Count()];
                                        for (int UnitCtrl = 0; UnitCtrl < ary.Count(); UnitCtrl++)
                                        {
                                            for (int CountCtrl = 0; CountCtrl < linkOrderPouIdList.Count(); CountCtrl++)
                                            {
                                                if (linkOrderPouIdList[CountCtrl] == (ary[UnitCtrl] as IPrgPou).Id)
                                                {
                                                    ArrayIndex[UnitCtrl] = CountCtrl + 1;
                                                    break;
                                                }
                                            }
                                        }
                                        // Array.Sort with a key array sorts the items by those
                                        // keys; the order of equal keys is not guaranteed.
                                        Array.Sort(ArrayIndex, ary);
                                    };
                                    sortAction(PouElemAry);
                                }
                                else
                                {
                                    // 実行順序でソート
                                    ComparerPouElement pouComp = new ComparerPouElement(prgPou == null || prgPou.ProgramExecuteOrder == UNSET_EXECUTE_ORDER ?
                                        ComparerPouElement.SortType.ElmName : ComparerPouElement.SortType.ExeOrder);
                                    // POUをソートする
                                    Array.Sort(PouElemAry, pouComp);
                                }

                                foreach (IPrgPou newPou in PouElemAry)
                                {
                                    // Only ladder POU names are returned, in the sorted order.
                                    if (POU_LANG_TYPE.LD == newPou.LangType)
                                    {
                                        strRetList.Add(newPou.Name);
                                    }
                                }
                            }
                        }
                    }

                }
            }
            return strRetList;
        }

        /// <summary>
        /// POUからPouElementIDを取得を行う
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <returns>POUからPouElementIDを</returns>
        public UInt64 GetPouElementId(string strPouName)
        {
            // 0 means the POU name was not found.
            UInt64 retId = 0;
            IPrgPou retPou = GetPouByName(strPouName);
            if (null != retPou)
            {
                retId = retPou.ElemId;
            }
            return retId;
        }

        /// <summary>
        /// ProgramFileを取得来る
        /// </summary>
        /// <param name="strPrgFileName">プログラムファイル名</param>
        /// <returns>ProgramFile</returns>
        public IProgramFile GetPrgFileByName(string strPrgFileName)
        {
            IProgramFile retPrg = null;
            // All program files below the root are searched. The first name that matches exactly,
            // case included, is returned; null means none matched.
            IElement[] tempElemAry = new EntityProvider().FindRoot("Project").FindDescendants(Project.Types.ProgramFile);
            if (null != tempElemAry)
            {
                foreach (IElement ielement in tempElemAry)
                {
                    IProgramFile tempPrg = ielement as IProgramFile;
                    if (strPrgFileName.Equals(tempPrg.Name))
                    {
                        retPrg = tempPrg;
                        break;
                    }
                }
            }

            return retPrg;
        }

        /// <summary>
        /// 指定した名前と実行種別を持つボディを取得する
        /// </summary>
        /// <param name="pou">データ情報</param>
        /// <param name="objectName">ボディ名</param>
        /// <param name="functionMode">mode情報</param>
        /// <param name="body">取得したボディ</param>
        /// <returns>取得できたかどうか true 取得出来た false 取得出来なかった</returns>
        private bool IsActionTransitionBodyExist(IPou pou, string objectName, uint functionMode, out IBody body)
        {
            body = null;

            if (pou == null)
            {
                return false;
            }
            IElement[] bodyList = null;
            // Only the direct Body children of the POU are searched.
            bodyList = pou.FindChildren(Project.Types.Body);

            if (bodyList != null)
            {
                // A body matches when its name equals objectName case-insensitively and its
                // function mode shares at least one bit with functionMode; the first match wins.
                var body_query =
                from obj in bodyList
                where ((obj.Name.Equals(objectName, StringComparison.OrdinalIgnoreCase)) &&
                        (obj is IBody) &&
                        ((((IBody)obj).FunctionMode & functionMode) != 0))
                select obj;

                body = body_query.FirstOrDefault() as IBody;

                return body != null;
            }
            return false;
        }

        /// <summary>
        /// ユニットフォルダの中のPOU取得を行う
        /// </summary>
        /// <param name="LangType">言語種別</param>
        /// <returns>ユニットフォルダの中POUリスト</returns>
        public List<IPrgPou> GetPrgPouListByType(POU_LANG_TYPE LangType)
        {
            // Walks the tree like GetPrgPouList but filters by language only, so safety POUs are
            // included.
            List<IPrgPou> prgPouList = new List<IPrgPou>();

            // プロジェクトツリービューブリッジ取得
            TreeView.IProjectAndTreeViewBridge bridge = m_cRoot.FindFirstDescendant(TreeView.Types.ProjectAndTreeViewBridge) as TreeView.IProjectAndTreeViewBridge;
            if (null == bridge)
            {
                return prgPouList;
            }

            // ユニットフォルダ取得
            TreeView.IProgramFolder unitFolder = m_cRoot.FindFirstDescendant(TreeView.Types.ProgramFolder) as TreeView.IProgramFolder;
            if (null == unitFolder)
            {
                return prgPouList;
            }

            List<TreeView.IPrgPou> prgPouList2 = GetTreeViewPouList(unitFolder);
            using (EntityProvider entityProvider = new EntityProvider())
            {
                foreach (TreeView.IPrgPou prgPouTree in prgPouList2)
                {
                    ulong ullProjectId = bridge.GetProjectElementId(prgPouTree.Id);

                    IPrgPou prgPou = entityProvider.FindElement(ullProjectId) as IPrgPou;
                    if ((null != prgPou) && (null != prgPou.Parent))
                    {
                        if (LangType == prgPou.LangType)
                        {
                            prgPouList.Add(prgPou);
                        }
                    }
                }
            }

            return prgPouList;
        }

        /// <summary>
        /// SafetyPou
        /// </summary>
        /// <param name="strPouName">POU名</param>
        /// <returns>SafetyPou</returns>
        public bool IsSafetyPou(string strPouName)
        {
            bool bRet = false;
            // Searches every ladder POU including safety ones, since GetPouByName would never find
            // a safety POU. The result is true only when the name is found and its Safety bit is
            // set.
            foreach (IPrgPou prgpou in GetPrgPouListByType(POU_LANG_TYPE.LD))
            {
                // 指定されたPOU名の因子を持つIPrgPou型インスタンスの取得
                if (prgpou.Name == strPouName)
                {
                    if (FunctionMode.Safety != (FunctionMode.Safety & prgpou.FunctionMode))
                    {
                        break;
                    }
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }

        /// <summary>
        /// POU比較クラス
        /// </summary>
        protected class ComparerPouElement : IComparer<IElement>
        {
            /// <summary>
            /// ソート基準
            /// </summary>
            public enum SortType
            {
                /// <summary>
                /// Values select the comparison used in Compare, either by element name or by
                /// execute order.
                /// </summary>
                ElmName = 0,    // エレメント名
                ExeOrder,       // 実行順序
            };

            /// <summary>
            /// ソート基準
            /// </summary>
            private SortType m_SortType;

            /// <summary>
            /// ソート基準設定
            /// </summary>
            /// <param name="type">設定するソート基準</param>
            public ComparerPouElement(SortType type)
            {
                // The sort type is fixed for the life of the comparer.
                m_SortType = type;
            }

            /// <summary>
            /// POUを比較する
            /// </summary>
            /// <param name="left">素材</param>
            /// <param name="right">素材</param>
            /// <returns>比較結果</returns>
            public int Compare(IElement left, IElement right)
            {
                IPrgPou l_prgpou = left as IPrgPou;
                IPrgPou r_prgpou = right as IPrgPou;

                // POUのキャストに成功したか
                if (null != l_prgpou && null != r_prgpou)
                {
                    // ソート基準はなんであるか
                    if (SortType.ElmName == m_SortType)
                    {
                        // エレメント名で比較
                        return l_prgpou.Name.CompareTo(r_prgpou.Name);
                    }
                    else if (SortType.ExeOrder == m_SortType)
                    {
                        // 実行順序番号で比較
                        return l_prgpou.ProgramExecuteOrder - r_prgpou.ProgramExecuteOrder;
                    }
                }
                return 0;
            }
        }

        #endregion
    }
}
