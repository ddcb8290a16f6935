/*
 * Shows a diagram of how up to four CPUs share memory. It draws a background image chosen by CPU
 * count, address labels and point totals per CPU, and optionally arrows drawn onto a copy of that
 * image. The caller first supplies the CPU count, its own CPU number, the per-CPU send counts, the
 * unit names and the periodic flag through the public setters, then calls ShowDialog with a
 * MemConfCheckControl as owner. ShowDialog reloads the image and resets labels and buttons. It
 * fills the refresh totals from the owner's END and I45 refresh controllers, or straight from the
 * project's CpuOtherSettings entity when a controller is missing. A setting button writes the
 * dialog's values into the entity, opens MultiRefreshSettingDialog, recounts the totals on OK, and
 * then releases the edit and restores the saved own-CPU number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Types = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// --------------------------------------------------
    /// <summary>
    /// MemConfチェック用
    /// </summary>
    /// --------------------------------------------------
    public partial class MemConfCheckDialog : Form
    {
        #region 定数
        /// <summary>
        /// Image files live in a per-culture folder under the startup path: LoadImage joins
        /// StartupPath, IMG_PATH, a culture name and one of the file names below, for example
        /// "...\WorkWindowPlugin\ParameterCommon\en-US\MemConfCheck3.png" for three CPUs.
        /// </summary>
        private const String IMG_PATH = @"\WorkWindowPlugin\ParameterCommon\";
        private const String IMG_FILENAME = @"\MemConfCheck.png";
        private const String IMG_FILENAME2 = @"\MemConfCheck2.png";
        private const String IMG_FILENAME3 = @"\MemConfCheck3.png";
        private const String IMG_FILENAME4 = @"\MemConfCheck4.png";
        /// <summary>
        /// Culture folder LoadImage falls back to when no image exists under the current culture's
        /// folder.
        /// </summary>
        private const String DEFAULT_CLUTURE = @"en-US";

        /// <summary>
        /// Upper bound on CPUs. It sizes SendDataCount, UnitName and the per-CPU total arrays, and
        /// it caps the copy loops in SetSendDataCount and SetUnitName, so a fifth element passed in
        /// is ignored.
        /// </summary>
        private const uint CPUMAXCOUNT = 4;
        /// <summary>
        /// Multiplier from a SendDataCount entry to points. It is used for the end-address labels
        /// and for the area sizes written to the entity, so a count of 6 becomes 6144.
        /// </summary>
        private const uint MEM_BYTE = 1024;
        /// <summary>
        /// Parameter IDs read by RefreshData, one per CPU; array index 0 in RefreshData maps to the
        /// _1 constant.
        /// </summary>
        private const uint NID_CpuSetting_MultiRefleshDev_END_1 = 3811;
        private const uint NID_CpuSetting_MultiRefleshDev_END_2 = 3812;
        private const uint NID_CpuSetting_MultiRefleshDev_END_3 = 3813;
        private const uint NID_CpuSetting_MultiRefleshDev_END_4 = 3814;
        /// <summary>
        /// Same per-CPU ID layout as the END IDs above, for the I45 refresh lists.
        /// </summary>
        private const uint NID_CpuSetting_MultiRefleshDev_I45_1 = 3821;
        private const uint NID_CpuSetting_MultiRefleshDev_I45_2 = 3822;
        private const uint NID_CpuSetting_MultiRefleshDev_I45_3 = 3823;
        private const uint NID_CpuSetting_MultiRefleshDev_I45_4 = 3824;

        /// <summary>
        /// Address prefixes for the end-address labels. CPU 1's area has no unit prefix, and CPUs 2
        /// to 4 add U3E1 to U3E3. With GetPointToAddr, a send count of 6 for CPU 2 yields
        /// "U3E1\HG6143".
        /// </summary>
        private const String AddrNo1 = @"HG";
        private const String AddrNo2 = @"U3E1\HG";
        private const String AddrNo3 = @"U3E2\HG";
        private const String AddrNo4 = @"U3E3\HG";
        /// <summary>
        /// Root name passed to FindRoot by OnClickSettingButton and SetEntityMultiCpuSettings.
        /// Because it is public and static, changing it affects every instance.
        /// </summary>
        public static String ProjectRootName = "Project";

        /// <summary>
        /// Pixel layout used by CalcAllowPosX and CalcAllowPosY. Each CPU column is WIDTH_UNIT wide
        /// and separated by SPACE_UNIT, starting at BASE_X_POS. Rows start at BASE_Y_POS and step
        /// by HIGHT_UNIT per source CPU, and arrows to different targets are separated by
        /// SPACE_ALLOW.
        /// </summary>
        private static uint BASE_X_POS = 117;
        private static uint BASE_Y_POS = 195;
        private static uint WIDTH_UNIT = 133;
        private static uint HIGHT_UNIT = 85;
        private static uint SPACE_UNIT = 60;
        private static uint SPACE_ALLOW = 10;
        #endregion

        /// <summary>
        /// Format string from the resource table, later filled with the CPU number and the unit
        /// name for label_CPU1 to label_CPU4.
        /// </summary>
        private string  CpuLabel        = "";
        /// <summary>
        /// Per-CPU counts in units of MEM_BYTE points, with index 0 for CPU 1. They are set through
        /// SetSendDataCount, and entries not supplied stay 0.
        /// </summary>
        private uint[]  SendDataCount   = new uint[CPUMAXCOUNT];
        /// <summary>
        /// Number of CPUs shown. It starts at CPUMAXCOUNT, so the LoadImage call in the constructor
        /// picks the four-CPU image before any caller sets a count. Most switches on it only handle
        /// 2 to 4.
        /// </summary>
        private uint    CpuCount        = CPUMAXCOUNT;
        /// <summary>
        /// Not shown on screen; SetEntityMultiCpuSettings writes it into the entity while a setting
        /// dialog is open.
        /// </summary>
        private bool    PeriodicComUse  = false;
        /// <summary>
        /// Flipped by every click of the direction button. Arrows are drawn only on the clicks that
        /// turn it true, so alternate clicks show and hide them.
        /// </summary>
        private bool isDisplayAllow = false;
        /// <summary>
        /// Direction codes passed from DrawAllowControl to DrawAllow. RIGHT means the source CPU
        /// number is lower than the destination, so the arrowhead goes on the right end of the
        /// line.
        /// </summary>
        private const uint ALLOW_RIGHT = 1;
        private const uint ALLOW_LEFT = 2;
        /// <summary>
        /// Unit names shown through CpuLabel. Entries not supplied by SetUnitName stay empty
        /// strings.
        /// </summary>
        private string[] UnitName = new string[(int)CPUMAXCOUNT] { "", "", "", "" };
        /// <summary>
        /// One-based own CPU number. It picks the single I45 button group left visible and the
        /// arrows drawn in red, and it is written to the entity while a setting dialog is open.
        /// </summary>
        private uint OwnCpuNum = 1;
        /// <summary>
        /// Holds the entity's own-CPU number read just before OwnCpuNum overwrites it, so that the
        /// release path of SetEntityMultiCpuSettings can write the old value back.
        /// </summary>
        protected uint m_OwnCpuNumBuckup = 1;

        /// <summary>
        /// Assigned in ShowDialog from the owner window. Both refresh methods and the setting
        /// buttons read it, so they work only after ShowDialog has run.
        /// </summary>
        public MemConfCheckControl m_Parent;
        /// <summary>
        /// Used to classify each refresh entry's top device, so that bit devices are counted in
        /// sixteen-point words.
        /// </summary>
        private CDeviceAnalyzerProxy m_deviceAnalyzer;
        protected EventTransfer m_EventTransferInstance;
        private List<ST_PROFILE_UNIT_INFO> m_UnitProfList;

        #region コンストラクタ
        /// --------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// --------------------------------------------------
        public MemConfCheckDialog(EventTransfer EventTransferInstance)
        {
            // Stored first so that every MultiRefreshSettingDialog opened from a setting button
            // receives the same instance.
            this.m_EventTransferInstance = EventTransferInstance;

            // InitializeComponent must run before LoadImage and the text assignments below,
            // because they use the controls it creates.
            InitializeComponent();
            LoadImage();

            // Kept as a format string rather than assigned to a label;
            // RefreshDataMultiRefreshSetting fills it per CPU.
            CpuLabel = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00185_); 
            groupBox1.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00187_);
            cpuComDirectionButton.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00188_);
            this.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00194_);
            closeButton.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00211_);
            // The four memory boundary labels get fixed device text rather than resource strings,
            // so they read the same in every language.
            label_Mem4.Text = "G524287";
            label_Mem3.Text = "G2048";
            label_Mem2.Text = "G2047";
            label_Mem1.Text = "G0";

            // All twenty setting buttons share one caption; their behaviour is told apart later by
            // button name and Tag.
            SettingButtonEND_1_1.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00225_);
            SettingButtonEND_1_2.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00225_);
            SettingButtonEND_1_3.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00225_);
            SettingButtonEND_1_4.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00225_);
            SettingButtonI45_1_1.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00225_);
            SettingButtonI45_1_2.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00225_);
            SettingButtonI45_1_3.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00225_);
            SettingButtonI45_1_4.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00225_);
            
            SettingButtonI45_2_1.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00225_);
            SettingButtonI45_2_2.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00225_);
            SettingButtonI45_2_3.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00225_);
            SettingButtonI45_2_4.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00225_);
            SettingButtonI45_3_1.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00225_);
            SettingButtonI45_3_2.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00225_);
            SettingButtonI45_3_3.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00225_);
            SettingButtonI45_3_4.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00225_);
            SettingButtonI45_4_1.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00225_);
            SettingButtonI45_4_2.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00225_);
            SettingButtonI45_4_3.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00225_);
            SettingButtonI45_4_4.Text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00225_);

	        // Created once and reused by both counting paths for every entry's GetDeviceKind call.
	        m_deviceAnalyzer = new CDeviceAnalyzerProxy();

            m_UnitProfList = new List<ST_PROFILE_UNIT_INFO>();
            EntityAccessor.GetProfileUnitInfo( ref m_UnitProfList );

            // Runs last so the font change applies to controls that already hold their final text.
            StringResource.Instance.ChangeFontInControl(this);
        }
        #endregion

        #region 設定画面初期化処理
        /// --------------------------------------------------
        /// <summary>
        /// 文言を再設定する
        /// </summary>
        /// --------------------------------------------------
        private void ResetStaticLabel()
        {
            // Clears every label first, so labels for CPUs beyond CpuCount stay blank when the
            // count shrinks between two ShowDialog calls.
            ClearStaticLabel();
            // The first index picks the CPU column: 0 feeds label_SendData1 to 4, and 1 to 3 feed
            // label_DataK1 to K3. The second index picks the row K minus 1 within that column.
            String[,] bitLabel = new String[CpuCount, CpuCount];

            for (int i = 0; i < CpuCount; i++)
            {
                // The fallthrough fills the second index downward. Count 4 fills 3 to 0, count 3
                // fills 2 to 0, and count 2 fills 1 to 0. Cells where i equals j use strings 00195
                // to 00198, and all other cells use 00199 to 00202.
                switch (CpuCount)
                {
                    case 4:
                        bitLabel[i, 3] = StringResource.Instance.GetString((3 == i) ? GXW3StringID._SID_WK_GET_PARAM_00198_ : GXW3StringID._SID_WK_GET_PARAM_00202_);
                        goto case 3;
                    case 3:
                        bitLabel[i, 2] = StringResource.Instance.GetString((2 == i) ? GXW3StringID._SID_WK_GET_PARAM_00197_ : GXW3StringID._SID_WK_GET_PARAM_00201_);
                        goto case 2;
                    case 2:
                        bitLabel[i, 1] = StringResource.Instance.GetString((1 == i) ? GXW3StringID._SID_WK_GET_PARAM_00196_ : GXW3StringID._SID_WK_GET_PARAM_00200_);
                        bitLabel[i, 0] = StringResource.Instance.GetString((0 == i) ? GXW3StringID._SID_WK_GET_PARAM_00195_ : GXW3StringID._SID_WK_GET_PARAM_00199_);
                        break;
                }
            }

            String strRefreshPointLabel = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00191_);
            String strSendPointLabel = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00190_);
            String strRecvPointLabel = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00189_);
            String strOwnCpuLabel = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00187_);
            String strPointLabel = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00192_);

            // Start addresses for CPUs 3 and 4 are set only when the count reaches them. CPUs 1
            // and 2 are set unconditionally below.
            switch (CpuCount)
            {
                //Addr NO.
                case 4:
                    label_Addr_No4_Start.Text = @"U3E3\HG0";
                    goto case 3;
                case 3:
                    label_Addr_No3_Start.Text = @"U3E2\HG0";
                    break;
            }
            label_Addr_No2_Start.Text = @"U3E1\HG0";
            label_Addr_No1_Start.Text = @"HG0";

            //リフレッシュ(自局)
            label_Refresh1.Text = strRefreshPointLabel;
            //終了(自局)
            label_End1.Text = strSendPointLabel;
            //バッファ(自局)
            label_BufferMem1.Text = strOwnCpuLabel;
            //CPU(自局)
            label_CpuMem1.Text = strPointLabel;

            // Rows for CPUs 3 and 4 in the first column get their send label and receive labels
            // only when the count includes them. Example: CpuCount 3 sets label_SendData3 from
            // bitLabel[0, 2] and skips row 4.
            switch (CpuCount)
            {
                case 4:
                    // 送信局
                    label_SendData4.Text = bitLabel[0, 3];
                    // 受信局
                    label_Refresh8.Text = strRefreshPointLabel;
                    label_I454.Text = strRecvPointLabel;
                    goto case 3;
                case 3:
                    // 送信局
                    label_SendData3.Text = bitLabel[0, 2];
                    // 受信局
                    label_Refresh7.Text = strRefreshPointLabel;
                    label_I453.Text = strRecvPointLabel;
                    break;
            }

            // 送信局
            label_SendData2.Text = bitLabel[0, 1];
            // 受信局
            label_Refresh6.Text = strRefreshPointLabel;
            label_I452.Text = strRecvPointLabel;

            // 送信局
            label_SendData1.Text = bitLabel[0, 0];
            // 受信局
            label_Refresh5.Text = strRefreshPointLabel;
            label_I451.Text = strRecvPointLabel;

            //リフレッシュ(1局)
            label_Refresh2.Text = strRefreshPointLabel;
            //終了(1局)
            label_End2.Text = strSendPointLabel;
            //バッファ(1局)
            label_BufferMem2.Text = strOwnCpuLabel;
            //CPU(1局)
            label_CpuMem2.Text = strPointLabel;

            // The column for CPU 2 takes bitLabel[1, *]. Its rows 3 and 4 follow the same
            // fallthrough as the first column.
            switch (CpuCount)
            {
                case 4:
                    // Inputの4局目              
                    label_Data41.Text = bitLabel[1, 3];
                    goto case 3;
                case 3:
                    label_Data31.Text = bitLabel[1, 2];
                    break;
            }

            label_Data21.Text = bitLabel[1, 1];

            label_Data11.Text = bitLabel[1, 0];

            // The CPU 3 column, meaning the third set of refresh, end, buffer and CPU labels plus
            // label_DataK2, is filled only from three CPUs upward.
            if (3 <= CpuCount)
            {
                //リフレッシュ(2局)
                label_Refresh3.Text = strRefreshPointLabel;
                //終了(2局)
                label_End3.Text = strSendPointLabel;
                //バッファ(2局)
                label_BufferMem3.Text = strOwnCpuLabel;
                //CPU(2局)
                label_CpuMem3.Text = strPointLabel;

                // Row 4 of the CPU 3 column exists only when four CPUs are shown, since bitLabel
                // has just three rows otherwise.
                if (4 == CpuCount)
                {
                    // Inputの4局目
                    label_Data42.Text = bitLabel[2, 3];
                }

                label_Data32.Text = bitLabel[2, 2];

                label_Data22.Text = bitLabel[2, 1];
                label_Data12.Text = bitLabel[2, 0];
            }

            // The CPU 4 column uses the whole bitLabel[3, *] row, which the first switch fills
            // only when CpuCount is 4.
            if (4 <= CpuCount)
            {
                //リフレッシュ(3局)
                label_Refresh4.Text = strRefreshPointLabel;
                //終了(3局)
                label_End4.Text = strSendPointLabel;
                //バッファ(3局)
                label_BufferMem4.Text = strOwnCpuLabel;
                //CPU(3局)
                label_CpuMem4.Text = strPointLabel;

                label_Data43.Text = bitLabel[3, 3];

                label_Data33.Text = bitLabel[3, 2];

                label_Data23.Text = bitLabel[3, 1];

                label_Data13.Text = bitLabel[3, 0];
            }
        }

        /// --------------------------------------------------
        /// <summary>
        /// 固定ラベルのクリア
        /// </summary>
        /// --------------------------------------------------
        private void ClearStaticLabel()
        {
            // Every label whose text depends on CpuCount is emptied here. ResetStaticLabel and the
            // refresh methods then write only the labels that belong to the current count.
            label_CPU1.Text = "";
            label_CPU2.Text = "";
            label_CPU3.Text = "";
            label_CPU4.Text = "";

            label_BufferMem1.Text = "";
            label_BufferMem2.Text = "";
            label_BufferMem3.Text = "";
            label_BufferMem4.Text = "";

            label_Refresh1.Text = "";
            label_Refresh2.Text = "";
            label_Refresh3.Text = "";
            label_Refresh4.Text = "";

            label_Data11.Text = "";
            label_Data12.Text = "";
            label_Data13.Text = "";

            label_Data21.Text = "";
            label_Data22.Text = "";
            label_Data23.Text = "";

            label_Data31.Text = "";
            label_Data32.Text = "";
            label_Data33.Text = "";

            label_Data41.Text = "";
            label_Data42.Text = "";
            label_Data43.Text = "";

            label_End1.Text = "";
            label_End2.Text = "";
            label_End3.Text = "";
            label_End4.Text = "";

            label_CpuMem1.Text = "";
            label_CpuMem2.Text = "";
            label_CpuMem3.Text = "";
            label_CpuMem4.Text = "";

            label_BufferMem1.Text = "";
            label_BufferMem2.Text = "";
            label_BufferMem3.Text = "";
            label_BufferMem4.Text = "";

            label_RefleshEnd1.Text = "";
            label_RefleshEnd2.Text = "";
            label_RefleshEnd3.Text = "";
            label_RefleshEnd4.Text = "";

            label_I451.Text = "";
            label_I452.Text = "";
            label_I453.Text = "";
            label_I454.Text = "";

            label_SendData1.Text = "";
            label_SendData2.Text = "";
            label_SendData3.Text = "";
            label_SendData4.Text = "";

            label_RefleshI451.Text = "";
            label_RefleshI452.Text = "";
            label_RefleshI453.Text = "";
            label_RefleshI454.Text = "";

            label_Send1.Text = "";
            label_Send2.Text = "";
            label_Send3.Text = "";
            label_Send4.Text = "";

            label_Addr_No1_End.Text = "";
            label_Addr_No1_Start.Text = "";
            label_Addr_No2_End.Text = "";
            label_Addr_No2_Start.Text = "";
            label_Addr_No3_End.Text = "";
            label_Addr_No3_Start.Text = "";
            label_Addr_No4_End.Text = "";
            label_Addr_No4_Start.Text = "";
            label_Refresh5.Text = "";
            label_Refresh6.Text = "";
            label_Refresh7.Text = "";
            label_Refresh8.Text = "";
        }

        /// --------------------------------------------------
        /// <summary>
        /// 予約機能使用時のボタン非表示処理
        /// </summary>
        /// --------------------------------------------------
        private void ResetSettingButton()
        {
            // The fallthrough hides END buttons for columns beyond the count. Count 1 hides
            // buttons 2 to 4, count 2 hides 3 and 4, count 3 hides only 4, and count 4 hides none.
            switch (CpuCount)
            {
                case 1:
                    SettingButtonEND_1_2.Visible = false;
                    goto case 2;
                case 2:
                    SettingButtonEND_1_3.Visible = false;
                    goto case 3;
                case 3:
                    SettingButtonEND_1_4.Visible = false;
                    break;
            }
            
            // Of the four I45 button groups, only the one matching OwnCpuNum stays visible. An
            // OwnCpuNum outside 1 to 4 hides all four groups.
            if (1 != OwnCpuNum)
            {
                SettingButtonI45_1_1.Visible = false;
                SettingButtonI45_1_2.Visible = false;
                SettingButtonI45_1_3.Visible = false;
                SettingButtonI45_1_4.Visible = false;
            }

            if (2 != OwnCpuNum)
            {
                SettingButtonI45_2_1.Visible = false;
                SettingButtonI45_2_2.Visible = false;
                SettingButtonI45_2_3.Visible = false;
                SettingButtonI45_2_4.Visible = false;
            }

            if (3 != OwnCpuNum)
            {
                SettingButtonI45_3_1.Visible = false;
                SettingButtonI45_3_2.Visible = false;
                SettingButtonI45_3_3.Visible = false;
                SettingButtonI45_3_4.Visible = false;
            }

            if (4 != OwnCpuNum)
            {
                SettingButtonI45_4_1.Visible = false;
                SettingButtonI45_4_2.Visible = false;
                SettingButtonI45_4_3.Visible = false;
                SettingButtonI45_4_4.Visible = false;
            }

            // Within every I45 group, columns beyond the count are hidden the same way as the END
            // buttons. Example: CpuCount 3 hides SettingButtonI45_1_4 to SettingButtonI45_4_4.
            // This method only ever sets Visible to false.
            switch (CpuCount)
            {
                case 1:
                    SettingButtonI45_1_2.Visible = false;
                    SettingButtonI45_2_2.Visible = false;
                    SettingButtonI45_3_2.Visible = false;
                    SettingButtonI45_4_2.Visible = false;
                    goto case 2;
                case 2:
                    SettingButtonI45_1_3.Visible = false;
                    SettingButtonI45_2_3.Visible = false;
                    SettingButtonI45_3_3.Visible = false;
                    SettingButtonI45_4_3.Visible = false;
                    goto case 3;
                case 3:
                    SettingButtonI45_1_4.Visible = false;
                    SettingButtonI45_2_4.Visible = false;
                    SettingButtonI45_3_4.Visible = false;
                    SettingButtonI45_4_4.Visible = false;
                    break;
            }
        }

        /// --------------------------------------------------
        /// <summary>
        /// 画像の読み込み
        /// </summary>
        /// --------------------------------------------------
        private void LoadImage()
        {
            // Counts outside 2 to 4, including 1, fall through to the four-CPU image kept as the
            // default.
            string strFileName = IMG_FILENAME4;
            switch ( CpuCount )
            {
                case 2:
                    strFileName = IMG_FILENAME2;
                    break;
                case 3:
                    strFileName = IMG_FILENAME3;
                    break;
                case 4:
                    strFileName = IMG_FILENAME4;
                    break;
            }
            string  strClutureName  = GetClutureName();

            Image   refImage        = null;
            string  strPath         = "";
            
            strPath = Application.StartupPath + IMG_PATH + strClutureName + strFileName;
            // If the image is missing for the current culture, the same file name is tried under
            // the en-US folder.
            if ( File.Exists( strPath ) == false )
            {
                strPath = Application.StartupPath + IMG_PATH + DEFAULT_CLUTURE + strFileName;
            }
            // When neither file exists, refImage stays null and the picture box keeps whatever
            // image it already had.
            if ( File.Exists( strPath ) == true )
            {
                refImage = Image.FromFile( strPath );
            }

            if ( refImage != null )
            {
                pictureBox1.Image = refImage;
            }
        }
        #endregion

        #region 外部公開
        /// --------------------------------------------------
        /// <summary>
        /// 設定ボタンの表示/非表示
        /// </summary>
        /// --------------------------------------------------
        public bool SettingButtonVisible
        {
            // Write-only property that shows or hides all twenty setting buttons at once.
            // ResetSettingButton can then hide a subset again during ShowDialog.
            set
            {
                SettingButtonEND_1_1.Visible = value;
                SettingButtonEND_1_2.Visible = value;
                SettingButtonEND_1_3.Visible = value;
                SettingButtonEND_1_4.Visible = value;
                SettingButtonI45_1_1.Visible = value;
                SettingButtonI45_1_2.Visible = value;
                SettingButtonI45_1_3.Visible = value;
                SettingButtonI45_1_4.Visible = value;
                SettingButtonI45_2_1.Visible = value;
                SettingButtonI45_2_2.Visible = value;
                SettingButtonI45_2_3.Visible = value;
                SettingButtonI45_2_4.Visible = value;
                SettingButtonI45_3_1.Visible = value;
                SettingButtonI45_3_2.Visible = value;
                SettingButtonI45_3_3.Visible = value;
                SettingButtonI45_3_4.Visible = value;
                SettingButtonI45_4_1.Visible = value;
                SettingButtonI45_4_2.Visible = value;
                SettingButtonI45_4_3.Visible = value;
                SettingButtonI45_4_4.Visible = value;
            }
        }

        /// --------------------------------------------------
        /// <summary>
        /// 送信または受信点数の変更
        /// </summary>
        /// --------------------------------------------------
        public void SetSendDataCount(uint[] uSendDataCount)
        {
            // Copies the smaller of the input length and CPUMAXCOUNT. Example: a two-element array
            // updates indexes 0 and 1 and leaves 2 and 3 unchanged.
            for (uint i = 0; (i < uSendDataCount.Count()) && (i < CPUMAXCOUNT); i++)
            {
                SendDataCount[i] = uSendDataCount[i];
            }
        }

        /// --------------------------------------------------
        /// <summary>
        /// CPUモジュール名をセット
        /// </summary>
        /// --------------------------------------------------
        public void SetUnitName(string[] unitName)
        {
            // Same bounded copy as SetSendDataCount; extra names are ignored and missing ones keep
            // their previous value.
            for (uint i = 0; (i < unitName.Count()) && (i < CPUMAXCOUNT); i++)
            {
                UnitName[i] = unitName[i];
            }
        }

        /// --------------------------------------------------
        /// <summary>
        /// 表示対象のSLOT数を変更する
        /// </summary>
        /// --------------------------------------------------
        public void SetCpuCount(uint cpuCount)
        {
            // The value is stored without a range check. It takes effect at the next ShowDialog,
            // which bases the image, labels, buttons and records on it.
            CpuCount = cpuCount;
        }

        /// --------------------------------------------------
        /// <summary>
        /// 局番を設定する
        /// </summary>
        /// --------------------------------------------------
        public void SetOwnCpuNum(uint num)
        {
            // Stored without a range check. ResetSettingButton, DrawAllow and
            // SetEntityMultiCpuSettings read it later.
            OwnCpuNum = num;
        }

        /// --------------------------------------------------
        /// <summary>
        /// 予約機能を設定する
        /// </summary>
        /// --------------------------------------------------
        public void SetPeriodicComUse(bool used)
        {
            // Only stored here; SetEntityMultiCpuSettings writes it to the entity's
            // periodic-communication validity value.
            PeriodicComUse = used;
        }
        #endregion

        #region オーバーライドメソッド
        /// --------------------------------------------------
        /// <summary>
        /// ダイアログ表示
        /// </summary>
        /// --------------------------------------------------
        public void ShowDialog(IWin32Window win)
        {
            // The owner must be a MemConfCheckControl: m_Parent is dereferenced immediately after
            // this cast with no null check.
            m_Parent = win as MemConfCheckControl;

            // When a controller's CpuCount differs from this dialog's, AddDataRecord is called
            // with the dialog's count before any label is filled. RefreshDataMultiRefreshSetting
            // later indexes EditValueListEx by CPU times RecordCount.
            if ((null != m_Parent.EndRefreshController) && (m_Parent.EndRefreshController.ItemInfo.CpuCount != CpuCount))
            {
                m_Parent.EndRefreshController.ItemInfo.AddDataRecord(CpuCount);
            }
            if ((null != m_Parent.I45RefreshController) && (m_Parent.I45RefreshController.ItemInfo.CpuCount != CpuCount))
            {
                m_Parent.I45RefreshController.ItemInfo.AddDataRecord(CpuCount);
            }

            // The order matters. LoadImage supplies the clean image that DrawString copies,
            // ResetStaticLabel clears and writes the fixed labels before the counts are added, and
            // ResetSettingButton applies count and own-CPU visibility.
            LoadImage();
            ResetStaticLabel();
            ResetSettingButton();

            // The entity is read directly only when at least one controller is missing. Inside
            // RefreshData each half checks its own controller, so for END and for I45 exactly one
            // path fills the total labels.
            if ((null == m_Parent.EndRefreshController) || (null == m_Parent.I45RefreshController))
            {
                RefreshData();
            }

            // This call fills totals for whichever controllers exist, and it also fills the CPU
            // name and send-count labels, so it must run even when RefreshData ran.
            RefreshDataMultiRefreshSetting();
            DrawString();

            // Runs the form modally. The DialogResult from the base call is discarded because this
            // method returns void and replaces the inherited overload for callers typed as this
            // class.
            base.ShowDialog(win);
        }
        #endregion

        #region Entity
        /// --------------------------------------------------
        /// <summary>
        /// Entityからの値取得
        /// </summary>
        /// --------------------------------------------------
        private void RefreshData()
        {
            // Index uiCpu in these arrays selects the parameter ID of CPU uiCpu plus 1.
            uint[] uiNidEnd = new uint[(int)CPUMAXCOUNT] {   NID_CpuSetting_MultiRefleshDev_END_1,
                                                        NID_CpuSetting_MultiRefleshDev_END_2,
                                                        NID_CpuSetting_MultiRefleshDev_END_3,
                                                        NID_CpuSetting_MultiRefleshDev_END_4};

            uint[] uiNidI45 = new uint[(int)CPUMAXCOUNT] {   NID_CpuSetting_MultiRefleshDev_I45_1,
                                                        NID_CpuSetting_MultiRefleshDev_I45_2,
                                                        NID_CpuSetting_MultiRefleshDev_I45_3,
                                                        NID_CpuSetting_MultiRefleshDev_I45_4};

            // 文字列ごとテンポラリ作成
            UInt64[] allRefreshEnd   = new UInt64[CPUMAXCOUNT];
            UInt64[] allRefreshI45   = new UInt64[CPUMAXCOUNT];

            // String Format
            String strNumLabel = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00183_);

            // Walks from the Project root through fixed folder names down to CpuOtherSettings,
            // which is cast to IParameterInfo to read the refresh lists.
            IElement project = new EntityProvider().FindRoot("Project");
            IParameterInfo entity = (IParameterInfo)project.FindChild("GXW3Folder")
                                          .FindChild("ProjectFolder")
                                          .FindChild("Project")
                                          .FindChild("ParameterFolder")
                                          .FindChild("ParameterUnitFolder")
                                          .FindChild("ParameterCpuFolder")
                                          .FindChild("ParameterOwnCpuInfo")
                                          .FindChild("CpuOtherSettings");

            CGCParam_IntermediateParam_MultiCpuReflesh item = new CGCParam_IntermediateParam_MultiCpuReflesh();
            ST_PARAM_MULTICPU_REFLESH editValueEx = new ST_PARAM_MULTICPU_REFLESH();

            // pragma永続は、最大局数従い保存されるので　入力局でのみ表示させないようにすると崩れる
            if (null == m_Parent.EndRefreshController)
            {
                // All four CPU lists are summed whatever CpuCount is. The switch below only
                // decides which sums reach a label.
                for (uint uiCpu = 0; uiCpu < CPUMAXCOUNT; uiCpu++)
                {
                    item = new CGCParam_IntermediateParam_MultiCpuReflesh();
                    entity.GetParameterData(uiNidEnd[uiCpu], item);
                    uint size = 0;
                    item.GetListSize(ref size);
                    for (uint i = 0; i < size; i++)
                    {
                        item.GetAtData(i, ref editValueEx);
                        // An entry with no top device but a nonzero point count is added as is.
                        if (String.IsNullOrEmpty(editValueEx.szTopDevice) && editValueEx.dwDevicePoint != 0)
                        {
                            allRefreshEnd[uiCpu] += editValueEx.dwDevicePoint;
                        }
                        else
                        {
                            // 設定された合計*2バイトのバイト数を32で割る(2byteX16bit)
                            short sDeviceKind = m_deviceAnalyzer.GetDeviceKind(editValueEx.szTopDevice);
                            if (sDeviceKind == DeviceKind.DeviceKindBit)
                            {
                                // Bit-device points are turned into sixteen-bit words with integer
                                // division. Example: 40 bit points add 2, and 15 add 0.
                                allRefreshEnd[uiCpu] += editValueEx.dwDevicePoint / 16u;
                            }
                            else
                            {
                                allRefreshEnd[uiCpu] += editValueEx.dwDevicePoint;
                            }
                        }
                    }
                }

                // The fallthrough writes sums for CPUs 1 up to CpuCount. A count of 1 falls
                // through no case and leaves the END total labels blank.
                switch (CpuCount)
                {
                    case 4:
                        label_RefleshEnd4.Text = String.Format(strNumLabel, allRefreshEnd[3]);
                        goto case 3;
                    case 3:
                        label_RefleshEnd3.Text = String.Format(strNumLabel, allRefreshEnd[2]);
                        goto case 2;
                    case 2:
                        label_RefleshEnd2.Text = String.Format(strNumLabel, allRefreshEnd[1]);
                        label_RefleshEnd1.Text = String.Format(strNumLabel, allRefreshEnd[0]);
                        break;
                }
            }

            if (null == m_Parent.I45RefreshController)
            {
                for (uint uiCpu = 0; uiCpu < CPUMAXCOUNT; uiCpu++)
                {
                    item = new CGCParam_IntermediateParam_MultiCpuReflesh();
                    entity.GetParameterData(uiNidI45[uiCpu], item);
                    uint size = 0;
                    item.GetListSize(ref size);
                    for (uint i = 0; i < size; i++)
                    {
                        item.GetAtData(i, ref editValueEx);
                        if (String.Empty == editValueEx.szTopDevice && editValueEx.dwDevicePoint != 0)
                        {
                            allRefreshI45[uiCpu] += editValueEx.dwDevicePoint;
                        }
                        else // デバイスビットの部分もDEV合計を16bitで割った数がビット数
                        {
                            // 設定された合計*2バイトのバイト数を32で割る(2byteX16bit)
                            short sDeviceKind = m_deviceAnalyzer.GetDeviceKind(editValueEx.szTopDevice);
                            if (sDeviceKind == DeviceKind.DeviceKindBit)
                            {
                                allRefreshI45[uiCpu] += editValueEx.dwDevicePoint / 16u;
                            }
                            else
                            {
                                allRefreshI45[uiCpu] += editValueEx.dwDevicePoint;
                            }
                        }
                    }
                }

                switch ( CpuCount )
                {
                    case 4:
                        label_RefleshI454.Text = String.Format(strNumLabel, allRefreshI45[3]);
                        // Each end address is the prefix plus the last point of that CPU's area.
                        // Example: SendDataCount[3] of 6 gives 6144 points, so the label reads
                        // "U3E3\HG6143".
                        label_Addr_No4_End.Text = AddrNo4 + GetPointToAddr(SendDataCount[3] * MEM_BYTE);
                        goto case 3;
                    case 3:
                        label_RefleshI453.Text = String.Format(strNumLabel, allRefreshI45[2]);
                        label_Addr_No3_End.Text = AddrNo3 + GetPointToAddr(SendDataCount[2] * MEM_BYTE);
                        goto case 2;
                    case 2:
                        label_RefleshI452.Text = String.Format(strNumLabel, allRefreshI45[1]);
                        label_RefleshI451.Text = String.Format(strNumLabel, allRefreshI45[0]);
                        // メモリで見直し
                        label_Addr_No2_End.Text = AddrNo2 + GetPointToAddr(SendDataCount[1] * MEM_BYTE);
                        label_Addr_No1_End.Text = AddrNo1 + GetPointToAddr(SendDataCount[0] * MEM_BYTE);
                        break;
                }                
            }
        }

        /// --------------------------------------------------
        /// <summary>
        /// GetPointToAddr
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        /// --------------------------------------------------
        private String GetPointToAddr(uint point)
        {
            // Converts a point count into the last zero-based address by subtracting one. A count
            // of 0 has no last point and is returned as 0 instead of wrapping the uint.
            uint addr = point;

            if (addr > 0)
            {
                addr = addr - 1;
            }

            // Formatted as a plain decimal string with no padding; the caller prepends the area
            // prefix.
            return System.Convert.ToString(addr);
        }

        /// --------------------------------------------------
        /// <summary>
        /// 文字列描画
        /// </summary>
        /// --------------------------------------------------
        private void DrawString()
        {
            // Draws on a copy of the current image rather than on the image itself.
            // pictureBox1.Image must already be set, and LoadImage sets it only when it finds an
            // image file.
            Bitmap bitMap = new Bitmap(pictureBox1.Image);
            Graphics g = (Graphics.FromImage(bitMap));
            Font font = new Font("MS Shell Dlg 2", 9.0f);
            // The vertical flag draws the text top to bottom, so it fits the narrow gaps between
            // CPU columns.
            StringFormat drawFormat = new StringFormat(StringFormatFlags.DirectionVertical);

            // One resource string is drawn into every shown column at a fixed y of 200.
            String text = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00217_);

            // The fixed x positions 97, 288, 481 and 674 line up with the CPU 1 to 4 columns of
            // the image. A count of 1 hits no case and draws nothing.
            switch (CpuCount)
            {
                case 4:
                    g.DrawString(text, font, Brushes.Black,
                    674, 200, drawFormat);
                    goto case 3;
                case 3:
                    g.DrawString(text, font, Brushes.Black,
                    481, 200, drawFormat);
                    goto case 2;
                case 2:
                    g.DrawString(text, font, Brushes.Black,
                    97, 200, drawFormat);
                    g.DrawString(text, font, Brushes.Black,
                    288, 200, drawFormat);
                    break;
            }

            // Font, format and graphics are disposed before the bitmap is handed to the picture
            // box, which keeps the bitmap.
            font.Dispose();
            drawFormat.Dispose();
            g.Dispose();

            pictureBox1.Image = bitMap;
        }

        /// --------------------------------------------------
        /// <summary>
        /// 線描画ボタン処理
        /// </summary>
        /// --------------------------------------------------
        private void cpuComDirectionButton_Click(object sender, EventArgs e)
        {
            // Reloading the file and redrawing the text gives a clean image, which erases arrows
            // from an earlier click before the toggle decides whether to draw new ones.
            this.LoadImage();
            this.DrawString();

            // When the flip leaves the flag false, the clean image stays and the click works as
            // hide.
            this.isDisplayAllow = !this.isDisplayAllow;
            if (!this.isDisplayAllow)
            {
                return;
            }

            // As in DrawString, drawing goes to a copy of the picture box image, which then
            // replaces it.
            Bitmap bitMap = new Bitmap(pictureBox1.Image);
            Graphics g = (Graphics.FromImage(bitMap));
            // Visits every ordered pair of CPUs from 1 to CpuCount. DrawAllowControl skips pairs
            // where source equals destination, so four CPUs give 12 arrows.
            for (uint i = 1; i <= CpuCount; ++i )
            {
                for (uint j = 1; j <= CpuCount; ++j)
                {
                    this.DrawAllowControl(g, i, j);
                }
            }

            g.Dispose();

            pictureBox1.Image = bitMap;
        }

        /// --------------------------------------------------
        /// <summary>
        /// 線描画制御
        /// </summary>
        /// --------------------------------------------------
        private void DrawAllowControl(Graphics g, uint srcCpuNo, uint dstCpuNo)
        {
            // 自局から自局は線描画しない
            if (srcCpuNo == dstCpuNo)
            {
                return;
            }

            // 表示局数を超える局は線描画しない
            if ((srcCpuNo > CpuCount) || (dstCpuNo > CpuCount))
            {
                return;
            }

            // The direction follows the numeric order of the two CPUs. Lower to higher points
            // right and higher to lower points left.
            uint allow = ( srcCpuNo < dstCpuNo ) ?
                                ALLOW_RIGHT : ALLOW_LEFT;

            // The line always runs from the lower-numbered column to the higher-numbered one. The
            // arrowhead end is chosen later by pen caps rather than by swapping coordinates.
            uint left = Math.Min(srcCpuNo, dstCpuNo);
            uint right = Math.Max(srcCpuNo, dstCpuNo);

            // x1 is the right edge of the left column and x2 the left edge of the right column.
            // For CPUs 1 and 2 that gives x1 = 250 and x2 = 310.
            uint x1 = this.CalcAllowPosX(left, false);
            uint x2 = this.CalcAllowPosX(right, true);
            // The line is horizontal: both ends use one y worked out from the ordered pair, so 1
            // to 2 and 2 to 1 fall on different rows.
            uint posY = this.CalcAllowPosY(srcCpuNo, dstCpuNo);

            // srcCpuNo is passed on so that DrawAllow can colour arrows from the own CPU
            // differently.
            this.DrawAllow(g, allow, srcCpuNo, x1, posY, x2, posY);

        }

        /// --------------------------------------------------
        /// <summary>
        /// 線描画座標を算出
        /// </summary>
        /// --------------------------------------------------
        private uint CalcAllowPosX(uint CpuNo, bool IsLeft)
        {
            // CPU numbers are one-based here. A CpuNo of 0 would wrap the uint, and the loop in
            // the click handler never passes 0.
            CpuNo -= 1;
            // Example: CPU 2 gives 117 + 133 + 60 = 310, and CPU 3 gives 117 + 266 + 120 = 503.
            uint posX = BASE_X_POS + ( WIDTH_UNIT * CpuNo ) + ( SPACE_UNIT * CpuNo );
            // Despite its name, IsLeft false adds the column width and so returns the right edge.
            // CPU 1 with false returns 250.
            if (!IsLeft)
            {
                posX += WIDTH_UNIT;
            }

            return posX;
        }

        /// --------------------------------------------------
        /// <summary>
        /// 線描画位置計算
        /// </summary>
        /// --------------------------------------------------
        private uint CalcAllowPosY(uint srcCpuNo, uint dstCpuNo)
        {
            // Both numbers become zero-based so the row offset and the gap count start at 0.
            srcCpuNo -= 1;
            dstCpuNo -= 1;
            // Each source CPU owns a band HIGHT_UNIT tall. Sources 1, 2, 3 and 4 start at 195,
            // 280, 365 and 450.
            uint posY = BASE_Y_POS + (HIGHT_UNIT * srcCpuNo);
            // Rightward arrows are stacked by distance minus one. Examples: 1 to 2 at 195, 1 to 3
            // at 205, 1 to 4 at 215; 2 to 3 at 280.
            if (srcCpuNo < dstCpuNo)
            {
                uint width = Math.Max(srcCpuNo, dstCpuNo) - Math.Min(srcCpuNo, dstCpuNo);
                posY += ( SPACE_ALLOW * (width - 1));
            }
            else
            {
                // Leftward arrows are stacked by the zero-based destination. Examples: 2 to 1 at
                // 280, 3 to 1 at 365, 3 to 2 at 375, 4 to 3 at 470.
                posY += (SPACE_ALLOW * dstCpuNo);
            }

            return posY;
        }

        /// --------------------------------------------------
        /// <summary>
        /// 線描画
        /// </summary>
        /// --------------------------------------------------
        private void DrawAllow(Graphics g, uint allow,
                                    uint cpuNo, uint x1, uint y1, uint x2, uint y2)
        {
            Pen pen;
            // Arrows from the own CPU are drawn red and the rest blue, six pixels wide. A right
            // arrow puts its head at the line's end, at x2, and a left arrow at its start, at x1.
            if (ALLOW_RIGHT == allow)
            {
                if (cpuNo == OwnCpuNum)
                {
                    pen = new Pen(Color.Red, 6);
                    pen.EndCap = LineCap.ArrowAnchor;
                }
                else
                {
                    pen = new Pen(Color.Blue, 6);
                    pen.EndCap = LineCap.ArrowAnchor;
                }
            }
            else
            {
                if (cpuNo == OwnCpuNum)
                {
                    pen = new Pen(Color.Red, 6);
                    pen.StartCap = LineCap.ArrowAnchor;
                }
                else
                {
                    pen = new Pen(Color.Blue, 6);
                    pen.StartCap = LineCap.ArrowAnchor;
                }
            }

            // Draws one horizontal line, since the caller passes the same y for both ends.
            g.DrawLine(pen, x1, y1, x2, y2);
        }

        /// --------------------------------------------------
        /// <summary>
        /// リフレッシュ設定の編集ダイアログの表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// --------------------------------------------------
        private void OnClickSettingButton(object sender, EventArgs e)
        {
            // Looks up the first ParameterOwnCpuInfo element under the project root. Its Id is
            // handed to the setting dialog as the element to edit.
            ulong elementId = new EntityProvider().FindRoot(ProjectRootName).FindFirstDescendant(Types.ParameterOwnCpuInfo).Id;

            // The dialog's count, periodic flag, area sizes and own CPU number are pushed into the
            // entity first. If that fails, the method returns without opening the dialog.
            if (!SetEntityMultiCpuSettings(true))
            {
                return;
            }

            // The using block disposes the setting dialog once it closes, whatever its result.
            using (MultiRefreshSettingDialog f = new MultiRefreshSettingDialog(this.m_Parent, this.m_EventTransferInstance))
            {
                Button button = sender as Button;
                // SelectCPUNo comes from the clicked button's name. For example,
                // SettingButtonI45_2_3 selects CPU 3.
                f.SelectCPUNo = GetCPUNo(button.Name);
                // The button Tag holds a number as text: 101 on the END buttons and 102 on the I45
                // buttons. It is parsed to a ushort and passed, together with the fixed 9, as set
                // by the designer.
                f.InitializeMultiRefreshControl(elementId, "CpuOtherSettings", 9,
                     (ushort)Convert.ToInt16(button.Tag.ToString()));
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog(this);
                // Only an OK result recounts the totals. The counts are read from the owner's
                // controllers, which the setting dialog was built with.
                if (DialogResult.OK == f.DialogResult)
                {
                    RefreshDataMultiRefreshSetting();
                }
            }

            // Runs after the dialog whatever its result, so the edit on the owner's element is
            // released and the own CPU number saved earlier is written back.
            SetEntityMultiCpuSettings(false);
        }

        /// --------------------------------------------------
        /// <summary>
        /// Entityのセット処理
        /// </summary>
        /// <param name="bOperationType"></param>
        /// --------------------------------------------------
        private bool SetEntityMultiCpuSettings(bool bOperationType)
        {
            // Both accessors must connect before anything is written. A failure here returns false
            // with the entity unchanged.
            EntityAccessor cpuModelSetting = new EntityAccessor();
            if (!cpuModelSetting.ConnectEntity(m_Parent.ElementID, m_Parent.ChildElementName))
            {
                return false;
            }

            // The same ParameterOwnCpuInfo lookup as in OnClickSettingButton. Its CpuOtherSettings
            // child holds the own CPU number that is saved and restored.
            IElement prjElement = new EntityProvider().FindRoot(ProjectRootName).FindFirstDescendant(Types.ParameterOwnCpuInfo);
            EntityAccessor modOwnCpu = new EntityAccessor();
            if (!modOwnCpu.ConnectEntity(prjElement.Id, "CpuOtherSettings"))
            {
                return false;
            }

            // true is the push path used before the setting dialog opens; false is the
            // release-and-restore path used after it closes.
            if (bOperationType)
            {
                // 編集中ID取得
                if (!EntityAccessor.OperateElement(0u, m_Parent.ElementID, m_Parent.ChildElementName, false))
                {
                    return false;
                }

                // 分散メモリ単位変換
                uint[] AreaSizeSetting = new uint[SendDataCount.Length];
                // Area sizes are written in points. Example: a send count of 6 is written as 6144.
                for (int i = 0; i < SendDataCount.Length; i++)
                {
                    AreaSizeSetting[i] = SendDataCount[i] * MEM_BYTE;
                }

                // エラー値確認
                UInt32 iErrorValue = 0;

                // Each setter's error value is ORed into one word, so every write is attempted
                // before a single nonzero check decides the result.
                iErrorValue |= cpuModelSetting.SetEditingValue_UInteger(NID.MCpu_CpuCount, ref CpuCount);
                iErrorValue |= cpuModelSetting.SetEditingValue_Boolean(NID.MCpu_CpuPeriodicComUse_Validity, ref PeriodicComUse);

                iErrorValue |= cpuModelSetting.SetEditingValue_UInteger(NID.MCpu_ComAreaSizeSetting_No1, ref AreaSizeSetting[0]);
                iErrorValue |= cpuModelSetting.SetEditingValue_UInteger(NID.MCpu_ComAreaSizeSetting_No2, ref AreaSizeSetting[1]);
                iErrorValue |= cpuModelSetting.SetEditingValue_UInteger(NID.MCpu_ComAreaSizeSetting_No3, ref AreaSizeSetting[2]);
                iErrorValue |= cpuModelSetting.SetEditingValue_UInteger(NID.MCpu_ComAreaSizeSetting_No4, ref AreaSizeSetting[3]);
                // The entity's current own-CPU number is saved before OwnCpuNum overwrites it; the
                // false path writes this saved value back.
                modOwnCpu.GetEditingValue_UInteger(NID.MulchC_CpuSelfSetting_No, ref m_OwnCpuNumBuckup);

                // The own-CPU element is opened with code 0u before OwnCpuNum is written, and code
                // 1u follows right after the write.
                if (!EntityAccessor.OperateElement(0u, prjElement.Id, "CpuOtherSettings", false))
                {
                    return false;
                }

                // Writes the dialog's own CPU number so that the setting dialog sees the same CPU
                // as this diagram.
                iErrorValue |= modOwnCpu.SetEditingValue_UInteger(NID.MulchC_CpuSelfSetting_No, ref OwnCpuNum);

                EntityAccessor.OperateElement(1u, prjElement.Id, "CpuOtherSettings", false);

                // Any error bit from the writes makes the push count as failed, and
                // OnClickSettingButton then skips the setting dialog.
                if (0 != iErrorValue)
                {
                    return false;
                }
            }
            else
            {
                // 編集中ID解放
                EntityAccessor.OperateElement(2u, m_Parent.ElementID, m_Parent.ChildElementName, false);
                // The saved own-CPU number is restored only if the element opens with code 0u. The
                // method returns true even when it does not.
                if (EntityAccessor.OperateElement(0u, prjElement.Id, "CpuOtherSettings", false))
                {
                    modOwnCpu.SetEditingValue_UInteger(NID.MulchC_CpuSelfSetting_No, ref m_OwnCpuNumBuckup);
                    EntityAccessor.OperateElement(1u, prjElement.Id, "CpuOtherSettings", false);
                }
            }

            return true;
        }

        /// --------------------------------------------------
        /// <summary>
        /// 値取得
        /// </summary>
        /// --------------------------------------------------
        private void RefreshDataMultiRefreshSetting()
        {
            // recordCount is reloaded from each controller, because END and I45 may hold different
            // numbers of records per CPU.
            uint recordCount = 0;
            ulong[] allRefreshEnd = new ulong[CPUMAXCOUNT];      // 文字列ごとテンポラリ作成
            ulong[] allRefreshI45 = new ulong[CPUMAXCOUNT];
            String strNumLabel = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00183_);
            String strNumLabel2 = StringResource.Instance.GetString(GXW3StringID._SID_WK_GET_PARAM_00184_);
            // Sums only the CPUs that are shown, unlike RefreshData, which reads all four lists.
            if (null != m_Parent.EndRefreshController)
            {
                recordCount = m_Parent.EndRefreshController.ItemInfo.RecordCount;
                for (uint i = 0; i < CpuCount; i++)
                {
                    for (uint j = 0; j < recordCount; j++)
                    {
                        // The records are one flat list grouped by CPU. Record j of CPU i sits at
                        // i times recordCount plus j; with 5 records per CPU, CPU index 2 record 1
                        // is at 11.
                        ST_PARAM_MULTICPU_REFLESH_EX editValueEx = m_Parent.EndRefreshController.ItemInfo.EditValueListEx[(int)(i * recordCount + j)];
                        // An entry with no top device adds its points directly. A zero count adds
                        // nothing, so no separate zero test is needed here.
                        if (String.IsNullOrEmpty(editValueEx.szTopDevice))
                        {
                            allRefreshEnd[i] += editValueEx.dwDevicePoint;
                        }
                        else
                        {
                            // 設定された合計*2バイトのバイト数を32で割る(2byteX16bit)
                            short sDeviceKind = m_deviceAnalyzer.GetDeviceKind(editValueEx.szTopDevice);
                            if (sDeviceKind == DeviceKind.DeviceKindBit)
                            {
                                // As in RefreshData, bit devices count in sixteen-bit words.
                                // Example: 32 bit points add 2.
                                allRefreshEnd[i] += editValueEx.dwDevicePoint / 16u;
                            }
                            else
                            {
                                allRefreshEnd[i] += editValueEx.dwDevicePoint;
                            }
                        }
                    }
                }
                // Same fallthrough as RefreshData: totals for CPUs 1 up to CpuCount, and none for
                // a count of 1.
                switch (CpuCount)
                {
                    case 4:
                        label_RefleshEnd4.Text = String.Format(strNumLabel, allRefreshEnd[3]);
                        goto case 3;
                    case 3:
                        label_RefleshEnd3.Text = String.Format(strNumLabel, allRefreshEnd[2]);
                        goto case 2;
                    case 2:
                        label_RefleshEnd2.Text = String.Format(strNumLabel, allRefreshEnd[1]);
                        label_RefleshEnd1.Text = String.Format(strNumLabel, allRefreshEnd[0]);
                        break;
                }
            }

            if (null != m_Parent.I45RefreshController)
            {
                recordCount = m_Parent.I45RefreshController.ItemInfo.RecordCount;
                for (uint i = 0; i < CpuCount; ++i)
                {
                    for (uint j = 0; j < recordCount; ++j)
                    {
                        ST_PARAM_MULTICPU_REFLESH_EX editValueEx = m_Parent.I45RefreshController.ItemInfo.EditValueListEx[(int)(i * recordCount + j)];
                        if (String.IsNullOrEmpty(editValueEx.szTopDevice))
                        {
                            allRefreshI45[i] += editValueEx.dwDevicePoint;
                        }
                        else // デバイスビットの部分もDEV合計を16bitで割った数がビット数
                        {
                            // 設定された合計*2バイトのバイト数を32で割る(2byteX16bit)
                            short sDeviceKind = m_deviceAnalyzer.GetDeviceKind(editValueEx.szTopDevice);
                            if (sDeviceKind == DeviceKind.DeviceKindBit)
                            {
                                allRefreshI45[i] += editValueEx.dwDevicePoint / 16u;
                            }
                            else
                            {
                                allRefreshI45[i] += editValueEx.dwDevicePoint;
                            }
                        }
                    }
                }

                // Besides the totals, the I45 path also rewrites the end-address labels from
                // SendDataCount. Example: SendDataCount[0] of 6 gives "HG6143".
                switch (CpuCount)
                {
                    case 4:
                        label_RefleshI454.Text = String.Format(strNumLabel, allRefreshI45[3]);
                        label_Addr_No4_End.Text = AddrNo4 + GetPointToAddr(SendDataCount[3] * MEM_BYTE);
                        goto case 3;
                    case 3:
                        label_RefleshI453.Text = String.Format(strNumLabel, allRefreshI45[2]);
                        label_Addr_No3_End.Text = AddrNo3 + GetPointToAddr(SendDataCount[2] * MEM_BYTE);
                        goto case 2;
                    case 2:
                        label_RefleshI452.Text = String.Format(strNumLabel, allRefreshI45[1]);
                        label_RefleshI451.Text = String.Format(strNumLabel, allRefreshI45[0]);
                        label_Addr_No2_End.Text = AddrNo2 + GetPointToAddr(SendDataCount[1] * MEM_BYTE);
                        label_Addr_No1_End.Text = AddrNo1 + GetPointToAddr(SendDataCount[0] * MEM_BYTE);
                        break;
                }
            }

            // CPU names and send counts come only from this dialog's fields, so these labels are
            // refreshed on every call, with or without controllers.
            switch (CpuCount)
            {
                case 4:
                    // CpuLabel receives the one-based CPU number and the matching UnitName entry;
                    // for example, CPU 4 uses UnitName[3].
                    label_CPU4.Text = String.Format(CpuLabel, 4, UnitName[3]);
                    // The send count is shown in the units SendDataCount holds, not multiplied by
                    // MEM_BYTE.
                    label_Send4.Text = String.Format(strNumLabel2, SendDataCount[3]);
                    goto case 3;
                case 3:
                    label_CPU3.Text = String.Format(CpuLabel, 3, UnitName[2]);
                    label_Send3.Text = String.Format(strNumLabel2, SendDataCount[2]);
                    goto case 2;
                case 2:
                    label_CPU2.Text = String.Format(CpuLabel, 2, UnitName[1]);
                    label_CPU1.Text = String.Format(CpuLabel, 1, UnitName[0]);
                    label_Send2.Text = String.Format(strNumLabel2, SendDataCount[1]);
                    label_Send1.Text = String.Format(strNumLabel2, SendDataCount[0]);
                    break;
            }
        }

        /// --------------------------------------------------
        /// <summary>
        /// ボタンからの局番取得
        /// </summary>
        /// <param name="szButtonName"></param>
        /// <returns></returns>
        /// --------------------------------------------------
        private uint GetCPUNo(string szButtonName)
        {
            // Stays 0 for any name not listed, and 0 is then passed as SelectCPUNo.
            uint cpuNo = 0;
            // Every one of the twenty setting buttons is listed. The last digit of the name picks
            // the CPU column, so END and I45 buttons in one column map to the same number.
            switch (szButtonName)
            {
                case "SettingButtonEND_1_1":
                case "SettingButtonI45_1_1":
                case "SettingButtonI45_2_1":
                case "SettingButtonI45_3_1":
                case "SettingButtonI45_4_1":
                    cpuNo = 1;
                    break;
                case "SettingButtonEND_1_2":
                case "SettingButtonI45_1_2":
                case "SettingButtonI45_2_2":
                case "SettingButtonI45_3_2":
                case "SettingButtonI45_4_2":
                    cpuNo = 2;
                    break;
                case "SettingButtonEND_1_3":
                case "SettingButtonI45_1_3":
                case "SettingButtonI45_2_3":
                case "SettingButtonI45_3_3":
                case "SettingButtonI45_4_3":
                    cpuNo = 3;
                    break;
                case "SettingButtonEND_1_4":
                case "SettingButtonI45_1_4":
                case "SettingButtonI45_2_4":
                case "SettingButtonI45_3_4":
                case "SettingButtonI45_4_4":
                    cpuNo = 4;
                    break;
                default:
                    break;
            }
            return cpuNo;
        }
        #endregion
    }
}
