/*
 * Keeps one editable row of per-device designation settings (target device, start device, end
 * device and point count) in step with a DeviceIndividualDesignationItem model, and exposes
 * display text and ItemStatusFlags styles for binding. Each public setter caches the text and
 * raises PropertyChanged. Outside a refresh, the setter then pushes the value into the model with
 * UserInput validation and calls RefreshViewModel. RefreshViewModel reads the model back into
 * every display field, the collection range, the size and all styles, while the refreshing flag
 * stops further model writes. The Change* methods check the lock flags and run the matching
 * Validate* method before assigning, and they return a result code instead of throwing. A shared
 * input-mode container decides whether the end device or the point count is typed; the constructor
 * subscribes to it and Dispose releases that subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceIndividualDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping;
using Recording.Properties;

namespace Recording.UserInterfaceLayer.View.Setting.DeviceIndividualDesignation
{
    /// <summary>
    ///     通信デバイス毎個別指定データのViewModel
    /// </summary>
    internal class DeviceIndividualDesignationItemViewModel : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// 表示欄に入力可能な範囲の最小
        /// </summary>
        private const uint MinPoint = 1;

        /// <summary>
        /// 表示欄に入力可能な範囲の最大
        /// </summary>
        private const uint MaxPoint = 0x80000000;

        /// <summary>
        /// 対象機器のリスト
        /// </summary>
        private readonly IList<DeviceKindItemViewModel> deviceList;

        /// <summary>
        /// 対象機器のスタイルのキャッシュ
        /// </summary>
        private ItemStatusFlags DeviceTypeCache;

        /// <summary>
        /// 開始デバイスのキャッシュ
        /// </summary>
        private string startDeviceCache;

        /// <summary>
        /// 開始デバイスのスタイルのキャッシュ
        /// </summary>
        private ItemStatusFlags startDeviceStyleCache;

        /// <summary>
        /// 終了デバイスのキャッシュ
        /// </summary>
        private string endDeviceCache;

        /// <summary>
        /// 終了デバイスのスタイルのキャッシュ
        /// </summary>
        private ItemStatusFlags endDeviceStyleCache;

        /// <summary>
        /// 点数表示欄のキャッシュ
        /// </summary>
        private string pointTextCache;

        /// <summary>
        /// 点数表示欄のスタイルのキャッシュ
        /// </summary>
        private ItemStatusFlags pointTextStyleCache;

        /// <summary>
        /// 収集対象範囲のキャッシュ
        /// </summary>
        private string collectRangeCache;

        /// <summary>
        /// 画面の更新中フラグ
        /// </summary>
        private bool refreshing;

        /// <summary>
        /// 入力モード
        /// </summary>
        private readonly InputModeContainer inputModeContainer;

        /// <summary>
        /// サイズ表示欄のキャッシュ
        /// </summary>
        private string sizeTextCache;

        /// <summary>
        /// 対象機器
        /// </summary>
        private DeviceKindItemViewModel currentDevice;

        /// <summary>
        /// 安全最大サイクルタイム対象の画面か
        /// </summary>
        private readonly bool isSafetyCycleTime;

        /// <summary>
        ///     通信デバイス毎個別指定データ
        /// </summary>
        public DeviceIndividualDesignationItem Model { get; }

        /// <summary>プロパティが変更されたときに発生します。</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///     対象機器のスタイル
        /// </summary>
        public ItemStatusFlags DeviceTypeStyle
        {
            get { return DeviceTypeCache; }
            // Private setter: this style is copied from the selected list entry in
            // RefreshDeviceTypeStyle and is never set from the view.
            private set
            {
                // Equal values return early, so no PropertyChanged is raised. Every style setter
                // here follows this pattern, which lets RefreshViewModel reassign all styles on
                // each pass without notifying unchanged bindings.
                if (DeviceTypeCache == value)
                {
                    return;
                }

                DeviceTypeCache = value;
                OnPropertyChanged(nameof(DeviceTypeStyle));
            }
        }

        /// <summary>
        ///     開始デバイス
        /// </summary>
        public string StartDevice
        {
            get { return startDeviceCache; }
            set
            {
                // This is ordinal string equality, so retyping identical text neither notifies nor
                // revalidates, while a difference only in case or spacing counts as a change and
                // reaches the model.
                if (startDeviceCache == value)
                {
                    return;
                }

                startDeviceCache = value;
                OnPropertyChanged(nameof(StartDevice));

                // During RefreshViewModel the value comes from the model itself, so writing it
                // back would loop. The cache and notification are still updated so the view shows
                // the model's text.
                if (refreshing)
                {
                    return;
                }

                // Outside a refresh the text came from the view or from ChangeStartDevice. The
                // model parses it together with the current input mode, and the refresh below
                // replaces the typed text with the model's own start device ToString(), or null
                // when the model holds no range.
                Model.ChangeStartDevice(value, inputModeContainer.InputMode, DeviceIndividualDesignationItem.ValidateMode.UserInput, isSafetyCycleTime); // 新しく入力されたデバイスは範囲をチェックする必要がある
                // The refresh is needed because end device, point count, collection range, size
                // and every style are read back from the model rather than kept from the typed
                // text.
                RefreshViewModel();
            }
        }

        /// <summary>
        ///     開始デバイスのスタイル
        /// </summary>
        public ItemStatusFlags StartDeviceStyle
        {
            get { return startDeviceStyleCache; }
            private set
            {
                if (StartDeviceStyle == value)
                {
                    return;
                }

                startDeviceStyleCache = value;
                OnPropertyChanged(nameof(StartDeviceStyle));
            }
        }

        /// <summary>
        ///     終了デバイス
        /// </summary>
        public string EndDevice
        {
            get { return endDeviceCache; }
            set
            {
                if (endDeviceCache == value)
                {
                    return;
                }

                endDeviceCache = value;
                OnPropertyChanged(nameof(EndDevice));

                if (refreshing)
                {
                    return;
                }

                // The value is written to the model and re-read as with StartDevice, so the box
                // ends up showing the model's end device text, or an empty string when the model
                // has no range.
                Model.ChangeEndDevice(value, DeviceIndividualDesignationItem.ValidateMode.UserInput, isSafetyCycleTime); // 新しく入力されたデバイスは範囲をチェックする必要がある
                RefreshViewModel();
            }
        }

        /// <summary>
        ///     終了デバイスのスタイル
        /// </summary>
        public ItemStatusFlags EndDeviceStyle
        {
            get { return endDeviceStyleCache; }
            private set
            {
                if (endDeviceStyleCache == value)
                {
                    return;
                }

                endDeviceStyleCache = value;
                OnPropertyChanged(nameof(EndDeviceStyle));
            }
        }

        /// <summary>
        ///     点数
        /// </summary>
        public string PointText
        {
            get { return pointTextCache; }
            set
            {
                if (pointTextCache == value)
                {
                    return;
                }

                pointTextCache = value;
                OnPropertyChanged(nameof(PointText));

                if (refreshing)
                {
                    return;
                }

                // NumberStyles.None accepts digits only. "12" gives 12, while "", "-3", "+3", "
                // 3", "1,000", "1.5" and anything above uint.MaxValue all fail and fall back to 0.
                if (!uint.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out uint point))
                {
                    // The value 0 goes to the model as the cleared point; RefreshPointText later
                    // shows a model point of 0 as an empty box rather than "0".
                    point = 0;
                }

                // The MinPoint/MaxPoint limits are applied in ValidatePointText, which
                // ChangePointText runs before assigning; this setter hands the parsed number
                // straight to the model's UserInput check.
                Model.ChangePoint(point, DeviceIndividualDesignationItem.ValidateMode.UserInput, isSafetyCycleTime); // 新しく入力されたデバイスは範囲をチェックする必要がある
                RefreshViewModel();
            }
        }

        /// <summary>
        ///     点数表示欄のスタイル
        /// </summary>
        public ItemStatusFlags PointTextStyle
        {
            get { return pointTextStyleCache; }
            private set
            {
                if (pointTextStyleCache == value)
                {
                    return;
                }

                pointTextStyleCache = value;
                OnPropertyChanged(nameof(PointTextStyle));
            }
        }

        /// <summary>
        ///     収集対象範囲
        /// </summary>
        public string CollectRange
        {
            get { return collectRangeCache; }
            // Private setter: the range text is produced only by RefreshCollectRange from the
            // model and is never typed by the user.
            private set
            {
                if (collectRangeCache == value)
                {
                    return;
                }

                collectRangeCache = value;
                OnPropertyChanged(nameof(CollectRange));
            }
        }

        /// <summary>
        ///     サイズ
        /// </summary>
        public string SizeText
        {
            get { return sizeTextCache; }
            // Private setter: assigned only by RefreshSize, which derives the value from the
            // model's size.
            private set
            {
                if (sizeTextCache == value)
                {
                    return;
                }

                sizeTextCache = value;
                OnPropertyChanged(nameof(SizeText));
            }
        }

        /// <summary>
        ///     対象機器
        /// </summary>
        public string DeviceType
        {
            get
            {
                // Reads through currentDevice rather than a cache, so a row with no matched device
                // shows an empty string.
                return currentDevice?.Text ?? string.Empty;
            }
            set
            {
                // Null-conditional comparison: with no current device, assigning null matches and
                // returns. This is how RefreshViewModel leaves currentDevice null when the model's
                // program number is not in the list.
                if (currentDevice?.Text == value)
                {
                    return;
                }

                // Unknown text, including null or empty, falls back to the first list entry, so
                // this setter assigns a list entry rather than clearing the device. First() throws
                // InvalidOperationException if deviceList is empty.
                currentDevice = deviceList.FirstOrDefault(x => x.Text == value) ?? deviceList.First();
                OnPropertyChanged(nameof(DeviceType));

                if (refreshing)
                {
                    return;
                }

                // The model is keyed by the entry's ProgramNo, not by its text; RefreshViewModel
                // then resolves the text back from that number.
                Model.ChangeProgramNo(currentDevice.ProgramNo, DeviceIndividualDesignationItem.ValidateMode.UserInput, isSafetyCycleTime);
                RefreshViewModel();
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inputModeContainer"></param>
        /// <param name="model"></param>
        /// <param name="deviceKindItemList"></param>
        /// <param name="isSafetyCycleTime">安全最大サイクルタイム対象の画面か</param>
        public DeviceIndividualDesignationItemViewModel(InputModeContainer inputModeContainer, DeviceIndividualDesignationItem model, IList<DeviceKindItemViewModel> deviceKindItemList, bool isSafetyCycleTime)
        {
            this.inputModeContainer = inputModeContainer;
            this.deviceList = deviceKindItemList;
            this.isSafetyCycleTime = isSafetyCycleTime;
            Model = model;
            // Input-mode flags are set before the first refresh. The Refresh*Style methods only
            // clear ReadOnlyByDependicy, so ReadOnlyByInputMode set here survives later refreshes
            // until the mode changes.
            RefreshPointTextStyleByInputMode();
            // refreshing is false at this point, but RefreshViewModel sets it before assigning, so
            // loading the model's values into the setters does not write them back to the model.
            RefreshViewModel();

            // The handler is subscribed only after the row is populated. Dispose removes it;
            // otherwise the shared container keeps a reference to this row and keeps updating its
            // styles.
            AddEventHandlers();
        }

        /// <summary>
        ///     対象機器の入力値を検証する。
        /// </summary>
        /// <param name="value">検証したい文字列</param>
        /// <param name="result">検証結果コードを出力するパラメタ</param>
        /// <returns>検証結果</returns>
        public bool ValidateDeviceType(string value, out DeviceIndividualDesignationItem.ValidateProgramNoErrorId result)
        {
            // This mirrors the DeviceType setter's lookup, so the program number validated is the
            // one that assigning this text would actually store. An empty deviceList makes First()
            // throw.
            var vm =
                deviceList.FirstOrDefault(x => x.Text == value) ?? // 対象機器に入力された文字列がリストにあればそれを使う。
                deviceList.First();                                // 対象機器に入力された文字列がリストになければ、リストの最初を文字列を使う。（対象機器に設定できるのはリスト内の機器のみのため）
            // Only the program number is checked and nothing is written; result carries the
            // model's error code for the caller's message.
            return Model.ValidateProgramNo(vm.ProgramNo, DeviceIndividualDesignationItem.ValidateMode.UserInput, isSafetyCycleTime, out result);
        }

        /// <summary>
        /// 開始デバイスの入力値を検証する。
        /// </summary>
        /// <param name="value"></param>
        /// <param name="errorId"></param>
        /// <param name="msgArgs"></param>
        public bool ValidateStartDevice(string value, out DeviceIndividualDesignationItem.ValidateStartEndDeviceErrorId errorId, out string[] msgArgs)
        {
            // Validation is delegated without changing any state, and errorId and msgArgs come
            // straight from the model for building a message.
            return Model.ValidateStartDevice(value, out errorId, DeviceIndividualDesignationItem.ValidateMode.UserInput, isSafetyCycleTime, out msgArgs);
        }

        /// <summary>
        /// 終了デバイスの入力値を検証する。
        /// </summary>
        /// <param name="value"></param>
        /// <param name="errorId"></param>
        /// <param name="msgArgs"></param>
        public bool ValidateEndDevice(string value, out DeviceIndividualDesignationItem.ValidateStartEndDeviceErrorId errorId, out string[] msgArgs)
        {
            return Model.ValidateEndDevice(value, out errorId, DeviceIndividualDesignationItem.ValidateMode.UserInput, isSafetyCycleTime, out msgArgs);
        }

        /// <summary>
        /// 点数の入力値を検証する。
        /// </summary>
        /// <param name="value">検証対象文字列</param>
        /// <param name="errorId">検証結果</param>
        /// <param name="inputtableMaxPoint">入力可能な最大の点数</param>
        /// <returns>検証結果エラーが無いか</returns>
        public bool ValidatePointText(string value, out DeviceIndividualDesignationItem.ValidatePointErrorId errorId, out uint inputtableMaxPoint)
        {
            // Fetched before any check so the caller has the limit for its message on every path,
            // including success and empty input.
            inputtableMaxPoint = Model.InputtableMaxPoint();

            // Empty or null input is accepted with no error so the user can clear the box;
            // assigning it to PointText then sends 0 to the model.
            if (string.IsNullOrEmpty(value))
            {
                errorId = DeviceIndividualDesignationItem.ValidatePointErrorId.None;
                return true;
            }

            // Uses the same digits-only parse as the PointText setter, so validation and
            // assignment agree on which strings count as numbers.
            if (uint.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out uint point))
            {
                // Accepts 1 through 0x80000000 (2147483648). "0" and "3000000000" are rejected
                // here before the model is consulted, while "2147483648" passes on to the model's
                // own check.
                if (point < MinPoint || MaxPoint < point)
                {
                    errorId = DeviceIndividualDesignationItem.ValidatePointErrorId.OutOfInputtableRange;
                    return false;
                }

                // Inside the view range, the model decides the final result and supplies the error
                // code.
                return Model.ValidatePoint(point, DeviceIndividualDesignationItem.ValidateMode.UserInput, isSafetyCycleTime, out errorId);
            }

            // 符号付き、小数点は不正な値
            errorId = DeviceIndividualDesignationItem.ValidatePointErrorId.OutOfInputtableRange;
            return false;
        }

        /// <summary>
        ///     オブジェクトに関連付けられているリソースを開放します。
        /// </summary>
        public void Dispose()
        {
            // Unhooking first stops the shared input-mode container from calling back into this
            // row after disposal.
            RemoveEventHandlers();

            // Setting the event to null removes all remaining subscribers at once, so no further
            // PropertyChanged reaches the view.
            this.PropertyChanged = null;
        }

        /// <summary>
        ///     設定の確定対象の値かを判定する。
        /// </summary>
        /// <returns>設定の確定対象の値か</returns>
        public bool ValidateForAcceptChanges()
        {
            bool result1, result2, result3;
            // result1 applies to the start device, result2 to the end device and result3 to the
            // point count. The overall result is returned unchanged.
            bool result = Model.ValidateForAcceptChanges(out result1, out result2, out result3);

            // Each flag only toggles BackColorRedByValidationError and leaves the lock flags and
            // other style bits untouched. The style setter raises PropertyChanged only if the
            // value actually changed.
            if (result1)
            {
                StartDeviceStyle &= ~ItemStatusFlags.BackColorRedByValidationError;
            }
            else
            {
                StartDeviceStyle |= ItemStatusFlags.BackColorRedByValidationError;
            }

            if (result2)
            {
                EndDeviceStyle &= ~ItemStatusFlags.BackColorRedByValidationError;
            }
            else
            {
                EndDeviceStyle |= ItemStatusFlags.BackColorRedByValidationError;
            }

            // Both branches return the model's overall result; the per-field flags affect styling
            // only, and the target device style is not touched here.
            if (result3)
            {
                PointTextStyle &= ~ItemStatusFlags.BackColorRedByValidationError;
                return result;
            }
            else
            {
                PointTextStyle |= ItemStatusFlags.BackColorRedByValidationError;
                return result;
            }
        }

        /// <summary>
        /// クリアを試みる。クリアできない場合のパターンは下記の通り。
        /// ① プロパティの値が空文字列、またはnull。
        /// ② プロパティの値がReadOnlyかReadOnlyByDependicy。
        ///
        /// ②のパターンは、ReadOnlyだったとしても、デバイスが空文字列or nullならば、
        /// ①により、クリアできない。
        /// 
        /// そのため、①だけ見れば以下の条件は不要かもしれないが、
        /// パフォーマンスのために残している。【重要】
        /// </summary>
        /// <param name="propertyName">プロパティの名前</param>
        /// <returns>
        ///（プロパティの値が空文字列、またはnull かつ　新たに空文字列で上書きしていない場合は) false
        ///（プロパティの値が空文字列、またはnull かつ　新たに空文字列で上書きした場合は）true
        /// </returns>
        public bool Clear(string propertyName)
        {
            // Only these four property names are handled; any other name falls through to false
            // without changing anything.
            switch (propertyName)
            {
                case nameof(DeviceType):
                    // The target device is cleared without a lock check. Assigning the empty
                    // string makes the DeviceType setter pick the entry whose Text is empty, or
                    // else the first entry, and write its ProgramNo to the model.
                    if (!string.IsNullOrEmpty(DeviceType))
                    {
                        DeviceType = string.Empty;
                        return true;
                    }

                    break;
                case nameof(StartDevice):
                    // The lock check covers ReadOnly, ReadOnlyByDependicy and ReadOnlyByInputMode.
                    // So in EndDevice input mode the point box cannot be cleared, and in any other
                    // mode the end device box cannot.
                    if (!string.IsNullOrEmpty(StartDevice) && !IsReadOnly(StartDeviceStyle))
                    {
                        StartDevice = string.Empty;
                        return true;
                    }

                    break;
                case nameof(EndDevice):
                    if (!string.IsNullOrEmpty(EndDevice) && !IsReadOnly(EndDeviceStyle))
                    {
                        EndDevice = string.Empty;
                        return true;
                    }

                    break;
                case nameof(PointText):
                    if (!string.IsNullOrEmpty(PointText) && !IsReadOnly(PointTextStyle))
                    {
                        // Assigning empty goes through the PointText setter, which turns it into a
                        // point of 0 for the model and refreshes the whole row.
                        PointText = string.Empty;
                        return true;
                    }

                    break;
            }

            return false;
        }

        /// <summary>
        /// 未入力かを判定する。
        /// 未入力とは「参照元文字列」が初期状態と同じ場合を指す。
        /// ① 対象機器　　：「なし」が設定されている場合、未入力と判定する。
        /// </summary>
        /// <returns>未入力ならばtrueを戻す。</returns>
        public bool IsEmpty()
        {
            // A row with no matched device counts as empty; otherwise the list entry decides, so
            // start, end and point values play no part in this check.
            return currentDevice?.IsEmpty() ?? true;
        }

        /// <summary>
        /// 対象機器を変更する（Macroでは検証を実施します。）
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="errorId"></param>
        /// <returns></returns>
        public ReturnCodeForDeviceType ChangeDeviceType(string deviceType, out DeviceIndividualDesignationItem.ValidateProgramNoErrorId errorId)
        {
            // This runs before validation: a name absent from the list returns NotFound with no
            // error code instead of falling back to the first entry as the DeviceType setter
            // would.
            if (deviceList.All(x => x.Text != deviceType))
            {
                errorId = DeviceIndividualDesignationItem.ValidateProgramNoErrorId.None;
                return ReturnCodeForDeviceType.NotFound;
            }

            // Validation runs on the exact entry found above, so a failure leaves both the row and
            // the model unchanged.
            if (!ValidateDeviceType(deviceType, out errorId))
            {
                return ReturnCodeForDeviceType.ValidateError;
            }

            // If the text equals the current device, the setter returns early and nothing is
            // written, yet Success is still reported.
            DeviceType = deviceType;

            return ReturnCodeForDeviceType.Success;
        }

        /// <summary>
        /// 開始デバイスを変更する（Macroでは検証を実施します。）
        /// </summary>
        /// <param name="startDevice"></param>
        /// <param name="errorId"></param>
        /// <param name="msgArgs"></param>
        /// <returns></returns>
        public ReturnCodeForStartEndDevice ChangeStartDevice(string startDevice, out DeviceIndividualDesignationItem.ValidateStartEndDeviceErrorId errorId, out string[] msgArgs)
        {
            // The lock check comes first, so a locked box reports ReadOnly even for text that
            // would fail validation; msgArgs is set to null on that path.
            if (IsReadOnly(StartDeviceStyle))
            {
                errorId = DeviceIndividualDesignationItem.ValidateStartEndDeviceErrorId.None;
                msgArgs = null;
                return ReturnCodeForStartEndDevice.ReadOnly;
            }

            if (!ValidateStartDevice(startDevice, out errorId, out msgArgs))
            {
                return ReturnCodeForStartEndDevice.ValidateError;
            }

            // Assigning through the setter writes to the model and refreshes every field, unless
            // the text equals the cached one, in which case nothing is written.
            StartDevice = startDevice;

            return ReturnCodeForStartEndDevice.Success;
        }

        /// <summary>
        /// 終了デバイスを変更する（Macroでは検証を実施します。）
        /// </summary>
        /// <param name="endDevice"></param>
        /// <param name="errorId"></param>
        /// <param name="msgArgs"></param>
        /// <returns></returns>
        public ReturnCodeForStartEndDevice ChangeEndDevice(string endDevice, out DeviceIndividualDesignationItem.ValidateStartEndDeviceErrorId errorId, out string[] msgArgs)
        {
            // Same order as ChangeStartDevice: the lock check, then model validation, then
            // assignment through the EndDevice setter.
            if (IsReadOnly(EndDeviceStyle))
            {
                errorId = DeviceIndividualDesignationItem.ValidateStartEndDeviceErrorId.None;
                msgArgs = null;
                return ReturnCodeForStartEndDevice.ReadOnly;
            }

            if (!ValidateEndDevice(endDevice, out errorId, out msgArgs))
            {
                return ReturnCodeForStartEndDevice.ValidateError;
            }

            EndDevice = endDevice;

            return ReturnCodeForStartEndDevice.Success;
        }

        /// <summary>
        /// 点数を変更する（Macroでは検証を実施します。）
        /// </summary>
        /// <param name="pointText"></param>
        /// <param name="errorId"></param>
        /// <param name="inputtableMaxPoint"></param>
        /// <returns></returns>
        public ReturnCodeForPoint ChangePointText(string pointText, out DeviceIndividualDesignationItem.ValidatePointErrorId errorId, out uint inputtableMaxPoint)
        {
            // Set before the lock check so the caller receives the limit even when the box is
            // locked; ValidatePointText fetches it again on the other paths.
            inputtableMaxPoint = Model.InputtableMaxPoint();

            // A locked point box is reported with the NotInputtable error code, whereas the device
            // Change methods leave their error code at None for a lock.
            if (IsReadOnly(PointTextStyle))
            {
                errorId = DeviceIndividualDesignationItem.ValidatePointErrorId.NotInputtable;
                return ReturnCodeForPoint.ReadOnly;
            }

            // An empty string passes validation, so this path can also clear the point count,
            // which the model then receives as 0.
            if (!ValidatePointText(pointText, out errorId, out inputtableMaxPoint))
            {
                return ReturnCodeForPoint.ValidateError;
            }

            PointText = pointText;

            return ReturnCodeForPoint.Success;
        }

        /// <summary>
        /// 対象機器の機器種別を返却する。
        /// 対象機器が未入力の場合はnullを返却する。
        /// </summary>
        /// <returns>
        /// 対象機器未入力：null
        /// 対象機器入力済：リストから見つけた機器
        /// </returns>
        public DeviceKindItemViewModel GetCurrentDevice()
        {
            // Null when no device has been matched, for example when the model's program number
            // was not in the list on the first refresh.
            return currentDevice;
        }

        /// <summary>
        ///     入力がロックされているかを確認する。
        /// </summary>
        /// <param name="style">入力がロックされているかを判定する値</param>
        /// <returns>入力がロックされているか</returns>
        private static bool IsReadOnly(ItemStatusFlags style)
        {
            // Any one of the three lock flags makes a field read-only; the colour and overlap
            // flags have no effect on this check.
            return style.HasFlag(ItemStatusFlags.ReadOnly) ||
                   style.HasFlag(ItemStatusFlags.ReadOnlyByDependicy) ||
                   style.HasFlag(ItemStatusFlags.ReadOnlyByInputMode);
        }

        /// <summary>
        ///     指定したプロパティ名の PropertyChanged イベントを発生させます。
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        private void OnPropertyChanged(string propertyName)
        {
            // Null-conditional invoke: when there are no subscribers, or after Dispose, nothing is
            // raised.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        ///     対象機器のスタイルを更新する。
        /// </summary>
        private void RefreshDeviceTypeStyle()
        {
            // With no current device the existing style is kept rather than reset, so such a row
            // keeps whatever style it last had.
            DeviceTypeStyle = currentDevice?.Style ?? DeviceTypeStyle;
        }

        /// <summary>
        ///     開始デバイスのスタイルを更新する。
        /// </summary>
        /// <param name="modelStartDevice">通信デバイス種別入力ダイアログの開始デバイス情報</param>
        private void RefreshStartDeviceStyle(DeviceLocation modelStartDevice)
        {
            // Starts from the current style so the input-mode and validation flags carry over;
            // only the dependency lock is cleared and then recomputed from the model.
            var style = StartDeviceStyle;
            style &= ~ItemStatusFlags.ReadOnlyByDependicy;

            // 開始デバイスだけ入力否を判定する。
            // 終了デバイス、点数は値が別途設定されているためFALSEとなる
            // （開始デバイス、終了デバイス、点数の相互入力用）
            if (!Model.IsInputtableStartDevice(isSafetyCycleTime))
            {
                style |= ItemStatusFlags.ReadOnlyByDependicy;
            }

            // The range and overlap flags are then recomputed from the model's program number and
            // the parsed start device, which may be null.
            style = AddOrRemoveFlagsForStartEndDeviceStyle(Model.ProgramNo, modelStartDevice, isSafetyCycleTime, style);
            StartDeviceStyle = style;
        }

        /// <summary>
        ///     終了デバイスのスタイルを更新する。
        /// </summary>
        /// <param name="modelEndDevice">通信デバイス種別入力ダイアログの終了デバイス情報</param>
        private void RefreshEndDeviceStyle(DeviceLocation modelEndDevice)
        {
            var style = EndDeviceStyle;
            style &= ~ItemStatusFlags.ReadOnlyByDependicy;

            // 終了デバイスだけ入力否を判定する。
            // 開始デバイス、点数は値が別途設定されているためFALSEとなる
            // （開始デバイス、終了デバイス、点数の相互入力用）
            if (!Model.IsInputtableEndDevice(isSafetyCycleTime))
            {
                style |= ItemStatusFlags.ReadOnlyByDependicy;
            }

            // Uses the model's derived end device, which is null when the model has no range.
            style = AddOrRemoveFlagsForStartEndDeviceStyle(Model.ProgramNo, modelEndDevice, isSafetyCycleTime, style);
            EndDeviceStyle = style;
        }

        /// <summary>
        ///     点数のスタイルを更新する。
        /// </summary>
        /// <param name="point">通信デバイス種別入力ダイアログの点数</param>
        private void RefreshPointTextStyle(uint point)
        {
            // As with the device styles, only the dependency lock is recomputed here; the
            // input-mode lock is left as it was.
            var style = PointTextStyle;
            style &= ~ItemStatusFlags.ReadOnlyByDependicy;

            // 「明示的リストチェックした入力されたデータ」から点数欄の入力可否を判定する。
            if (!Model.IsInputtablePoint(isSafetyCycleTime))
            {
                style |= ItemStatusFlags.ReadOnlyByDependicy;
            }

            // ゼロクリアのタイミングで枠を赤にしない
            if (point != 0)
            {
                // A nonzero point clears an earlier red background. A point of 0 neither sets nor
                // clears it, so a red mark from ValidateForAcceptChanges stays until a point is
                // entered.
                style &= ~ItemStatusFlags.BackColorRedByValidationError;
            }

            PointTextStyle = style;
        }

        /// <summary>
        ///     点数のスタイルを、入力モードに応じて更新する。
        /// </summary>
        private void RefreshPointTextStyleByInputMode()
        {
            // The two boxes are locked alternately: in EndDevice mode the end device is typed and
            // the point box is locked; in any other mode the reverse. The start device is not
            // affected.
            if (inputModeContainer.InputMode == InputModeKind.EndDevice)
            {
                EndDeviceStyle &= ~ItemStatusFlags.ReadOnlyByInputMode;
                PointTextStyle |= ItemStatusFlags.ReadOnlyByInputMode;
            }
            else
            {
                PointTextStyle &= ~ItemStatusFlags.ReadOnlyByInputMode;
                EndDeviceStyle |= ItemStatusFlags.ReadOnlyByInputMode;
            }
        }

        /// <summary>
        ///     画面の表示を更新する。
        /// </summary>
        private void RefreshViewModel()
        {
            // A nested call returns here, so its finally cannot reset refreshing to false while
            // the outer pass is still assigning.
            if (refreshing)
            {
                return;
            }

            try
            {
                refreshing = true;
                var programNo = Model.ProgramNo;
                // With refreshing set, the DeviceType setter only updates currentDevice and does
                // not write the program number back to the model.
                DeviceType = deviceList.FirstOrDefault(x => x.ProgramNo == programNo)?.Text; // 対象機器のリストにないprogramNoが設定されている場合は、null
                var modelStartDevice = Model.Range?.StartDevice;
                // StartDevice may become null here, while EndDevice below is normalised to empty;
                // Clear and the Change methods treat null and empty alike through IsNullOrEmpty.
                StartDevice = modelStartDevice?.ToString();
                var modelEndDevice = Model.Range?.GetEndDevice();
                EndDevice = modelEndDevice?.ToString() ?? string.Empty;
                // A missing range is treated as point 0, which RefreshPointText renders as an
                // empty box.
                var point = Model.Range?.Point ?? 0u;
                RefreshPointText(point);
                // Collection range and size come after the device is set, because both show empty
                // text when IsEmpty reports no device.
                RefreshCollectRange();
                RefreshSize();
                // Styles come last so they see the values just loaded; RefreshPointTextStyle
                // receives the same point that was used for the text.
                RefreshDeviceTypeStyle();
                RefreshStartDeviceStyle(modelStartDevice);
                RefreshEndDeviceStyle(modelEndDevice);
                RefreshPointTextStyle(point);
            }
            finally
            {
                // The flag is cleared even if the model or the list throws, so later user edits
                // are not ignored as if they were refresh writes.
                refreshing = false;
            }
        }

        /// <summary>
        ///     画面の点数表示を更新する。
        /// </summary>
        /// <param name="modelPoint">通信デバイス種別入力ダイアログの点数</param>
        private void RefreshPointText(uint modelPoint)
        {
            // 開始デバイス、終了デバイス、点数の相互入力でデータは再設定される
            if (modelPoint == 0)
            {
                PointText = string.Empty;
                return;
            }

            // The point is written in the same invariant, digits-only form that the PointText
            // setter and ValidatePointText parse, so the text round-trips.
            PointText = modelPoint.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        ///     画面の収集対象範囲の表示を更新する。
        /// </summary>
        private void RefreshCollectRange()
        {
            //  空行の対応（何も入力されていない場合は空文字）
            if (IsEmpty())
            {
                CollectRange = string.Empty;
                return;
            }

            var range = Model.GetCollectionRange(isSafetyCycleTime);
            // A null range is shown as a fixed resource message rather than blank, which keeps it
            // distinct from an empty row.
            if (range == null)
            {
                // 不正なデバイス
                CollectRange = UIResources.UI_00000013;
                return;
            }

            // A null ToString result still yields an empty string.
            CollectRange = range.ToString() ?? string.Empty;
        }

        /// <summary>
        ///     画面のサイズ表示を更新する。
        /// </summary>
        public void RefreshSize()
        {
            //  空行の対応（何も入力されていない場合は空文字）
            if (IsEmpty())
            {
                SizeText = string.Empty;
                return;
            }

            // バイト数からワード数に変換
            long size = DeviceMappingInfo.ConvertByteIntoWord(Model.Size);
            SizeText = size.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        ///     イベントハンドラを登録します。
        /// </summary>
        private void AddEventHandlers()
        {
            inputModeContainer.PropertyChanged += InputModeContainer_PropertyChanged;
        }

        /// <summary>
        ///     イベントハンドラを削除します。
        /// </summary>
        private void RemoveEventHandlers()
        {
            inputModeContainer.PropertyChanged -= InputModeContainer_PropertyChanged;
        }

        /// <summary>
        /// スタイルを取得する。
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public ItemStatusFlags GetStyle(string propertyName)
        {
            // The value name and the style name map to the same style, so a caller can pass either
            // one.
            switch (propertyName)
            {
                case nameof(DeviceType):
                case nameof(DeviceTypeStyle):
                    return DeviceTypeStyle;

                case nameof(StartDevice):
                case nameof(StartDeviceStyle):
                    return StartDeviceStyle;

                case nameof(EndDevice):
                case nameof(EndDeviceStyle):
                    return EndDeviceStyle;

                case nameof(PointText):
                case nameof(PointTextStyle):
                    return PointTextStyle;

                default:
                    // Unknown names are reported as ReadOnly, so a caller treats them as not
                    // editable.
                    return ItemStatusFlags.ReadOnly;
            }
        }

        /// <summary>
        /// 開始デバイスorエンドデバイスのスタイルを更新する。
        /// </summary>
        /// <param name="programNo"></param>
        /// <param name="deviceLocation"></param>
        /// <param name="isSafetyCycleTime"></param>
        /// <param name="flags"></param>
        /// <returns></returns>
        private static ItemStatusFlags AddOrRemoveFlagsForStartEndDeviceStyle(ushort programNo, DeviceLocation deviceLocation, bool isSafetyCycleTime, ItemStatusFlags flags)
        {
            // The four range and overlap flags are cleared first so each refresh reflects only the
            // current program number and device; lock bits pass through unchanged.
            flags &= ~ItemStatusFlags.SafetyCycleTimeAndStanderdDevice;
            flags &= ~ItemStatusFlags.ForeColorRedByOutOfRange;
            flags &= ~ItemStatusFlags.StanderdProgramAndSafetyDevice;
            flags &= ~ItemStatusFlags.SafetyProgramAndStanderdDevice;
            // The program exclusion reason is discarded; only the device reason and the combined
            // program-and-device reason feed the flags below. A null location passes a null
            // DeviceInfo.
            DeviceMappingInfo.IsCollectionTarget(programNo, deviceLocation?.DeviceInfo, isSafetyCycleTime, out DeviceMappingInfo.ProgramExcludedReasonFlags _, out DeviceMappingInfo.DeviceExcludedReasonFlags deviceExcludedReason, out DeviceMappingInfo.ProgramAndDeviceExcludedReasonFlags programAndDeviceExcludedReason);

            if (deviceExcludedReason.HasFlag(DeviceMappingInfo.DeviceExcludedReasonFlags.SafetyCycleTimeAndStanderdDevice))
            {
                flags |= ItemStatusFlags.SafetyCycleTimeAndStanderdDevice;
            }

            // The out-of-range foreground colour needs a parsed device; with no device this flag
            // stays cleared.
            if (deviceLocation != null && !deviceLocation.DeviceNoIsWithinValidRange())
            {
                flags |= ItemStatusFlags.ForeColorRedByOutOfRange;
            }

            if (programAndDeviceExcludedReason.HasFlag(DeviceMappingInfo.ProgramAndDeviceExcludedReasonFlags.StandardProgramAndSafetyDevice))
            {
                //標準機器通信設定ダイアログで選んだ通信デバイスが安全最大サイクルタイムダイアログのデバイスと重複している。
                flags |= ItemStatusFlags.StanderdProgramAndSafetyDevice;
            }

            if (programAndDeviceExcludedReason.HasFlag(DeviceMappingInfo.ProgramAndDeviceExcludedReasonFlags.SafetyProgramAndStandardDevice))
            {
                //安全最大サイクルタイムダイアログで選んだ通信デバイスが標準機器通信設定ダイアログのデバイスと重複している。
                flags |= ItemStatusFlags.SafetyProgramAndStanderdDevice;
            }

            // Once the model holds a parsed device the red validation background is lifted; with
            // no device any earlier red mark is kept.
            if (deviceLocation != null)
            {
                flags &= ~ItemStatusFlags.BackColorRedByValidationError;
            }

            return flags;
        }

        /// <summary>
        /// InputModeContainerのPropertyChangedイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputModeContainer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // This runs for every property the container reports, not only the input mode, and
            // updates lock flags only, without re-reading values from the model.
            RefreshPointTextStyleByInputMode();
        }

        /// <summary>
        /// デバイス入力値検証結果
        /// </summary>
        public enum ReturnCodeForDeviceType
        {
            /// <summary>
            /// 成功
            /// </summary>
            Success,

            /// <summary>
            /// 対象機器リストにない文字列が指定された
            /// </summary>
            NotFound,

            /// <summary>
            /// 検証エラー
            /// </summary>
            ValidateError,
        }

        /// <summary>
        /// デバイス入力値検証結果
        /// </summary>
        public enum ReturnCodeForStartEndDevice
        {
            /// <summary>
            /// 成功
            /// </summary>
            Success,

            /// <summary>
            /// 入力不可
            /// </summary>
            ReadOnly,

            /// <summary>
            /// 検証エラー
            /// </summary>
            ValidateError,
        }

        /// <summary>
        /// 点数の入力値検証結果
        /// </summary>
        public enum ReturnCodeForPoint
        {
            /// <summary>
            /// 成功
            /// </summary>
            Success,

            /// <summary>
            /// 入力不可
            /// </summary>
            ReadOnly,

            /// <summary>
            /// 検証エラー
            /// </summary>
            ValidateError,
        }
    }
}
