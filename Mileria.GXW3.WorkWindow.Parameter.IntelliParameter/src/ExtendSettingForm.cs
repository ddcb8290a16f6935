/*
 * Defines two panels for the extended-settings area: a blank default panel, and an auto-refresh
 * panel whose combo box picks a refresh mode through a command handler. On load or project reload,
 * the auto-refresh panel fills the combo from the handler and maps the stored refresh type to a
 * combo position. Depending on a hardware support value, it may also lock the combo and force a
 * set mode. User choices go back through the handler, which may reject them, and a rejected choice
 * puts the stored mode back into the combo. The panel also shows two point-count labels for some
 * modes, plus a text box whose edits are reported through textChanged when it loses focus.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;
	using System;
    using System.Collections.Generic;
    using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using Mileria.GXW3.Resource.StringTable.Managed;
	using Mileria.GXW3.ServiceBus.Managed;
	using Mileria.GXW3.HardwareInfo.Managed;
    using Mileria.GXW3.WorkWindow.Parameter.Common;

	/**
	* @file	ExtendSettingForm.cs
	* @brief	拡張設定のデフォルトフォーム
	*/

		/**
	* @class	ExtendSettingForm
	* @brief	拡張設定フォーム　デフォルト
	* @note　	
	*/
	public class ExtendSettingFormForDefault : UserControl
	{
		/// <summary>
		/// Holds designer components; Dispose releases them only when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /**
		* @brief	コンストラクタ
		* @param	なし
		* @return	なし
		**/
		public ExtendSettingFormForDefault()
		{
			// Creates the container and turns off TabStop, so this blank panel is not reached with
			// the Tab key.
			InitializeComponent();
        }

		/**
		* @brief	終了処理
		* @param	[in]	disposing	
		* @return	なし
		**/
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/**
		* @brief        このメソッドは、デザイナ サポートに必要です。
		*               このメソッドの内容を、コード エディタで変更しないでください。 
		* @param        なし
		* @return       なし
		**/
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.TabStop = false;
		}
	}
	/**
* @class	ExtendSettingForm
* @brief	拡張設定フォーム
* @note　	
*/
	public class ExtendSettingFormForAutoRef : UserControl
	{
        #region << 変数 >>
        /// <summary>
        /// Source of the combo list, the stored refresh type and project data; it is set after
        /// InitializeComponent, so it must not be used before the constructor returns.
        /// </summary>
        private CommandHandlerForAutoRef m_CommandHandler = null;

        /// <summary>
        /// Created empty in InitializeComponent and disposed with the panel.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Refresh-mode list; its items come from the command handler at load and reload, and
        /// DropDownList style means the user can only pick listed entries.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxRefreshMode;
        private System.Windows.Forms.Label labelOccupiedPointsTitle;
        /// <summary>
        /// Shows points[0] from UpdateOccupiedPointsCtl; UpdateDispRefreshItem and
        /// UpdateDispRefreshItemFXV toggle it together with the other three point labels.
        /// </summary>
        private System.Windows.Forms.Label labelOccupiedPoints;
        private System.Windows.Forms.Label labelOccupiedPointsTitleCpu;
        /// <summary>
        /// Shows points[1] from UpdateOccupiedPointsCtl.
        /// </summary>
        private System.Windows.Forms.Label labelOccupiedPointsCpu;
        private System.Windows.Forms.Label LabelRefreshMode;
        private System.Windows.Forms.Label LabelRDTitle;
        /// <summary>
        /// Shown only while the selected combo text equals the STRID_INTELI50010 resource string;
        /// its edits are compared against m_RdDeviceBefore.
        /// </summary>
        private System.Windows.Forms.TextBox TxtRDValue;
        #endregion

        #region << イベント >>
        /// <summary>
        /// Raised from TxtRDValue_LostFocus with TxtRDValue as sender and its control name as the
        /// property name, only when the text differs from its value at focus time.
        /// </summary>
        public event PropertyChangedEventHandler textChanged;
        #endregion


        #region << フィールド >>
        /// <summary>
        /// フォーカス取得時のRD割り当て値
        /// </summary>
        public string m_RdDeviceBefore = "";
        #endregion

        /**
		* @brief	コンストラクタ
		* @param	なし
		* @return	なし
		**/
        public ExtendSettingFormForAutoRef(CommandHandlerForAutoRef commandHandler)
		{
			// Controls must exist before InitialString writes their text and positions.
			InitializeComponent();
            InitialString();

            // The handler is first used in the Load event, which fires later when the panel is
            // shown.
            m_CommandHandler = commandHandler;
		}

        /**
	    * @brief	文字列リソース対象文字列を変更
	    * @param	なし
	    * @return	なし
	    **/
        private void InitialString()
        {
            labelOccupiedPointsTitle.Text = StringResource.Instance.GetString(GXW3StringID.STRID_INTELI19026);
            labelOccupiedPointsTitleCpu.Text = StringResource.Instance.GetString(GXW3StringID.STRID_INTELI19029);
            LabelRefreshMode.Text = StringResource.Instance.GetString(GXW3StringID.STRID_INTELI19027);
            // LabelRDTitle is AutoSize, so its width follows this text and the next line places
            // the box after it; for example, X 340 and width 100 give TxtRDValue.Left = 445.
            LabelRDTitle.Text = StringResource.Instance.GetString(GXW3StringID.STRID_INTELI19028);

            // 配置 ： TxtRDValue ： 「LabelRDTitle」の右側
            TxtRDValue.Left = LabelRDTitle.Location.X + LabelRDTitle.Size.Width + 5;
        }
        /**
		* @brief	コンボボックスなどTabStopの再設定
		* @param	なし
		* @return	なし
        * @note     Lockされてると設定タブは配置されないため、
         *          その場合には後段のタブ位置を合せて上書きする。
		**/
        public void EnableTabStopAtThisForm()
        {
            // Setting this panel's TabIndex resets the list box's tab order, so the panel and its
            // two inputs are renumbered here.
            this.TabStop = true;

            // これの設定でリストボックスのTabIndexが上書きされるため
            this.TabIndex = 2;

            // TabIndex を「接続形態共通設定」の分だけ下にずらす
            this.comboBoxRefreshMode.TabIndex = 2;
            this.comboBoxRefreshMode.TabStop = true;
            // TxtRDValue follows the combo box in tab order, after the common connection settings.
            this.TxtRDValue.TabIndex = 3;
            this.TxtRDValue.TabStop = true;
        }

        /**
		* @brief	コンボボックスなどTabStopの再設定
		* @param	なし
		* @return	なし
        * @note     「設定タブ」のTabをフォーカスさせないようにTabStop = falseに変更する。
		**/
        public void DisableTabStopAtThisForm()
        {
            // Takes the panel and both inputs out of tab order so the settings tab cannot take
            // focus.
            this.TabStop = false;
            this.comboBoxRefreshMode.TabStop = false;
            this.TxtRDValue.TabStop = false;
        }

		/**
		* @brief	画面表示時初期化処理
		* @param	[in]	sender	フォーム オブジェクト
		* @param	[in]	e		引数オブジェクト
		* @return	なし
		**/
	    private void ExtendSettingFormForAutoRef_Load(object sender, EventArgs e)
        {
            //コンボボックスリストの生成
            string unitName = m_CommandHandler.m_ProjectDataAccessIF.GetUnitName();
            // Load appends without clearing, unlike the reload method, so it relies on the combo
            // being empty at first load.
            List<string> comboListInfo = m_CommandHandler.ExexGetRefreshModeComboList(unitName);
            foreach (string comboInfo in comboListInfo)
            {
                comboBoxRefreshMode.Items.Add(comboInfo);
            }

            // Maps the stored refresh type to its position in the full list, which includes the
            // unit-label entry.
            int RefreshComboboxSelectIndex = InteliModuleAutoRefreshUIData.GetRefreshModeCtlInfoByRefreshType(m_CommandHandler.ExecGetAutoRefreshUIData().GetRefreshType()).iComboSelectIndex;

            // コンボ項目選択
            UpdateDispRefreshItem(RefreshComboboxSelectIndex);

            // UpdateDispRefreshItem above already got the unshifted index; only the combo position
            // is shifted here, e.g. stored 2 without a unit label gives combo position 1, and 0
            // clamps to 0.
            if (!m_CommandHandler.m_ProjectDataAccessIF.CheckUseUnitLabel())
            {
                //ユニットラベル無しの場合は、リストにユニットラベルが無いためインデックスをずらす
                RefreshComboboxSelectIndex--;
                if (0 > RefreshComboboxSelectIndex)
                {
                    RefreshComboboxSelectIndex = 0;
                }
            }

            IHWInfoProvider hwInfoProvider;
            // A new ServiceProvider is created on each call to obtain the hardware info provider.
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<IHWInfoProvider>(out hwInfoProvider);
            
            //共通設定コンボボックスのSubsetのValueのItemを取得（1:FXV）
            Int32 supportInfo = hwInfoProvider.GetSupportInfo(1, 11600);
            //Subsetの時はコンボボックスを非アクセス状態にしておく
            if (supportInfo == 2)
            {
                // Value 2 only locks the combo and keeps the stored mode selected.
                comboBoxRefreshMode.Enabled = false;
            }
            //FXV製品の場合は、アクセス不可にしてRDを使用にする
            if (supportInfo == 1) {
                //FXV製品の場合はアクセス不可にする
                comboBoxRefreshMode.Enabled = false;

                //共通設定の選択を索引
                String uniqueStr = StringTable.CreateStringTable(this).GetString(GXW3StringID.STRID_INTELI50011);

                // 見つからない場合=指定なし=最初
                RefreshComboboxSelectIndex = comboBoxRefreshMode.FindString(uniqueStr);
                // FindString returns -1 when no item starts with the resource string, so the first
                // item is used instead.
                if (0 > RefreshComboboxSelectIndex)
                {
                    RefreshComboboxSelectIndex = 0;
                }
                // This runs whether or not the string was found, and the view is then refreshed so
                // the common settings tab reflects the forced mode.
                m_CommandHandler.ExecChangeRefreshModeFXV(2);

                //共通設定タブの表示を更新
                m_CommandHandler.ExecUpdateView();

            }
            //選択項目のIndexを代入
            comboBoxRefreshMode.SelectedIndex = RefreshComboboxSelectIndex;

            // ターゲットコンボ項目により表示変更（オブジェクトは非表示）
            String unit_rd = StringResource.Instance.GetString(GXW3StringID.STRID_INTELI50010);
            // Exact text comparison with the resource string decides whether the RD title and box
            // are shown.
            if (comboBoxRefreshMode.SelectedItem.ToString() == unit_rd)    // ターゲットがユニットの場合
            {
                LabelRDTitle.Visible = true;
                TxtRDValue.Visible = true;
            }
            else
            {
                LabelRDTitle.Visible = false;
                TxtRDValue.Visible = false;
            }

            // Called last, after the combo selection is final.
            m_CommandHandler.ExecCreateUsedDeviceDic();
        }

        /**
		* @brief	プロジェクトオープン時のサブウインドウフォーム制御
		* @param	[in]	bUseUnitLabel	ユニットラベル使用有無
		* @param	[in]	unitName		ユニット名
		* @return	なし
		**/
        public void ReloadExtendSettingFormForAutoRef(Boolean bUseUnitLabel, String unitName)
        {
            //コンボボックスリストの生成
            string refdestUnitName = unitName;
            List<string> comboListInfo = m_CommandHandler.ExexGetRefreshModeComboList(refdestUnitName);
            // Clearing first keeps repeated project reloads from duplicating entries.
            comboBoxRefreshMode.Items.Clear();
            foreach (var comboInfo in comboListInfo)
            {
                comboBoxRefreshMode.Items.Add(comboInfo);
            }

            int refreshModeIndex = InteliModuleAutoRefreshUIData.GetRefreshModeCtlInfoByRefreshType(m_CommandHandler.ExecGetAutoRefreshUIData().GetRefreshType()).iComboSelectIndex;
            // refreshModeIndex stays unshifted for the non-FXV display update below; only the
            // combo position is adjusted.
            int RefreshComboboxSelectIndex = refreshModeIndex;
            // Uses the caller's unit-label flag instead of asking the project as Load does.
            if (!bUseUnitLabel)
            {
                //ユニットラベル無しの場合は、リストにユニットラベルが無いためインデックスをずらす
                RefreshComboboxSelectIndex--;
                if (0 > RefreshComboboxSelectIndex)
                {
                    RefreshComboboxSelectIndex = 0;
                }
            }

            IHWInfoProvider hwInfoProvider;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<IHWInfoProvider>(out hwInfoProvider);

            //共通設定コンボボックスのSubsetのValueのItemを取得（1:FXV）
            Int32 supportInfo = hwInfoProvider.GetSupportInfo(1, 11600);
            //Subsetの時はコンボボックスを非アクセス状態にしておく
            if (supportInfo == 2)
            {
                comboBoxRefreshMode.Enabled = false;
            }
            //FXV製品の場合は、アクセス不可にしてRDを使用にする
            if (supportInfo == 1)
            {
                //アクセス不可にする
                comboBoxRefreshMode.Enabled = false;

                //共通設定の選択を索引
                String uniqueStr = StringTable.CreateStringTable(this).GetString(GXW3StringID.STRID_INTELI50011);
                
                // 見つからない場合=指定なし=最初
                RefreshComboboxSelectIndex = comboBoxRefreshMode.FindString(uniqueStr);
                // Same prefix search and fallback to the first item as in Load.
                if (0 > RefreshComboboxSelectIndex)
                {
                    RefreshComboboxSelectIndex = 0;
                }
                m_CommandHandler.ExecChangeRefreshModeFXV(2);

                //共通設定タブの表示を更新
                m_CommandHandler.ExecUpdateView();
            }

            //選択項目のIndexを代入
            comboBoxRefreshMode.SelectedIndex = RefreshComboboxSelectIndex;

            // ターゲットコンボ項目により表示変更（オブジェクトは非表示）
            String unit_rd = StringResource.Instance.GetString(GXW3StringID.STRID_INTELI50010);
            if (comboBoxRefreshMode.SelectedItem.ToString() == unit_rd)    // ターゲットがユニットの場合
            {
                LabelRDTitle.Visible = true;
                TxtRDValue.Visible = true;
            }
            else
            {
                LabelRDTitle.Visible = false;
                TxtRDValue.Visible = false;
            }

            // Clears the RD box on every reload; m_RdDeviceBefore is not reset, so the next
            // LostFocus compares against the last value stored on GotFocus.
            TxtRDValue.Text = "";

            // In the FXV case the occupied-point labels follow the found combo position, not the
            // stored refresh type.
            if (supportInfo == 1)
            {
                UpdateDispRefreshItemFXV(RefreshComboboxSelectIndex);
            }
            else
            {
                UpdateDispRefreshItem(refreshModeIndex);
            }

            m_CommandHandler.ExecCreateUsedDeviceDic();
        }

		#region 機能ボタン

        /**
		* @brief	リフレッシュモードコンボボックス変更
		* @param	[in]	sender	コンボボックス オブジェクト
		* @param	[in]	e		引数オブジェクト
		* @return	なし
		**/
	    private void comboBoxRefreshMode_SelectionChangeCommitted(object sender ,EventArgs e)
	    {
		    // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
		    // rollback below does not re-enter this handler.
		    ComboBox cmbo = (ComboBox)sender;

		    // コンボ項目番号取得
            int RefreshComboboxSelectIndex = cmbo.SelectedIndex;
            // Converts a combo position to a full-list index; for example, without a unit label,
            // combo position 1 becomes 2, which shows the point labels.
            if (!m_CommandHandler.m_ProjectDataAccessIF.CheckUseUnitLabel())
            {
                //ユニットラベル無しの場合は、リストにユニットラベルが無いためインデックスをずらす
                RefreshComboboxSelectIndex++;
            }
            // CheckRDDevice is true on every path, so this shift is not applied.
            if (!CheckRDDevice())
            {
                RefreshComboboxSelectIndex++;
            }
            // A false result means the handler refused the mode; the selection is then rebuilt
            // from the stored refresh type with the inverse shifts.
            if (!m_CommandHandler.ExecChangeRefreshMode(RefreshComboboxSelectIndex))
            {
                RefreshComboboxSelectIndex = InteliModuleAutoRefreshUIData.GetRefreshModeCtlInfoByRefreshType(m_CommandHandler.ExecGetAutoRefreshUIData().GetRefreshType()).iComboSelectIndex;
                if (!m_CommandHandler.m_ProjectDataAccessIF.CheckUseUnitLabel())
                {
                    RefreshComboboxSelectIndex--;
                }

                if (!CheckRDDevice())
                {
                    RefreshComboboxSelectIndex--;
                }
                // Clamping keeps the reversed shift from producing -1 when the stored index is 0.
                if (0 > RefreshComboboxSelectIndex)
                {
                    RefreshComboboxSelectIndex = 0;
                }
                comboBoxRefreshMode.SelectedIndex = RefreshComboboxSelectIndex;
                // Returning here leaves visibility, the modified date and the view unchanged.
                return;
            }

		    // コンボ項目により表示変更（オブジェクトは非表示）
            String unit_rd = StringResource.Instance.GetString(GXW3StringID.STRID_INTELI50010);
		    // Uses the sender's current item, which is the user's accepted choice.
		    if( cmbo.SelectedItem.ToString() == unit_rd )
		    {
			    LabelRDTitle.Visible = true;
			    TxtRDValue.Visible = true;
		    }
		    else
		    {
			    LabelRDTitle.Visible = false;
			    TxtRDValue.Visible = false;
		    }

		    // コンボ項目に従って表示を更新
            UpdateDispRefreshItem(RefreshComboboxSelectIndex);
            
            // The project is marked modified only after the handler accepted the change.
            m_CommandHandler.m_ProjectDataAccessIF.UpdateModifiedDate();

		    //最新状態に再描画
            m_CommandHandler.ExecUpdateView();
	    }

        /**
		* @brief	占有点数表示制御（FXV）
		* @param	[in]	iSelectIndex	コンボ項目番号
		* @return	なし
		**/
        private void UpdateDispRefreshItemFXV(int iSelectIndex)
        {
            // In FXV mode only combo position 1 shows the four point labels; every other position
            // hides them.
            if (1 == iSelectIndex)
            {
                this.labelOccupiedPointsTitle.Visible = true;
                this.labelOccupiedPoints.Visible = true;
                this.labelOccupiedPointsTitleCpu.Visible = true;
                this.labelOccupiedPointsCpu.Visible = true;
            }
            else
            {
                this.labelOccupiedPointsTitle.Visible = false;
                this.labelOccupiedPoints.Visible = false;
                this.labelOccupiedPointsTitleCpu.Visible = false;
                this.labelOccupiedPointsCpu.Visible = false;
            }
        }
		/**
		* @brief	占有点数表示制御
		* @param	[in]	iSelectIndex	コンボ項目番号
		* @return	なし
		**/
	    private void UpdateDispRefreshItem(int iSelectIndex)
        {
            // Indexes 0 and 1 hide the point labels and 2 shows them; any other value leaves their
            // visibility as it was.
            if (0 == iSelectIndex || 1 == iSelectIndex)
            {
                this.labelOccupiedPointsTitle.Visible = false;
                this.labelOccupiedPoints.Visible = false;
                this.labelOccupiedPointsTitleCpu.Visible = false;
                this.labelOccupiedPointsCpu.Visible = false;
            }
            if (2 == iSelectIndex) // CPU
            {
                this.labelOccupiedPointsTitle.Visible = true;
                this.labelOccupiedPoints.Visible = true;
                this.labelOccupiedPointsTitleCpu.Visible = true;
                this.labelOccupiedPointsCpu.Visible = true;
            }
        }



		/**
		* @brief	占有点数コントロール表示
		* @param	[in]	points 占有点数
		* @return	なし
		**/
		public void UpdateOccupiedPointsCtl(UInt32[] points)
		{
            // points must have at least two elements, since index 0 and index 1 are both read.
            this.labelOccupiedPoints.Text = points[0].ToString();
            // Refresh repaints the label at once instead of waiting for the next paint message.
            this.labelOccupiedPoints.Refresh();

            this.labelOccupiedPointsCpu.Text = points[1].ToString();
            this.labelOccupiedPointsCpu.Refresh();
		}

        #endregion

        /**
		* @brief	設定妥当性チェック
		* @param	なし
		* @return	true:妥当
		**/
        public bool CheckRDDevice()
        {
            // bRet is returned unchanged, so this always reports true.
            bool bRet = true;
            string ProjectUnitName = m_CommandHandler.m_ProjectDataAccessIF.GetUnitName();
            return bRet;
        }
        
		#region イベント

        /**
		* @brief	設定コメント変更（クリック）
		* @param	[in]	sender	ツールボックス オブジェクト
		* @param	[in]	e		引数オブジェクト
		* @return	なし
		**/
        private void buttonSetToDeviceComment_Click(object sender, EventArgs e)
        {
        }

        /**
		* @brief	占有点数タイトルラベルクリック
		* @param	[in]	sender	ラベル オブジェクト
		* @param	[in]	e		引数オブジェクト
		* @return	なし
		**/
        private void labelOccupiedPointsTitle_Click(object sender, EventArgs e)
        {
        }
		#region ユニットラベル名
        /**
		* @brief	RD割り当て情報KeyUpイベント
		* @param	[in]	sender	TxtRDValue
		* @param	[in]	e		キーイベント引数
		* @return	なし
		**/
        private void TxtRDValue_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next tab-stop control with wrap-around, and Shift+Enter
            // moves to the previous one.
            if (Keys.Return == e.KeyCode)
            {
                // Enterキーで次のコントロールへ移動する（Shift付きは前へ）
                bool forward = !(e.Modifiers == Keys.Shift);
                this.SelectNextControl(this.ActiveControl, forward, true, true, true);
                // Marks the key as handled after focus has moved.
                e.Handled = true;
            }
        }

        /// <summary>
        /// LostFocus
        /// </summary>
        /// <param name="sender">TxtRDValue</param>
        /// <param name="e">イベント引数</param>
        private void TxtRDValue_LostFocus(object sender, EventArgs e)
        {
            // Compares with the text stored at GotFocus, so typing and then restoring the old text
            // raises nothing.
            TextBox txtRD = sender as TextBox;

            // フォーカス取得時から値が変わっていれば変更を通知する
            if (m_RdDeviceBefore != txtRD.Text)
            {
                // With no subscribers the change is dropped silently.
                if (textChanged != null)
                {
                    textChanged(TxtRDValue, new PropertyChangedEventArgs(TxtRDValue.Name));
                }
            }
        }

        /// <summary>
        /// GotFocus
        /// </summary>
        /// <param name="sender">TxtRDValue</param>
        /// <param name="e">イベント引数</param>
        private void TxtRDValue_GotFocus(object sender, EventArgs e)
        {
            TextBox txtRD = sender as TextBox;
            // Public so other code can read or reset the baseline the next LostFocus compares
            // against.
            m_RdDeviceBefore = txtRD.Text;
        }

        /// <summary>
        /// TextBoxRDDeviceにテキストをセットする
        /// </summary>
        /// <param name="val">拡張設定値</param>
        public void SetTxtRdValue(string val)
        {
            // Setting text here raises no textChanged, because the event fires only from
            // LostFocus.
            TxtRDValue.Text = val;
        }
		#endregion
		#endregion

		/**
		* @brief	終了処理
		* @param	[in]	disposing	
		* @return	なし
		**/
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal, not when disposing is
			// false.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/**
		* @brief        このメソッドは、デザイナ サポートに必要です。
		*               このメソッドの内容を、コード エディタで変更しないでください。 
		* @param        なし
		* @return       なし
		**/
		private void InitializeComponent()
		{
			this.comboBoxRefreshMode = new System.Windows.Forms.ComboBox();
			this.labelOccupiedPointsTitle = new System.Windows.Forms.Label();
			this.labelOccupiedPoints = new System.Windows.Forms.Label();
			this.labelOccupiedPointsTitleCpu = new System.Windows.Forms.Label();
			this.labelOccupiedPointsCpu = new System.Windows.Forms.Label();
			this.LabelRefreshMode = new System.Windows.Forms.Label();
			this.LabelRDTitle = new System.Windows.Forms.Label();
			this.TxtRDValue = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// comboBoxRefreshMode
			// 
			this.comboBoxRefreshMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRefreshMode.FormattingEnabled = true;
			this.comboBoxRefreshMode.Location = new System.Drawing.Point(117, 11);
			this.comboBoxRefreshMode.Name = "comboBoxRefreshMode";
			this.comboBoxRefreshMode.Size = new System.Drawing.Size(209, 20);
			this.comboBoxRefreshMode.TabIndex = 2;
			this.comboBoxRefreshMode.SelectionChangeCommitted += new System.EventHandler(this.comboBoxRefreshMode_SelectionChangeCommitted);
			// 
			// labelOccupiedPointsTitle
			// 
			this.labelOccupiedPointsTitle.AutoSize = true;
			this.labelOccupiedPointsTitle.Location = new System.Drawing.Point(504, 5);
			this.labelOccupiedPointsTitle.Name = "labelOccupiedPointsTitle";
			this.labelOccupiedPointsTitle.Size = new System.Drawing.Size(134, 12);
			this.labelOccupiedPointsTitle.TabIndex = 2;
			this.labelOccupiedPointsTitle.Text = "Number of The Transfers";
			this.labelOccupiedPointsTitle.Click += new System.EventHandler(this.labelOccupiedPointsTitle_Click);
			// 
			// labelOccupiedPoints
			// 
			this.labelOccupiedPoints.AutoSize = true;
			this.labelOccupiedPoints.Location = new System.Drawing.Point(805, 5);
			this.labelOccupiedPoints.Name = "labelOccupiedPoints";
			this.labelOccupiedPoints.Size = new System.Drawing.Size(17, 12);
			this.labelOccupiedPoints.TabIndex = 3;
			this.labelOccupiedPoints.Text = "20";
			// 
			// labelOccupiedPointsTitleCpu
			// 
			this.labelOccupiedPointsTitleCpu.AutoSize = true;
			this.labelOccupiedPointsTitleCpu.Location = new System.Drawing.Point(504, 25);
			this.labelOccupiedPointsTitleCpu.Name = "labelOccupiedPointsTitle";
			this.labelOccupiedPointsTitleCpu.Size = new System.Drawing.Size(134, 12);
			this.labelOccupiedPointsTitleCpu.Text = "Number of The Transfers";
			// 
			// labelOccupiedPointsCpu
			// 
			this.labelOccupiedPointsCpu.AutoSize = true;
			this.labelOccupiedPointsCpu.Location = new System.Drawing.Point(805, 25);
			this.labelOccupiedPointsCpu.Name = "labelOccupiedPoints";
			this.labelOccupiedPointsCpu.Size = new System.Drawing.Size(17, 12);
			this.labelOccupiedPointsCpu.Text = "20";
			// 
			// LabelRefreshMode
			// 
			this.LabelRefreshMode.AutoSize = true;
			this.LabelRefreshMode.Location = new System.Drawing.Point(3, 15);
			this.LabelRefreshMode.Name = "LabelRefreshMode";
			this.LabelRefreshMode.Size = new System.Drawing.Size(107, 12);
			this.LabelRefreshMode.TabIndex = 1;
			this.LabelRefreshMode.Text = "Refresh Destination";
			// 
			// LabelRDTitle
			// 
			this.LabelRDTitle.AutoSize = true;
			this.LabelRDTitle.Location = new System.Drawing.Point(340, 15);
			this.LabelRDTitle.Name = "LabelRDTitle";
			this.LabelRDTitle.Size = new System.Drawing.Size(0, 12);
			this.LabelRDTitle.TabIndex = 4;
			// 
			// TxtRDValue
			// 
			this.TxtRDValue.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.TxtRDValue.Location = new System.Drawing.Point(443, 11);
			this.TxtRDValue.Name = "TxtRDValue";
			this.TxtRDValue.Size = new System.Drawing.Size(100, 19);
			this.TxtRDValue.TabIndex = 0;
			this.TxtRDValue.GotFocus += new System.EventHandler(this.TxtRDValue_GotFocus);
			this.TxtRDValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtRDValue_KeyUp);
			this.TxtRDValue.LostFocus += new System.EventHandler(this.TxtRDValue_LostFocus);
			// 
			// ExtendSettingFormForAutoRef
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelOccupiedPoints);
			this.Controls.Add(this.labelOccupiedPointsTitle);
			this.Controls.Add(this.labelOccupiedPointsCpu);
			this.Controls.Add(this.labelOccupiedPointsTitleCpu);
			this.Controls.Add(this.comboBoxRefreshMode);
			this.Controls.Add(this.LabelRefreshMode);
			this.Controls.Add(this.LabelRDTitle);
			this.Controls.Add(this.TxtRDValue);
			this.Name = "ExtendSettingFormForAutoRef";
			this.Size = new System.Drawing.Size(850, 42);
			this.Load += new System.EventHandler(this.ExtendSettingFormForAutoRef_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
