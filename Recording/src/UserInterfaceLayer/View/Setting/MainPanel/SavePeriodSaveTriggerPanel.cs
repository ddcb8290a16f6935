/*
 * Connects the "before save time" text box, its unit combo box and the "after save time" text box
 * to the save-trigger settings through the base panel's maps, which are keyed by each control's
 * Tag. Each edited value goes to a change function on SaveTriggerData. RefreshPanel then writes
 * the model back to the controls, and the read-only save-time box shows BeforeSaveTime plus
 * AfterSaveTime. Range errors cancel validation so the user must correct the input. Integrity
 * errors apply the change, refresh the form and move focus to the other time box.
 */
using System.Collections.Generic;
using Recording.BusinessLogicLayer.ModelData.Setting.MainPanel;
using Recording.Properties;
using Recording.UserInterfaceLayer.Common;
using Recording.UserInterfaceLayer.View.Helper;
using System.Windows.Forms;
using System;
using System.Linq;

namespace Recording.UserInterfaceLayer.View.Setting.MainPanel
{
  /// <summary>
  /// 「録画周期設定」の「保存トリガ」パネル
  /// </summary>
  internal partial class SavePeriodSaveTriggerPanel : MainPanelBase
  {
    #region フィールド

    /// <summary>
    /// The ushort keys are the values RefreshPanel assigns to SelectedValue after casting
    /// BeforeSaveTimeUnit to ushort, so each key must equal the numeric value of the matching unit.
    /// </summary>
    private static readonly List<Tuple<ushort, string>> BeforeSaveTimeUnitComboBoxList = new List<Tuple<ushort, string>>()
    {
      Tuple.Create<ushort, string>( 0, UIResources.UI_00000101 ),
      Tuple.Create<ushort, string>( 1, UIResources.UI_00000102 ),
      Tuple.Create<ushort, string>( 2, UIResources.UI_00000103 ),
    };

    #endregion


    #region プロパティ

    /// <summary>
    /// 保存トリガ設定
    /// </summary>
    private SavePeriodSaveTriggerData SaveTriggerData
    {
      // No value is cached: each access reads through MainForm, so the panel always works on
      // whichever setting object MainForm currently holds.
      get { return MainForm.RecordingSetting.SavePeriodSetting.SaveTriggerData; }
    }

    #endregion


    /// <summary>
    /// コンストラクター
    /// </summary>
    public SavePeriodSaveTriggerPanel()
    {
      // Only builds the designer layout; captions and combo items are filled later, in
      // InitializePanelControl.
      InitializeComponent();
    }


    #region MainPanelBaseのオーバーライドメソッド

    /// <summary>
    /// パネルのコントロールを初期化する
    /// </summary>
    protected override void InitializePanelControl()
    {
      // The designer leaves every caption as a placeholder, so this call supplies all visible
      // text.
      LoadResources();
      InitializeComboBoxItem();
    }

    /// <summary>
    /// リソースを読み込む
    /// </summary>
    private void LoadResources()
    {
      saveTimeLabel.Text = UIResources.UI_00060004;
      saveTimeUnitLabel.Text = UIResources.UI_00060005;
      beforeSaveTimeLabel.Text = UIResources.UI_00060006;
      afterSaveTimeLabel.Text = UIResources.UI_00060008;
      // Both time boxes use the same unit caption resource.
      afterSaveTimeUnitLabel.Text = UIResources.UI_00060005;

      // The legend captions are numbered to match the legend picture boxes. For example,
      // legend1Label sits beside the FileSaveTrigger image, and legend4Label sits beside T1.
      legendLabel.Text = UIResources.UI_00060021;
      legend1Label.Text = UIResources.UI_00060022;
      legend2Label.Text = UIResources.UI_00060030;
      legend3Label.Text = UIResources.UI_00060031;
      legend4Label.Text = UIResources.UI_00060023;
      legend5Label.Text = UIResources.UI_00060024;
      legend6Label.Text = UIResources.UI_00060025;
    }

    /// <summary>
    /// コンボ ボックス要素を初期化する
    /// </summary>
    private void InitializeComboBoxItem()
    {
      // 保存開始時刻（経過時間）（メモリ確保前）の単位
      SetComboBoxItem( beforeSaveTimeUnitComboBox, BeforeSaveTimeUnitComboBoxList );
    }

    /// <summary>
    /// 各コントロールにIDを設定する
    /// </summary>
    protected override void SetControlID()
    {
      // These Tags are the keys that SetControlModelDataMethod, SetControlDescription and the
      // validating handler read back, so they must be assigned before those run. The read-only
      // saveTimeTextBox gets no Tag because it is never edited.
      beforeSaveTimeTextBox.Tag = MainPanelControlID.SavePeriodBeforeSaveTime;
      beforeSaveTimeUnitComboBox.Tag = MainPanelControlID.SavePeriodBeforeSaveTimeUnit;
      afterSaveTimeTextBox.Tag = MainPanelControlID.SavePeriodAfterSaveTime;
    }

    /// <summary>
    /// 各コントロールに、コントロールとモデル データの処理を関連付けるメソッドを設定する
    /// </summary>
    protected override void SetControlModelDataMethod()
    {
      // 保存開始時刻（経過時間）（メモリ確保前）
      controlToModelDataFuncMap.Add( (MainPanelControlID)beforeSaveTimeTextBox.Tag,
          Tuple.Create<ValidateTextChangingFunc, ChangeParameterFunc>(
            SavePeriodSaveTriggerData.ValidateProhibitBeforeSaveTime, SaveTriggerData.ChangeBeforeSaveTime ) );

      // 保存開始時刻（経過時間）（メモリ確保前）の単位
      controlToModelDataFuncMap.Add( (MainPanelControlID)beforeSaveTimeUnitComboBox.Tag,
        Tuple.Create<ValidateTextChangingFunc, ChangeParameterFunc>( null, SaveTriggerData.ChangeBeforeSaveTimeUnit ) );

      // 保存開始時刻（経過時間）（メモリ確保後）
      controlToModelDataFuncMap.Add( (MainPanelControlID)afterSaveTimeTextBox.Tag,
          Tuple.Create<ValidateTextChangingFunc, ChangeParameterFunc>(
            SavePeriodSaveTriggerData.ValidateProhibitAfterSaveTime, SaveTriggerData.ChangeAfterSaveTime ) );
    }

    /// <summary>
    /// 各コントロールにコントロール説明を設定する
    /// </summary>
    protected override void SetControlDescription()
    {
      // 保存開始時刻（経過時間）（メモリ確保前）
      controlDescriptionMap.Add( (MainPanelControlID)beforeSaveTimeTextBox.Tag, UIResources.UI_00050103 );

      // 保存開始時刻（経過時間）（メモリ確保前）の単位
      controlDescriptionMap.Add( (MainPanelControlID)beforeSaveTimeUnitComboBox.Tag, UIResources.UI_00050110 );

      // 保存開始時刻（経過時間）（メモリ確保後）
      controlDescriptionMap.Add( (MainPanelControlID)afterSaveTimeTextBox.Tag, UIResources.UI_00050104 );
    }

    /// <summary>
    /// 各コントロールに、選択コントロールを設定する
    /// </summary>
    protected override void SetControlForSelectControl()
    {
      // 選択コントロールなし
    }

    /// <summary>
    /// 子パネルのリストを作成する
    /// </summary>
    protected override void SetChildPanelList()
    {
      // 子パネルなし
    }

    /// <summary>
    /// モデル データの値をコントロールに反映する
    /// </summary>
    protected override void RefreshPanel()
    {
      // 保存開始時刻（経過時間）（メモリ確保前）
      beforeSaveTimeTextBox.Text = SaveTriggerData.BeforeSaveTimeConverted.ToString( culture );

      // 保存開始時刻（経過時間）（メモリ確保前）の単位
      beforeSaveTimeUnitComboBox.SelectedValue = (ushort)SaveTriggerData.BeforeSaveTimeUnit;

      // 保存開始時刻（経過時間）（メモリ確保後）
      afterSaveTimeTextBox.Text = SaveTriggerData.AfterSaveTime.ToString( culture );

      // 保存時間
      saveTimeTextBox.Text = ( SaveTriggerData.BeforeSaveTime + SaveTriggerData.AfterSaveTime ).ToString( culture );
    }

    /// <summary>
    /// 各コントロールにイベント ハンドラを追加する、または削除する
    /// </summary>
    /// <param name="add">true:追加、false:削除</param>
    protected override void SetControlEventHandler( bool add )
    {
      // The two branches must stay mirror images; a handler added in one branch but not removed in
      // the other would fire twice after a remove-and-add cycle.
      if( add )
      {
        // 保存開始時刻（経過時間）（メモリ確保前）のテキスト ボックスのイベント
        beforeSaveTimeTextBox.Enter += Control_Enter;
        // TextChanging checks each keystroke with the Item1 validator that is registered for the
        // box's Tag.
        beforeSaveTimeTextBox.TextChanging += TextBox_TextChanging;
        // Both time boxes share one validating handler, which tells them apart by their Tag.
        beforeSaveTimeTextBox.TextValidating += BeforeAndAfterSaveTimeTextBox_TextValidating;

        // 保存開始時刻（経過時間）（メモリ確保前）の単位のコンボ ボックスのイベント
        beforeSaveTimeUnitComboBox.Enter += Control_Enter;
        // The unit combo box has a null validator in the map, so it is handled only on selection
        // change.
        beforeSaveTimeUnitComboBox.SelectionChanging += BeforeSaveTimeUnitComboBox_SelectionChanging;

        // 保存開始時刻（経過時間）（メモリ確保後）のテキスト ボックスのイベント
        afterSaveTimeTextBox.Enter += Control_Enter;
        afterSaveTimeTextBox.TextChanging += TextBox_TextChanging;
        afterSaveTimeTextBox.TextValidating += BeforeAndAfterSaveTimeTextBox_TextValidating;
      }
      else
      {
        // 保存開始時刻（経過時間）（メモリ確保前）のテキスト ボックスのイベント
        beforeSaveTimeTextBox.Enter -= Control_Enter;
        beforeSaveTimeTextBox.TextChanging -= TextBox_TextChanging;
        beforeSaveTimeTextBox.TextValidating -= BeforeAndAfterSaveTimeTextBox_TextValidating;

        // 保存開始時刻（経過時間）（メモリ確保前）の単位のコンボ ボックスのイベント
        beforeSaveTimeUnitComboBox.Enter -= Control_Enter;
        beforeSaveTimeUnitComboBox.SelectionChanging -= BeforeSaveTimeUnitComboBox_SelectionChanging;

        // 保存開始時刻（経過時間）（メモリ確保後）のテキスト ボックスのイベント
        afterSaveTimeTextBox.Enter -= Control_Enter;
        afterSaveTimeTextBox.TextChanging -= TextBox_TextChanging;
        afterSaveTimeTextBox.TextValidating -= BeforeAndAfterSaveTimeTextBox_TextValidating;
      }
    }

    /// <summary>
    /// フォント設定を調整する
    /// </summary>
    protected override void AdjustFont()
    {
      // 調整不要
    }

    #endregion


    #region イベント ハンドラ

    /// <summary>
    /// 「保存開始時刻（経過時間）（メモリ確保前）」または「保存開始時刻（経過時間）（メモリ確保後）」のテキスト ボックスの
    /// TextValidatingイベントを処理する
    /// </summary>
    /// <param name="sender">イベント ソース</param>
    /// <param name="e">イベント データ</param>
    private void BeforeAndAfterSaveTimeTextBox_TextValidating( object sender, CustomTextBoxTextValidatingEventArgs e )
    {
      // The cast holds because this handler is attached only to the two CustomTextBox fields.
      CustomTextBox textBox = (CustomTextBox)sender;

      Tuple<ValidateTextChangingFunc, ChangeParameterFunc> funcSet;
      // Both boxes were registered under their Tags in SetControlModelDataMethod, so the lookup
      // yields their validator and change pair.
      controlToModelDataFuncMap.TryGetValue( (MainPanelControlID)textBox.Tag, out funcSet );

      // Empty text is treated as 0 rather than failing. Non-empty text fits UInt32 because
      // MaxLength is 5 for the before box and 2 for the after box, at most 99999.
      UInt32 value = 0;
      if( !string.IsNullOrEmpty( textBox.Text ) )
      {
        value = UInt32.Parse( textBox.Text, culture );
      }

      MainPanelModelDataUtility.ModelDataErrorId errorId;
      string[] paramList;
      // Item2 is the model's change function. It reports success and sets errorId and paramList,
      // which the branches below use to build messages.
      bool isSuccess = funcSet.Item2( value, out errorId, out paramList );
      if( MainPanelModelDataUtility.ModelDataErrorId.ErrorRange == errorId )
      {
        // 範囲外のため、入力値を修正させるエラー メッセージを表示
        string message = string.Format( culture, UIMessages.MI_00000002, paramList );
        // The message placeholders are filled from paramList, which comes from the change
        // function.
        MessageHelper.ShowInformationMessage( this, message );

        // 入力値を修正させるため、キャンセル
        e.Cancel = true;
      }
      else if( MainPanelModelDataUtility.ModelDataErrorId.ErrorIntegrity == errorId )
      {
        // 整合性エラーが発生したため、整合性エラー メッセージを表示

        // 相方のテキスト ボックスと文言
        CustomTextBox mateTextBox = null;
        // Identifies the other box and the caption used to name it in the message. For example, an
        // edit to the before box points the user to the after box.
        string calledControlName = string.Empty;
        if( MainPanelControlID.SavePeriodBeforeSaveTime == (MainPanelControlID)textBox.Tag )
        {
          mateTextBox = afterSaveTimeTextBox;
          calledControlName = UIResources.UI_00060007;
        }
        else if( MainPanelControlID.SavePeriodAfterSaveTime == (MainPanelControlID)textBox.Tag )
        {
          mateTextBox = beforeSaveTimeTextBox;
          calledControlName = UIResources.UI_00060009;
        }

        // 入力されたテキスト ボックスを選択
        textBox.Select();

        // 整合性エラーのメッセージを表示した後、変更したモデル データをフォームに反映する
        string message = string.Format( culture, UIMessages.MI_00060000, new object[] { paramList[0], paramList[1], calledControlName, paramList[2] } );
        // This format call reads paramList[0] through paramList[2], so an integrity error must
        // supply at least three entries.
        MessageHelper.ShowInformationMessage( this, message );
        // The integrity path does not cancel, so the changed model data is shown before focus
        // moves.
        AfterChangeModelData();

        // 相方のコントロールにフォーカスを設定する（キャンセルは行わない）
        mateTextBox.Select();
        // SelectAll highlights the other box's value so the user can overwrite it at once.
        mateTextBox.SelectAll();
        // The early return stops AfterChangeModelData from running a second time in the success
        // branch below.
        return;
      }

      // 処理成功時は、変更したモデル データをフォームに反映する
      if( isSuccess )
      {
        // Refreshes the controls only when the change function reports success, so the save-time
        // sum matches the model.
        AfterChangeModelData();
      }
    }

    /// <summary>
    /// 「保存開始時刻（経過時間）（メモリ確保前）の単位」のコンボ ボックスのSelectionChangingイベントを処理する
    /// </summary>
    /// <param name="sender">イベント ソース</param>
    /// <param name="e">イベント データ</param>
    private void BeforeSaveTimeUnitComboBox_SelectionChanging( object sender, CustomComboBoxSelectionChangingEventArgs e )
    {
      // 単位が変更されたコントロールに関係する整合性エラーを確認する
      ComboBox_SelectionChanging( sender, e );

      // 単位のコンボ ボックスから保存開始時刻（経過時間）（メモリ確保前）のテキスト ボックスに移動しているため、
      // 再度単位のコンボ ボックスに移動した場合は、保存開始時刻（経過時間）（メモリ確保前）のテキスト ボックスにフォーカスを設定する
      beforeSaveTimeTextBox.Select();
    }

    #endregion

  }
}
