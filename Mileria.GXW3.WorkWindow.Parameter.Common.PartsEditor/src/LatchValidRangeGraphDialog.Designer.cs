using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class LatchValidRangeGraphDialog : GraphDialog
    {
        private uint m_dwHiSpeedLastAddress;
        private string ValueFormat;
        private System.ComponentModel.IContainer components = null;

        public LatchValidRangeGraphDialog()
        {
            InitializeComponent();
            m_dwHiSpeedLastAddress = 0;	// m_dwHiSpeedLastAddressの初期値
        }

        protected override void SetString()
        {
            this.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_TITLE);
            LastValidDevName.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_CMN_LATCH_VALID_RANGE_DLG_LBL_LASTVALIDDEVICE);
            Item.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_CMN_GROUP_DLG_COLTITLE_ITEM);
            Symbol.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_CMN_GROUP_DLG_COLTITLE_SYMBOL);
            Range.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_COLTITLE_RANGE);
            ItemX.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_ITEM_X);
            ItemY.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_ITEM_Y);
            ItemM.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_ITEM_M);
            ItemB.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_ITEM_B);
            ItemSB.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_ITEM_SB);
            ItemF.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_ITEM_F);
            ItemV.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_ITEM_V);
            ItemS.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_ITEM_S);
            ItemTSTC.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_ITEM_TSTC);
            ItemSTSSTC.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_ITEM_STSSTC);
            ItemCSCC.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_ITEM_CSCC);
            ItemLCSLCC.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_ITEM_LCSLCC);
            ItemT.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_ITEM_T);
            ItemLT.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_ITEM_LT);
            ItemST.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_ITEM_ST);
            ItemLST.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_ITEM_LST);
            ItemC.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_ITEM_C);
            ItemLC.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_ITEM_LC);
            ItemD.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_ITEM_D);
            ItemW.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_ITEM_W);
            ItemSW.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_ITEM_SW);
            ItemL.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_ITEM_L);
            CloseButton.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_COMMON_ND_CLOSE);
            ValueFormat = StringResource.Instance.GetString(GXW3StringID.CPBS_ADDERSS_RANGE_DLG_PRM_VALUE_MSG);
            Info.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_LATCH_VALID_RANGE_DLG_PRM_INFO);
            Usage.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_COMMON_ND_USAGE);
            ValidText.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_COMMON_ND_VALID);
            MixedText.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_COMMON_ND_MIXED);
            InvalidText.Text = StringResource.Instance.GetString(GXW3StringID.CPBS_COMMON_ND_INVALID);
        }

        protected override void SetOutputInfo()
        {
	        m_OutputInfoList.Add(0u, new OutputInfo(LastValidDevValue, FormatNon, null, null));
            m_OutputInfoList.Add(1u, new OutputInfo(RangeX, FormatRange, SetBackColor, null));
            m_OutputInfoList.Add(2u, new OutputInfo(RangeY, FormatRange, SetBackColor, null));
            m_OutputInfoList.Add(3u, new OutputInfo(RangeM, FormatRange, SetBackColor, null));
            m_OutputInfoList.Add(4u, new OutputInfo(RangeB, FormatRange, SetBackColor, null));
            m_OutputInfoList.Add(5u, new OutputInfo(RangeSB, FormatRange, SetBackColor, null));
            m_OutputInfoList.Add(6u, new OutputInfo(RangeF, FormatRange, SetBackColor, null));
            m_OutputInfoList.Add(7u, new OutputInfo(RangeV, FormatRange, SetBackColor, null));
            m_OutputInfoList.Add(8u, new OutputInfo(RangeS, FormatRange, SetBackColor, null));
            m_OutputInfoList.Add(9u, new OutputInfo(RangeTSTC, FormatRange, SetBackColor, null));
            m_OutputInfoList.Add(10u, new OutputInfo(RangeSTSSTC, FormatRange, SetBackColor, null));
            m_OutputInfoList.Add(11u, new OutputInfo(RangeCSCC, FormatRange, SetBackColor, null));
            m_OutputInfoList.Add(12u, new OutputInfo(RangeLCSLCC, FormatRange, SetBackColor, null));
            m_OutputInfoList.Add(13u, new OutputInfo(RangeT, FormatRange, SetBackColor, null));
            m_OutputInfoList.Add(14u, new OutputInfo(RangeLT, FormatRange, SetBackColor, null));
            m_OutputInfoList.Add(15u, new OutputInfo(RangeST, FormatRange, SetBackColor, null));
            m_OutputInfoList.Add(16u, new OutputInfo(RangeLST, FormatRange, SetBackColor, null));
            m_OutputInfoList.Add(17u, new OutputInfo(RangeC, FormatRange, SetBackColor, null));
            m_OutputInfoList.Add(18u, new OutputInfo(RangeLC, FormatRange, SetBackColor, null));
            m_OutputInfoList.Add(19u, new OutputInfo(RangeD, FormatRange, SetBackColor, null));
            m_OutputInfoList.Add(20u, new OutputInfo(RangeW, FormatRange, SetBackColor, null));
            m_OutputInfoList.Add(21u, new OutputInfo(RangeSW, FormatRange, SetBackColor, null));
            m_OutputInfoList.Add(22u, new OutputInfo(RangeL, FormatRange, SetBackColor, null));
        }

        protected override bool PreSetData(GraphDTO dto)
        {
            uint dwLaetBeginAddress = (uint)dto[24u];

            // ラッチ開始番地から1減らした値を格納しておく
            m_dwHiSpeedLastAddress = (dwLaetBeginAddress - 1);
            
            dto.Remove(24u);
            dto.Remove(0u);
            dto.Add(0u, ConvLastValidDev(dto));
            return true;
        }

        /// <summary>
        /// 有効最終デバイスに表示する文字列を生成して返す
        /// </summary>
        /// <param name="dto">データ</param>
        /// <returns></returns>
        private string ConvLastValidDev(GraphDTO dto)
        {
            string strInfo = string.Empty;
            uint uiDefault = 0;

            // ラッチ開始番地から1減らした値(m_dwHiSpeedLastAddress)が範囲に含まれる記号を見つける
            foreach (uint name in dto.Keys)
            {
                LatchValidRangeCommon.RangeData data = (LatchValidRangeCommon.RangeData)dto[name];
                if (0 < data.Capacity)
                {
                    uiDefault = name;
                    if (data.Start <= m_dwHiSpeedLastAddress && m_dwHiSpeedLastAddress <= data.End)
                    {
                        // 記号の配置
                        strInfo = LatchValidRangeCommon.SYMBOLS[ name ];
                        
                        // デバイスを決定(10進数にする)
                        ulong accum = m_dwHiSpeedLastAddress + 1 - data.Start;
                        accum = accum * 16 / data.CapacityOfPoints - 1;

                        // 記号と保存上限範囲を結合
                        strInfo += ConvDispValue(accum, data.RadixType);
                        
                        break;
                    }
                }
            }

            // リストに該当のデバイスが無い場合、最終デバイスで以下の処理を行う
            // ・記号の配置
            // ・保存上限範囲(16進数)を結合
            if (string.IsNullOrEmpty(strInfo))
            {
                strInfo = LatchValidRangeCommon.SYMBOLS[ uiDefault ];
                LatchValidRangeCommon.RangeData data = (LatchValidRangeCommon.RangeData)dto[uiDefault];
                ulong endValue = (ulong)(data.Capacity-1);
                strInfo += ConvDispValue(endValue, data.RadixType);
            }

            // 有効最終デバイスに表示する文字列を生成
            return strInfo;
        }
        
        // 表示値変換
        private string ConvDispValue(ulong val, Mileria.GXW3.Utility.Managed.DeviceAnalyzer.RadixType radix)
        {
            string strValue = string.Empty;

            if (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.RadixType.HEX == radix)
            {	// 16進数の場合
                strValue = val.ToString("X");	// 大文字で表示するため
            }
            else
            {	// 10進数の場合
                strValue = val.ToString();
            }

            return strValue;
        }

        /// <summary>
        /// 文字列化
        /// </summary>
        /// <param name="data">データ</param>
        /// <returns></returns>
        public string FormatNon( object data )
        {
            try{
                return data.ToString();
            }
            catch( System.Exception ){
                return string.Empty ;
            }
        }

        /// <summary>
        /// 範囲の文字列を保存上限(16進数)を結合して作成する
        /// </summary>
        /// <param name="data">範囲データ</param>
        /// <returns></returns>
        public string FormatRange( object data )
        {
            try{
                LatchValidRangeCommon.RangeData range = (LatchValidRangeCommon.RangeData)data ;
                if( 0 < range.Capacity )
                {
                    ulong endValue = (ulong)(range.Capacity-1);
                    string strValue = ConvDispValue(endValue, range.RadixType);
                    return string.Format(ValueFormat, 0, strValue);
                }
                else
                {	
                    return string.Empty;
                }
            }
            catch( System.Exception ){
                return string.Empty ;
            }
        }

        /// <summary>
        /// バックカラーの設定を行う
        /// </summary>
        /// <param name="data">範囲データ</param>
        /// <returns>色</returns>
        public System.Drawing.Color SetBackColor( object data )
        {
            System.Drawing.Color ret = Valid.BackColor;
            
            try{
                LatchValidRangeCommon.RangeData range = (LatchValidRangeCommon.RangeData)data;
                if( range.End <= m_dwHiSpeedLastAddress )
                {   // Valid
                    ret = Valid.BackColor;
                }
                else if( range.Start <= m_dwHiSpeedLastAddress )
                {   // Mixed
                    ret = Mixed.BackColor;
                }
                else
                {   // Invalid
                    ret = Invalid.BackColor;
                }
            }
            catch( System.Exception ){
            }
            
            return ret ;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LatchValidRangeGraphDialog));

            this.LastValidDevName = new System.Windows.Forms.Label();
            this.LastValidDevValue = new System.Windows.Forms.Label();
            this.Item = new System.Windows.Forms.Label();
            this.Symbol = new System.Windows.Forms.Label();
            this.Range = new System.Windows.Forms.Label();
            this.ItemX = new System.Windows.Forms.Label();
            this.SymbolX = new System.Windows.Forms.Label();
            this.RangeX = new System.Windows.Forms.Label();
            this.RangeY = new System.Windows.Forms.Label();
            this.SymbolY = new System.Windows.Forms.Label();
            this.ItemY = new System.Windows.Forms.Label();
            this.RangeM = new System.Windows.Forms.Label();
            this.SymbolM = new System.Windows.Forms.Label();
            this.ItemM = new System.Windows.Forms.Label();
            this.RangeB = new System.Windows.Forms.Label();
            this.SymbolB = new System.Windows.Forms.Label();
            this.ItemB = new System.Windows.Forms.Label();
            this.RangeSB = new System.Windows.Forms.Label();
            this.SymbolSB = new System.Windows.Forms.Label();
            this.ItemSB = new System.Windows.Forms.Label();
            this.RangeF = new System.Windows.Forms.Label();
            this.SymbolF = new System.Windows.Forms.Label();
            this.ItemF = new System.Windows.Forms.Label();
            this.RangeV = new System.Windows.Forms.Label();
            this.SymbolV = new System.Windows.Forms.Label();
            this.ItemV = new System.Windows.Forms.Label();
            this.RangeS = new System.Windows.Forms.Label();
            this.SymbolS = new System.Windows.Forms.Label();
            this.ItemS = new System.Windows.Forms.Label();
            this.RangeTSTC = new System.Windows.Forms.Label();
            this.SymbolTSTC = new System.Windows.Forms.Label();
            this.ItemTSTC = new System.Windows.Forms.Label();
            this.RangeSTSSTC = new System.Windows.Forms.Label();
            this.SymbolSTSSTC = new System.Windows.Forms.Label();
            this.ItemSTSSTC = new System.Windows.Forms.Label();
            this.RangeCSCC = new System.Windows.Forms.Label();
            this.SymbolCSCC = new System.Windows.Forms.Label();
            this.ItemCSCC = new System.Windows.Forms.Label();
            this.RangeLCSLCC = new System.Windows.Forms.Label();
            this.SymbolLCSLCC = new System.Windows.Forms.Label();
            this.ItemLCSLCC = new System.Windows.Forms.Label();
            this.RangeT = new System.Windows.Forms.Label();
            this.SymbolT = new System.Windows.Forms.Label();
            this.ItemT = new System.Windows.Forms.Label();
            this.RangeLT = new System.Windows.Forms.Label();
            this.SymbolLT = new System.Windows.Forms.Label();
            this.ItemLT = new System.Windows.Forms.Label();
            this.RangeST = new System.Windows.Forms.Label();
            this.SymbolST = new System.Windows.Forms.Label();
            this.ItemST = new System.Windows.Forms.Label();
            this.RangeLST = new System.Windows.Forms.Label();
            this.SymbolLST = new System.Windows.Forms.Label();
            this.ItemLST = new System.Windows.Forms.Label();
            this.Valid = new System.Windows.Forms.Label();
            this.Mixed = new System.Windows.Forms.Label();
            this.Invalid = new System.Windows.Forms.Label();
            this.RangeC = new System.Windows.Forms.Label();
            this.SymbolC = new System.Windows.Forms.Label();
            this.ItemC = new System.Windows.Forms.Label();
            this.RangeLC = new System.Windows.Forms.Label();
            this.SymbolLC = new System.Windows.Forms.Label();
            this.ItemLC = new System.Windows.Forms.Label();
            this.RangeD = new System.Windows.Forms.Label();
            this.SymbolD = new System.Windows.Forms.Label();
            this.ItemD = new System.Windows.Forms.Label();
            this.RangeW = new System.Windows.Forms.Label();
            this.SymbolW = new System.Windows.Forms.Label();
            this.ItemW = new System.Windows.Forms.Label();
            this.RangeSW = new System.Windows.Forms.Label();
            this.SymbolSW = new System.Windows.Forms.Label();
            this.ItemSW = new System.Windows.Forms.Label();
            this.RangeL = new System.Windows.Forms.Label();
            this.SymbolL = new System.Windows.Forms.Label();
            this.ItemL = new System.Windows.Forms.Label();
            this.Usage = new System.Windows.Forms.Label();
            this.ValidText = new System.Windows.Forms.Label();
            this.MixedText = new System.Windows.Forms.Label();
            this.InvalidText = new System.Windows.Forms.Label();
            this.Info = new System.Windows.Forms.Label();
            this.IconLabel = new System.Windows.Forms.Label();
            this.ImageList = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(314, 574);
            // 
            // LastValidDevName
            // 
            this.LastValidDevName.AutoSize = true;
            this.LastValidDevName.Location = new System.Drawing.Point(27, 40);
            this.LastValidDevName.Name = "LastValidDevName";
            this.LastValidDevName.Size = new System.Drawing.Size(91, 12);
            this.LastValidDevName.TabIndex = 1;
            this.LastValidDevName.Text = "有効最終デバイス";
            // 
            // LastValidDevValue
            // 
            this.LastValidDevValue.BackColor = System.Drawing.SystemColors.Control;
            this.LastValidDevValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LastValidDevValue.Location = new System.Drawing.Point(279, 36);
            this.LastValidDevValue.Name = "LastValidDevValue";
            this.LastValidDevValue.Size = new System.Drawing.Size(112, 20);
            this.LastValidDevValue.TabIndex = 2;
            this.LastValidDevValue.Text = "M50";
            this.LastValidDevValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Item
            // 
            this.Item.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Item.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Item.Location = new System.Drawing.Point(20, 84);
            this.Item.Name = "Item";
            this.Item.Size = new System.Drawing.Size(200, 20);
            this.Item.TabIndex = 3;
            this.Item.Text = "項目";
            this.Item.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Symbol
            // 
            this.Symbol.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Symbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Symbol.Location = new System.Drawing.Point(219, 84);
            this.Symbol.Name = "Symbol";
            this.Symbol.Size = new System.Drawing.Size(61, 20);
            this.Symbol.TabIndex = 4;
            this.Symbol.Text = "記号";
            this.Symbol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Range
            // 
            this.Range.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Range.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Range.Location = new System.Drawing.Point(279, 84);
            this.Range.Name = "Range";
            this.Range.Size = new System.Drawing.Size(112, 20);
            this.Range.TabIndex = 5;
            this.Range.Text = "範囲";
            this.Range.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemX
            // 
            this.ItemX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.ItemX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemX.Location = new System.Drawing.Point(20, 103);
            this.ItemX.Name = "ItemX";
            this.ItemX.Size = new System.Drawing.Size(200, 20);
            this.ItemX.TabIndex = 6;
            this.ItemX.Text = "入力";
            this.ItemX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SymbolX
            // 
            this.SymbolX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.SymbolX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolX.Location = new System.Drawing.Point(219, 103);
            this.SymbolX.Name = "SymbolX";
            this.SymbolX.Size = new System.Drawing.Size(61, 20);
            this.SymbolX.TabIndex = 7;
            this.SymbolX.Text = "X";
            this.SymbolX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RangeX
            // 
            this.RangeX.BackColor = System.Drawing.Color.Yellow;
            this.RangeX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RangeX.Location = new System.Drawing.Point(279, 103);
            this.RangeX.Name = "RangeX";
            this.RangeX.Size = new System.Drawing.Size(112, 20);
            this.RangeX.TabIndex = 8;
            this.RangeX.Text = "0～99";
            this.RangeX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RangeY
            // 
            this.RangeY.BackColor = System.Drawing.Color.Yellow;
            this.RangeY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RangeY.Location = new System.Drawing.Point(279, 122);
            this.RangeY.Name = "RangeY";
            this.RangeY.Size = new System.Drawing.Size(112, 20);
            this.RangeY.TabIndex = 11;
            this.RangeY.Text = "0～99";
            this.RangeY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SymbolY
            // 
            this.SymbolY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.SymbolY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolY.Location = new System.Drawing.Point(219, 122);
            this.SymbolY.Name = "SymbolY";
            this.SymbolY.Size = new System.Drawing.Size(61, 20);
            this.SymbolY.TabIndex = 10;
            this.SymbolY.Text = "Y";
            this.SymbolY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemY
            // 
            this.ItemY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.ItemY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemY.Location = new System.Drawing.Point(20, 122);
            this.ItemY.Name = "ItemY";
            this.ItemY.Size = new System.Drawing.Size(200, 20);
            this.ItemY.TabIndex = 9;
            this.ItemY.Text = "出力";
            this.ItemY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RangeM
            // 
            this.RangeM.BackColor = System.Drawing.Color.Yellow;
            this.RangeM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RangeM.Location = new System.Drawing.Point(279, 141);
            this.RangeM.Name = "RangeM";
            this.RangeM.Size = new System.Drawing.Size(112, 20);
            this.RangeM.TabIndex = 14;
            this.RangeM.Text = "0～99";
            this.RangeM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SymbolM
            // 
            this.SymbolM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.SymbolM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolM.Location = new System.Drawing.Point(219, 141);
            this.SymbolM.Name = "SymbolM";
            this.SymbolM.Size = new System.Drawing.Size(61, 20);
            this.SymbolM.TabIndex = 13;
            this.SymbolM.Text = "M";
            this.SymbolM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemM
            // 
            this.ItemM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.ItemM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemM.Location = new System.Drawing.Point(20, 141);
            this.ItemM.Name = "ItemM";
            this.ItemM.Size = new System.Drawing.Size(200, 20);
            this.ItemM.TabIndex = 12;
            this.ItemM.Text = "内部リレー";
            this.ItemM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RangeB
            // 
            this.RangeB.BackColor = System.Drawing.Color.Yellow;
            this.RangeB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RangeB.Location = new System.Drawing.Point(279, 160);
            this.RangeB.Name = "RangeB";
            this.RangeB.Size = new System.Drawing.Size(112, 20);
            this.RangeB.TabIndex = 17;
            this.RangeB.Text = "0～99";
            this.RangeB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SymbolB
            // 
            this.SymbolB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.SymbolB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolB.Location = new System.Drawing.Point(219, 160);
            this.SymbolB.Name = "SymbolB";
            this.SymbolB.Size = new System.Drawing.Size(61, 20);
            this.SymbolB.TabIndex = 16;
            this.SymbolB.Text = "B";
            this.SymbolB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemB
            // 
            this.ItemB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.ItemB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemB.Location = new System.Drawing.Point(20, 160);
            this.ItemB.Name = "ItemB";
            this.ItemB.Size = new System.Drawing.Size(200, 20);
            this.ItemB.TabIndex = 15;
            this.ItemB.Text = "リンクリレー";
            this.ItemB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RangeSB
            // 
            this.RangeSB.BackColor = System.Drawing.Color.Yellow;
            this.RangeSB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RangeSB.Location = new System.Drawing.Point(279, 179);
            this.RangeSB.Name = "RangeSB";
            this.RangeSB.Size = new System.Drawing.Size(112, 20);
            this.RangeSB.TabIndex = 20;
            this.RangeSB.Text = "0～99";
            this.RangeSB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SymbolSB
            // 
            this.SymbolSB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.SymbolSB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolSB.Location = new System.Drawing.Point(219, 179);
            this.SymbolSB.Name = "SymbolSB";
            this.SymbolSB.Size = new System.Drawing.Size(61, 20);
            this.SymbolSB.TabIndex = 19;
            this.SymbolSB.Text = "SB";
            this.SymbolSB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemSB
            // 
            this.ItemSB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.ItemSB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemSB.Location = new System.Drawing.Point(20, 179);
            this.ItemSB.Name = "ItemSB";
            this.ItemSB.Size = new System.Drawing.Size(200, 20);
            this.ItemSB.TabIndex = 18;
            this.ItemSB.Text = "リンク特殊リレー";
            this.ItemSB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RangeF
            // 
            this.RangeF.BackColor = System.Drawing.Color.Yellow;
            this.RangeF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RangeF.Location = new System.Drawing.Point(279, 198);
            this.RangeF.Name = "RangeF";
            this.RangeF.Size = new System.Drawing.Size(112, 20);
            this.RangeF.TabIndex = 23;
            this.RangeF.Text = "0～99";
            this.RangeF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SymbolF
            // 
            this.SymbolF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.SymbolF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolF.Location = new System.Drawing.Point(219, 198);
            this.SymbolF.Name = "SymbolF";
            this.SymbolF.Size = new System.Drawing.Size(61, 20);
            this.SymbolF.TabIndex = 22;
            this.SymbolF.Text = "F";
            this.SymbolF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemF
            // 
            this.ItemF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.ItemF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemF.Location = new System.Drawing.Point(20, 198);
            this.ItemF.Name = "ItemF";
            this.ItemF.Size = new System.Drawing.Size(200, 20);
            this.ItemF.TabIndex = 21;
            this.ItemF.Text = "アナンシェータ";
            this.ItemF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RangeV
            // 
            this.RangeV.BackColor = System.Drawing.Color.Yellow;
            this.RangeV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RangeV.Location = new System.Drawing.Point(279, 217);
            this.RangeV.Name = "RangeV";
            this.RangeV.Size = new System.Drawing.Size(112, 20);
            this.RangeV.TabIndex = 26;
            this.RangeV.Text = "0～99";
            this.RangeV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SymbolV
            // 
            this.SymbolV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.SymbolV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolV.Location = new System.Drawing.Point(219, 217);
            this.SymbolV.Name = "SymbolV";
            this.SymbolV.Size = new System.Drawing.Size(61, 20);
            this.SymbolV.TabIndex = 25;
            this.SymbolV.Text = "V";
            this.SymbolV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemV
            // 
            this.ItemV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.ItemV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemV.Location = new System.Drawing.Point(20, 217);
            this.ItemV.Name = "ItemV";
            this.ItemV.Size = new System.Drawing.Size(200, 20);
            this.ItemV.TabIndex = 24;
            this.ItemV.Text = "エッジリレー";
            this.ItemV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RangeS
            // 
            this.RangeS.BackColor = System.Drawing.Color.Yellow;
            this.RangeS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RangeS.Location = new System.Drawing.Point(279, 236);
            this.RangeS.Name = "RangeS";
            this.RangeS.Size = new System.Drawing.Size(112, 20);
            this.RangeS.TabIndex = 74;
            this.RangeS.Text = "0～99";
            this.RangeS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SymbolS
            // 
            this.SymbolS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.SymbolS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolS.Location = new System.Drawing.Point(219, 236);
            this.SymbolS.Name = "SymbolS";
            this.SymbolS.Size = new System.Drawing.Size(61, 20);
            this.SymbolS.TabIndex = 73;
            this.SymbolS.Text = "S";
            this.SymbolS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemS
            // 
            this.ItemS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.ItemS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemS.Location = new System.Drawing.Point(20, 236);
            this.ItemS.Name = "ItemS";
            this.ItemS.Size = new System.Drawing.Size(200, 20);
            this.ItemS.TabIndex = 72;
            this.ItemS.Text = "ステップリレー";
            this.ItemS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RangeTSTC
            // 
            this.RangeTSTC.BackColor = System.Drawing.Color.Yellow;
            this.RangeTSTC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RangeTSTC.Location = new System.Drawing.Point(279, 255);
            this.RangeTSTC.Name = "RangeTSTC";
            this.RangeTSTC.Size = new System.Drawing.Size(112, 20);
            this.RangeTSTC.TabIndex = 29;
            this.RangeTSTC.Text = "0～99";
            this.RangeTSTC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SymbolTSTC
            // 
            this.SymbolTSTC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.SymbolTSTC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolTSTC.Location = new System.Drawing.Point(219, 255);
            this.SymbolTSTC.Name = "SymbolTSTC";
            this.SymbolTSTC.Size = new System.Drawing.Size(61, 20);
            this.SymbolTSTC.TabIndex = 28;
            this.SymbolTSTC.Text = "T";
            this.SymbolTSTC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemTSTC
            // 
            this.ItemTSTC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.ItemTSTC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemTSTC.Location = new System.Drawing.Point(20, 255);
            this.ItemTSTC.Name = "ItemTSTC";
            this.ItemTSTC.Size = new System.Drawing.Size(200, 20);
            this.ItemTSTC.TabIndex = 27;
            this.ItemTSTC.Text = "タイマ(接点、コイル)";
            this.ItemTSTC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RangeSTSSTC
            // 
            this.RangeSTSSTC.BackColor = System.Drawing.Color.Yellow;
            this.RangeSTSSTC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RangeSTSSTC.Location = new System.Drawing.Point(279, 274);
            this.RangeSTSSTC.Name = "RangeSTSSTC";
            this.RangeSTSSTC.Size = new System.Drawing.Size(112, 20);
            this.RangeSTSSTC.TabIndex = 35;
            this.RangeSTSSTC.Text = "0～99";
            this.RangeSTSSTC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SymbolSTSSTC
            // 
            this.SymbolSTSSTC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.SymbolSTSSTC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolSTSSTC.Location = new System.Drawing.Point(219, 274);
            this.SymbolSTSSTC.Name = "SymbolSTSSTC";
            this.SymbolSTSSTC.Size = new System.Drawing.Size(61, 20);
            this.SymbolSTSSTC.TabIndex = 34;
            this.SymbolSTSSTC.Text = "ST";
            this.SymbolSTSSTC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemSTSSTC
            // 
            this.ItemSTSSTC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.ItemSTSSTC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemSTSSTC.Location = new System.Drawing.Point(20, 274);
            this.ItemSTSSTC.Name = "ItemSTSSTC";
            this.ItemSTSSTC.Size = new System.Drawing.Size(200, 20);
            this.ItemSTSSTC.TabIndex = 33;
            this.ItemSTSSTC.Text = "積算タイマ(接点、コイル)";
            this.ItemSTSSTC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RangeCSCC
            // 
            this.RangeCSCC.BackColor = System.Drawing.Color.Yellow;
            this.RangeCSCC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RangeCSCC.Location = new System.Drawing.Point(279, 293);
            this.RangeCSCC.Name = "RangeCSCC";
            this.RangeCSCC.Size = new System.Drawing.Size(112, 20);
            this.RangeCSCC.TabIndex = 41;
            this.RangeCSCC.Text = "0～99";
            this.RangeCSCC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SymbolCSCC
            // 
            this.SymbolCSCC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.SymbolCSCC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolCSCC.Location = new System.Drawing.Point(219, 293);
            this.SymbolCSCC.Name = "SymbolCSCC";
            this.SymbolCSCC.Size = new System.Drawing.Size(61, 20);
            this.SymbolCSCC.TabIndex = 40;
            this.SymbolCSCC.Text = "C";
            this.SymbolCSCC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemCSCC
            // 
            this.ItemCSCC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.ItemCSCC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemCSCC.Location = new System.Drawing.Point(20, 293);
            this.ItemCSCC.Name = "ItemCSCC";
            this.ItemCSCC.Size = new System.Drawing.Size(200, 20);
            this.ItemCSCC.TabIndex = 39;
            this.ItemCSCC.Text = "カウンタ(接点、コイル)";
            this.ItemCSCC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RangeLCSLCC
            // 
            this.RangeLCSLCC.BackColor = System.Drawing.Color.Yellow;
            this.RangeLCSLCC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RangeLCSLCC.Location = new System.Drawing.Point(279, 312);
            this.RangeLCSLCC.Name = "RangeLCSLCC";
            this.RangeLCSLCC.Size = new System.Drawing.Size(112, 20);
            this.RangeLCSLCC.TabIndex = 44;
            this.RangeLCSLCC.Text = "0～99";
            this.RangeLCSLCC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SymbolLCSLCC
            // 
            this.SymbolLCSLCC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.SymbolLCSLCC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolLCSLCC.Location = new System.Drawing.Point(219, 312);
            this.SymbolLCSLCC.Name = "SymbolLCSLCC";
            this.SymbolLCSLCC.Size = new System.Drawing.Size(61, 20);
            this.SymbolLCSLCC.TabIndex = 43;
            this.SymbolLCSLCC.Text = "LC";
            this.SymbolLCSLCC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemLCSLCC
            // 
            this.ItemLCSLCC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.ItemLCSLCC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemLCSLCC.Location = new System.Drawing.Point(20, 312);
            this.ItemLCSLCC.Name = "ItemLCSLCC";
            this.ItemLCSLCC.Size = new System.Drawing.Size(200, 20);
            this.ItemLCSLCC.TabIndex = 42;
            this.ItemLCSLCC.Text = "ロングカウンタ(接点、コイル)";
            this.ItemLCSLCC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RangeT
            // 
            this.RangeT.BackColor = System.Drawing.Color.Yellow;
            this.RangeT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RangeT.Location = new System.Drawing.Point(279, 331);
            this.RangeT.Name = "RangeT";
            this.RangeT.Size = new System.Drawing.Size(112, 20);
            this.RangeT.TabIndex = 29;
            this.RangeT.Text = "0～99";
            this.RangeT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SymbolT
            // 
            this.SymbolT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.SymbolT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolT.Location = new System.Drawing.Point(219, 331);
            this.SymbolT.Name = "SymbolT";
            this.SymbolT.Size = new System.Drawing.Size(61, 20);
            this.SymbolT.TabIndex = 28;
            this.SymbolT.Text = "T";
            this.SymbolT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemT
            // 
            this.ItemT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.ItemT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemT.Location = new System.Drawing.Point(20, 331);
            this.ItemT.Name = "ItemT";
            this.ItemT.Size = new System.Drawing.Size(200, 20);
            this.ItemT.TabIndex = 27;
            this.ItemT.Text = "タイマ(現在値)";
            this.ItemT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RangeLT
            // 
            this.RangeLT.BackColor = System.Drawing.Color.Yellow;
            this.RangeLT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RangeLT.Location = new System.Drawing.Point(279, 350);
            this.RangeLT.Name = "RangeLT";
            this.RangeLT.Size = new System.Drawing.Size(112, 20);
            this.RangeLT.TabIndex = 32;
            this.RangeLT.Text = "0～99";
            this.RangeLT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SymbolLT
            // 
            this.SymbolLT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.SymbolLT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolLT.Location = new System.Drawing.Point(219, 350);
            this.SymbolLT.Name = "SymbolLT";
            this.SymbolLT.Size = new System.Drawing.Size(61, 20);
            this.SymbolLT.TabIndex = 31;
            this.SymbolLT.Text = "LT";
            this.SymbolLT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemLT
            // 
            this.ItemLT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.ItemLT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemLT.Location = new System.Drawing.Point(20, 350);
            this.ItemLT.Name = "ItemLT";
            this.ItemLT.Size = new System.Drawing.Size(200, 20);
            this.ItemLT.TabIndex = 30;
            this.ItemLT.Text = "ロングタイマ";
            this.ItemLT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RangeST
            // 
            this.RangeST.BackColor = System.Drawing.Color.Yellow;
            this.RangeST.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RangeST.Location = new System.Drawing.Point(279, 369);
            this.RangeST.Name = "RangeST";
            this.RangeST.Size = new System.Drawing.Size(112, 20);
            this.RangeST.TabIndex = 35;
            this.RangeST.Text = "0～99";
            this.RangeST.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SymbolST
            // 
            this.SymbolST.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.SymbolST.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolST.Location = new System.Drawing.Point(219, 369);
            this.SymbolST.Name = "SymbolST";
            this.SymbolST.Size = new System.Drawing.Size(61, 20);
            this.SymbolST.TabIndex = 34;
            this.SymbolST.Text = "ST";
            this.SymbolST.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemST
            // 
            this.ItemST.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.ItemST.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemST.Location = new System.Drawing.Point(20, 369);
            this.ItemST.Name = "ItemST";
            this.ItemST.Size = new System.Drawing.Size(200, 20);
            this.ItemST.TabIndex = 33;
            this.ItemST.Text = "積算タイマ(現在値)";
            this.ItemST.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RangeLST
            // 
            this.RangeLST.BackColor = System.Drawing.Color.Yellow;
            this.RangeLST.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RangeLST.Location = new System.Drawing.Point(279, 388);
            this.RangeLST.Name = "RangeLST";
            this.RangeLST.Size = new System.Drawing.Size(112, 20);
            this.RangeLST.TabIndex = 38;
            this.RangeLST.Text = "0～99";
            this.RangeLST.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SymbolLST
            // 
            this.SymbolLST.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.SymbolLST.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolLST.Location = new System.Drawing.Point(219, 388);
            this.SymbolLST.Name = "SymbolLST";
            this.SymbolLST.Size = new System.Drawing.Size(61, 20);
            this.SymbolLST.TabIndex = 37;
            this.SymbolLST.Text = "LST";
            this.SymbolLST.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemLST
            // 
            this.ItemLST.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.ItemLST.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemLST.Location = new System.Drawing.Point(20, 388);
            this.ItemLST.Name = "ItemLST";
            this.ItemLST.Size = new System.Drawing.Size(200, 20);
            this.ItemLST.TabIndex = 36;
            this.ItemLST.Text = "ロング積算タイマ";
            this.ItemLST.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Valid
            // 
            this.Valid.BackColor = System.Drawing.Color.Yellow;
            this.Valid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Valid.Location = new System.Drawing.Point(129, 540);
            this.Valid.Name = "Valid";
            this.Valid.Size = new System.Drawing.Size(17, 17);
            this.Valid.TabIndex = 57;
            this.Valid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Mixed
            // 
            this.Mixed.BackColor = System.Drawing.Color.YellowGreen;
            this.Mixed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Mixed.Location = new System.Drawing.Point(204, 540);
            this.Mixed.Name = "Mixed";
            this.Mixed.Size = new System.Drawing.Size(17, 17);
            this.Mixed.TabIndex = 58;
            this.Mixed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Invalid
            // 
            this.Invalid.BackColor = System.Drawing.Color.Green;
            this.Invalid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Invalid.Location = new System.Drawing.Point(277, 540);
            this.Invalid.Name = "Invalid";
            this.Invalid.Size = new System.Drawing.Size(17, 17);
            this.Invalid.TabIndex = 59;
            this.Invalid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RangeC
            // 
            this.RangeC.BackColor = System.Drawing.Color.Yellow;
            this.RangeC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RangeC.Location = new System.Drawing.Point(279, 407);
            this.RangeC.Name = "RangeC";
            this.RangeC.Size = new System.Drawing.Size(112, 20);
            this.RangeC.TabIndex = 41;
            this.RangeC.Text = "0～99";
            this.RangeC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SymbolC
            // 
            this.SymbolC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.SymbolC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolC.Location = new System.Drawing.Point(219, 407);
            this.SymbolC.Name = "SymbolC";
            this.SymbolC.Size = new System.Drawing.Size(61, 20);
            this.SymbolC.TabIndex = 40;
            this.SymbolC.Text = "C";
            this.SymbolC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemC
            // 
            this.ItemC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.ItemC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemC.Location = new System.Drawing.Point(20, 407);
            this.ItemC.Name = "ItemC";
            this.ItemC.Size = new System.Drawing.Size(200, 20);
            this.ItemC.TabIndex = 39;
            this.ItemC.Text = "カウンタ(現在値)";
            this.ItemC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RangeLC
            // 
            this.RangeLC.BackColor = System.Drawing.Color.Yellow;
            this.RangeLC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RangeLC.Location = new System.Drawing.Point(279, 426);
            this.RangeLC.Name = "RangeLC";
            this.RangeLC.Size = new System.Drawing.Size(112, 20);
            this.RangeLC.TabIndex = 44;
            this.RangeLC.Text = "0～99";
            this.RangeLC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SymbolLC
            // 
            this.SymbolLC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.SymbolLC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolLC.Location = new System.Drawing.Point(219, 426);
            this.SymbolLC.Name = "SymbolLC";
            this.SymbolLC.Size = new System.Drawing.Size(61, 20);
            this.SymbolLC.TabIndex = 43;
            this.SymbolLC.Text = "LC";
            this.SymbolLC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemLC
            // 
            this.ItemLC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.ItemLC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemLC.Location = new System.Drawing.Point(20, 426);
            this.ItemLC.Name = "ItemLC";
            this.ItemLC.Size = new System.Drawing.Size(200, 20);
            this.ItemLC.TabIndex = 42;
            this.ItemLC.Text = "ロングカウンタ(現在値)";
            this.ItemLC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RangeD
            // 
            this.RangeD.BackColor = System.Drawing.Color.Yellow;
            this.RangeD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RangeD.Location = new System.Drawing.Point(279, 445);
            this.RangeD.Name = "RangeD";
            this.RangeD.Size = new System.Drawing.Size(112, 20);
            this.RangeD.TabIndex = 47;
            this.RangeD.Text = "0～99";
            this.RangeD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SymbolD
            // 
            this.SymbolD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.SymbolD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolD.Location = new System.Drawing.Point(219, 445);
            this.SymbolD.Name = "SymbolD";
            this.SymbolD.Size = new System.Drawing.Size(61, 20);
            this.SymbolD.TabIndex = 46;
            this.SymbolD.Text = "D";
            this.SymbolD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemD
            // 
            this.ItemD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.ItemD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemD.Location = new System.Drawing.Point(20, 445);
            this.ItemD.Name = "ItemD";
            this.ItemD.Size = new System.Drawing.Size(200, 20);
            this.ItemD.TabIndex = 45;
            this.ItemD.Text = "データレジスタ";
            this.ItemD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RangeW
            // 
            this.RangeW.BackColor = System.Drawing.Color.Yellow;
            this.RangeW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RangeW.Location = new System.Drawing.Point(279, 464);
            this.RangeW.Name = "RangeW";
            this.RangeW.Size = new System.Drawing.Size(112, 20);
            this.RangeW.TabIndex = 50;
            this.RangeW.Text = "0～99";
            this.RangeW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SymbolW
            // 
            this.SymbolW.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.SymbolW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolW.Location = new System.Drawing.Point(219, 464);
            this.SymbolW.Name = "SymbolW";
            this.SymbolW.Size = new System.Drawing.Size(61, 20);
            this.SymbolW.TabIndex = 49;
            this.SymbolW.Text = "W";
            this.SymbolW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemW
            // 
            this.ItemW.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.ItemW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemW.Location = new System.Drawing.Point(20, 464);
            this.ItemW.Name = "ItemW";
            this.ItemW.Size = new System.Drawing.Size(200, 20);
            this.ItemW.TabIndex = 48;
            this.ItemW.Text = "リンクレジスタ";
            this.ItemW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RangeSW
            // 
            this.RangeSW.BackColor = System.Drawing.Color.Yellow;
            this.RangeSW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RangeSW.Location = new System.Drawing.Point(279, 483);
            this.RangeSW.Name = "RangeSW";
            this.RangeSW.Size = new System.Drawing.Size(112, 20);
            this.RangeSW.TabIndex = 53;
            this.RangeSW.Text = "0～99";
            this.RangeSW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SymbolSW
            // 
            this.SymbolSW.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.SymbolSW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolSW.Location = new System.Drawing.Point(219, 483);
            this.SymbolSW.Name = "SymbolSW";
            this.SymbolSW.Size = new System.Drawing.Size(61, 20);
            this.SymbolSW.TabIndex = 52;
            this.SymbolSW.Text = "SW";
            this.SymbolSW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemSW
            // 
            this.ItemSW.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.ItemSW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemSW.Location = new System.Drawing.Point(20, 483);
            this.ItemSW.Name = "ItemSW";
            this.ItemSW.Size = new System.Drawing.Size(200, 20);
            this.ItemSW.TabIndex = 51;
            this.ItemSW.Text = "リンク特殊レジスタ";
            this.ItemSW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RangeL
            // 
            this.RangeL.BackColor = System.Drawing.Color.Yellow;
            this.RangeL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RangeL.Location = new System.Drawing.Point(279, 502);
            this.RangeL.Name = "RangeL";
            this.RangeL.Size = new System.Drawing.Size(112, 20);
            this.RangeL.TabIndex = 56;
            this.RangeL.Text = "0～99";
            this.RangeL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SymbolL
            // 
            this.SymbolL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.SymbolL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolL.Location = new System.Drawing.Point(219, 502);
            this.SymbolL.Name = "SymbolL";
            this.SymbolL.Size = new System.Drawing.Size(61, 20);
            this.SymbolL.TabIndex = 55;
            this.SymbolL.Text = "L";
            this.SymbolL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemL
            // 
            this.ItemL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.ItemL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemL.Location = new System.Drawing.Point(20, 502);
            this.ItemL.Name = "ItemL";
            this.ItemL.Size = new System.Drawing.Size(200, 20);
            this.ItemL.TabIndex = 54;
            this.ItemL.Text = "ラッチリレー";
            this.ItemL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Usage
            // 
            this.Usage.AutoSize = true;
            this.Usage.Location = new System.Drawing.Point(75, 542);
            this.Usage.Name = "Usage";
            this.Usage.Size = new System.Drawing.Size(29, 12);
            this.Usage.TabIndex = 61;
            this.Usage.Text = "凡例";
            // 
            // ValidText
            // 
            this.ValidText.AutoSize = true;
            this.ValidText.Location = new System.Drawing.Point(149, 542);
            this.ValidText.Name = "ValidText";
            this.ValidText.Size = new System.Drawing.Size(29, 12);
            this.ValidText.TabIndex = 62;
            this.ValidText.Text = "有効";
            // 
            // MixedText
            // 
            this.MixedText.AutoSize = true;
            this.MixedText.Location = new System.Drawing.Point(224, 542);
            this.MixedText.Name = "MixedText";
            this.MixedText.Size = new System.Drawing.Size(29, 12);
            this.MixedText.TabIndex = 63;
            this.MixedText.Text = "混在";
            // 
            // InvalidText
            // 
            this.InvalidText.AutoSize = true;
            this.InvalidText.Location = new System.Drawing.Point(297, 542);
            this.InvalidText.Name = "InvalidText";
            this.InvalidText.Size = new System.Drawing.Size(29, 12);
            this.InvalidText.TabIndex = 64;
            this.InvalidText.Text = "無効";
            // 
            // Info
            // 
            this.Info.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Info.ForeColor = System.Drawing.Color.Blue;
            this.Info.Location = new System.Drawing.Point(54, 10);
            this.Info.Name = "Info";
            this.Info.Size = new System.Drawing.Size(282, 24);
            this.Info.TabIndex = 67;
            this.Info.Text = "高速領域の含まれる最終デバイスです";
            // 
            // IconLabel
            // 
            this.IconLabel.ImageKey = "CPU_DeviceLabel.bmp";
            this.IconLabel.ImageList = this.ImageList;
            this.IconLabel.Location = new System.Drawing.Point(22, 6);
            this.IconLabel.Name = "IconLabel";
            this.IconLabel.Size = new System.Drawing.Size(22, 22);
            this.IconLabel.TabIndex = 68;
            // 
            // ImageList
            // 
            this.ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
            this.ImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.ImageList.Images.SetKeyName(0, "Status_Default.bmp");
            this.ImageList.Images.SetKeyName(1, "Status_Changed.bmp");
            this.ImageList.Images.SetKeyName(2, "Status_Error.bmp");
            this.ImageList.Images.SetKeyName(3, "CPU_Name.bmp");
            this.ImageList.Images.SetKeyName(4, "CPU_Behavior.bmp");
            this.ImageList.Images.SetKeyName(5, "CPU_Interrupt.bmp");
            this.ImageList.Images.SetKeyName(6, "CPU_ScanTime.bmp");
            this.ImageList.Images.SetKeyName(7, "CPU_File.bmp");
            this.ImageList.Images.SetKeyName(8, "CPU_DeviceLabel.bmp");
            this.ImageList.Images.SetKeyName(9, "CPU_Ras.bmp");
            this.ImageList.Images.SetKeyName(10, "CPU_Program.bmp");
            this.ImageList.Images.SetKeyName(11, "Network_Essential.bmp");
            this.ImageList.Images.SetKeyName(12, "Network_Base.bmp");
            this.ImageList.Images.SetKeyName(13, "Network_Apply.bmp");
            this.ImageList.Images.SetKeyName(14, "IntelliParameter.ico");
            this.ImageList.Images.SetKeyName(15, "RoutingParameter.bmp");
            this.ImageList.Images.SetKeyName(16, "IOParameter.bmp");
            this.ImageList.Images.SetKeyName(17, "MultiCpuParameter.bmp");
            this.ImageList.Images.SetKeyName(18, "SystemParameter_Base.bmp");
            this.ImageList.Images.SetKeyName(19, "SystemParameter_IO.bmp");
            this.ImageList.Images.SetKeyName(20, "SystemParameter_EmptySlotNum.bmp");
            this.ImageList.Images.SetKeyName(21, "SystemParameter_MultiCPU.bmp");
            this.ImageList.Images.SetKeyName(22, "SystemParameter_Synchro.bmp");
            this.ImageList.Images.SetKeyName(23, "boot.bmp");
            this.ImageList.Images.SetKeyName(24, "file_data.bmp");
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(19, 68);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(371, 1);
            this.pictureBox1.TabIndex = 70;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Location = new System.Drawing.Point(20, 533);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(369, 34);
            this.pictureBox2.TabIndex = 71;
            this.pictureBox2.TabStop = false;
            // 
            // LatchValidRangeGraphDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 617);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.IconLabel);
            this.Controls.Add(this.Info);
            this.Controls.Add(this.InvalidText);
            this.Controls.Add(this.MixedText);
            this.Controls.Add(this.ValidText);
            this.Controls.Add(this.Usage);
            this.Controls.Add(this.RangeL);
            this.Controls.Add(this.SymbolL);
            this.Controls.Add(this.ItemL);
            this.Controls.Add(this.RangeSW);
            this.Controls.Add(this.SymbolSW);
            this.Controls.Add(this.ItemSW);
            this.Controls.Add(this.RangeW);
            this.Controls.Add(this.SymbolW);
            this.Controls.Add(this.ItemW);
            this.Controls.Add(this.RangeD);
            this.Controls.Add(this.SymbolD);
            this.Controls.Add(this.ItemD);
            this.Controls.Add(this.RangeLC);
            this.Controls.Add(this.SymbolLC);
            this.Controls.Add(this.ItemLC);
            this.Controls.Add(this.RangeC);
            this.Controls.Add(this.SymbolC);
            this.Controls.Add(this.ItemC);
            this.Controls.Add(this.Invalid);
            this.Controls.Add(this.Mixed);
            this.Controls.Add(this.Valid);
            this.Controls.Add(this.RangeLST);
            this.Controls.Add(this.SymbolLST);
            this.Controls.Add(this.ItemLST);
            this.Controls.Add(this.RangeST);
            this.Controls.Add(this.SymbolST);
            this.Controls.Add(this.ItemST);
            this.Controls.Add(this.RangeLT);
            this.Controls.Add(this.SymbolLT);
            this.Controls.Add(this.ItemLT);
            this.Controls.Add(this.RangeT);
            this.Controls.Add(this.SymbolT);
            this.Controls.Add(this.ItemT);
            this.Controls.Add(this.RangeLCSLCC);
            this.Controls.Add(this.SymbolLCSLCC);
            this.Controls.Add(this.ItemLCSLCC);
            this.Controls.Add(this.RangeCSCC);
            this.Controls.Add(this.SymbolCSCC);
            this.Controls.Add(this.ItemCSCC);
            this.Controls.Add(this.RangeSTSSTC);
            this.Controls.Add(this.SymbolSTSSTC);
            this.Controls.Add(this.ItemSTSSTC);
            this.Controls.Add(this.RangeTSTC);
            this.Controls.Add(this.SymbolTSTC);
            this.Controls.Add(this.ItemTSTC);
            this.Controls.Add(this.RangeS);
            this.Controls.Add(this.SymbolS);
            this.Controls.Add(this.ItemS);
            this.Controls.Add(this.RangeV);
            this.Controls.Add(this.SymbolV);
            this.Controls.Add(this.ItemV);
            this.Controls.Add(this.RangeF);
            this.Controls.Add(this.SymbolF);
            this.Controls.Add(this.ItemF);
            this.Controls.Add(this.RangeSB);
            this.Controls.Add(this.SymbolSB);
            this.Controls.Add(this.ItemSB);
            this.Controls.Add(this.RangeB);
            this.Controls.Add(this.SymbolB);
            this.Controls.Add(this.ItemB);
            this.Controls.Add(this.RangeM);
            this.Controls.Add(this.SymbolM);
            this.Controls.Add(this.ItemM);
            this.Controls.Add(this.RangeY);
            this.Controls.Add(this.SymbolY);
            this.Controls.Add(this.ItemY);
            this.Controls.Add(this.Item);
            this.Controls.Add(this.RangeX);
            this.Controls.Add(this.SymbolX);
            this.Controls.Add(this.ItemX);
            this.Controls.Add(this.LastValidDevName);
            this.Controls.Add(this.Range);
            this.Controls.Add(this.Symbol);
            this.Controls.Add(this.LastValidDevValue);
            this.Controls.Add(this.pictureBox2);
            this.Name = "LatchValidRangeGraphDialog";
            this.Text = "ラッチ間隔設定の有効範囲";
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            this.Controls.SetChildIndex(this.LastValidDevValue, 0);
            this.Controls.SetChildIndex(this.Symbol, 0);
            this.Controls.SetChildIndex(this.Range, 0);
            this.Controls.SetChildIndex(this.LastValidDevName, 0);
            this.Controls.SetChildIndex(this.ItemX, 0);
            this.Controls.SetChildIndex(this.SymbolX, 0);
            this.Controls.SetChildIndex(this.RangeX, 0);
            this.Controls.SetChildIndex(this.Item, 0);
            this.Controls.SetChildIndex(this.CloseButton, 0);
            this.Controls.SetChildIndex(this.ItemY, 0);
            this.Controls.SetChildIndex(this.SymbolY, 0);
            this.Controls.SetChildIndex(this.RangeY, 0);
            this.Controls.SetChildIndex(this.ItemM, 0);
            this.Controls.SetChildIndex(this.SymbolM, 0);
            this.Controls.SetChildIndex(this.RangeM, 0);
            this.Controls.SetChildIndex(this.ItemB, 0);
            this.Controls.SetChildIndex(this.SymbolB, 0);
            this.Controls.SetChildIndex(this.RangeB, 0);
            this.Controls.SetChildIndex(this.ItemSB, 0);
            this.Controls.SetChildIndex(this.SymbolSB, 0);
            this.Controls.SetChildIndex(this.RangeSB, 0);
            this.Controls.SetChildIndex(this.ItemF, 0);
            this.Controls.SetChildIndex(this.SymbolF, 0);
            this.Controls.SetChildIndex(this.RangeF, 0);
            this.Controls.SetChildIndex(this.ItemV, 0);
            this.Controls.SetChildIndex(this.SymbolV, 0);
            this.Controls.SetChildIndex(this.RangeV, 0);
            this.Controls.SetChildIndex(this.ItemS, 0);
            this.Controls.SetChildIndex(this.SymbolS, 0);
            this.Controls.SetChildIndex(this.RangeS, 0);
            this.Controls.SetChildIndex(this.ItemTSTC, 0);
            this.Controls.SetChildIndex(this.SymbolTSTC, 0);
            this.Controls.SetChildIndex(this.RangeTSTC, 0);
            this.Controls.SetChildIndex(this.ItemSTSSTC, 0);
            this.Controls.SetChildIndex(this.SymbolSTSSTC, 0);
            this.Controls.SetChildIndex(this.RangeSTSSTC, 0);
            this.Controls.SetChildIndex(this.ItemCSCC, 0);
            this.Controls.SetChildIndex(this.SymbolCSCC, 0);
            this.Controls.SetChildIndex(this.RangeCSCC, 0);
            this.Controls.SetChildIndex(this.ItemLCSLCC, 0);
            this.Controls.SetChildIndex(this.SymbolLCSLCC, 0);
            this.Controls.SetChildIndex(this.RangeLCSLCC, 0);
            this.Controls.SetChildIndex(this.ItemT, 0);
            this.Controls.SetChildIndex(this.SymbolT, 0);
            this.Controls.SetChildIndex(this.RangeT, 0);
            this.Controls.SetChildIndex(this.ItemLT, 0);
            this.Controls.SetChildIndex(this.SymbolLT, 0);
            this.Controls.SetChildIndex(this.RangeLT, 0);
            this.Controls.SetChildIndex(this.ItemST, 0);
            this.Controls.SetChildIndex(this.SymbolST, 0);
            this.Controls.SetChildIndex(this.RangeST, 0);
            this.Controls.SetChildIndex(this.ItemLST, 0);
            this.Controls.SetChildIndex(this.SymbolLST, 0);
            this.Controls.SetChildIndex(this.RangeLST, 0);
            this.Controls.SetChildIndex(this.Valid, 0);
            this.Controls.SetChildIndex(this.Mixed, 0);
            this.Controls.SetChildIndex(this.Invalid, 0);
            this.Controls.SetChildIndex(this.ItemC, 0);
            this.Controls.SetChildIndex(this.SymbolC, 0);
            this.Controls.SetChildIndex(this.RangeC, 0);
            this.Controls.SetChildIndex(this.ItemLC, 0);
            this.Controls.SetChildIndex(this.SymbolLC, 0);
            this.Controls.SetChildIndex(this.RangeLC, 0);
            this.Controls.SetChildIndex(this.ItemD, 0);
            this.Controls.SetChildIndex(this.SymbolD, 0);
            this.Controls.SetChildIndex(this.RangeD, 0);
            this.Controls.SetChildIndex(this.ItemW, 0);
            this.Controls.SetChildIndex(this.SymbolW, 0);
            this.Controls.SetChildIndex(this.RangeW, 0);
            this.Controls.SetChildIndex(this.ItemSW, 0);
            this.Controls.SetChildIndex(this.SymbolSW, 0);
            this.Controls.SetChildIndex(this.RangeSW, 0);
            this.Controls.SetChildIndex(this.ItemL, 0);
            this.Controls.SetChildIndex(this.SymbolL, 0);
            this.Controls.SetChildIndex(this.RangeL, 0);
            this.Controls.SetChildIndex(this.Usage, 0);
            this.Controls.SetChildIndex(this.ValidText, 0);
            this.Controls.SetChildIndex(this.MixedText, 0);
            this.Controls.SetChildIndex(this.InvalidText, 0);
            this.Controls.SetChildIndex(this.Info, 0);
            this.Controls.SetChildIndex(this.IconLabel, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LastValidDevName;
        private System.Windows.Forms.Label LastValidDevValue;
        private System.Windows.Forms.Label Item;
        private System.Windows.Forms.Label Symbol;
        private System.Windows.Forms.Label Range;
        private System.Windows.Forms.Label ItemX;
        private System.Windows.Forms.Label SymbolX;
        private System.Windows.Forms.Label RangeX;
        private System.Windows.Forms.Label RangeY;
        private System.Windows.Forms.Label SymbolY;
        private System.Windows.Forms.Label ItemY;
        private System.Windows.Forms.Label RangeM;
        private System.Windows.Forms.Label SymbolM;
        private System.Windows.Forms.Label ItemM;
        private System.Windows.Forms.Label RangeB;
        private System.Windows.Forms.Label SymbolB;
        private System.Windows.Forms.Label ItemB;
        private System.Windows.Forms.Label RangeSB;
        private System.Windows.Forms.Label SymbolSB;
        private System.Windows.Forms.Label ItemSB;
        private System.Windows.Forms.Label RangeF;
        private System.Windows.Forms.Label SymbolF;
        private System.Windows.Forms.Label ItemF;
        private System.Windows.Forms.Label RangeV;
        private System.Windows.Forms.Label SymbolV;
        private System.Windows.Forms.Label ItemV;
        private System.Windows.Forms.Label RangeS;
        private System.Windows.Forms.Label SymbolS;
        private System.Windows.Forms.Label ItemS;
        private System.Windows.Forms.Label RangeTSTC;
        private System.Windows.Forms.Label SymbolTSTC;
        private System.Windows.Forms.Label ItemTSTC;
        private System.Windows.Forms.Label RangeSTSSTC;
        private System.Windows.Forms.Label SymbolSTSSTC;
        private System.Windows.Forms.Label ItemSTSSTC;
        private System.Windows.Forms.Label RangeCSCC;
        private System.Windows.Forms.Label SymbolCSCC;
        private System.Windows.Forms.Label ItemCSCC;
        private System.Windows.Forms.Label RangeLCSLCC;
        private System.Windows.Forms.Label SymbolLCSLCC;
        private System.Windows.Forms.Label ItemLCSLCC;
        private System.Windows.Forms.Label RangeT;
        private System.Windows.Forms.Label SymbolT;
        private System.Windows.Forms.Label ItemT;
        private System.Windows.Forms.Label RangeLT;
        private System.Windows.Forms.Label SymbolLT;
        private System.Windows.Forms.Label ItemLT;
        private System.Windows.Forms.Label RangeST;
        private System.Windows.Forms.Label SymbolST;
        private System.Windows.Forms.Label ItemST;
        private System.Windows.Forms.Label RangeLST;
        private System.Windows.Forms.Label SymbolLST;
        private System.Windows.Forms.Label ItemLST;
        private System.Windows.Forms.Label Valid;
        private System.Windows.Forms.Label Mixed;
        private System.Windows.Forms.Label Invalid;
        private System.Windows.Forms.Label RangeC;
        private System.Windows.Forms.Label SymbolC;
        private System.Windows.Forms.Label ItemC;
        private System.Windows.Forms.Label RangeLC;
        private System.Windows.Forms.Label SymbolLC;
        private System.Windows.Forms.Label ItemLC;
        private System.Windows.Forms.Label RangeD;
        private System.Windows.Forms.Label SymbolD;
        private System.Windows.Forms.Label ItemD;
        private System.Windows.Forms.Label RangeW;
        private System.Windows.Forms.Label SymbolW;
        private System.Windows.Forms.Label ItemW;
        private System.Windows.Forms.Label RangeSW;
        private System.Windows.Forms.Label SymbolSW;
        private System.Windows.Forms.Label ItemSW;
        private System.Windows.Forms.Label RangeL;
        private System.Windows.Forms.Label SymbolL;
        private System.Windows.Forms.Label ItemL;
        private System.Windows.Forms.Label Usage;
        private System.Windows.Forms.Label ValidText;
        private System.Windows.Forms.Label MixedText;
        private System.Windows.Forms.Label InvalidText;
        private System.Windows.Forms.Label Info;
        private System.Windows.Forms.Label IconLabel;
        private System.Windows.Forms.ImageList ImageList;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
    }
}
