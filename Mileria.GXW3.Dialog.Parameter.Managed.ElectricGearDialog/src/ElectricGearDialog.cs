/*
 * Runs the electric gear dialog for one axis. It reads the axis's current unit, numerator and
 * denominator from a map keyed by column and row, and reads a saved dialog state from map entry 0.
 * The user picks a machine layout and enters its specifications, and the numerator and denominator
 * are calculated from those inputs. At load, m_stEGearInfo_Initial is built and copied into the
 * working m_stEGearInfo, which the controls then keep in sync. Each successful calculation stores
 * its inputs in m_stEGearInfo_Comparison, and compare_parameters checks them against the screen so
 * OK can require a recalculation. SetDialogInfo must run before DoModal, and GetDialogInfo reads
 * the results once OK has closed the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Diagnostics.CodeAnalysis;


using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Entity.Managed.Base.Product.PVD;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Controller.Parameter.Managed.ElectricGear;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Dialog.Share.Managed.ShareDialog;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.PVD;
using C1.Win.C1FlexGrid;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using ProductTypes = Mileria.GXW3.Entity.Managed.Base.Product.Types;
using TreeViewTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types;
using PVDConstant = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PVDConstant;

namespace Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog
{
    /// <summary>
    /// ElectricGearダイアログ
    /// </summary>
    public partial class ElectricGearDialog : Form, IParameterDlgBase
    {
        /// <summary>
        /// Local error categories with explicit values starting at 1.
        /// </summary>
        enum ELECTRIC_GEAR_DIALOG_ERR
        {
            ERR_EXIST               =1,
            ERR_PVD                 =2,
            ERR_ADDRESS_EMPTY       =3,
        }

        /// <summary>
        /// コンポーネントコンテナ
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// These controls are created and placed in InitializeComponent. The handlers below read
        /// them and switch their visibility directly, so a renamed or removed control breaks those
        /// handlers and not only the layout.
        /// </summary>
        public Label LB_Title_Input;
        public Label LB_Explain_Input;
        public GroupBox GB_InputArea;
        public ComboBox CB_MachineType;
        public Label LB_PosOrderUnit;
        public ComboBox CB_PosOrderUnit;
        public Label LB_SettingByMachine;
        /// <summary>
        /// The setting box is an EGearTextBox. InitializeObjValue gives it a numeric range, and the
        /// focus handlers show the same range in the Setting Range group.
        /// </summary>
        public EGearTextBox TB_SettingByMachine;
        public Label LB_SettingByMachine_Unit;
        public Label LB_ReduceRatio_Name;
        public EGearTextBox TB_ReduceRatio_NL;
        public EGearTextBox TB_ReduceRatio_NM;
        public Label LB_ReduceRatio_division;
        /// <summary>
        /// The checkbox is wired to CheckedChanged. It decides whether the two ratio boxes are
        /// typed by hand or filled from the reduction ratio dialog.
        /// </summary>
        public CheckBox CHB_ReduceRatioDlg;
        public Button BT_ReduceRatioDlg;
        public Label LB_EncoderResol_Name;
        public EGearTextBox TB_EncoderResol;
        public Label LB_EncoderResol_Unit;
        public GroupBox GB_SettingRange;
        public Label LB_SettingRange_Min;
        public Label LB_SettingRange_To;
        public Label LB_SettingRange_Max;
        /// <summary>
        /// RefleshDialogByMachineType swaps in the picture for the selected layout, stretched to
        /// this box's size.
        /// </summary>
        public PictureBox PB_MachineType;
        public Label LB_Separator_1_1;
        public Button BT_CalcParameter;
        public Label LB_Separator_1_2;
        public Label LB_Msg_Dismatch;
        public Label LB_Title_CalcOutput;
        public Label LB_Name_Parameter;
        /// <summary>
        /// A 3 by 2 grid. Column 1 gets the unit text in row 0, the numerator in row 1 and the
        /// denominator in row 2 after each successful calculation.
        /// </summary>
        public C1FlexGrid GR_CalcOutput;
        public Button BT_MovePerPulseDlg;
        public Label LB_Supplementation;
        public Label LB_Separator_2;
        public Label LB_Msg_ErrMargin;
        public Label LB_Msg_ErrMargin_Apply;
        public Label LB_MoveAmount_Name;
        public EGearTextBox TB_MoveAmount;
        public Label LB_MoveAmount_Unit;
        public Label LB_ErrPerMove_Name;
        public EGearTextBox TB_ErrPerMove;
        public Label LB_ErrPerMove_Unit;
        public Label LB_Closing;
        public Button BT_CalcErr;
        public Label LB_Separator_3;
        public Label LB_Explain_OK;
        public Button BT_OK;
        public Button BT_Cancel;
        /// <summary>
        /// Shows the fixed setting as text for a rotary table. It sits over the place of
        /// TB_SettingByMachine, which is hidden while this label is shown.
        /// </summary>
        public Label LB_SpinTypeValue;

        /// <summary>
        /// Decorative arrow image next to the calculate button. No handler touches it.
        /// </summary>
        private PictureBox PB_ARROW;
        /// <summary>
        /// The three shadow boxes are disabled copies placed at the same positions as the real
        /// ratio and encoder boxes. They are shown only while the layout is Linear.
        /// </summary>
        public EGearTextBox TB_ReduceRatio_NM_Shadow;
        public EGearTextBox TB_ReduceRatio_NL_Shadow;
        public EGearTextBox TB_EncoderResol_Shadow;

        /// <summary>
        /// メッセージリソースマネージャ
        /// </summary>
        private StringTable                     m_stringTable = null;

        /// <summary>
        /// ダイアログ間通信用クラス
        /// </summary>
        private ParameterDialogBridge           m_ParameterDialogBridge = null;

        /// <summary>
        /// 要素ID
        /// </summary>
        private ulong                           m_ulElementId;

        /// <summary>
        /// 列番号
        /// </summary>
        private int                             m_iColNo;

        /// <summary>
        /// 行番号
        /// </summary>
        private int                             m_iRowNo;

        /// <summary>
        /// 即値情報(初期)
        /// </summary>
        private ElectricGearInfo                m_stEGearInfo_Initial;

        /// <summary>
        /// 即値情報
        /// </summary>
        private ElectricGearInfo                m_stEGearInfo;

        /// <summary>
        /// 即値情報(比較用)
        /// </summary>
        private ElectricGearInfo                m_stEGearInfo_Comparison;

        /// <summary>
        /// 電子ギア比計算インスタンス
        /// </summary>
        private IElectricGear                   m_ElectricGear;

        /// <summary>
        /// 電子ギア比計算(計算専用)インスタンス
        /// </summary>
        private IElectricGearCalc               m_ElectricGearCalc;

        /// <summary>
        /// 機械パラメータ計算完了状態
        /// </summary>
        private bool                            m_bIsCalculated;

        /// <summary>
        /// 新規編集状態(true：新規編集)
        /// </summary>
        private bool                            m_bIsNewEdit;

        /// <summary>
        /// 計算ボタン押下前の軸パラメータ(初期)
        /// </summary>
        private ulong[]                         m_PWindow_Parameter;

        /// <summary>
        /// 計算ボタン押下前の軸パラメータ(行番号)
        /// </summary>
        private int[]                           m_PWindow_RowNum;

        /// <summary>
        /// ダイアログ情報取得用i構造体
        /// </summary>
        private Dictionary<long, string>        m_mapDlgInfo;

        /// <summary>
        /// 計算ボタン押下後の軸パラメータ
        /// </summary>
        private ulong[]                         m_CalculatedParameter;

        /// <summary>
        /// 機械パラメータ計算結果
        /// </summary>
        private short                           m_shErrCode;

        /// <summary>
        /// 誤差計算用
        /// </summary>
        private double                          g_Er_d;

        /// <summary>
        /// 軸タイプ
        /// </summary>
        public int m_iAxisType;

        /// <summary>
        /// スレーブ機種コード
        /// </summary>
        public ushort m_wSlaveModelCode;

        /// <summary>
        /// 機械構成毎のデフォルト値
        /// </summary>
        private DefaultValue                    m_DefaultValue;

        /// <summary>
        /// 機械構成に対する単位テーブル
        /// </summary>
        private tables                          m_Tables;

        /// <summary>
        /// 機械タイプに依存した機械諸元のデフォルト値を設定するか
        /// </summary>
        private bool                            m_bDependOnMachineType = true;


        /// <summary>
        /// ダイアログを初期化します。
        /// </summary>
        public ElectricGearDialog()
        {
            //リソースマネージャの生成
            m_stringTable = Singleton<ResourceControllerFactory>.Instance.Create();

            // The string table set above is replaced later by SetDialogInfo.
            InitializeComponent();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ElectricGearDialog()
        {
            // The finalizer passes false, so the component container is not touched from the
            // finalizer thread.
            Dispose(false);
        }

        /// <summary>
        /// オブジェクト初期化処理
        /// </summary>
        /// <returns></returns>
        private ErrorCode InitializeObjValue()
        {
            // Every exit passes through the RETURN label, so the result is the last code set here:
            // Success, Failed, or Cancel for a quiet close.
            ErrorCode errCode               = ErrorCode.Success;
            // Stays empty when entry 0 is missing, and an empty value later marks the dialog as a
            // new edit.
            string szParam                  = string.Empty;         //処理パラメータ

            // The order of these paths sets the order of the returned rows, and the code below
            // reads those rows by position.
            List<string> lstLabelPath       = new List<string>();   //ﾗﾍﾞﾙﾊﾟｽﾘｽﾄ
            List<int> lstRowNo              = new List<int>();      //行番号ﾘｽﾄ

            // データ取得
            if (m_mapDlgInfo.TryGetValue((long)0, out szParam))
            {
                // Entry 0 holds "dialog number:serialized info", and only the part after the first
                // ':' is kept. Without a ':' the whole string counts as the info. A missing entry
                // leaves szParam empty.
                int iSplitPos = szParam.IndexOf(':');
                if(iSplitPos >= 0)
                {
                    // For "5:abc" the split position is 1 and szParam becomes "abc". "5:" becomes
                    // empty and is also treated as a new edit.
                    szParam = szParam.Substring(iSplitPos + 1);
                }
            }

            //新規編集状態設定
            m_bIsNewEdit = string.IsNullOrEmpty(szParam);

            //軸パラメータ1用一般パスリスト作成
            lstLabelPath.Add(PVDConstant.LabelPath.ItemPath_UnitPos);
            // Numerator path is second, denominator third, matching indexes 1 and 2 of
            // m_PWindow_RowNum and m_PWindow_Parameter.
            lstLabelPath.Add(PVDConstant.LabelPath.ItemPath_UnitConvRatioNum);
            lstLabelPath.Add(PVDConstant.LabelPath.ItemPath_UnitConvRatioDen);

            //機械パラメータ計算作業用の対象パラメータリスト取得ロジック（第二引数で、適切な行番号リストを受け取る）
            bool success = _getRowNoList(lstLabelPath, lstRowNo);
            // Without row numbers no map keys can be built, so setup stops here with Failed.
            if (success == false)
            {
                errCode = ErrorCode.Failed;
            }
            else
            {
                // The three rows are read by position, so lstRowNo must come back in the order the
                // paths were added: unit, numerator, denominator.
                m_PWindow_RowNum[0] = lstRowNo[0];
                m_PWindow_RowNum[1] = lstRowNo[1];
                m_PWindow_RowNum[2] = lstRowNo[2];

                // Index 0 is the unit and 1 and 2 are the numerator and denominator. GetDialogInfo
                // writes back to the same three keys.
                for (int i = 0; i <= 2; i++)
                {
                    // The map key packs the column into the upper 32 bits and the row into the
                    // lower 32 bits. Column 3 and row 17 give (3 << 32) + 17 = 12884901888 + 17 =
                    // 12884901905. GetDialogInfo builds the same keys to write the results back,
                    // so the two places must stay in step.
                    long lKey = m_iColNo;
                    lKey <<= 32;
                    lKey += m_PWindow_RowNum[i];

                    if (m_mapDlgInfo.ContainsKey(lKey))
                    {
                        ulong ulValue;
                        // Text that does not parse leaves ulValue at 0. A key that is absent
                        // leaves the array slot as it was.
                        ulong.TryParse(m_mapDlgInfo[lKey], out ulValue);

                        if (i == 0)
                        {
                            // Entry 0 is the unit code and is narrowed to 32 bits before
                            // conversion. A result of none ends with Cancel, which DoModal treats
                            // as a quiet close without the failure message.
                            m_PWindow_Parameter[i] = (ulong)UnitConvert.ToEnum(unchecked((uint)ulValue));
                            if (m_PWindow_Parameter[i] == (ulong)PositionOrderUnit.none)
                            {
                                string title = m_stringTable.GetString(GXW3StringID.ELGEAR_DIALOG_STRID_MESSAGETITLE);
                                MessageBox.Show(
                                    m_stringTable.GetString(GXW3StringID.DEF_PALAMMODIFY_STRID_NEVER_UNIT),
                                    title,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                                errCode = ErrorCode.Cancel;
                                // break leaves the numerator and denominator unread. The Cancel
                                // check below then skips the rest of the setup.
                                break;
                            }
                        }
                        else
                        {
                            // Numerator and denominator are kept as raw unsigned values. OK later
                            // compares them with the calculated ones to decide whether to ask for
                            // confirmation.
                            m_PWindow_Parameter[i] = ulValue;
                        }
                    }
                }

                // A Cancel from the unit check skips axis type, model code and defaults. The
                // caller is expected to close quietly.
                if (ErrorCode.Cancel != errCode)
                {
                    {
                        // szValue is reused, first for the axis type text and then for the station
                        // address.
                        string szValue = string.Empty;

                        //軸タイプ取得
                        if (!GetCurrentParameterValue(PVDConstant.LabelPath.ItemPath_AxisType, ref szValue) || szValue == string.Empty)
                        {
                            // A missing or empty axis type value stops setup with Failed.
                            errCode = ErrorCode.Failed;
                        }
                        else
                        {
                            // The value is reset before parsing. int.TryParse also writes 0 when
                            // the text does not parse, and that case returns Failed.
                            m_iAxisType = 0;
                            if (int.TryParse(szValue, out m_iAxisType) == false)
                            {
                                errCode = ErrorCode.Failed;
                            }
                            else
                            {
                                //スレーブ機種コードを初期化
                                m_wSlaveModelCode = 0;

                                //軸タイプがサーボの場合、アドレス位置から現在のスレーブ機種コードを取得する
                                if (m_iAxisType == (int)PVDConstant.AXISTYPE.SERVOSTD || m_iAxisType == (int)PVDConstant.AXISTYPE.SERVOEXT)
                                {
                                    //アドレス位置取得
                                    szValue = string.Empty;
                                    // Only the two servo axis types look up the station address.
                                    // Other axis types keep model code 0, which then selects the
                                    // encoder resolution default.
                                    if (!GetCurrentParameterValue(PVDConstant.LabelPath.ItemPath_AddressOfStation, ref szValue))
                                    {
                                        errCode = ErrorCode.Failed;
                                        goto RETURN;
                                    }

                                    // GetSlaveModelCode fails only when the project or its motion
                                    // setting data is missing. An unmatched address gives success
                                    // with model code 0.
                                    if (!GetSlaveModelCode(szValue, ref m_wSlaveModelCode))
                                    {
                                        errCode = ErrorCode.Failed;
                                        goto RETURN;
                                    }
                                }

                                // The initial machine type is taken from the stored unit. The
                                // deg..rev and deg_3..deg_6 ranges mean a rotary table, pulse
                                // means Other_system, and anything else a horizontal ball screw.
                                // These range tests depend on the numeric order of
                                // PositionOrderUnit.
                                if ((short)m_PWindow_Parameter[0] >= (short)PositionOrderUnit.deg && (short)m_PWindow_Parameter[0] <= (short)PositionOrderUnit.rev
                                 || (short)m_PWindow_Parameter[0] >= (short)PositionOrderUnit.deg_3 && (short)m_PWindow_Parameter[0] <= (short)PositionOrderUnit.deg_6)
                                {
                                    m_stEGearInfo_Initial.shMachineType = (short)MachineType.Table;
                                }
                                else if ((ushort)m_PWindow_Parameter[0] == (ushort)PositionOrderUnit.pulse)
                                {
                                    m_stEGearInfo_Initial.shMachineType = (short)MachineType.Other_system;
                                }
                                else
                                {
                                    m_stEGearInfo_Initial.shMachineType = (short)MachineType.Screw_h;
                                }

                                // A stored unit code of 0 is shown as reserved.
                                if ((short)m_PWindow_Parameter[0] == 0)
                                {
                                    // Stored code 0 is replaced by reserved, so the combo box and
                                    // string lookups work with the reserved entry instead.
                                    m_stEGearInfo_Initial.shPositionOrderUnit = (short)PositionOrderUnit.reserved;
                                }
                                else
                                {
                                    // Any other stored code is kept as it is. For an existing
                                    // edit, ParamUnitCheck later checks it against the loaded
                                    // layout.
                                    m_stEGearInfo_Initial.shPositionOrderUnit = (short)m_PWindow_Parameter[0];
                                }

                                // These defaults serve a new edit. For an existing edit,
                                // Deserialize overwrites them with the saved values.
                                m_stEGearInfo_Initial.dMachinePartsSetting = MachineTypeToDefaultValue(m_stEGearInfo_Initial.shMachineType, m_stEGearInfo_Initial.shPositionOrderUnit);
                                // The reduction ratio, checkbox, gear type and ratio-dialog
                                // defaults all come from m_DefaultValue and are the same for every
                                // layout.
                                m_stEGearInfo_Initial.lReduceRatio_NL = (ushort)m_DefaultValue.REDUCERATIO_NL;
                                m_stEGearInfo_Initial.lReduceRatio_NM = (ushort)m_DefaultValue.REDUCERATIO_NM;
                                // Encoder resolution is derived from the slave model code read
                                // above. Non-servo axes therefore use the value for code 0.
                                m_stEGearInfo_Initial.lEncoderResolution = EncoderResolution.Get(m_wSlaveModelCode);
                                m_stEGearInfo_Initial.shReduceRatio_ChkBox = m_DefaultValue.REDUCERATIOCHB;
                                m_stEGearInfo_Initial.shGearType = m_DefaultValue.GEARTYPE;
                                m_stEGearInfo_Initial.lReduceRatioDlg_NL = m_DefaultValue.RRDLG_NL;
                                m_stEGearInfo_Initial.lReduceRatioDlg_NM = m_DefaultValue.RRDLG_NM;

                                // Only an existing edit restores saved values. A new edit keeps
                                // the defaults just set.
                                if (!m_bIsNewEdit)
                                {
                                    //ダイアログ情報のデコード処理
                                    if (false == m_ElectricGear.Deserialize(szParam, ref m_stEGearInfo_Initial))
                                    {
                                        errCode = ErrorCode.Failed;
                                        goto RETURN;
                                    }

                                    //軸パラメータ１の現在値と割り付け保持値のチェック（パラメータ単位）
                                    if (ParamUnitCheck() == false)
                                    {
                                        errCode = ErrorCode.Cancel;
                                        goto RETURN;
                                    }

                                    // A saved setting must not be replaced by machine-type
                                    // defaults when the layout or unit changes later.
                                    m_bDependOnMachineType = false;
                                }

                                // ファイルから読み込んだ値を初期値にする
                                m_stEGearInfo.DeepCopy(m_stEGearInfo_Initial);

                                //計算値入力スピンボタン設定
                                TB_SettingByMachine.dValMin = 0.00000000000001;
                                // These bounds match the range text the setting box's focus
                                // handler shows.
                                TB_SettingByMachine.dValMax = 99999999999.99999;
                                TB_ReduceRatio_NL.dValMin = 1;
                                // 2147483647 equals int.MaxValue, the same upper bound the
                                // calculate handler uses when it lists overflowing numerators and
                                // denominators.
                                TB_ReduceRatio_NL.dValMax = 2147483647;
                                TB_ReduceRatio_NM.dValMin = 1;
                                TB_ReduceRatio_NM.dValMax = 2147483647;
                                TB_EncoderResol.dValMin = 1;
                                // Encoder resolution shares the 1..2147483647 range of the ratio
                                // boxes.
                                TB_EncoderResol.dValMax = 2147483647;
                                TB_MoveAmount.dValMin = 0.00000000000001;
                                // Travel for the error estimate uses the same bounds as the
                                // machine setting.
                                TB_MoveAmount.dValMax = 99999999999.99999;
                            }
                        }
                    }
                }

            }

        //処理完了
            RETURN:
            return errCode;
        }

        /// <summary>
        /// 現在の機械諸元値保持情報を取得し、アドレス位置を調べる
        /// </summary>
        /// <param name="szParameterPath">機械諸元割り付け保持データのラベルパス</param>
        /// <param name="szValue">取得機械諸元値</param>
        /// <returns>true:アドレス位置取得成功, false:アドレス位置取得失敗</returns>
        private bool GetCurrentParameterValue(string szParameterPath, ref string szValue)
        {
            // success carries the row-lookup result. It turns false only when the bridge reply
            // lacks the row, in which case TryGetValue leaves szValue null. A failed bridge read
            // or an empty row list still returns true with an empty string.
            bool success = false;
            szValue = string.Empty;

            // With no bridge, the method returns false and szValue stays empty.
            if (m_ParameterDialogBridge != null)
            {
                List<string> lstLabelPath = new List<string>();
                List<int> lstRowNo = new List<int>();

                lstLabelPath.Add(szParameterPath);
                // One path in gives at most one row out, so only lstRowNo[0] is used below.
                success = _getRowNoList(lstLabelPath, lstRowNo);

                if (success && (lstRowNo.Count != 0))
                {
                    // The request maps the found row to this dialog's column, so the bridge reads
                    // one cell.
                    Dictionary<int, int> iRowColNoList = new Dictionary<int, int>();
                    Dictionary<int, string> retList = new Dictionary<int, string>();
                    iRowColNoList.Add(lstRowNo[0], m_iColNo);
                    // If GetValue fails, success stays true from the row lookup and szValue stays
                    // empty.
                    if (m_ParameterDialogBridge.GetValue(iRowColNoList, ref retList))
                    {
                        // The reply is keyed by row number, the same row placed in the request.
                        success = retList.TryGetValue(lstRowNo[0], out szValue);
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// 軸アドレスに対し、スレーブ機種コードを取得する
        /// </summary>
        /// <param name="szAddress">軸アドレス</param>
        /// <param name="wModelCode">取得するスレーブ機種コード</param>
        /// <returns>true:成功, false:失敗</returns>
        private bool GetSlaveModelCode(string szAddress, ref UInt16 wModelCode)
        {
            // Returns false only when the project or its motion setting data cannot be found. An
            // empty, malformed or unmatched address returns true with model code 0.
            bool success = true;

            // Model code 0 is the result for every path that finds no matching station.
            wModelCode = 0;

            if (!String.IsNullOrEmpty(szAddress))
            {
                // The provider is disposed at the end of the using block even when a goto leaves
                // the block early.
                using (EntityProvider provider = new EntityProvider())
                {
                    // Project data is reached through the "Project" root. Without it the method
                    // fails instead of returning code 0.
                    IRoot project = provider.FindRoot("Project");

                    if (project == null)
                    {
                        success = false;
                        goto RETURN_POINT;
                    }

                    // 通信モードしていする
                    IMotionSettingConfigData configInfo = ((IElement)project).FindFirstDescendant(ProjectTypes.MotionSettingConfigData) as IMotionSettingConfigData;
                    // The motion setting data holds the slave list. If it is absent the result is
                    // false.
                    if (configInfo == null)
                    {
                        success = false;
                        goto RETURN_POINT;
                    }

                    //スレーブ情報取得処理
                    ST_MUC_CCIE_SLAVE_INFO[] stCCIESlaveInfo;
                    // Each array entry carries fixed parameters (IP address and model code) and a
                    // list of PDO mappings with axis IDs.
                    configInfo.GetSlaveInfo(out stCCIESlaveInfo);

                    // Accepts four dot-separated groups of one to three digits, optionally
                    // followed by '#' and up to three digits. Groups above 255 still pass here and
                    // are rejected by the byte parsing below.
                    Regex reg = new Regex(@"^\d{1,3}(\.\d{1,3}){3}(#\d{1,3})?$");
                    // An address in any other form counts as no match and returns true with model
                    // code 0.
                    if (!reg.IsMatch(szAddress))
                    {
                        goto RETURN_POINT;
                    }

                    byte num = 0;
                    string IPAddress = string.Empty;
                    // The regex cannot start with '#', so a found '#' is always past position 0.
                    // The axis number must fit in a byte, and "#0" behaves like no suffix.
                    int split_pos = szAddress.IndexOf('#');
                    if (split_pos > 0)
                    {
                        // The part before '#' is the IP text. The digits after it are the axis
                        // number.
                        IPAddress = szAddress.Substring(0, split_pos);

                        // An axis number above 255, such as "#300", fails byte parsing and ends
                        // with model code 0.
                        if (!byte.TryParse(szAddress.Substring(split_pos + 1), out num))
                        {
                            goto RETURN_POINT;
                        }
                    }
                    else
                    {
                        IPAddress = szAddress;
                    }

                    //IPアドレス設定
                    string[] bytes = IPAddress.Split('.');
                    uint ulIpAddr = 0;
                    foreach (string b in bytes)
                    {
                        byte bTemp = 0;
                        // A part above 255 fails parsing and resets the packed address to 0, which
                        // skips the slave search.
                        if (!byte.TryParse(b, out bTemp))
                        {
                            //失敗
                            ulIpAddr = 0;
                            break;
                        }

                        // Packs the parts big-endian. Parts 1, 2, 3 and 4 give ((1 << 8 | 2) << 8
                        // | 3) << 8 | 4 = 16909060, which is 0x01020304.
                        ulIpAddr = (ulIpAddr << 8) | bTemp;
                    }

                    // A packed address of 0, from all-zero parts or a failed part, skips the
                    // search and gives model code 0.
                    if (ulIpAddr != 0)
                    {
                        uint ulCurIPAddress = 0;
                        // The entries are walked in list order, so the position of an entry
                        // decides which address it inherits.
                        foreach (var slave in stCCIESlaveInfo)
                        {
                            // An entry with IP 0 takes the IP of the last entry that had one.
                            // Entries that follow a station in the list are therefore matched
                            // against that station's address.
                            ulCurIPAddress = slave.stFixedParam.ulIpAddress != 0 ? slave.stFixedParam.ulIpAddress : ulCurIPAddress;

                            // Without an axis number, the first entry with the address wins. With
                            // one, the axis ID of the first PDO mapping must match as well, and
                            // entries with no mappings are passed over.
                            if (num == 0)
                            {
                                if (ulCurIPAddress != ulIpAddr)
                                {
                                    continue;
                                }

                                // The address-only case takes the model code of the first entry
                                // whose effective IP matches.
                                wModelCode = slave.stFixedParam.wModelCode;
                                goto RETURN_POINT;
                            }
                            else
                            {
                                // When no entry matches, the loop ends and the result is true with
                                // model code 0.
                                if (slave.stPdoMapping.Count() > 0
                                    && ulCurIPAddress == ulIpAddr
                                    && slave.stPdoMapping[0].ucAxisID == num)
                                {
                                    // The model code comes from the same entry whose first mapping
                                    // carries the requested axis ID.
                                    wModelCode = slave.stFixedParam.wModelCode;
                                    goto RETURN_POINT;
                                }
                            }
                        }
                    }
                }
            }

        // Every exit, including the early ones inside the using block, reaches this single return.
        RETURN_POINT:
            return success;
        }

        /// <summary>
        /// 機械諸元データ名を取得する
        /// </summary>
        /// <returns>機械諸元データ名</returns>
        private string GetDataName()
        {
            // Returns an empty string when the element cannot be found or is not a tree view item.
            string dataname = string.Empty;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                //引数のElement IDをもとに、機械諸元データ(ITreeViewItem型)を取得する
                IElement element = entityProvider.FindElement(m_ulElementId);
                if (null != element)
                {
                    ITreeViewItem item = element as ITreeViewItem;

                    if (item != null)
                    {
                        dataname = item.DispDataName;
                    }
                }
            }

            return dataname;
        }

        /// <summary>
        /// enum機械構成をストリングへ変換(機械構成表示用)
        /// </summary>
        /// <param name="shMachineTypeID"></param>
        /// <returns></returns>
        private GXW3StringID EnumToStrID_MachineType(short shMachineTypeID)
        {
            // Maps a layout code to its display name. Unknown codes fall back to the Others name,
            // the same as Other_system.
            switch (shMachineTypeID)
            {
                case (short)MachineType.Screw_h:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_MACHINE_BALL_HONZONTAL;
                case (short)MachineType.Screw_v:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_MACHINE_BALL_VERTICAL;
                case (short)MachineType.Rack:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_MACHINE_RACK_PINION;
                case (short)MachineType.Roll:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_MACHINE_ROLL;
                case (short)MachineType.Table:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_MACHINE_ROTATION_TABLE;
                case (short)MachineType.Truck:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_MACHINE_TRAVERSE_CART;
                case (short)MachineType.Elevator:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_MACHINE_LIFT_SERVO;
                case (short)MachineType.Conveyer:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_MACHINE_BELT_CONVEYER;
                case (short)MachineType.Linear:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_MACHINE_LINEAR_MOTOR;
                case (short)MachineType.Other_system:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_MACHINE_OTHERS;
                default:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_MACHINE_OTHERS;
            }
        }

        /// <summary>
        /// enum機械構成をストリングへ変換(機械セッティング単位表示用)
        /// </summary>
        /// <param name="shMachineTypeID"></param>
        /// <returns></returns>
        private GXW3StringID EnumToStrID_MachineType_Unit(short shMachineTypeID)
        {
            // Gives the caption for the setting label. Screw_v shares the Screw_h caption, and
            // unknown codes get the Others caption.
            switch (shMachineTypeID)
            {
                case (short)MachineType.Screw_h:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_MACHINE_BALL_HONZONTAL_UNIT;
                case (short)MachineType.Screw_v:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_MACHINE_BALL_HONZONTAL_UNIT;
                case (short)MachineType.Rack:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_MACHINE_RACK_PINION_UNIT;
                case (short)MachineType.Roll:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_MACHINE_ROLL_UNIT;
                case (short)MachineType.Table:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_MACHINE_ROTATION_TABLE_UNIT;
                case (short)MachineType.Truck:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_MACHINE_TRAVERSE_CART_UNIT;
                case (short)MachineType.Elevator:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_MACHINE_LIFT_SERVO_UNIT;
                case (short)MachineType.Conveyer:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_MACHINE_BELT_CONVEYER_UNIT;
                case (short)MachineType.Linear:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_MACHINE_LINEAR_MOTOR_UNIT;
                case (short)MachineType.Other_system:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_MACHINE_OTHERS_UNIT;
                default:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_MACHINE_OTHERS_UNIT;
            }
        }

        /// <summary>
        /// 機械デフォルト値計算
        /// </summary>
        /// <param name="shMachineTypeID">機械タイプ</param>
        /// <returns></returns>
        private double MachineTypeToDefaultValue(short shMachineTypeID,short shPositionOrderUnit)
        {
            // Stays 0 when a rotary table has a unit other than deg, rev, deg_3 or deg_6, because
            // none of the four branches below matches.
            double dMachineTypeValue = 0;

            switch (shMachineTypeID)
            {
                case (short)MachineType.Screw_h:
                    dMachineTypeValue = m_DefaultValue.SCREW_H;
                    break;
                case (short)MachineType.Screw_v:
                    dMachineTypeValue = m_DefaultValue.SCREW_V;
                    break;
                case (short)MachineType.Rack:
                    dMachineTypeValue = m_DefaultValue.PINION;
                    break;
                case (short)MachineType.Roll:
                    dMachineTypeValue = m_DefaultValue.ROLL;
                    break;
                case (short)MachineType.Table:
                    // A rotary table's setting depends on the unit. The calculate handler uses
                    // this value in place of the hidden setting box.
                    if ((short)PositionOrderUnit.deg == shPositionOrderUnit)
                    {
                        dMachineTypeValue = m_DefaultValue.TABLE_DEG;
                    }
                    else if ((short)PositionOrderUnit.rev == shPositionOrderUnit)
                    {
                        dMachineTypeValue = m_DefaultValue.TABLE_REV;
                    }
                    else if ((short)PositionOrderUnit.deg_3 == shPositionOrderUnit)
                    {
                        dMachineTypeValue = m_DefaultValue.TABLE_DEG_3;
                    }
                    else if ((short)PositionOrderUnit.deg_6 == shPositionOrderUnit)
                    {
                        dMachineTypeValue = m_DefaultValue.TABLE_DEG_6;
                    }
                    break;
                case (short)MachineType.Truck:
                    dMachineTypeValue = m_DefaultValue.TRUCK;
                    break;
                case (short)MachineType.Elevator:
                    dMachineTypeValue = m_DefaultValue.ELEVATER;
                    break;
                case (short)MachineType.Conveyer:
                    dMachineTypeValue = m_DefaultValue.CONVEYER;
                    break;
                case (short)MachineType.Other_system:
                    dMachineTypeValue = m_DefaultValue.OTHER;
                    break;
                case (short)MachineType.Linear:
                    dMachineTypeValue = m_DefaultValue.LINEAR;
                    break;
                // Unknown layout codes receive the horizontal ball screw default.
                default:
                    dMachineTypeValue = m_DefaultValue.SCREW_H;
                    break;
            }
            return dMachineTypeValue;
        }

        /// <summary>
        /// enum機械単位をストリングへ変換(位置指令単位表示用)
        /// </summary>
        /// <param name="shMachineTypeID"></param>
        /// <returns></returns>
        private GXW3StringID EnumToStrID_PosOrderUnit(short shPosOrderUnit)
        {
            // Maps a unit code to its display text. GetDialogInfo writes this text back as the
            // unit parameter, and unknown codes show as pulse.
            switch (shPosOrderUnit)
            {
                case (short)PositionOrderUnit.mm:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_UNIT_MM;
                case (short)PositionOrderUnit.inch:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_UNIT_INCH;
                case (short)PositionOrderUnit.reserved:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_UNIT_RESERVED;
                case (short)PositionOrderUnit.um:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_UNIT_UM;
                case (short)PositionOrderUnit.nm:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_UNIT_NM;
                case (short)PositionOrderUnit.deg:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_UNIT_DEG;
                case (short)PositionOrderUnit.rev:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_UNIT_REVOLUTION;
                case (short)PositionOrderUnit.other:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_UNIT_OTHERS;
                case (short)PositionOrderUnit.pulse:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_UNIT_PULSE;
                case (short)PositionOrderUnit.deg_3:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_UNIT_DEG_3;
                case (short)PositionOrderUnit.deg_6:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_UNIT_DEG_6;
                default:
                    return GXW3StringID.ELECTRIC_GEAR_STRID_UNIT_PULSE;
            }
        }

        /// <summary>
        /// enum機械構成をビットマップへ変換(表示用)
        /// </summary>
        /// <param name="shMachineTypeID"></param>
        /// <returns></returns>
        private Bitmap EnumToBitmap_MachineType(short shMachineTypeID)
        {
            // Picks the layout picture from the project resources. Unknown codes show the Others
            // picture.
            switch (shMachineTypeID)
            {
                case (short)MachineType.Screw_h:
                    return Properties.Resources.SCREW_H;
                case (short)MachineType.Screw_v:
                    return Properties.Resources.SCREW_V;
                case (short)MachineType.Rack:
                    return Properties.Resources.RACK_PINION;
                case (short)MachineType.Roll:
                    return Properties.Resources.ROLLFEED;
                case (short)MachineType.Table:
                    return Properties.Resources.R_TABLE;
                case (short)MachineType.Truck:
                    return Properties.Resources.CART;
                case (short)MachineType.Elevator:
                    return Properties.Resources.LIFT;
                case (short)MachineType.Conveyer:
                    return Properties.Resources.CONVEYOR;
                case (short)MachineType.Linear:
                    return Properties.Resources.LINEAR_SERVO;
                case (short)MachineType.Other_system:
                    return Properties.Resources.OTHER_S;
                default:
                    return Properties.Resources.OTHER_S;
            }
        }

        /// <summary>
        /// 位置指令単位リストボックスを更新
        /// </summary>
        private void SetListOfPosOrderUnit()
        {
            //位置指令単位リストボックスをクリア
            CB_PosOrderUnit.Items.Clear();

            // Machine types beyond Other_system are never looked up in MachinType_Unit. The list
            // then stays empty and nothing is selected.
            if ((short)MachineType.Other_system < m_stEGearInfo.shMachineType)
            {
                // Returning here also skips the fallback below, so shPositionOrderUnit keeps its
                // previous value.
                return;
            }

            // Stays true unless the current unit is found among the units allowed for the layout.
            bool bIsSetDefaultUnit = true;

            // Unit codes 0 to posorderunit_max - 1 are the table columns. Column posorderunit_max
            // holds the layout's default unit.
            for (int i = 0; i < (int)PositionOrderUnit.posorderunit_max; i++)
            {
                // A 1 at [machine type, unit] marks that unit as allowed for the layout.
                if (1 == m_Tables.MachinType_Unit[m_stEGearInfo.shMachineType, i])
                {
                    // Each item pairs the unit code as key with its display text. Later lookups
                    // search by key only.
                    CComboItem comboItem = new CComboItem((short)i, m_stringTable.GetString(EnumToStrID_PosOrderUnit((short)i)));

                    // 20:10(度3) と 21:6(度6) は列の後にダミー列をデザイン上の都合で追加したため、
                    // ソート処理をかけてリストの最後尾に登録されないようにする
                    if ((short)PositionOrderUnit.deg_3 == i || (short)PositionOrderUnit.deg_6 == i)
                    {
                        // deg_3 and deg_6 are inserted ahead of the entry found through an item
                        // carrying the rev key. rev must already have been added earlier in this
                        // loop, because an index of -1 would make Insert throw.
                        CComboItem comboItemDummy = new CComboItem((short)PositionOrderUnit.rev, String.Empty);
                        // IndexOf finds the rev entry through a fresh item with empty text, so the
                        // lookup depends on CComboItem comparing by key.
                        int nInsertPos = CB_PosOrderUnit.Items.IndexOf(comboItemDummy);
                        // Inserting at rev's index places deg_3 or deg_6 just before rev. deg_6
                        // comes later in the loop, so it lands after deg_3.
                        CB_PosOrderUnit.Items.Insert(nInsertPos, comboItem);
                    }
                    else
                    {
                        // Other allowed units are added in code order.
                        CB_PosOrderUnit.Items.Add(comboItem);
                    }

                    // Tracks whether the current unit is still allowed for the new layout.
                    if (i == m_stEGearInfo.shPositionOrderUnit)
                    {
                        // A unit that is still allowed keeps its place, so switching layouts does
                        // not reset it.
                        bIsSetDefaultUnit = false;
                    }
                }
            }

            //機械構成選択で切り替わった機械構成に対し、現在の単位が無い場合
            if (bIsSetDefaultUnit == true)
            {
                // Falls back to the layout's default unit, read from the defaultunit column.
                m_stEGearInfo.shPositionOrderUnit = m_Tables.MachinType_Unit[m_stEGearInfo.shMachineType, (int)PositionOrderUnit.posorderunit_max];
            }

            // When the index changes, setting SelectedIndex raises SelectedIndexChanged.
            // ON_CB_PosOrderUnit_Changed then refreshes the unit labels and the setting default.
            CComboItem PosOrderUnit = new CComboItem(m_stEGearInfo.shPositionOrderUnit, String.Empty);
            //現在選択単位の表示
            CB_PosOrderUnit.SelectedIndex = CB_PosOrderUnit.Items.IndexOf(PosOrderUnit);
        }

        /// <summary>
        /// ダイアログ
        /// </summary>
        private void RefleshDialogByMachineType()
        {
            // The selected item must be a CComboItem whose key is the machine type.
            CComboItem comboItem = (CComboItem)CB_MachineType.SelectedItem;

            // Updates the working layout before anything else, because every later step in this
            // method branches on it.
            m_stEGearInfo.shMachineType = comboItem.Key;

            //機械構成の図を表示する
            PB_MachineType.Image = EnumToBitmap_MachineType(m_stEGearInfo.shMachineType);

            //機械セッティング単位の表示を更新する
            LB_SettingByMachine.Text = m_stringTable.GetString(EnumToStrID_MachineType_Unit(m_stEGearInfo.shMachineType));

            //機械セッティング単位の位置に、位置指令単位を表示する
            LB_SettingByMachine_Unit.Text = "[" + CB_PosOrderUnit.Text + "]";

            //機械構成に対し、リストボックスへ単位をセットする
            SetListOfPosOrderUnit();

            // Set only in the Linear branch. It chooses which set of ratio and encoder boxes is
            // visible below.
            bool bResetShadow = false;

            // For a rotary table the setting is fixed by the unit. It is shown read-only in a
            // label, and the edit box is hidden.
            if (( short )MachineType.Table == m_stEGearInfo.shMachineType)
            {
                // 回転テーブルのとき、機械セッティング欄を計算値入力スピンボタンから値を表示するラベルへスイッチする

                TB_SettingByMachine.Hide();

                // 回転テーブルのとき、機械セッティング欄を値を表示するラベルに変更する
                if ((short)PositionOrderUnit.deg == m_stEGearInfo.shPositionOrderUnit)
                {
                    // F4 prints the default with four decimals, the same format used when the unit
                    // changes.
                    LB_SpinTypeValue.Text = m_DefaultValue.TABLE_DEG.ToString( "F4" );
                }
                else if ((short)PositionOrderUnit.rev == m_stEGearInfo.shPositionOrderUnit)
                {
                    LB_SpinTypeValue.Text = m_DefaultValue.TABLE_REV.ToString( "F4" );
                }
                else if ((short)PositionOrderUnit.deg_3 == m_stEGearInfo.shPositionOrderUnit)
                {
                    LB_SpinTypeValue.Text = m_DefaultValue.TABLE_DEG_3.ToString( "F4" );
                }
                else if ((short)PositionOrderUnit.deg_6 == m_stEGearInfo.shPositionOrderUnit)
                {
                    LB_SpinTypeValue.Text = m_DefaultValue.TABLE_DEG_6.ToString( "F4" );
                }
                // Shows the label in place of the hidden setting box.
                LB_SpinTypeValue.Show();

                //減速比設定を有効化する
                TB_ReduceRatio_NL.Text = m_stEGearInfo.lReduceRatio_NL.ToString();
                // Writing the text raises TextChanged, which parses the value back into the
                // working copy.
                TB_ReduceRatio_NM.Text = m_stEGearInfo.lReduceRatio_NM.ToString();
                // The checkbox must be enabled before RefleshDialogByReduceRatioCHB runs, because
                // that method copies its Enabled state to the ratio button.
                CHB_ReduceRatioDlg.Enabled = true;

                RefleshDialogByReduceRatioCHB();

                // Restores the normal colour that the Linear branch greys out.
                CHB_ReduceRatioDlg.ForeColor = Color.Black;
                
                //エンコーダ分解能設定を有効化する
                TB_EncoderResol.Text = m_stEGearInfo.lEncoderResolution.ToString();
                // The encoder unit suffix returns here after a Linear layout cleared it.
                LB_EncoderResol_Unit.Text = "[" + m_stringTable.GetString(GXW3StringID.ELECTRIC_GEAR_STRID_UNIT_ENC_RESO) + "]";

            }
            else if((short)MachineType.Linear==m_stEGearInfo.shMachineType)
            {
                // Leaving the rotary table brings the editable setting box back in place of the
                // label.
                LB_SpinTypeValue.Hide();
                TB_SettingByMachine.Show();

                // リニアサーボモータのとき、減速比設定欄を非表示にする

                CHB_ReduceRatioDlg.Enabled = false;
                // Grey text marks the checkbox as inactive while it is disabled for Linear.
                CHB_ReduceRatioDlg.ForeColor = Color.LightGray;
                // The ratio button is turned off directly, because RefleshDialogByReduceRatioCHB
                // is not called in this branch.
                BT_ReduceRatioDlg.Enabled = (false);
                // Linear has no encoder resolution, so its unit label is blanked.
                LB_EncoderResol_Unit.Text = "";

                // A linear motor uses no reduction ratio or encoder resolution. Disabled shadow
                // boxes at the same positions take the place of the real boxes.
                bResetShadow = true;

            }
            else
            {
                LB_SpinTypeValue.Hide();
                TB_SettingByMachine.Show();
                
                //減速比設定を有効化する
                TB_ReduceRatio_NL.Text = m_stEGearInfo.lReduceRatio_NL.ToString();
                TB_ReduceRatio_NM.Text = m_stEGearInfo.lReduceRatio_NM.ToString();
                CHB_ReduceRatioDlg.Enabled = true;

                // Applies the current checkbox state to the ratio boxes and button after the
                // checkbox has been enabled.
                RefleshDialogByReduceRatioCHB();

                CHB_ReduceRatioDlg.ForeColor = Color.Black;

                //エンコーダ分解能設定を有効化する
                TB_EncoderResol.Text = m_stEGearInfo.lEncoderResolution.ToString();
                // The same encoder unit suffix as for the rotary table.
                LB_EncoderResol_Unit.Text = "[" + m_stringTable.GetString(GXW3StringID.ELECTRIC_GEAR_STRID_UNIT_ENC_RESO) + "]";
            }

            if (bResetShadow)
            {
                // The real boxes are disabled and hidden, so Linear input cannot change the ratio
                // or encoder values.
                TB_ReduceRatio_NL.Enabled = false;
                TB_ReduceRatio_NM.Enabled = false;
                TB_EncoderResol.Enabled = false;

                TB_ReduceRatio_NL.Visible = false;
                TB_ReduceRatio_NM.Visible = false;
                TB_EncoderResol.Visible = false;

                // The disabled shadows fill the gaps left by the hidden boxes.
                TB_ReduceRatio_NL_Shadow.Visible = true;
                TB_ReduceRatio_NM_Shadow.Visible = true;
                TB_EncoderResol_Shadow.Visible = true;
            }
            else
            {
                // The enabled state of the two ratio boxes is left to
                // RefleshDialogByReduceRatioCHB above.
                TB_EncoderResol.Enabled = true;

                // Brings the real boxes back after a Linear layout and hides the shadows again.
                TB_ReduceRatio_NL.Visible = true;
                TB_ReduceRatio_NM.Visible = true;
                TB_EncoderResol.Visible = true;

                TB_ReduceRatio_NL_Shadow.Visible = false;
                TB_ReduceRatio_NM_Shadow.Visible = false;
                TB_EncoderResol_Shadow.Visible = false;
            }

            //機械諸元値を再設定する
            if (m_bDependOnMachineType)
            {
                // Defaults are written back only while the user has not entered a setting of their
                // own.
                double dMachineType = MachineTypeToDefaultValue(m_stEGearInfo.shMachineType, m_stEGearInfo.shPositionOrderUnit);
                // Writing the text raises TextChanged, which parses the default back into
                // dMachinePartsSetting.
                TB_SettingByMachine.Text = dMachineType.ToString("F4");
            }

            //機械パラメータ計算完了状態の場合
            if (m_bIsCalculated)
            {
                // Refreshes the mismatch label against the snapshot taken at the last calculation.
                compare_parameters();
            }

            // Focus returns to the layout list after the refresh.
            CB_MachineType.Focus();
        }

        /// <summary>
        /// ダイアログ画面更新処理(減速比参照チェックボックス参照)
        /// </summary>
        private void RefleshDialogByReduceRatioCHB()
        {
            //減速比参照チェックボックスの状態を参照する
            if(CHB_ReduceRatioDlg.Checked)
            {
                // Checked means the ratio comes from the teeth dialog, so the manual boxes are
                // locked. shReduceRatio_ChkBox is not part of the comparison snapshot, so toggling
                // it alone does not mark the result as stale.
                m_stEGearInfo.shReduceRatio_ChkBox = 1;
                // The button follows the checkbox's Enabled state, so it stays off while the
                // layout is Linear.
                BT_ReduceRatioDlg.Enabled = (CHB_ReduceRatioDlg.Enabled ? true : false);
                // Manual entry is locked while the teeth dialog supplies the ratio.
                TB_ReduceRatio_NM.Enabled = (false);
                TB_ReduceRatio_NL.Enabled = (false);

            }
            else
            {
                // 減速比参照のチェックが入っていないとき
                
                m_stEGearInfo.shReduceRatio_ChkBox = 0;
                // Unchecked hides the teeth dialog path and opens the boxes for typing.
                BT_ReduceRatioDlg.Enabled = (false);
                TB_ReduceRatio_NM.Enabled = (true);
                TB_ReduceRatio_NL.Enabled = (true);
            }
        }

        
        ///<summary>
		///ダイアログ画面の描画生成の最後
		///</summary>
        private void OnForm_Load(Object sender, EventArgs e)
        {
            // Clicking Cancel then does not trigger validation of the box that has focus.
            BT_Cancel.CausesValidation = false;  // Cancelボタン押下時のイベント処理用

        }

        /// <summary>
        /// 機械構成(CB_MachineType)選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void On_CB_MachineType_Changed(object sender, EventArgs e)
        {
            //機械構成ダイアログの更新マクロ
            RefleshDialogByMachineType();
        }

        /// <summary>
        /// 位置指令単位(CB_PosOrderUnit)選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_CB_PosOrderUnit_Changed(object sender, EventArgs e)
        {
            // SelectedItem must be a CComboItem whose key is the unit code.
            CComboItem comboItem = (CComboItem)CB_PosOrderUnit.SelectedItem;
            // The unit is saved first, because the label and default choices below depend on it.
            m_stEGearInfo.shPositionOrderUnit = comboItem.Key;

            // 回転テーブルの場合の 機械単位表示
            string szDefaultCalcValue = m_DefaultValue.SCREW_H.ToString("F4");
            // Starts from the ball screw default. Angular units replace both the label text and
            // the candidate default.
            if ((short)PositionOrderUnit.deg == m_stEGearInfo.shPositionOrderUnit)
            {
                LB_SpinTypeValue.Text = m_DefaultValue.TABLE_DEG.ToString("F4");
                szDefaultCalcValue = m_DefaultValue.TABLE_DEG.ToString("F4");
            }
            else if ((short)PositionOrderUnit.rev == m_stEGearInfo.shPositionOrderUnit)
            {
                LB_SpinTypeValue.Text = m_DefaultValue.TABLE_REV.ToString("F4");
                szDefaultCalcValue = m_DefaultValue.TABLE_REV.ToString("F4");
            }
            else if ((short)PositionOrderUnit.deg_3 == m_stEGearInfo.shPositionOrderUnit)
            {
                LB_SpinTypeValue.Text = m_DefaultValue.TABLE_DEG_3.ToString("F4");
                szDefaultCalcValue = m_DefaultValue.TABLE_DEG_3.ToString("F4");
            }
            else if ((short)PositionOrderUnit.deg_6 == m_stEGearInfo.shPositionOrderUnit)
            {
                LB_SpinTypeValue.Text = m_DefaultValue.TABLE_DEG_6.ToString("F4");
                szDefaultCalcValue = m_DefaultValue.TABLE_DEG_6.ToString("F4");
            }

            //機械パーツのセット値
            if (m_bDependOnMachineType)
            {
                // Only Other_system and Table are refilled here. Other layouts keep their setting
                // when the unit changes.
                if ((short)MachineType.Other_system == m_stEGearInfo.shMachineType ||
                    (short)MachineType.Table == m_stEGearInfo.shMachineType)
                {
                    // Other layouts keep their current setting, so a unit change never overwrites
                    // a typed value there.
                    TB_SettingByMachine.Text = szDefaultCalcValue;
                }
            }


            // Pulse has no unit suffix.
            if ((short)PositionOrderUnit.pulse == m_stEGearInfo.shPositionOrderUnit)
            {
                // Pulse has no bracketed unit suffix, for the same reason as the range labels
                // below.
                LB_SettingByMachine_Unit.Text = "";

                //機械セッティング単位が pulse の場合は単位をはずす
                if (true == TB_SettingByMachine.Focused)
                {
                    // Range text is refreshed only while the setting box has focus, because at
                    // other times the labels show another box's range or stay blank.
                    LB_SettingRange_Min.Text = 0.00000000000001.ToString("F14");
                    LB_SettingRange_Max.Text = 99999999999.99999.ToString("F4");
                }
            }
            else
            {
                LB_SettingByMachine_Unit.Text = "[" + CB_PosOrderUnit.Text + "]";

                if (true == TB_SettingByMachine.Focused)
                {
                    // The minimum uses F14 so all fourteen decimals of the lower bound appear,
                    // followed by the unit in brackets.
                    LB_SettingRange_Min.Text = 0.00000000000001.ToString("F14") + "[" + CB_PosOrderUnit.Text + "]";
                    LB_SettingRange_Max.Text = 99999999999.99999.ToString("F4") + "[" + CB_PosOrderUnit.Text + "]";
                }
            }

            //機械パラメータ計算完了状態の場合
            if (m_bIsCalculated)
            {
                // Refreshes the mismatch label, because the unit is part of the calculation
                // snapshot.
                compare_parameters();
            }

        }

        /// <summary>
        /// 機械セッティング(TB_SettingByMachine)テキストボックス変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_TB_SettingByMachine_TextChanged(object sender, EventArgs e)
        {
            // Text that fails to parse stores 0, because TryParse sets its out argument to 0 on
            // failure. An empty box therefore reads as 0 until it is corrected.
            double.TryParse(TB_SettingByMachine.Text, out m_stEGearInfo.dMachinePartsSetting);

            //機械パラメータ計算完了状態の場合
            if (m_bIsCalculated)
            {
                // Every edit refreshes the mismatch label after a calculation, so stale results
                // are flagged while the user types.
                compare_parameters();
            }

        }
        /// <summary>
        /// 減速比1(TB_ReduceRatio_NM)テキストボックス変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_TB_ReduceRatio_NM_TextChanged(object sender, EventArgs e)
        {
            // As with the setting, an empty or non-numeric text stores 0.
            long.TryParse(TB_ReduceRatio_NM.Text, out m_stEGearInfo.lReduceRatio_NM);

            //機械パラメータ計算完了状態の場合
            if (m_bIsCalculated)
            {
                // The same staleness refresh for the denominator box.
                compare_parameters();
            }

        }
        /// <summary>
        /// 減速比2(TB_ReduceRatio_NL)テキストボックス変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_TB_ReduceRatio_NL_TextChanged(object sender, EventArgs e)
        {
            // An empty or non-numeric numerator stores 0, just as the other parsers do.
            long.TryParse(TB_ReduceRatio_NL.Text, out m_stEGearInfo.lReduceRatio_NL);

            //機械パラメータ計算完了状態の場合
            if (m_bIsCalculated)
            {
                compare_parameters();
            }

        }
        /// <summary>
        /// エンコーダ分解能(TB_EncoderResol)テキストボックス変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_TB_EncoderResol_TextChanged(object sender, EventArgs e)
        {
            // An empty or non-numeric encoder resolution stores 0 until it is corrected.
            long.TryParse(TB_EncoderResol.Text, out m_stEGearInfo.lEncoderResolution);

            //機械パラメータ計算完了状態の場合
            if (m_bIsCalculated)
            {
                compare_parameters();
            }

        }
        /// <summary>
        /// 機械セッティング(TB_SettingByMachine)テキストボックスフォーカスイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ON_TB_SettingByMachine_GotFocus(object sender, EventArgs e)
        {
            // F14 prints the minimum with all its fourteen decimals. The maximum uses four.
            LB_SettingRange_Min.Text = 0.00000000000001.ToString("F14");
            LB_SettingRange_Max.Text = 99999999999.99999.ToString("F4"); ;

            // Pulse is shown without a unit suffix.
            if ((short)PositionOrderUnit.pulse != m_stEGearInfo.shPositionOrderUnit)
            {
                LB_SettingRange_Min.Text += "[" + CB_PosOrderUnit.Text + "]";
                LB_SettingRange_Max.Text += "[" + CB_PosOrderUnit.Text + "]";
            }

            // The tilde between minimum and maximum appears only while a ranged box has focus.
            LB_SettingRange_To.Show();
        }

        /// <summary>
        /// 機械セッティング(TB_SettingByMachine)テキストボックスフォーカスアウトイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_TB_SettingByMachine_LostFocus(object sender, EventArgs e)
        {
            // Leaving the box clears the range display.
            LB_SettingRange_Min.Text = "";
            LB_SettingRange_Max.Text = "";
            LB_SettingRange_To.Hide();
            // Parses once more on leaving, so the comparison below uses the final text.
            double.TryParse(TB_SettingByMachine.Text, out m_stEGearInfo.dMachinePartsSetting);

            //デフォルト設定値でなければスピンボタンを有効にする
            if (m_bDependOnMachineType &&
                MachineTypeToDefaultValue(m_stEGearInfo.shMachineType, m_stEGearInfo.shPositionOrderUnit) != m_stEGearInfo.dMachinePartsSetting)
            {
                // Once the user leaves a value that differs from the default, later layout or unit
                // changes no longer overwrite it.
                m_bDependOnMachineType = false;
                TB_SettingByMachine.EnableAutoFormat(true);
            }
            //機械パラメータ計算完了状態の場合
            if (m_bIsCalculated)
            {
                // Refreshes the mismatch label after the final parse.
                compare_parameters();
            }

        }

        /// <summary>
        /// 減速比1(TB_ReduceRatio_NL)テキストボックスフォーカスイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ON_TB_ReduceRatio_NL_GotFocus(object sender, EventArgs e)
        {
            // Both ratio boxes show 1 to int.MaxValue with no unit.
            LB_SettingRange_Min.Text = (1).ToString();
            LB_SettingRange_Max.Text = (2147483647).ToString(); ;
            LB_SettingRange_To.Show();
        }
        /// <summary>
        /// 減速比1(TB_ReduceRatio_NL)テキストボックスフォーカスアウトイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_TB_ReduceRatio_NL_LostFocus(object sender, EventArgs e)
        {
            LB_SettingRange_Min.Text = "";
            LB_SettingRange_Max.Text = "";
            LB_SettingRange_To.Hide();
            // Parses the final text into the working copy, the same as TextChanged does.
            long.TryParse(TB_ReduceRatio_NL.Text, out m_stEGearInfo.lReduceRatio_NL);
        }

        /// <summary>
        /// 減速比2(TB_ReduceRatio_NM)テキストボックスフォーカスイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ON_TB_ReduceRatio_NM_GotFocus(object sender, EventArgs e)
        {
            LB_SettingRange_Min.Text = (1).ToString();
            LB_SettingRange_Max.Text = (2147483647).ToString();
            LB_SettingRange_To.Show();
        }

        /// <summary>
        /// 減速比2(TB_ReduceRatio_NM)テキストボックスフォーカスアウトイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_TB_ReduceRatio_NM_LostFocus(object sender, EventArgs e)
        {
            LB_SettingRange_Min.Text = "";
            LB_SettingRange_Max.Text = "";
            LB_SettingRange_To.Hide();
            // Same final parse for the denominator box.
            long.TryParse(TB_ReduceRatio_NM.Text, out m_stEGearInfo.lReduceRatio_NM);
        }

        /// <summary>
        /// エンコーダ分解能(TB_EncoderResol)テキストボックスフォーカスイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ON_TB_EncoderResol_GotFocus(object sender, EventArgs e)
        {
            // The encoder range carries the encoder unit suffix. The ratio ranges have no unit.
            LB_SettingRange_Min.Text = (1).ToString() + "[" + m_stringTable.GetString(GXW3StringID.ELECTRIC_GEAR_STRID_UNIT_ENC_RESO) + "]";
            // The encoder range adds the resolution unit to both ends.
            LB_SettingRange_Max.Text = (2147483647).ToString() + "[" + m_stringTable.GetString(GXW3StringID.ELECTRIC_GEAR_STRID_UNIT_ENC_RESO) + "]";
            LB_SettingRange_To.Show();
        }
        /// <summary>
        /// エンコーダ分解能(TB_EncoderResol)テキストボックスフォーカスアウトイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_TB_EncoderResol_LostFocus(object sender, EventArgs e)
        {
            LB_SettingRange_Min.Text = "";
            LB_SettingRange_Max.Text = "";
            LB_SettingRange_To.Hide();
            // Same final parse for the encoder box.
            long.TryParse(TB_EncoderResol.Text, out m_stEGearInfo.lEncoderResolution);
        }

    /// <summary>
    /// OKボタン(BT_OK)クリックイベント
    /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_BT_OK_Click(object sender, EventArgs e)
        {

    //計算完了状態チェック
            if (m_bIsCalculated == false)
            {
                // OK is refused until at least one calculation has succeeded.
                string szCaption = m_stringTable.GetString(GXW3StringID.ELGEAR_DIALOG_STRID_MESSAGETITLE);
                MessageBox.Show(
                        m_stringTable.GetString(GXW3StringID.ELGEAR_DIALOG_STRID_YET_CALCULATION),
                        szCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                // None keeps the form open. BT_OK is set to No in the designer, so every path in
                // this handler sets DialogResult explicitly.
                DialogResult = DialogResult.None;
                // DialogResult None keeps the modal form open so the user can calculate.
                return;
            }

    //機械パラメータ計算状態チェック
            if (compare_parameters() == 1)
            {
                // A result of 1 means the inputs changed after the last calculation, so the shown
                // values no longer match them.
                string szCaption = m_stringTable.GetString(GXW3StringID.ELGEAR_DIALOG_STRID_MESSAGETITLE);
                MessageBox.Show(
                        m_stringTable.GetString(GXW3StringID.ELGEAR_DIALOG_STRID_YET_RECALCULATION),
                        szCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                DialogResult = DialogResult.None;
                return;
            }

            // Set when the calculated unit, numerator or denominator differs from the value read
            // at load.
            bool OK_Click_Flag = false;

            // The unit is compared through short, the same width used when it was read.
            if ((short)m_CalculatedParameter[0] != (short)m_PWindow_Parameter[0]
             || m_CalculatedParameter[1] != m_PWindow_Parameter[1]
             || m_CalculatedParameter[2] != m_PWindow_Parameter[2])
            {
                OK_Click_Flag = true;

            }

                //軸パラメータの値が変わった場合
                if (OK_Click_Flag == true)
                {
                    //メッセージ生成と表示
                    string szCaption = m_stringTable.GetString(GXW3StringID.ELGEAR_DIALOG_STRID_MESSAGETITLE);
                    // The question appears only when the written values would change. The default
                    // button is No, so pressing Enter does not confirm.
                    DialogResult confirm = MessageBox.Show(
                                                m_stringTable.GetString(GXW3StringID.ELGEAR_DIALOG_STRID_ASK_SET),
                                                szCaption,
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Warning,
                                                MessageBoxDefaultButton.Button2);

                    // Answering No keeps the dialog open without writing anything.
                    if (DialogResult.No == confirm)
                    {
                        DialogResult = DialogResult.None;
                        return;
                    }

                }

            // Reached when nothing changed or the user confirmed the change. The caller then reads
            // the results through GetDialogInfo.
            DialogResult = DialogResult.OK;            
        }

        /// <summary>
        /// キャンセルボタン(BT_Cancel)クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancel_Click(object sender, EventArgs e)
        {
            // Cancel closes without touching m_CalculatedParameter, and the caller reads no
            // results.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 減速比参照計ダイアログ(BT_ReduceRatioDlg)クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_BT_ReduceRatioDlg_Clicked(object sender, EventArgs e)
        {
            // The child dialog is disposed when this block ends, whatever the user pressed.
            using (ReduceRatioDialog Dlg = new ReduceRatioDialog())
            {
                //Ｎｕｍ又はＭａｘテキストボックスが変更されている場合
                if (m_stEGearInfo.lReduceRatio_NL != m_stEGearInfo.lReduceRatioDlg_NL
                || m_stEGearInfo.lReduceRatio_NM != m_stEGearInfo.lReduceRatioDlg_NM)
                {
                    //デフォルト値で
                    m_stEGearInfo.shGearType = m_DefaultValue.GEARTYPE;
                    // A ratio typed by hand no longer matches the teeth values, so the teeth
                    // dialog reopens with defaults instead of stale entries.
                    m_stEGearInfo.lReduceRatioDlg_NL = m_DefaultValue.RRDLG_NL;
                    m_stEGearInfo.lReduceRatioDlg_NM = m_DefaultValue.RRDLG_NM;
                }

                //減速比Mathine_総歯数ダイアログ引き継ぎ
                Dlg.SetInputValue(m_stEGearInfo.shGearType, m_stEGearInfo.lReduceRatioDlg_NL, m_stEGearInfo.lReduceRatioDlg_NM);

                //減速比Machine_総歯数ダイアログコール
                DialogResult ret = Dlg.DoModal();

                //ダイアログOK押下の場合
                if (DialogResult.OK == ret)
                {
                    //ダイアログ減速比Machine_総歯数の返却
                    Dlg.GetInputValue(
                        ref m_stEGearInfo.shGearType,
                        ref m_stEGearInfo.lReduceRatioDlg_NL,
                        ref m_stEGearInfo.lReduceRatioDlg_NM);

                    //機械パラメータＮｕｍ＆Ｍａｘのセット
                    m_stEGearInfo.lReduceRatio_NL = m_stEGearInfo.lReduceRatioDlg_NL;
                    // Assigning Text raises TextChanged, which parses the same values back into
                    // the working copy.
                    m_stEGearInfo.lReduceRatio_NM = m_stEGearInfo.lReduceRatioDlg_NM;
                    // Both boxes show the new ratio, and their TextChanged handlers refresh the
                    // mismatch label.
                    TB_ReduceRatio_NL.Text = m_stEGearInfo.lReduceRatio_NL.ToString();
                    TB_ReduceRatio_NM.Text = m_stEGearInfo.lReduceRatio_NM.ToString();
                }
            }
        }

        /// <summary>
        /// 軸パラメータ1計算(OK)ボタン(BT_CalcParamater)クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void On_BT_CalcParameter_Click(object sender, EventArgs e)
        {
            // The outputs start at 1. They are used only after the calculation reports OK.
            ulong NW_Pi = 1;
            // Starting at 1 keeps the later division from using 0 if the calculation leaves an
            // output unset.
            ulong NM_Pi = 1;
            short shPositionUnit = 1;
            // The error from the calculation. It is copied to g_Er_d only on success and scales
            // the travel error estimate.
            double Er_d=0;              //誤差計算用

            //CB_MachineTypeのｻｰﾁ
            CComboItem comboItem = (CComboItem)CB_MachineType.SelectedItem;
            // All inputs are read again from the controls, so the calculation uses exactly what is
            // on screen.
            m_stEGearInfo.shMachineType = comboItem.Key;

            //機械セッティングの設定
            double.TryParse(TB_SettingByMachine.Text, out m_stEGearInfo.dMachinePartsSetting);

            //エンコード分解能の設定
            long.TryParse(TB_EncoderResol.Text, out m_stEGearInfo.lEncoderResolution);

            //減速比の設定
            long.TryParse(TB_ReduceRatio_NL.Text, out m_stEGearInfo.lReduceRatio_NL);
            long.TryParse(TB_ReduceRatio_NM.Text, out m_stEGearInfo.lReduceRatio_NM);

            //機械構成enum状態別処理
            switch (m_stEGearInfo.shMachineType)
            {
                // Both ball screw layouts use the same routine. Only the picture and default
                // differ.
                case (short)MachineType.Screw_h:
                case (short)MachineType.Screw_v:
                    //ボールネジ式
                    m_shErrCode = m_ElectricGearCalc.BallScrews(
                        m_stEGearInfo.dMachinePartsSetting,
                        m_stEGearInfo.lEncoderResolution,
                        m_stEGearInfo.lReduceRatio_NL,
                        m_stEGearInfo.lReduceRatio_NM,
                        1,
                        1,
                        ref NW_Pi,
                        ref NM_Pi,
                        ref shPositionUnit,
                        ref Er_d);

                    break;
                // These five layouts share one routine that takes the setting, encoder resolution
                // and ratio.
                case (short)MachineType.Rack:
                case (short)MachineType.Roll:
                case (short)MachineType.Truck:
                case (short)MachineType.Elevator:
                case (short)MachineType.Conveyer:
                    //ラック＆ピニオン・ローラ送り・台車・リフト・コンベヤ式
                    m_shErrCode = m_ElectricGearCalc.Roller_etc(
                        m_stEGearInfo.dMachinePartsSetting,
                        m_stEGearInfo.lEncoderResolution,
                        m_stEGearInfo.lReduceRatio_NL,
                        m_stEGearInfo.lReduceRatio_NM,
                        1,
                        1,
                        ref NW_Pi,
                        ref NM_Pi,
                        ref shPositionUnit,
                        ref Er_d);
                    break;
                // The braces scope dMachineType to this case.
                case (short)MachineType.Table:
                    {
                        // A rotary table uses the fixed default for the current unit, not the
                        // hidden setting box.
                        double dMachineType = MachineTypeToDefaultValue(
                                m_stEGearInfo.shMachineType,
                                m_stEGearInfo.shPositionOrderUnit);
                        //回転テーブル
                        m_shErrCode = m_ElectricGearCalc.Rotation_Table(
                            dMachineType,
                            m_stEGearInfo.lEncoderResolution,
                            m_stEGearInfo.lReduceRatio_NL,
                            m_stEGearInfo.lReduceRatio_NM,
                            1,
                            1,
                            ref NW_Pi,
                            ref NM_Pi,
                            ref shPositionUnit,
                            ref Er_d);
                        break;
                    }
                // Other_system uses the setting box value, refilled from the default when the unit
                // changes.
                case (short)MachineType.Other_system:
                    //その他機構式
                    m_shErrCode = m_ElectricGearCalc.Other_system(
                        m_stEGearInfo.dMachinePartsSetting,
                        m_stEGearInfo.lEncoderResolution,
                        m_stEGearInfo.lReduceRatio_NL,
                        m_stEGearInfo.lReduceRatio_NM,
                        1,
                        1,
                        ref NW_Pi,
                        ref NM_Pi,
                        ref shPositionUnit,
                        ref Er_d);

                    break;
                // Only the setting is passed. Encoder resolution and reduction ratio play no part
                // for a linear motor.
                case (short)MachineType.Linear:
                    //リニアサーボ式
                    m_shErrCode = m_ElectricGearCalc.Linear_Servo(
                        m_stEGearInfo.dMachinePartsSetting, 
                        1,
                        1, 
                        ref NW_Pi, 
                        ref NM_Pi, 
                        ref shPositionUnit,
                        ref Er_d);

                    break;
                // An unlisted layout reaches the generic error branch below.
                default:
                    // Any machine type not listed counts as a calculation error.
                    m_shErrCode = (short)CalcErr.Err;
                    break;
            };

            //機械パラメータ計算時エラーコードがゼロ以外の場合
            if (m_shErrCode != (short)CalcErr.OK)
            {
                //軸パラメータ算出時桁数オーバーエラーの場合（桁数オーバーガイダンス追加処理中）
                if (m_shErrCode == (short)CalcErr.Param_Err)
                {
                    //メッセージ生成と表示
                    string szMsg = m_stringTable.GetString(GXW3StringID.ELGEAR_DIALOG_STRID_DIGIT_OVER);
                    // The numerator and denominator that caused the overflow are read back from
                    // the calculator.
                    ulong ulP;
                    // Listing the overflowing value lets the user see which side is out of range.
                    // A value of 0 appears as ":0".
                    ulP = m_ElectricGearCalc.GetErrNLi();
                    // Only values outside 1..int.MaxValue are listed, the same range the ratio
                    // boxes accept.
                    if ((1 > ulP) || (int.MaxValue < ulP))
                    {
                        szMsg += "\n\n";
                        szMsg += m_stringTable.GetString(GXW3StringID.ELECTRIC_GEAR_STRID_REDUCE_RATIO_NUM);
                        szMsg += " :";
                        szMsg += ulP;
                    }
                    // The denominator is checked with the same 1..int.MaxValue test.
                    ulP = m_ElectricGearCalc.GetErrDLi();
                    if ((1 > ulP) || (int.MaxValue < ulP))
                    {
                        szMsg += "\n\n";
                        szMsg += m_stringTable.GetString(GXW3StringID.ELECTRIC_GEAR_STRID_REDUCE_RATIO_DENOM);
                        szMsg += " :";
                        szMsg += ulP;
                    }
                    // The overflow message uses the application name as its caption, while other
                    // messages use the dialog title.
                    string szCaptionApp = m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
                    MessageBox.Show(
                            szMsg,
                            szCaptionApp,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

                }
                //機械パラメータ計算時、桁数オーバー以外のエラーの場合
                else
                {
                    // Any other error code is printed in parentheses after the error text,
                    // followed by a blank line and a note that nothing was written.
                    string szMsg = string.Empty;
                    string szFileName = m_stringTable.GetString(GXW3StringID.ELGEAR_DIALOG_STRID_MESSAGETITLE);

                    //初期化
                    System.Text.StringBuilder sbErrMsg = new System.Text.StringBuilder();

                    //メッセージ生成と表示
                    sbErrMsg.AppendLine(
                        m_stringTable.GetString(GXW3StringID.ELGEAR_DIALOG_STRID_ERROCCURANCE) + "(" + m_shErrCode.ToString() + ")");

                    sbErrMsg.AppendLine(string.Empty);

                    sbErrMsg.AppendLine(
                        m_stringTable.GetString(GXW3StringID.ELGEAR_DIALOG_STRID_NOTWRITEMEMORY));

                    MessageBox.Show(
                        sbErrMsg.ToString(),
                        szFileName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);


                }
                // Every error returns before m_bIsCalculated and the snapshot are updated, so an
                // earlier result and its snapshot remain in force.
                return;
            }


            //Number of pulses per revolutionのチェック
            if (!((double)NW_Pi / (double)NM_Pi <= 400000000))
            {
                //メッセージ生成と表示
                string szCaption = m_stringTable.GetString(GXW3StringID.ELGEAR_DIALOG_STRID_MESSAGETITLE);
                // The pulse-count test above is negated, so a NaN quotient is rejected as well. A
                // zero denominator gives infinity and also fails. 4194304 / 1 passes, and
                // 800000000 / 1 is rejected.
                MessageBox.Show(
                        m_stringTable.GetString(GXW3StringID.ELGEAR_DIALOG_STRID_PULSENO_OVER) + Convert.ToString(400000000),
                        szCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                // The results, snapshot and calculated flag stay as they were.
                return;
            }

            //計算機械パラメータ画面表示処理
            GR_CalcOutput[0, 1]  = (System.String)m_stringTable.GetString(EnumToStrID_PosOrderUnit(m_stEGearInfo.shPositionOrderUnit));
            // Row 0 shows the unit as text. GetDialogInfo writes the same text back.
            GR_CalcOutput[1, 1]  = NW_Pi.ToString();
            // Numerator and denominator appear as plain decimal digits.
            GR_CalcOutput[2, 1]  = NM_Pi.ToString();

        //誤差計算用
            g_Er_d      = Er_d;

            //計算誤差を表示する
            LB_Msg_Dismatch.Hide();

            // Zero error means the gear is exact, so the travel input and the error button are
            // disabled.
            if (g_Er_d == 0)
            {
                // The zero-error text replaces the travel prompt.
                LB_Msg_ErrMargin.Text = m_stringTable.GetString(GXW3StringID.ELECTRIC_GEAR_STRID_ERR_IS_NOTHING);
                BT_CalcErr.Enabled = false;
                TB_MoveAmount.Enabled = false;
            }
            else
            {
                // A non-zero error enables the travel input so the user can estimate the error
                // over a distance.
                LB_Msg_ErrMargin.Text = m_stringTable.GetString(GXW3StringID.ELECTRIC_GEAR_STRID_MOVE_FOR_ERR);
                BT_CalcErr.Enabled = true;
                TB_MoveAmount.Enabled = true;
            }

            // Both travel fields reset on each calculation, so an estimate from earlier results is
            // not shown.
            TB_MoveAmount.Text = "0.0";
            TB_ErrPerMove.Text = "0.0";

            //機械パラメータ計算完了状態の場合
            m_bIsCalculated = true;

            //表示パラメータの更新フラグ(機械パラメータ)
            LB_Explain_OK.Show();

            //移動量／パルスボタン有効
            BT_MovePerPulseDlg.Enabled = true;

            //位置指令単位の表示を更新する
            if ((short)PositionOrderUnit.pulse == m_stEGearInfo.shPositionOrderUnit)
            {
                // Pulse has no bracketed unit in the error estimate row.
                LB_MoveAmount_Unit.Text = "";
                LB_ErrPerMove_Unit.Text = "";
            }
            else
            {
                // The unit text is taken from the combo box as it is now, which matches the unit
                // just used.
                LB_MoveAmount_Unit.Text = "[" + CB_PosOrderUnit.Text + "]";
                LB_ErrPerMove_Unit.Text = "[" + CB_PosOrderUnit.Text + "]";
            }

            //コンペア構造体に機械パラメータ計算時の各値代入
            m_stEGearInfo_Comparison.shMachineType = m_stEGearInfo.shMachineType;
            // The snapshot leaves out shReduceRatio_ChkBox, so toggling the checkbox alone is not
            // a change.
            m_stEGearInfo_Comparison.shPositionOrderUnit = m_stEGearInfo.shPositionOrderUnit;
            m_stEGearInfo_Comparison.lReduceRatio_NL = m_stEGearInfo.lReduceRatio_NL;
            m_stEGearInfo_Comparison.lReduceRatio_NM = m_stEGearInfo.lReduceRatio_NM;
            m_stEGearInfo_Comparison.lEncoderResolution = m_stEGearInfo.lEncoderResolution;
            m_stEGearInfo_Comparison.dMachinePartsSetting = m_stEGearInfo.dMachinePartsSetting;
            m_stEGearInfo_Comparison.lReduceRatioDlg_NL = m_stEGearInfo.lReduceRatioDlg_NL;
            m_stEGearInfo_Comparison.lReduceRatioDlg_NM = m_stEGearInfo.lReduceRatioDlg_NM;
            m_stEGearInfo_Comparison.shGearType = m_stEGearInfo.shGearType;

            //計算軸パラメータのセット
            m_CalculatedParameter[0] = (ulong)m_stEGearInfo.shPositionOrderUnit;
            // Stored for OK, GetDialogInfo and the move-per-pulse dialog. Index 0 is the unit
            // code.
            m_CalculatedParameter[1] = NW_Pi;
            m_CalculatedParameter[2] = NM_Pi;

        }

        /// <summary>
        /// 移動量／パルス(BT_MovePerPulseDlg)クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_BT_MovePerPulseDlg_Click(object sender, EventArgs e)
        {

            // The child dialog is disposed when the block ends.
            using (MovePerPulseDialog Dlg = new MovePerPulseDialog())
            {
                
            // The unit label is passed by reference, so the child dialog may change the string.
            string szUnit;

                // The unit comes from the calculation-time snapshot, so it matches
                // m_CalculatedParameter rather than the current combo box.
                if ((short)PositionOrderUnit.pulse == m_stEGearInfo_Comparison.shPositionOrderUnit)
                {
                    szUnit = "";
                }
                else
                {
                    // The unit text comes from the calculated unit code, the same code written
                    // back by GetDialogInfo.
                    szUnit = "[" + m_stringTable.GetString(EnumToStrID_PosOrderUnit((short)m_CalculatedParameter[0])) + "]";
                }
                //移動量／パルスダイアログコール
                Dlg.DoModal(m_CalculatedParameter[1], m_CalculatedParameter[2], ref szUnit);

            }
        }

        /// <summary>
        /// 誤差計算(BT_CalcErr)クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_BT_CalcErr_Click(object sender, EventArgs e)
        {
            // Parsed travel. Text that does not parse gives 0 and is caught below.
            double Er_Amo;
            // Error over the travel, scaled by numerator over denominator.
            double Er_Sau;

            //'移動量が0の場合
            double.TryParse(TB_MoveAmount.Text, out Er_Amo);

            // Zero also results from text that does not parse.
            if (Er_Amo == 0)
            {
                string szErMsg = m_stringTable.GetString(GXW3StringID.ELGEAR_DIALOG_STRID_MESSAGETITLE);
                MessageBox.Show(
                        m_stringTable.GetString(GXW3StringID.ELGEAR_DIALOG_STRID_MOVEMENT_NOT_YET),
                        szErMsg,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                // Setting None keeps the modal form open, and focus returns to the travel box.
                DialogResult = DialogResult.None;
                TB_MoveAmount.Focus();
                return;
            }
            // Example: with g_Er_d 1e-6, travel 100, numerator 4194304 and denominator 10000, the
            // result is 1e-6 × 100 × 419.4304 = 0.04194304.
            Er_Sau = g_Er_d * Er_Amo * (double)m_CalculatedParameter[1] / (double)m_CalculatedParameter[2];

            //誤差表示テキストボックス込 表示小数点を変換
            //全体で ７桁以内は添字編集
            if ((long)(Er_Sau * 1.0e5d) == 0)
            {
                // When the value times 1e5 truncates to 0, exponent format is used; 3e-6 gives
                // 0.3, which truncates to 0. Otherwise five fixed decimals are shown, so
                // 0.04194304 appears as 0.04194.
                TB_ErrPerMove.Text = Er_Sau.ToString("E5");
            }
            else
            {
                // Values whose product with 1e5 is at least 1 in magnitude use five fixed
                // decimals.
                TB_ErrPerMove.Text = Er_Sau.ToString("F5");
            }

        }

        /// <summary>
        /// 減速比参照(CHB_ReduceRatioDlg)クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_CHB_ReduceRatioDlg_Click(object sender, EventArgs e)
        {
            // Re-applies the locking whenever the check state changes.
            RefleshDialogByReduceRatioCHB();
        }

        /// <summary>
        /// 軸パラメータ１の現在値と割り付け保持値のチェック（パラメータ単位）
        /// </summary>
        /// <returns></returns>
        private bool ParamUnitCheck()
        {
            // The first test guards the table index. || stops before the lookup when the machine
            // type is beyond Other_system. The stored unit is used as the column.
            bool bResult = true;
            //機械構成enumの状態別とパラメータ単位の回数
            if (((short)MachineType.Other_system < m_stEGearInfo_Initial.shMachineType) || (m_Tables.MachinType_Unit[m_stEGearInfo_Initial.shMachineType, (short)m_PWindow_Parameter[0]] == 0))
            {
                // The layout name and unit name are passed by reference into the shared message
                // box.
                string szMachine;
                string szParamUnit;

                //機械構成表示文字列変換
                szMachine = m_stringTable.GetString(EnumToStrID_MachineType(m_stEGearInfo_Initial.shMachineType));

                // The stored unit code is used directly as the column for its display text.
                szParamUnit = m_stringTable.GetString(EnumToStrID_PosOrderUnit((short)m_PWindow_Parameter[0]));

                //メッセージ生成と表示
                DialogResult dialogResult = ProfileDataMngMessageBox.ShowNonSelectableUnitMsg(ref szMachine, ref szParamUnit);

                // No returns false, and the caller cancels the dialog quietly.
                if (dialogResult == DialogResult.No)
                {
                    //いいえ
                    bResult = false;
                }

                else
                {
                    //はいの場合、機械パラメータを割り付け保持のパラメータ単位から取得する
                    for (int i = 1; i < (int)MachineType.CONS_ELGEAR_DISPLAY_LISTITEM_MAX; i++)
                    {
                        // Takes the first layout from index 1 whose row allows the stored unit. If
                        // none does, the loaded machine type is kept.
                        if (1 == m_Tables.MachinType_Unit[i, (int)m_PWindow_Parameter[0]])
                        {
                            // Layouts are tried from index 1 upward, so the lowest allowed layout
                            // is chosen.
                            m_stEGearInfo_Initial.shMachineType = (short)i;
                            break;
                        }
                    }
                    //軸パラメータ1（位置指令単位）を割付保持から取得した機械パラメータの初期値とする
                    m_stEGearInfo_Initial.shPositionOrderUnit = (short)m_PWindow_Parameter[0];
                }

            }
            else
            {
                //軸パラメータ1（位置指令単位）を割付保持から取得した機械パラメータの初期値とする
                m_stEGearInfo_Initial.shPositionOrderUnit = (short)m_PWindow_Parameter[0];

            }
            // true also covers the Yes answer, after which the layout may have changed to one that
            // allows the stored unit.
            return bResult;
        }

        /// <summary>
        /// 機械計算後の機械パラメータから軸パラメータ計算を行った後の
        /// 規定の機械パラメータとなるべき値と、コンペア構造体のパラメータ値をチェックする
        /// </summary>
        /// <returns>機械計算後の機械パラメータと規定の機械パラメータとなるべき値が異なる場合、1</returns>
        private short compare_parameters()
        {
            // Returns 1 if any input differs from the snapshot. As a side effect, it shows or
            // hides the mismatch label. OK uses the result to demand a recalculation.
            short shResult = 0;

            // A change of layout or unit always counts as a change.
            if (m_stEGearInfo.shMachineType != m_stEGearInfo_Comparison.shMachineType)
            {
                shResult = 1;
            }
            // The unit is compared for every layout, including Linear.
            if (m_stEGearInfo.shPositionOrderUnit != m_stEGearInfo_Comparison.shPositionOrderUnit)
            {
                shResult = 1;
            }

            // リニアサーボ以外のみ減速比・エンコーダ分解能をチェックする
            if (m_stEGearInfo.shMachineType != (short)MachineType.Linear)
            {
                // Linear skips ratio and encoder checks, because its calculation ignores them.
                if (m_stEGearInfo.lEncoderResolution != m_stEGearInfo_Comparison.lEncoderResolution)
                {
                    shResult = 1;
                }
                if (m_stEGearInfo.lReduceRatio_NL != m_stEGearInfo_Comparison.lReduceRatio_NL)
                {
                    shResult = 1;
                }
                if (m_stEGearInfo.lReduceRatio_NM != m_stEGearInfo_Comparison.lReduceRatio_NM)
                {
                    shResult = 1;
                }
                if (m_stEGearInfo.lReduceRatioDlg_NL != m_stEGearInfo_Comparison.lReduceRatioDlg_NL)
                {
                    shResult = 1;
                }
                if (m_stEGearInfo.lReduceRatioDlg_NM != m_stEGearInfo_Comparison.lReduceRatioDlg_NM)
                {
                    shResult = 1;
                }
                if (m_stEGearInfo.shGearType != m_stEGearInfo_Comparison.shGearType)
                {
                    shResult = 1;
                }
            }

            //回転テーブルの場合は機械セッティングに依存しない
            if ((short)MachineType.Table != m_stEGearInfo.shMachineType &&
                m_stEGearInfo.dMachinePartsSetting != m_stEGearInfo_Comparison.dMachinePartsSetting)
            {
                // A rotary table takes its setting from the unit, which is already compared above.
                shResult = 1;
            }

            //機械パラメータ各値が異なる場合(計算結果からユーザー計算設定値へ）の場合
            if (shResult == 1)
            {
                //計算値ユーザー計算設定値へ異なるメッセージをＯＮ
                LB_Msg_Dismatch.Show();
            }
            //機械パラメータ各値が同じ場合
            else
            {
                //計算値ユーザー計算設定値へ異なるメッセージをＯＦＦ
                LB_Msg_Dismatch.Hide();
            }

            // 0 means the screen matches the last calculation, and OK then proceeds.
            return shResult;
        }
       
        /// <summary>
        /// ラベルパスから行番号を取得
        /// </summary>
        /// <param name="lstLabelPath">ﾗﾍﾞﾙﾊﾟｽﾘｽﾄ</param>
        /// <param name="lstRowNo">行番号ﾘｽﾄ</param>
        /// <returns></returns>
        private bool _getRowNoList(List<string> lstLabelPath, List<int> lstRowNo)
        {
            // Returns false at the first missing step. lstRowNo is filled in the order of
            // lstLabelPath, which callers rely on.
            bool bRet = false;

            // The provider is disposed when the block ends, including after the gotos that jump
            // past it.
            using (EntityProvider provider = new EntityProvider())
            {
                // The "Product" root supplies the PVD helper that turns label paths into row
                // numbers.
                IRoot product = provider.FindRoot("Product");
                if (product == null)
                {
                    // Every failure jumps to the return with false, so lstRowNo may be left empty.
                    goto RETURN_POINT;
                }

                //PVD変換処理用IFを取得
                IElement Element = product.FindFirstDescendant(ProductTypes.PVDHelper);
                if (Element == null)
                {
                    goto RETURN_POINT;
                }

                // The helper is used without a null check. Its type is fixed by the
                // Types.PVDHelper search.
                IPVDHelper PVDHelper = Element as IPVDHelper;

                // The project root supplies the PC type and root name for the lookup.
                IRoot project = provider.FindRoot("Project");
                if (project == null)
                {
                    goto RETURN_POINT;
                }

                //通信モード取得
                Element = project.FindFirstDescendant(ProjectTypes.Project);

                // Supplies PCType for the lookup.
                IProject Projectelement = Element as IProject;


                //機械の要素取得
                Element = provider.FindElement(m_ulElementId);

                // The tree element comes from m_ulElementId, the ID passed to SetDialogInfo.
                if (Element == null)
                {
                    goto RETURN_POINT;
                }

                // The tree item supplies the plugin name for the lookup.
                ITreeViewItem item = Element as ITreeViewItem;

                if (item == null)
                {
                    goto RETURN_POINT;
                }
                                
                // The bridge maps the tree element ID to the project element that carries the
                // label parameters.
                Element = project.FindFirstDescendant(TreeViewTypes.ProjectAndTreeViewBridge);

                IProjectAndTreeViewBridge ProjectAndTreeViewBridge = Element as IProjectAndTreeViewBridge;

                Element = provider.FindElement(ProjectAndTreeViewBridge.GetProjectElementId(m_ulElementId));

                if (Element == null)
                {
                    goto RETURN_POINT;
                }

                // The label parameter element gives the label type name for the lookup.
                IReferenceLabelParameter reference = Element as IReferenceLabelParameter;
                if (reference == null)
                {
                    goto RETURN_POINT;
                }

                //ラベルカテゴリ、ラベルパスから単体パラメータNOを取得(単体パラメータ分類：標準パラメータ)
                Result pvdhelpresult = PVDHelper.LabelPathToRowNo(lstLabelPath,
                    item.GetPluginName(),
                    project.RootName,
                    reference.GetLabelTypeName(),
                    Projectelement.PCType,
                    ref lstRowNo,
                    PKind.PKind_DEF);

                // Anything other than success leaves bRet false.
                if (pvdhelpresult != Result.Result_Error_Success)
                {
                    goto RETURN_POINT;
                }

                // The row list has been filled by the helper.
                bRet = true;
            }

            // The label after the using block gives every path one return.
            RETURN_POINT:
                return bRet;

        }
        #region IParameterDlgBase
        /// <summary>
        /// ダイアログを閉じる
        /// </summary>
        /// <returns></returns>
        public bool Close()
        {
            // Exceptions from closing are swallowed, so this always returns true.
            try
            {
                // base.Close runs the normal Form close sequence.
                base.Close();
            }
            catch
            {
            }
            // The caller receives true even when closing threw.
            return true;
        }

        /// <summary>
        /// ダイアログを表示
        /// </summary>
        /// <returns></returns>
        public DialogResult DoModal()
        {
            // Starts as Cancel, so a failed initialization that throws nothing returns Cancel
            // together with the message.
            DialogResult result = DialogResult.Cancel;
            // Success after a Cancel from initialization suppresses the failure message below.
            ErrorCode errCode = ErrorCode.Success;
            try
            {
                // Cancel from initialization closes without showing the form or a message. Any
                // other failure or exception shows the message, and the result is Cancel or Abort.
                errCode = Initialize();
                if (errCode != ErrorCode.Success)
                {
                    if (errCode == ErrorCode.Cancel)    //キャンセルの場合
                    {
                        //何もしないでダイアログを閉じる
                        errCode = ErrorCode.Success;
                        // The form is never shown on this path.
                        result = DialogResult.Cancel;
                    }
                }
                else
                {
                    //ダイアログを表示する
                    result = this.ShowDialog();     // ダイアログコール
                }
            }
            catch
            {
                // An exception during initialization or while the form is shown gives Abort.
                result = DialogResult.Abort;
                errCode = ErrorCode.Failed;
            }

            //メッセージ生成と表示
            if (errCode != ErrorCode.Success)
            {
                string szErrMsg;
                string szCaption;

                // One generic message covers every failure. The caption is the application name.
                szErrMsg = m_stringTable.GetString(GXW3StringID.ELGEAR_DIALOG_STRID_KILLALL);
                szCaption = m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);

                // エラーメッセージ
                MessageBox.Show(
                    szErrMsg,
                    szCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            // OK means the caller may read the results through GetDialogInfo.
            return result;
        }

        /// <summary>
        /// ダイアログを非モードダイアログ表示
        /// </summary>
        /// <param name="Parent">親ウインドウハンドル</param>
        /// <returns></returns>
        public bool DoModeless(IntPtr Parent)
        {
            // Parent is not used, and the form is shown without an owner.
            this.Show();
            // Always reports success. No initialization runs on this path.
            return true;
        }

        /// <summary>
        /// 初期設定
        /// </summary>
        /// <param name="iRowNo">行番号</param>
        /// <param name="iColNo">列番号</param>
        /// <param name="BridgeClass">ダイアログ間通信用クラス</param>
        /// <returns></returns>
        public bool SetDialogInfo(int iRowNo, int iColNo, Dictionary<long, string> mapDlgInfo, ulong ulElementId, ref ParameterDialogBridge BridgeClass)
        {
            //stringtable作成
            m_stringTable = StringTable.CreateStringTable<ElectricGearDialog>(this);

            // Must run before DoModal, because initialization reads m_mapDlgInfo, m_iColNo and
            // m_ulElementId. The string table created in the constructor is replaced here.
            this.m_ulElementId = ulElementId;
            // The bridge is kept for later reads of single cells in GetCurrentParameterValue.
            this.m_ParameterDialogBridge = BridgeClass;
            // The column is the high half of every map key built here.
            this.m_iColNo = iColNo;
            this.m_iRowNo = iRowNo;
            // The same map is read during setup and consulted again by GetDialogInfo for entry 0.
            this.m_mapDlgInfo = mapDlgInfo;
            return true;
        }

        /// <summary>
        /// ダイアログ情報取得
        /// </summary>
        /// <param name="mapDlgInfo">ダイアログ情報受取</param>
        /// <returns></returns>
        public bool GetDialogInfo(ref Dictionary<long, string> mapDlgInfo)
        {
            //機械パラメータの直列化
            string szDialogInfo;

            //機械パラメータの直列化ロジック（出力文字列が第2引数）
            m_ElectricGear.Serialize(m_stEGearInfo, out szDialogInfo);

            //先頭項目から:まで(ダイアログ番号:)情報でダイアログ情報よりも
            //優先して取得する。
            string szDlgNo = string.Empty;
            // Entry 0 is rewritten only when the original entry 0 contains ':'. "12:old" becomes
            // "12:" followed by the new info.
            if (m_mapDlgInfo.TryGetValue((long)0, out szDlgNo))
            {
                // The prefix up to and including ':' is kept from the map passed to SetDialogInfo,
                // not from the map given here.
                int iSplitPos = szDlgNo.IndexOf(':');

                //分割位置(:の位置)が見つかった場合
                if (0 <= iSplitPos)
                {
                    // Keeps the dialog number and its colon, for example "12:".
                    szDlgNo = szDlgNo.Substring(0, iSplitPos + 1);

                    //ダイアログ情報は「ダイアログ番号+：+ダイアログ情報」の形式
                    szDlgNo += szDialogInfo;
                    // Entry 0 now holds the prefix and the new serialized state, which the next
                    // InitializeObjValue splits at the first ':'.
                    mapDlgInfo[0] = szDlgNo;
                }
            }

            //アドレス指定で書込
            for (int i = 0; i <= 2; i++)
            {
                // The same column and row packing as InitializeObjValue, so the three results land
                // on the cells they were read from.
                long lKey = m_iColNo;
                lKey <<= 32;
                lKey += m_PWindow_RowNum[i];
                if (i == 0)
                {
                    // The unit is written as its display text, while numerator and denominator are
                    // written as decimal digits. This assumes a calculation has filled
                    // m_CalculatedParameter.
                    mapDlgInfo[lKey] = m_stringTable.GetString(EnumToStrID_PosOrderUnit((short)m_CalculatedParameter[i]));
                }
                else
                {
                    // Numerator and denominator are written as decimal text.
                    mapDlgInfo[lKey] = m_CalculatedParameter[i].ToString();
                }
            }

            // Always true, even when entry 0 was not rewritten.
            return true;

        }
        #endregion

        /// <summary>
        /// オブジェクト破棄処理
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only a Dispose(true) call releases the component container. The finalizer path
            // passes false and skips it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The Form base class releases the controls and the window handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// フォーム初期化処理
        /// </summary>
        private void InitializeComponent()
        {
            this.LB_Title_Input = new System.Windows.Forms.Label();
            this.LB_Explain_Input = new System.Windows.Forms.Label();
            this.GB_InputArea = new System.Windows.Forms.GroupBox();
            this.CB_MachineType = new System.Windows.Forms.ComboBox();
            this.LB_PosOrderUnit = new System.Windows.Forms.Label();
            this.CB_PosOrderUnit = new System.Windows.Forms.ComboBox();
            this.LB_SettingByMachine = new System.Windows.Forms.Label();
            this.TB_SettingByMachine = new Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog.EGearTextBox();
            this.LB_SettingByMachine_Unit = new System.Windows.Forms.Label();
            this.LB_ReduceRatio_Name = new System.Windows.Forms.Label();
            this.TB_ReduceRatio_NL = new Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog.EGearTextBox();
            this.LB_ReduceRatio_division = new System.Windows.Forms.Label();
            this.TB_ReduceRatio_NM = new Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog.EGearTextBox();
            this.CHB_ReduceRatioDlg = new System.Windows.Forms.CheckBox();
            this.BT_ReduceRatioDlg = new System.Windows.Forms.Button();
            this.LB_EncoderResol_Name = new System.Windows.Forms.Label();
            this.TB_EncoderResol = new Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog.EGearTextBox();
            this.LB_EncoderResol_Unit = new System.Windows.Forms.Label();
            this.GB_SettingRange = new System.Windows.Forms.GroupBox();
            this.LB_SettingRange_Min = new System.Windows.Forms.Label();
            this.LB_SettingRange_To = new System.Windows.Forms.Label();
            this.LB_SettingRange_Max = new System.Windows.Forms.Label();
            this.LB_SpinTypeValue = new System.Windows.Forms.Label();
            this.LB_Separator_1_1 = new System.Windows.Forms.Label();
            this.BT_CalcParameter = new System.Windows.Forms.Button();
            this.LB_Separator_1_2 = new System.Windows.Forms.Label();
            this.LB_Msg_Dismatch = new System.Windows.Forms.Label();
            this.LB_Title_CalcOutput = new System.Windows.Forms.Label();
            this.LB_Name_Parameter = new System.Windows.Forms.Label();
            this.BT_MovePerPulseDlg = new System.Windows.Forms.Button();
            this.LB_Supplementation = new System.Windows.Forms.Label();
            this.LB_Separator_2 = new System.Windows.Forms.Label();
            this.LB_Msg_ErrMargin = new System.Windows.Forms.Label();
            this.LB_Msg_ErrMargin_Apply = new System.Windows.Forms.Label();
            this.LB_MoveAmount_Name = new System.Windows.Forms.Label();
            this.LB_MoveAmount_Unit = new System.Windows.Forms.Label();
            this.LB_ErrPerMove_Name = new System.Windows.Forms.Label();
            this.LB_ErrPerMove_Unit = new System.Windows.Forms.Label();
            this.LB_Closing = new System.Windows.Forms.Label();
            this.BT_CalcErr = new System.Windows.Forms.Button();
            this.LB_Separator_3 = new System.Windows.Forms.Label();
            this.LB_Explain_OK = new System.Windows.Forms.Label();
            this.BT_OK = new System.Windows.Forms.Button();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.PB_MachineType = new System.Windows.Forms.PictureBox();
            this.PB_ARROW = new System.Windows.Forms.PictureBox();
            this.TB_MoveAmount = new Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog.EGearTextBox();
            this.TB_ErrPerMove = new Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog.EGearTextBox();
            this.TB_EncoderResol_Shadow = new Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog.EGearTextBox();
            this.TB_ReduceRatio_NL_Shadow = new Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog.EGearTextBox();
            this.TB_ReduceRatio_NM_Shadow = new Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog.EGearTextBox();
            this.GB_InputArea.SuspendLayout();
            this.GB_SettingRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_MachineType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_ARROW)).BeginInit();
            this.SuspendLayout();
            // 
            // GR_CalcOutput
            // 
            this.GR_CalcOutput = new C1.Win.C1FlexGrid.C1FlexGrid();
            // 
            // LB_Title_Input
            // 
            this.LB_Title_Input.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.LB_Title_Input.Dock = System.Windows.Forms.DockStyle.Top;
            this.LB_Title_Input.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_Title_Input.ForeColor = System.Drawing.SystemColors.Window;
            this.LB_Title_Input.Location = new System.Drawing.Point(0, 0);
            this.LB_Title_Input.Name = "LB_Title_Input";
            this.LB_Title_Input.Size = new System.Drawing.Size(922, 20);
            this.LB_Title_Input.TabIndex = 0;
            this.LB_Title_Input.Text = "Entry";
            this.LB_Title_Input.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LB_Explain_Input
            // 
            this.LB_Explain_Input.AutoSize = true;
            this.LB_Explain_Input.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_Explain_Input.ForeColor = System.Drawing.Color.Black;
            this.LB_Explain_Input.Location = new System.Drawing.Point(8, 30);
            this.LB_Explain_Input.Name = "LB_Explain_Input";
            this.LB_Explain_Input.Size = new System.Drawing.Size(624, 28);
            this.LB_Explain_Input.TabIndex = 0;
            this.LB_Explain_Input.Text = "機械構成を選択し機械諸元を入力することにより、軸パラメータ1(位置指令単位、ドライバ単位変換分子、ドライバ単位変換分母)\nを自動設定します。";
            this.LB_Explain_Input.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GB_InputArea
            // 
            this.GB_InputArea.Controls.Add(this.TB_ReduceRatio_NM);
            this.GB_InputArea.Controls.Add(this.TB_ReduceRatio_NM_Shadow);
            this.GB_InputArea.Controls.Add(this.TB_ReduceRatio_NL);
            this.GB_InputArea.Controls.Add(this.TB_ReduceRatio_NL_Shadow);
            this.GB_InputArea.Controls.Add(this.TB_EncoderResol);
            this.GB_InputArea.Controls.Add(this.TB_EncoderResol_Shadow);
            this.GB_InputArea.Controls.Add(this.CB_MachineType);
            this.GB_InputArea.Controls.Add(this.LB_PosOrderUnit);
            this.GB_InputArea.Controls.Add(this.CB_PosOrderUnit);
            this.GB_InputArea.Controls.Add(this.LB_SettingByMachine);
            this.GB_InputArea.Controls.Add(this.TB_SettingByMachine);
            this.GB_InputArea.Controls.Add(this.LB_SettingByMachine_Unit);
            this.GB_InputArea.Controls.Add(this.LB_ReduceRatio_Name);
            this.GB_InputArea.Controls.Add(this.LB_ReduceRatio_division);
            this.GB_InputArea.Controls.Add(this.CHB_ReduceRatioDlg);
            this.GB_InputArea.Controls.Add(this.BT_ReduceRatioDlg);
            this.GB_InputArea.Controls.Add(this.LB_EncoderResol_Name);
            this.GB_InputArea.Controls.Add(this.LB_EncoderResol_Unit);
            this.GB_InputArea.Controls.Add(this.GB_SettingRange);
            this.GB_InputArea.Controls.Add(this.LB_SpinTypeValue);
            this.GB_InputArea.Font = new System.Drawing.Font("Tahoma", 9F);
            this.GB_InputArea.ForeColor = System.Drawing.Color.Black;
            this.GB_InputArea.Location = new System.Drawing.Point(15, 67);
            this.GB_InputArea.Name = "GB_InputArea";
            this.GB_InputArea.Size = new System.Drawing.Size(505, 258);
            this.GB_InputArea.TabIndex = 0;
            this.GB_InputArea.TabStop = false;
            this.GB_InputArea.Text = "Machine Configuration:";
            // 
            // CB_MachineType
            // 
            this.CB_MachineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_MachineType.ForeColor = System.Drawing.Color.Black;
            this.CB_MachineType.FormattingEnabled = true;
            this.CB_MachineType.Location = new System.Drawing.Point(171, 0);
            this.CB_MachineType.Name = "CB_MachineType";
            this.CB_MachineType.Size = new System.Drawing.Size(160, 22);
            this.CB_MachineType.TabIndex = 1;
            this.CB_MachineType.SelectedIndexChanged += new System.EventHandler(this.On_CB_MachineType_Changed);
            // 
            // LB_PosOrderUnit
            // 
            this.LB_PosOrderUnit.AutoSize = true;
            this.LB_PosOrderUnit.ForeColor = System.Drawing.Color.Black;
            this.LB_PosOrderUnit.Location = new System.Drawing.Point(12, 34);
            this.LB_PosOrderUnit.Name = "LB_PosOrderUnit";
            this.LB_PosOrderUnit.Size = new System.Drawing.Size(73, 14);
            this.LB_PosOrderUnit.TabIndex = 0;
            this.LB_PosOrderUnit.Text = "Unit Setting";
            this.LB_PosOrderUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CB_PosOrderUnit
            // 
            this.CB_PosOrderUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_PosOrderUnit.FormattingEnabled = true;
            this.CB_PosOrderUnit.Location = new System.Drawing.Point(230, 32);
            this.CB_PosOrderUnit.Name = "CB_PosOrderUnit";
            this.CB_PosOrderUnit.Size = new System.Drawing.Size(134, 22);
            this.CB_PosOrderUnit.TabIndex = 2;
            this.CB_PosOrderUnit.SelectedIndexChanged += new System.EventHandler(this.ON_CB_PosOrderUnit_Changed);
            // 
            // LB_SettingByMachine
            // 
            this.LB_SettingByMachine.ForeColor = System.Drawing.Color.Black;
            this.LB_SettingByMachine.Location = new System.Drawing.Point(12, 58);
            this.LB_SettingByMachine.Name = "LB_SettingByMachine";
            this.LB_SettingByMachine.Size = new System.Drawing.Size(212, 34);
            this.LB_SettingByMachine.TabIndex = 0;
            this.LB_SettingByMachine.Text = "Lead of Ball Screw (PB)";
            this.LB_SettingByMachine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TB_SettingByMachine
            // 
            this.TB_SettingByMachine.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TB_SettingByMachine.Location = new System.Drawing.Point(230, 64);
            this.TB_SettingByMachine.Name = "TB_SettingByMachine";
            this.TB_SettingByMachine.Size = new System.Drawing.Size(134, 22);
            this.TB_SettingByMachine.TabIndex = 3;
            this.TB_SettingByMachine.Text = "360";
            this.TB_SettingByMachine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TB_SettingByMachine.TextChanged += new System.EventHandler(this.ON_TB_SettingByMachine_TextChanged);
			this.TB_SettingByMachine.GotFocus += new System.EventHandler(this.ON_TB_SettingByMachine_GotFocus);
            this.TB_SettingByMachine.LostFocus += new System.EventHandler(this.ON_TB_SettingByMachine_LostFocus);
            this.TB_SettingByMachine.EnableIndex(false);
            // 
            // LB_SettingByMachine_Unit
            // 
            this.LB_SettingByMachine_Unit.AutoSize = true;
            this.LB_SettingByMachine_Unit.ForeColor = System.Drawing.Color.Black;
            this.LB_SettingByMachine_Unit.Location = new System.Drawing.Point(368, 66);
            this.LB_SettingByMachine_Unit.Name = "LB_SettingByMachine_Unit";
            this.LB_SettingByMachine_Unit.Size = new System.Drawing.Size(45, 14);
            this.LB_SettingByMachine_Unit.TabIndex = 0;
            this.LB_SettingByMachine_Unit.Text = "[pulse]";
            this.LB_SettingByMachine_Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LB_ReduceRatio_Name
            // 
            this.LB_ReduceRatio_Name.AutoSize = true;
            this.LB_ReduceRatio_Name.ForeColor = System.Drawing.Color.Black;
            this.LB_ReduceRatio_Name.Location = new System.Drawing.Point(12, 98);
            this.LB_ReduceRatio_Name.Name = "LB_ReduceRatio_Name";
            this.LB_ReduceRatio_Name.Size = new System.Drawing.Size(156, 14);
            this.LB_ReduceRatio_Name.TabIndex = 0;
            this.LB_ReduceRatio_Name.Text = "Reduction Ratio (NL/NM) =";
            this.LB_ReduceRatio_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TB_ReduceRatio_NL
            // 
            this.TB_ReduceRatio_NL.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TB_ReduceRatio_NL.Location = new System.Drawing.Point(230, 96);
            this.TB_ReduceRatio_NL.Name = "TB_ReduceRatio_NL";
            this.TB_ReduceRatio_NL.Size = new System.Drawing.Size(100, 22);
            this.TB_ReduceRatio_NL.TabIndex = 4;
            this.TB_ReduceRatio_NL.Text = "1";
            this.TB_ReduceRatio_NL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TB_ReduceRatio_NL.TextChanged += new System.EventHandler(this.ON_TB_ReduceRatio_NL_TextChanged);
			this.TB_ReduceRatio_NL.GotFocus += new System.EventHandler(this.ON_TB_ReduceRatio_NL_GotFocus);
            this.TB_ReduceRatio_NL.LostFocus += new System.EventHandler(this.ON_TB_ReduceRatio_NL_LostFocus);
            this.TB_ReduceRatio_NL.EnableIndex(false);
            // 
            // LB_ReduceRatio_division
            // 
            this.LB_ReduceRatio_division.AutoSize = true;
            this.LB_ReduceRatio_division.ForeColor = System.Drawing.Color.Black;
            this.LB_ReduceRatio_division.Location = new System.Drawing.Point(338, 99);
            this.LB_ReduceRatio_division.Name = "LB_ReduceRatio_division";
            this.LB_ReduceRatio_division.Size = new System.Drawing.Size(12, 14);
            this.LB_ReduceRatio_division.TabIndex = 0;
            this.LB_ReduceRatio_division.Text = "/";
            // 
            // TB_ReduceRatio_NM
            // 
            this.TB_ReduceRatio_NM.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TB_ReduceRatio_NM.Location = new System.Drawing.Point(354, 96);
            this.TB_ReduceRatio_NM.Name = "TB_ReduceRatio_NM";
            this.TB_ReduceRatio_NM.Size = new System.Drawing.Size(100, 22);
            this.TB_ReduceRatio_NM.TabIndex = 5;
            this.TB_ReduceRatio_NM.Text = "1";
            this.TB_ReduceRatio_NM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TB_ReduceRatio_NM.TextChanged += new System.EventHandler(this.ON_TB_ReduceRatio_NM_TextChanged);
			this.TB_ReduceRatio_NM.GotFocus += new System.EventHandler(this.ON_TB_ReduceRatio_NM_GotFocus);
            this.TB_ReduceRatio_NM.LostFocus += new System.EventHandler(this.ON_TB_ReduceRatio_NM_LostFocus);
            this.TB_ReduceRatio_NM.EnableIndex(false);
            // 
            // CHB_ReduceRatioDlg
            // 
            this.CHB_ReduceRatioDlg.AutoSize = true;
            this.CHB_ReduceRatioDlg.Checked = true;
            this.CHB_ReduceRatioDlg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHB_ReduceRatioDlg.ForeColor = System.Drawing.Color.Black;
            this.CHB_ReduceRatioDlg.Location = new System.Drawing.Point(13, 130);
            this.CHB_ReduceRatioDlg.Name = "CHB_ReduceRatioDlg";
            this.CHB_ReduceRatioDlg.Size = new System.Drawing.Size(287, 18);
            this.CHB_ReduceRatioDlg.TabIndex = 6;
            this.CHB_ReduceRatioDlg.Text = "Calaculate reduction ratio by teeth or dismeters";
            this.CHB_ReduceRatioDlg.CheckedChanged += new System.EventHandler(this.ON_CHB_ReduceRatioDlg_Click);
            // 
            // BT_ReduceRatioDlg
            // 
            this.BT_ReduceRatioDlg.AutoSize = true;
            this.BT_ReduceRatioDlg.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BT_ReduceRatioDlg.Location = new System.Drawing.Point(308, 127);
            this.BT_ReduceRatioDlg.Name = "BT_ReduceRatioDlg";
            this.BT_ReduceRatioDlg.Size = new System.Drawing.Size(147, 25);
            this.BT_ReduceRatioDlg.TabIndex = 7;
            this.BT_ReduceRatioDlg.Text = "Reduction Ratio Setting";
            this.BT_ReduceRatioDlg.Click += new System.EventHandler(this.ON_BT_ReduceRatioDlg_Clicked);
            // 
            // LB_EncoderResol_Name
            // 
            this.LB_EncoderResol_Name.AutoSize = true;
            this.LB_EncoderResol_Name.ForeColor = System.Drawing.Color.Black;
            this.LB_EncoderResol_Name.Location = new System.Drawing.Point(12, 164);
            this.LB_EncoderResol_Name.Name = "LB_EncoderResol_Name";
            this.LB_EncoderResol_Name.Size = new System.Drawing.Size(112, 14);
            this.LB_EncoderResol_Name.TabIndex = 0;
            this.LB_EncoderResol_Name.Text = "Encoder Resolution";
            this.LB_EncoderResol_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TB_EncoderResol
            // 
            this.TB_EncoderResol.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TB_EncoderResol.Location = new System.Drawing.Point(230, 162);
            this.TB_EncoderResol.Name = "TB_EncoderResol";
            this.TB_EncoderResol.Size = new System.Drawing.Size(100, 22);
            this.TB_EncoderResol.TabIndex = 8;
            this.TB_EncoderResol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TB_EncoderResol.TextChanged += new System.EventHandler(this.ON_TB_EncoderResol_TextChanged);
			this.TB_EncoderResol.GotFocus += new System.EventHandler(this.ON_TB_EncoderResol_GotFocus);
            this.TB_EncoderResol.LostFocus += new System.EventHandler(this.ON_TB_EncoderResol_LostFocus);
            this.TB_EncoderResol.EnableIndex(false);
            // 
            // LB_EncoderResol_Unit
            // 
            this.LB_EncoderResol_Unit.AutoSize = true;
            this.LB_EncoderResol_Unit.ForeColor = System.Drawing.Color.Black;
            this.LB_EncoderResol_Unit.Location = new System.Drawing.Point(334, 163);
            this.LB_EncoderResol_Unit.Name = "LB_EncoderResol_Unit";
            this.LB_EncoderResol_Unit.Size = new System.Drawing.Size(67, 14);
            this.LB_EncoderResol_Unit.TabIndex = 0;
            this.LB_EncoderResol_Unit.Text = "[pulse/rev]";
            this.LB_EncoderResol_Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GB_SettingRange
            // 
            this.GB_SettingRange.Controls.Add(this.LB_SettingRange_Min);
            this.GB_SettingRange.Controls.Add(this.LB_SettingRange_To);
            this.GB_SettingRange.Controls.Add(this.LB_SettingRange_Max);
            this.GB_SettingRange.ForeColor = System.Drawing.Color.Black;
            this.GB_SettingRange.Location = new System.Drawing.Point(14, 191);
            this.GB_SettingRange.Name = "GB_SettingRange";
            this.GB_SettingRange.Size = new System.Drawing.Size(467, 55);
            this.GB_SettingRange.TabIndex = 0;
            this.GB_SettingRange.TabStop = false;
            this.GB_SettingRange.Text = "Setting Range";
            // 
            // LB_SettingRange_Min
            // 
            this.LB_SettingRange_Min.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LB_SettingRange_Min.ForeColor = System.Drawing.Color.Black;
            this.LB_SettingRange_Min.Location = new System.Drawing.Point(10, 25);
            this.LB_SettingRange_Min.Name = "LB_SettingRange_Min";
            this.LB_SettingRange_Min.Size = new System.Drawing.Size(208, 17);
            this.LB_SettingRange_Min.TabIndex = 0;
            this.LB_SettingRange_Min.Text = "[mm]";
            this.LB_SettingRange_Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_SettingRange_To
            // 
            this.LB_SettingRange_To.ForeColor = System.Drawing.Color.Black;
            this.LB_SettingRange_To.Location = new System.Drawing.Point(217, 25);
            this.LB_SettingRange_To.Name = "LB_SettingRange_To";
            this.LB_SettingRange_To.Size = new System.Drawing.Size(30, 20);
            this.LB_SettingRange_To.TabIndex = 0;
            this.LB_SettingRange_To.Text = "～";
            this.LB_SettingRange_To.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LB_SettingRange_Max
            // 
            this.LB_SettingRange_Max.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LB_SettingRange_Max.ForeColor = System.Drawing.Color.Black;
            this.LB_SettingRange_Max.Location = new System.Drawing.Point(243, 25);
            this.LB_SettingRange_Max.Name = "LB_SettingRange_Max";
            this.LB_SettingRange_Max.Size = new System.Drawing.Size(207, 17);
            this.LB_SettingRange_Max.TabIndex = 0;
            this.LB_SettingRange_Max.Text = "[mm]";
            this.LB_SettingRange_Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_SpinTypeValue
            // 
            this.LB_SpinTypeValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.LB_SpinTypeValue.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_SpinTypeValue.ForeColor = System.Drawing.Color.Black;
            this.LB_SpinTypeValue.Location = new System.Drawing.Point(230, 66);
            this.LB_SpinTypeValue.Name = "LB_SpinTypeValue";
            this.LB_SpinTypeValue.Size = new System.Drawing.Size(97, 19);
            this.LB_SpinTypeValue.TabIndex = 0;
            this.LB_SpinTypeValue.Text = "text";
            this.LB_SpinTypeValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_Separator_1_1
            // 
            this.LB_Separator_1_1.BackColor = System.Drawing.Color.Gray;
            this.LB_Separator_1_1.Location = new System.Drawing.Point(5, 343);
            this.LB_Separator_1_1.Name = "LB_Separator_1_1";
            this.LB_Separator_1_1.Size = new System.Drawing.Size(90, 2);
            this.LB_Separator_1_1.TabIndex = 5;
            // 
            // BT_CalcParameter
            // 
            this.BT_CalcParameter.Font = new System.Drawing.Font("Tahoma", 9F);
            this.BT_CalcParameter.Location = new System.Drawing.Point(137, 329);
            this.BT_CalcParameter.Name = "BT_CalcParameter";
            this.BT_CalcParameter.Size = new System.Drawing.Size(180, 30);
            this.BT_CalcParameter.TabIndex = 9;
            this.BT_CalcParameter.Text = "Compute Basic Parameters 1";
            this.BT_CalcParameter.Click += new System.EventHandler(this.On_BT_CalcParameter_Click);
            // 
            // LB_Separator_1_2
            // 
            this.LB_Separator_1_2.BackColor = System.Drawing.Color.Gray;
            this.LB_Separator_1_2.Location = new System.Drawing.Point(325, 343);
            this.LB_Separator_1_2.Name = "LB_Separator_1_2";
            this.LB_Separator_1_2.Size = new System.Drawing.Size(574, 2);
            this.LB_Separator_1_2.TabIndex = 9;
            // 
            // LB_Msg_Dismatch
            // 
            this.LB_Msg_Dismatch.AutoSize = true;
            this.LB_Msg_Dismatch.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_Msg_Dismatch.ForeColor = System.Drawing.Color.Black;
            this.LB_Msg_Dismatch.Location = new System.Drawing.Point(327, 346);
            this.LB_Msg_Dismatch.Name = "LB_Msg_Dismatch";
            this.LB_Msg_Dismatch.Size = new System.Drawing.Size(30, 14);
            this.LB_Msg_Dismatch.TabIndex = 10;
            this.LB_Msg_Dismatch.Text = "text";
            this.LB_Msg_Dismatch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LB_Title_CalcOutput
            // 
            this.LB_Title_CalcOutput.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.LB_Title_CalcOutput.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_Title_CalcOutput.ForeColor = System.Drawing.SystemColors.Window;
            this.LB_Title_CalcOutput.Location = new System.Drawing.Point(0, 382);
            this.LB_Title_CalcOutput.Name = "LB_Title_CalcOutput";
            this.LB_Title_CalcOutput.Size = new System.Drawing.Size(922, 20);
            this.LB_Title_CalcOutput.TabIndex = 0;
            this.LB_Title_CalcOutput.Text = "Calculation Result";
            this.LB_Title_CalcOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LB_Name_Parameter
            // 
            this.LB_Name_Parameter.AutoSize = true;
            this.LB_Name_Parameter.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_Name_Parameter.ForeColor = System.Drawing.Color.Black;
            this.LB_Name_Parameter.Location = new System.Drawing.Point(52, 411);
            this.LB_Name_Parameter.Name = "LB_Name_Parameter";
            this.LB_Name_Parameter.Size = new System.Drawing.Size(120, 14);
            this.LB_Name_Parameter.TabIndex = 0;
            this.LB_Name_Parameter.Text = "* Basic Parameters 1";
            this.LB_Name_Parameter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BT_MovePerPulseDlg
            // 
            this.BT_MovePerPulseDlg.AutoSize = true;
            this.BT_MovePerPulseDlg.Location = new System.Drawing.Point(532, 432);
            this.BT_MovePerPulseDlg.Name = "BT_MovePerPulseDlg";
            this.BT_MovePerPulseDlg.Size = new System.Drawing.Size(163, 27);
            this.BT_MovePerPulseDlg.TabIndex = 10;
            this.BT_MovePerPulseDlg.Text = "Movement Amount Per Pulse";
            this.BT_MovePerPulseDlg.Click += new System.EventHandler(this.ON_BT_MovePerPulseDlg_Click);
            // 
            // LB_Supplementation
            // 
            this.LB_Supplementation.AutoSize = true;
            this.LB_Supplementation.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_Supplementation.ForeColor = System.Drawing.Color.Black;
            this.LB_Supplementation.Location = new System.Drawing.Point(160, 474);
            this.LB_Supplementation.Name = "LB_Supplementation";
            this.LB_Supplementation.Size = new System.Drawing.Size(33, 14);
            this.LB_Supplementation.TabIndex = 13;
            this.LB_Supplementation.Text = "Text";
            this.LB_Supplementation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LB_Separator_2
            // 
            this.LB_Separator_2.BackColor = System.Drawing.Color.Gray;
            this.LB_Separator_2.Location = new System.Drawing.Point(5, 495);
            this.LB_Separator_2.Name = "LB_Separator_2";
            this.LB_Separator_2.Size = new System.Drawing.Size(900, 1);
            this.LB_Separator_2.TabIndex = 14;
            // 
            // LB_Msg_ErrMargin
            // 
            this.LB_Msg_ErrMargin.AutoSize = true;
            this.LB_Msg_ErrMargin.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_Msg_ErrMargin.ForeColor = System.Drawing.Color.Black;
            this.LB_Msg_ErrMargin.Location = new System.Drawing.Point(5, 503);
            this.LB_Msg_ErrMargin.Name = "LB_Msg_ErrMargin";
            this.LB_Msg_ErrMargin.Size = new System.Drawing.Size(383, 14);
            this.LB_Msg_ErrMargin.TabIndex = 0;
            this.LB_Msg_ErrMargin.Text = "As a Result of calculation, no error ocuurs in the movement amount.";
            this.LB_Msg_ErrMargin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LB_Msg_ErrMargin_Apply
            // 
            this.LB_Msg_ErrMargin_Apply.AutoSize = true;
            this.LB_Msg_ErrMargin_Apply.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_Msg_ErrMargin_Apply.ForeColor = System.Drawing.Color.Black;
            this.LB_Msg_ErrMargin_Apply.Location = new System.Drawing.Point(5, 525);
            this.LB_Msg_ErrMargin_Apply.Name = "LB_Msg_ErrMargin_Apply";
            this.LB_Msg_ErrMargin_Apply.Size = new System.Drawing.Size(211, 14);
            this.LB_Msg_ErrMargin_Apply.TabIndex = 0;
            this.LB_Msg_ErrMargin_Apply.Text = "Applying the calculation result above,";
            this.LB_Msg_ErrMargin_Apply.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LB_MoveAmount_Name
            // 
            this.LB_MoveAmount_Name.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LB_MoveAmount_Name.Font = new System.Drawing.Font("Tahoma", 8F);
            this.LB_MoveAmount_Name.ForeColor = System.Drawing.Color.Black;
            this.LB_MoveAmount_Name.Location = new System.Drawing.Point(7, 549);
            this.LB_MoveAmount_Name.Name = "LB_MoveAmount_Name";
            this.LB_MoveAmount_Name.Size = new System.Drawing.Size(124, 14);
            this.LB_MoveAmount_Name.TabIndex = 0;
            this.LB_MoveAmount_Name.Text = "you want to perform is about";
            this.LB_MoveAmount_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_MoveAmount_Unit
            // 
            this.LB_MoveAmount_Unit.AutoSize = true;
            this.LB_MoveAmount_Unit.Font = new System.Drawing.Font("Tahoma", 8F);
            this.LB_MoveAmount_Unit.ForeColor = System.Drawing.Color.Black;
            this.LB_MoveAmount_Unit.Location = new System.Drawing.Point(236, 546);
            this.LB_MoveAmount_Unit.Name = "LB_MoveAmount_Unit";
            this.LB_MoveAmount_Unit.Size = new System.Drawing.Size(73, 13);
            this.LB_MoveAmount_Unit.TabIndex = 0;
            this.LB_MoveAmount_Unit.Text = "[revolution]";
            this.LB_MoveAmount_Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LB_ErrPerMove_Name
            // 
            this.LB_ErrPerMove_Name.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LB_ErrPerMove_Name.Font = new System.Drawing.Font("Tahoma", 8F);
            this.LB_ErrPerMove_Name.ForeColor = System.Drawing.Color.Black;
            this.LB_ErrPerMove_Name.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LB_ErrPerMove_Name.Location = new System.Drawing.Point(274, 549);
            this.LB_ErrPerMove_Name.Name = "LB_ErrPerMove_Name";
            this.LB_ErrPerMove_Name.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LB_ErrPerMove_Name.Size = new System.Drawing.Size(280, 14);
            this.LB_ErrPerMove_Name.TabIndex = 0;
            this.LB_ErrPerMove_Name.Text = "the error for the movement amount";
            this.LB_ErrPerMove_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_ErrPerMove_Unit
            // 
            this.LB_ErrPerMove_Unit.AutoSize = true;
            this.LB_ErrPerMove_Unit.Font = new System.Drawing.Font("Tahoma", 8F);
            this.LB_ErrPerMove_Unit.ForeColor = System.Drawing.Color.Black;
            this.LB_ErrPerMove_Unit.Location = new System.Drawing.Point(650, 546);
            this.LB_ErrPerMove_Unit.Name = "LB_ErrPerMove_Unit";
            this.LB_ErrPerMove_Unit.Size = new System.Drawing.Size(63, 13);
            this.LB_ErrPerMove_Unit.TabIndex = 0;
            this.LB_ErrPerMove_Unit.Text = "[revolution]";
            this.LB_ErrPerMove_Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LB_Closing
            // 
            this.LB_Closing.AutoSize = true;
            this.LB_Closing.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_Closing.ForeColor = System.Drawing.Color.Black;
            this.LB_Closing.Location = new System.Drawing.Point(757, 547);
            this.LB_Closing.Name = "LB_Closing";
            this.LB_Closing.Size = new System.Drawing.Size(35, 14);
            this.LB_Closing.TabIndex = 0;
            this.LB_Closing.Text = "です。";
            this.LB_Closing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BT_CalcErr
            // 
            this.BT_CalcErr.Location = new System.Drawing.Point(798, 544);
            this.BT_CalcErr.Name = "BT_CalcErr";
            this.BT_CalcErr.Size = new System.Drawing.Size(101, 23);
            this.BT_CalcErr.TabIndex = 13;
            this.BT_CalcErr.Text = "Error Calculation";
            this.BT_CalcErr.Click += new System.EventHandler(this.ON_BT_CalcErr_Click);
            // 
            // LB_Separator_3
            // 
            this.LB_Separator_3.BackColor = System.Drawing.Color.Gray;
            this.LB_Separator_3.Location = new System.Drawing.Point(5, 571);
            this.LB_Separator_3.Name = "LB_Separator_3";
            this.LB_Separator_3.Size = new System.Drawing.Size(900, 1);
            this.LB_Separator_3.TabIndex = 22;
            // 
            // LB_Explain_OK
            // 
            this.LB_Explain_OK.AutoSize = true;
            this.LB_Explain_OK.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_Explain_OK.ForeColor = System.Drawing.Color.Black;
            this.LB_Explain_OK.Location = new System.Drawing.Point(395, 585);
            this.LB_Explain_OK.Name = "LB_Explain_OK";
            this.LB_Explain_OK.Size = new System.Drawing.Size(235, 14);
            this.LB_Explain_OK.TabIndex = 23;
            this.LB_Explain_OK.Text = "OKボタンを押下すると軸パラメータに反映します。";
            this.LB_Explain_OK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BT_OK
            // 
            this.BT_OK.DialogResult = System.Windows.Forms.DialogResult.No;
            this.BT_OK.Location = new System.Drawing.Point(690, 583);
            this.BT_OK.Name = "BT_OK";
            this.BT_OK.Size = new System.Drawing.Size(80, 20);
            this.BT_OK.TabIndex = 14;
            this.BT_OK.Text = "OK";
            this.BT_OK.Click += new System.EventHandler(this.ON_BT_OK_Click);
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BT_Cancel.Location = new System.Drawing.Point(779, 583);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(80, 20);
            this.BT_Cancel.TabIndex = 15;
            this.BT_Cancel.Text = "Cancel";
            this.BT_Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // PB_MachineType
            // 
            this.PB_MachineType.ErrorImage = null;
            this.PB_MachineType.InitialImage = null;
            this.PB_MachineType.Location = new System.Drawing.Point(542, 69);
            this.PB_MachineType.Name = "PB_MachineType";
            this.PB_MachineType.Size = new System.Drawing.Size(332, 255);
            this.PB_MachineType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_MachineType.TabIndex = 4;
            this.PB_MachineType.TabStop = false;
            // 
            // PB_ARROW
            // 
            this.PB_ARROW.ErrorImage = null;
            this.PB_ARROW.Image = global::Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog.Properties.Resources.ARROW;
            this.PB_ARROW.InitialImage = null;
            this.PB_ARROW.Location = new System.Drawing.Point(101, 325);
            this.PB_ARROW.Name = "PB_ARROW";
            this.PB_ARROW.Size = new System.Drawing.Size(32, 43);
            this.PB_ARROW.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PB_ARROW.TabIndex = 24;
            this.PB_ARROW.TabStop = false;
            // 
            // TB_MoveAmount
            // 
            this.TB_MoveAmount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TB_MoveAmount.Location = new System.Drawing.Point(132, 546);
            this.TB_MoveAmount.Name = "TB_MoveAmount";
            this.TB_MoveAmount.Size = new System.Drawing.Size(103, 19);
            this.TB_MoveAmount.TabIndex = 11;
            this.TB_MoveAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TB_MoveAmount.EnableIndex(false);
            // 
            // TB_ErrPerMove
            // 
            this.TB_ErrPerMove.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TB_ErrPerMove.Location = new System.Drawing.Point(555, 546);
            this.TB_ErrPerMove.Name = "TB_ErrPerMove";
            this.TB_ErrPerMove.Size = new System.Drawing.Size(95, 19);
            this.TB_ErrPerMove.TabIndex = 12;
            this.TB_ErrPerMove.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TB_ErrPerMove.CharacterCasing = CharacterCasing.Lower;
            // 
            // GR_CalcOutput
            // 
            this.GR_CalcOutput.Location = new System.Drawing.Point(150, 410);
            this.GR_CalcOutput.Name = "GR_CalcOutput";
            this.GR_CalcOutput.Size = new System.Drawing.Size(370, 64);
            this.GR_CalcOutput.Rows.Fixed = 0;
            this.GR_CalcOutput.Rows.Count = 3;
            this.GR_CalcOutput.Cols.Count = 2;
            this.GR_CalcOutput.Cols[1].StyleNew.BackColor = System.Drawing.Color.LightGray;
            this.GR_CalcOutput.Cols[1].TextAlign = TextAlignEnum.LeftCenter;
            this.GR_CalcOutput.Rows[0].Height = 20;
            this.GR_CalcOutput.Rows[2].Height = 20;
            this.GR_CalcOutput.Rows[1].Height = 20;
            this.GR_CalcOutput.ScrollOptions = ScrollFlags.None;
            this.GR_CalcOutput.Cols[1].AllowEditing = false;
            this.GR_CalcOutput.Select(-1, -1);
            this.GR_CalcOutput.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.GR_CalcOutput.TabStop = false;
            this.GR_CalcOutput.FocusRect = FocusRectEnum.None;
            this.GR_CalcOutput.HighLight = HighLightEnum.Never;
            this.GR_CalcOutput.SelectionMode = SelectionModeEnum.Cell;
            // 
            // TB_EncoderResol_Shadow
            // 
            this.TB_EncoderResol_Shadow.Enabled = false;
            this.TB_EncoderResol_Shadow.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TB_EncoderResol_Shadow.Location = new System.Drawing.Point(230, 162);
            this.TB_EncoderResol_Shadow.Name = "TB_EncoderResol_Shadow";
            this.TB_EncoderResol_Shadow.Size = new System.Drawing.Size(100, 22);
            this.TB_EncoderResol_Shadow.TabIndex = 9;
            this.TB_EncoderResol_Shadow.TabStop = false;
            this.TB_EncoderResol_Shadow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TB_EncoderResol_Shadow.Visible = false;
            // 
            // TB_ReduceRatio_NL_Shadow
            // 
            this.TB_ReduceRatio_NL_Shadow.Enabled = false;
            this.TB_ReduceRatio_NL_Shadow.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TB_ReduceRatio_NL_Shadow.Location = new System.Drawing.Point(230, 96);
            this.TB_ReduceRatio_NL_Shadow.Name = "TB_ReduceRatio_NL_Shadow";
            this.TB_ReduceRatio_NL_Shadow.Size = new System.Drawing.Size(100, 22);
            this.TB_ReduceRatio_NL_Shadow.TabIndex = 10;
            this.TB_ReduceRatio_NL_Shadow.TabStop = false;
            this.TB_ReduceRatio_NL_Shadow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TB_ReduceRatio_NL_Shadow.Visible = false;
            // 
            // TB_ReduceRatio_NM_Shadow
            // 
            this.TB_ReduceRatio_NM_Shadow.Enabled = false;
            this.TB_ReduceRatio_NM_Shadow.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TB_ReduceRatio_NM_Shadow.Location = new System.Drawing.Point(354, 96);
            this.TB_ReduceRatio_NM_Shadow.Name = "TB_ReduceRatio_NM_Shadow";
            this.TB_ReduceRatio_NM_Shadow.Size = new System.Drawing.Size(100, 22);
            this.TB_ReduceRatio_NM_Shadow.TabIndex = 11;
            this.TB_ReduceRatio_NM_Shadow.TabStop = false;
            this.TB_ReduceRatio_NM_Shadow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TB_ReduceRatio_NM_Shadow.Visible = false;
            // 
            // スキン適用
            // 
            Bitmap p = new Bitmap(this.LB_Title_Input.Width, this.LB_Title_Input.Height);
            using (Graphics g = Graphics.FromImage(p))
            {
                using (var brush = new LinearGradientBrush(g.VisibleClipBounds,
                    Color.DodgerBlue, Color.FromArgb(0xcc, 0xe6, 0xff), LinearGradientMode.Horizontal))
                {
                    g.FillRectangle(brush, g.VisibleClipBounds);
                }
            }
            this.LB_Title_Input.Image = p;
            this.LB_Title_CalcOutput.Image = p;
            // 
            // ElectricGearダイアログ
            // 
            this.AcceptButton = this.BT_OK;
            this.CancelButton = this.BT_Cancel;
            this.ClientSize = new System.Drawing.Size(922, 620);
            this.Controls.Add(this.PB_ARROW);
            this.Controls.Add(this.LB_Title_Input);
            this.Controls.Add(this.LB_Explain_Input);
            this.Controls.Add(this.GB_InputArea);
            this.Controls.Add(this.PB_MachineType);
            this.Controls.Add(this.LB_Separator_1_1);
            this.Controls.Add(this.BT_CalcParameter);
            this.Controls.Add(this.LB_Separator_1_2);
            this.Controls.Add(this.LB_Msg_Dismatch);
            this.Controls.Add(this.LB_Title_CalcOutput);
            this.Controls.Add(this.LB_Name_Parameter);
            this.Controls.Add(this.BT_MovePerPulseDlg);
            this.Controls.Add(this.LB_Supplementation);
            this.Controls.Add(this.LB_Separator_2);
            this.Controls.Add(this.LB_Msg_ErrMargin);
            this.Controls.Add(this.LB_Msg_ErrMargin_Apply);
            this.Controls.Add(this.LB_MoveAmount_Name);
            this.Controls.Add(this.TB_MoveAmount);
            this.Controls.Add(this.LB_MoveAmount_Unit);
            this.Controls.Add(this.LB_ErrPerMove_Name);
            this.Controls.Add(this.TB_ErrPerMove);
            this.Controls.Add(this.LB_ErrPerMove_Unit);
            this.Controls.Add(this.LB_Closing);
            this.Controls.Add(this.BT_CalcErr);
            this.Controls.Add(this.LB_Separator_3);
            this.Controls.Add(this.LB_Explain_OK);
            this.Controls.Add(this.BT_OK);
            this.Controls.Add(this.BT_Cancel);
            this.Controls.Add(this.GR_CalcOutput);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = this.Size;
            this.Name = "ElectricGearDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.OnForm_Load);
            this.GB_InputArea.ResumeLayout(false);
            this.GB_InputArea.PerformLayout();
            this.GB_SettingRange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB_MachineType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_ARROW)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
