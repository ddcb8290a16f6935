/*
 * Holds one individual device-designation row: a program number, a device range made of a start
 * device and a point count, and a data size. The Change methods run the matching Validate step
 * first. They then normalise the value by mapping timer and counter sub-kinds to their base kind
 * through ConversionTable, capping device numbers at the radix maximum and, in UserInput mode
 * only, clamping them to the CPU-parameter valid range. Order matters: ChangeProgramNo clears the
 * range, and device input is refused while the program number is the empty marker, so the program
 * has to be set before the start device, end device or point. GetCollectionRange later turns a set
 * item into the range to collect, choosing the safety or standard rule from the project held by
 * EntityDataHolder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;
using static Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData.DeviceSpecification;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.Function.Setting.DeviceValidation;
using Recording.InterfaceData;

namespace Recording.BusinessLogicLayer.ModelData.Setting.DeviceIndividualDesignation
{
    /// <summary>
    /// 個別機器設定の項目を表すクラスです。
    /// </summary>
    internal class DeviceIndividualDesignationItem : ICloneable
    {
        /// <summary>
        /// 点数が空の場合に設定する既定の点数
        /// </summary>
        private const int DefaultPointIfEmpty = 1;
        /// <summary>
        /// デバイス空の点数
        /// </summary>
        public const uint EmptyPoint = 0;

        /// <summary>
        /// 空のプログラム番号
        /// </summary>
        public const int EmptyItemProgramNo = 65535;

        /// <summary>
        /// プログラム番号
        /// </summary>
        public UInt16 ProgramNo { get; private set; }

        /// <summary>
        /// デバイスレンジ
        /// </summary>
        public DeviceLocationRange Range { get; private set; }

        /// <summary>
        /// データサイズ
        /// </summary>
        public long Size { get; private set; }

        /// <summary>
        /// 対象デバイスの機種情報がデバイス変換テーブルの集計時変換先に該当するものである場合、集計時変換元機種を対象機種とした集計範囲を返却する。
        /// </summary>
        private Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData.DeviceLocationRange CollectionRangeForStanderdProject
        {
            // Returns null when no program is chosen, when DeviceIndividualDesignationSetting does
            // not treat the program as a conversion target, or when there is no start device.
            // Otherwise it hands the item's own range to DeviceMappingInfo.GetCollectionRange.
            // GetCollectionRange uses this getter only when the project is not a safety project.
            get
            {
                if (EmptyItemProgramNo == this.ProgramNo)
                {
                    return null;
                }

                if (!DeviceIndividualDesignationSetting.IsConvertedTargetProgramForDeviceIndividualSetting(this.ProgramNo, false))
                {
                    return null;
                }

                if (this.Range?.StartDevice == null)
                {
                    return null;
                }

                return DeviceMappingInfo.GetCollectionRange(this.Range);
            }
        }

        /// <summary>
        /// 個別機器設定項目クラスのコンストラクタです。
        /// </summary>
        public DeviceIndividualDesignationItem()
        {
            // A new item starts empty: the program is the empty marker and the range has no start
            // device and zero points. So IsSet reports false, and ValidateForAcceptChanges reports
            // true until a program is chosen.
            this.ProgramNo = EmptyItemProgramNo;
            this.Range = new DeviceLocationRange(null, EmptyPoint);
        }

        /// <summary>
        /// プログラム番号の妥当性を検証する。
        /// </summary>
        /// <param name="value">妥当性検証対象の値</param>
        /// <param name="validateMode">妥当性検証モード</param>
        /// <param name="isSafetyCycleTime">セーフティサイクルタイムであるかを取得します</param>
        /// <param name="errorId">エラー項目ID</param>
        /// <returns>妥当性検証結果が妥当であればtrue、そうでなければfalse。</returns>
        public bool ValidateProgramNo(UInt16 value, ValidateMode validateMode, bool isSafetyCycleTime, out ValidateProgramNoErrorId errorId)
        {
            // Every path that returns true leaves the error id at None, so callers can read the id
            // only after a false result.
            errorId = ValidateProgramNoErrorId.None;

            // 値がゼロまたはEmptyItemProgramNoの場合は処理を終了する
            if (value == EmptyItemProgramNo ||
                value == 0)
            {
                // Zero and the empty marker are accepted in every mode without any lookup.
                // TryGetTargetDeviceCategory later maps program 0 to global devices.
                return true;
            }

            // 個別設定UIからのユーザ入力による値の変更を行うモードの場合
            if (validateMode == ValidateMode.UserInput)
            {
                // Only user input asks the entity data for the program file type. Deserialize mode
                // accepts any number unchecked, so rows restored by ChangeData are not rejected at
                // this step.
                var programTypeResult = Recording.BusinessLogicLayer.ModelData.Common.EntityDataHolder.Instance.EntityData.GetProgramFileType(value);

                // プログラム種別が不明の場合、エラーとなる
                if (programTypeResult == ProgramFileType.Unknown)
                {
                    errorId = ValidateProgramNoErrorId.UnknownProgramFileType;
                    return false;
                }

                // セーフティサイクルタイム有効かつプログラムが標準プログラムの場合、エラーとなる
                if (isSafetyCycleTime && programTypeResult == ProgramFileType.Standard)
                {
                    // A standard program cannot be combined with safety cycle time, so the program
                    // is rejected before any device is entered for it.
                    errorId = ValidateProgramNoErrorId.SafetyCycleTimeAndStandardProgram;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 開始デバイスの妥当性を検証する。
        /// </summary>
        /// <param name="value">妥当性検証対象の値</param>
        /// <param name="errorId">エラー項目ID</param>
        /// <param name="validateMode">妥当性検証モード</param>
        /// <param name="isSafetyCycleTime">セーフティサイクルタイムであるかを取得します</param>
        /// <param name="msgArgs">メッセージに埋め込む引数</param>
        /// <returns>妥当性検証結果が妥当であればtrue、そうでなければfalse。</returns>
        public bool ValidateStartDevice(string value, out ValidateStartEndDeviceErrorId errorId, ValidateMode validateMode, bool isSafetyCycleTime, out string[] msgArgs)
        {
            // Start and end validation differ only in the input predicate passed to
            // ValidateDeviceCore. The parsed location is discarded because validation alone never
            // changes the item.
            return this.ValidateDeviceCore(value, validateMode, isSafetyCycleTime, this.IsInputtableStartDevice, out var parseResult, out errorId, out msgArgs);
        }

        /// <summary>
        /// 終了デバイスの妥当性を検証する。
        /// </summary>
        /// <param name="value">妥当性検証対象の値</param>
        /// <param name="errorId">エラー項目ID</param>
        /// <param name="validateMode">妥当性検証モード</param>
        /// <param name="isSafetyCycleTime">セーフティサイクルタイムであるかを取得します</param>
        /// <param name="msgArgs">メッセージに埋め込む引数</param>
        /// <returns>妥当性検証結果が妥当であればtrue、そうでなければfalse。</returns>
        public bool ValidateEndDevice(string value, out ValidateStartEndDeviceErrorId errorId, ValidateMode validateMode, bool isSafetyCycleTime, out string[] msgArgs)
        {
            // IsInputtableEndDevice also requires a start device within its valid range, so under
            // user input an end device cannot be validated before a start device exists.
            return this.ValidateDeviceCore(value, validateMode, isSafetyCycleTime, this.IsInputtableEndDevice, out var parseResult, out errorId, out msgArgs);
        }

        /// <summary>
        /// 点数の妥当性を検証する。
        /// </summary>
        /// <param name="value">妥当性検証対象の値</param>
        /// <param name="validateMode">妥当性検証モード</param>
        /// <param name="isSafetyCycleTime">セーフティサイクルタイムであるかを取得します</param>
        /// <param name="errorId">エラー項目ID</param>
        /// <returns>妥当性検証結果が妥当であればtrue、そうでなければfalse。</returns>
        public bool ValidatePoint(uint value, ValidateMode validateMode, bool isSafetyCycleTime, out ValidatePointErrorId errorId)
        {
            // Without a start device there is nothing to count from, so user input rejects the
            // point.
            if (this.Range.StartDevice == null && validateMode == ValidateMode.UserInput)
            {
                errorId = ValidatePointErrorId.NotInputtable;
                return false;
            }
            
            // 個別設定UIからのユーザ入力による値の変更を行うモードの場合
            if (validateMode == ValidateMode.UserInput)
            {
                // 点数を入力できない場合
                if (this.IsInputtablePoint(isSafetyCycleTime) == false)
                {
                    errorId = ValidatePointErrorId.NotInputtable;
                    return false;
                }
                
                // InputtableMaxPoint counts from the start device to the end of its CPU valid
                // range. For example, with a valid range starting at 0 with 1024 points and a
                // start device at 1000, the maximum is 24, so 25 is rejected as out of range.
                if (value > this.InputtableMaxPoint())
                {
                    errorId = ValidatePointErrorId.OutOfInputtableRange;
                    return false;
                }
            }

            // In Deserialize mode every value passes here; ChangePoint still caps the stored value
            // through CorrectPoint.
            errorId = ValidatePointErrorId.None;
            return true;
        }

        /// <summary>
        /// プログラム番号を変更する。
        /// </summary>
        /// <param name="value">設定値</param>
        /// <param name="validateMode">妥当性検証モード</param>
        /// <param name="isSafetyCycleTime">セーフティサイクルタイムであるかを取得します</param>
        /// <returns>妥当性検証結果が妥当であればtrue、そうでなければfalse。</returns>
        public bool ChangeProgramNo(UInt16 value, ValidateMode validateMode, bool isSafetyCycleTime)
        {
            // The error id is discarded; callers that need the reason call ValidateProgramNo
            // themselves.
            if (!this.ValidateProgramNo(value, validateMode, isSafetyCycleTime, out var _))
            {
                return false;
            }

            this.ProgramNo = value;

            // The range is cleared even when the same number is set again, because the device
            // category and the collection target both depend on the program. Start device and
            // point must be set after the program.
            this.Range.StartDevice = null;
            this.Range.Point = EmptyPoint;

            return true;
        }

        /// <summary>
        /// 開始デバイスを変更する。
        /// </summary>
        /// <param name="value">設定値</param>
        /// <param name="inputMode">入力モード</param>
        /// <param name="validateMode">妥当性検証モード</param>
        /// <param name="isSafetyCycleTime">セーフティサイクルタイムであるかを取得します</param>
        /// <returns>妥当性検証結果が妥当であればtrue、そうでなければfalse。</returns>
        public bool ChangeStartDevice(string value, InputModeKind inputMode, ValidateMode validateMode, bool isSafetyCycleTime)
        {
            // Only the parsed location is used; the error id and message arguments from validation
            // are dropped, and the bool result is all the caller sees.
            if (!this.ValidateDeviceCore(value, validateMode, isSafetyCycleTime, this.IsInputtableStartDevice, out var parseResult, out var _, out var msgArgs))
            {
                return false;
            }

            // Null here means the input was empty, or the parsed location carries no device info.
            // Timer and counter sub-kinds come back as their base kind, with the same number and
            // extension.
            var collectionDeviceLocation = ConvertToCollectionDeviceLocation(parseResult);
            if (collectionDeviceLocation == null)
            {
                // Clearing the start device also clears the point, so no point count is left
                // without a start device.
                this.Range.StartDevice = null;
                this.Range.Point = EmptyPoint;
                return true;
            }

            var isSetPoint = false;
            if (this.Range.Point == EmptyPoint)
            {
                // A start device entered with no point gets one point. isSetPoint records this so
                // that the EndDevice branch treats the range as that single device.
                this.Range.Point = DefaultPointIfEmpty;
                isSetPoint = true;
            }

            // 指定機種の最大番号をセット
            collectionDeviceLocation.DeviceNo = CorrectDeviceNo(collectionDeviceLocation.DeviceInfo, collectionDeviceLocation.DeviceNo);

            // Storing the new location when none existed gives Range.GetEndDevice a start to work
            // from in the EndDevice branch.
            if (this.Range.StartDevice == null)
            {
                this.Range.StartDevice = collectionDeviceLocation;
            }

            // inputMode decides which value stays fixed. EndDevice keeps the current end device
            // and recomputes the point count. Point keeps the point count and lets the end device
            // move with the start.
            switch (inputMode)
            {
                case InputModeKind.EndDevice:
                    // The end device is read before StartDevice is replaced, because GetEndDevice
                    // works from the current start. After a default point of one, the end is a
                    // copy of the new start itself.
                    var endDevice = isSetPoint ? (DeviceLocation)collectionDeviceLocation.Clone() : this.Range.GetEndDevice();
                    this.Range.StartDevice = collectionDeviceLocation;
                    // Math.Max keeps the end at or after the new start. With the end device at
                    // 109, a new start of 105 gives 109 - 105 + 1 = 5 points. A new start of 120
                    // moves the end to 120 and gives 1 point.
                    var point = Math.Max(collectionDeviceLocation.DeviceNo, endDevice.DeviceNo);
                    // UIからの入力の場合（システムDB反映時やセーブデータのデシリアライズ時に行われる個別設定値の補正は行われない）
                    if (validateMode == ValidateMode.UserInput)
                    {
                        // For user input, the end number is clamped into the CPU valid range of
                        // the new start's kind. For example, with a valid range of 0 to 99, an end
                        // of 150 becomes 99.
                        point = CorrectDeviceNoByCpuParameter(collectionDeviceLocation.ExtensionNo, collectionDeviceLocation.DeviceInfo, point);
                    }
                    // This turns the end number back into a count that includes both ends: start
                    // 100 and end 104 give 5 points.
                    this.Range.Point = point - collectionDeviceLocation.DeviceNo + 1;
                    break;
                case InputModeKind.Point:
                    this.Range.StartDevice = collectionDeviceLocation;
                    // Deserialize mode keeps the point as stored; only user input clamps it to the
                    // CPU range below.
                    var correctedPointCurrent = this.Range.Point;
                    // UIからの入力の場合（システムDB反映時やセーブデータのデシリアライズ時に行われる個別設定値の補正は行われない）
                    if (validateMode == ValidateMode.UserInput)
                    {
                        // The range end start + point - 1 is clamped into the CPU valid range and
                        // then turned back into a count.
                        correctedPointCurrent = CorrectPointByCpuParameter(this.Range.StartDevice.ExtensionNo, this.Range.StartDevice.DeviceInfo, this.Range.StartDevice.DeviceNo, this.Range.Point);
                    }
                    // ChangePoint runs ValidatePoint and CorrectPoint. Its result is not checked
                    // here, so a rejected point leaves the previous count with the new start
                    // device.
                    this.ChangePoint(correctedPointCurrent, validateMode, isSafetyCycleTime);
                    break;
                default:
                    // Any other input mode reports failure.
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 終了デバイスを変更する。
        /// </summary>
        /// <param name="value">設定値</param>
        /// <param name="validateMode">妥当性検証モード</param>
        /// <param name="isSafetyCycleTime">セーフティサイクルタイムであるかを取得します</param>
        /// <returns>妥当性検証結果が妥当であればtrue、そうでなければfalse。</returns>
        public bool ChangeEndDevice(string value, ValidateMode validateMode, bool isSafetyCycleTime)
        {
            // The message arguments are not used; a failed validation surfaces only as false.
            if (!this.ValidateDeviceCore(value, validateMode, isSafetyCycleTime, this.IsInputtableEndDevice, out var parseResult, out var _, out var msgArgs))
            {
                return false;
            }

            var collectionDeviceLocation = ConvertToCollectionDeviceLocation(parseResult);
            if (collectionDeviceLocation == null)
            {
                // An empty end value sets the point to EmptyPoint through ChangePoint and leaves
                // the start device as it is.
                this.ChangePoint(EmptyPoint, validateMode, isSafetyCycleTime);
                return true;
            }

            // The end number is capped at the maximum for its kind's radix before it is compared
            // with the start.
            collectionDeviceLocation.DeviceNo = CorrectDeviceNo(collectionDeviceLocation.DeviceInfo, collectionDeviceLocation.DeviceNo);

            // 手順01
            if (this.Range.StartDevice == null)
            {
                // With no start device yet, the entered end also becomes the start, so the range
                // describes a single device.
                this.Range.StartDevice = collectionDeviceLocation;
            }

            // 手順02
            if (this.Range.Point == EmptyPoint)
            {
                // A default point of one keeps the range non-empty while the steps below work out
                // the real count.
                this.Range.Point = DefaultPointIfEmpty;
            }

            // 手順03
            if (collectionDeviceLocation.DeviceNo < this.Range.StartDevice.DeviceNo)
            {
                // An end before the start collapses the range to that one device. For example,
                // start 50 with end 40 gives start 40 and 1 point.
                this.Range.StartDevice = collectionDeviceLocation;
                this.Range.Point = 1;
                return true;
            }

            // 手順04
            var startDeviceLocation = (DeviceLocation)collectionDeviceLocation.Clone();
            // The new start is built from the entered end location but keeps the current start
            // number, re-capped for the end's kind. Both ends of the range therefore share one
            // kind and device info.
            startDeviceLocation.DeviceNo = CorrectDeviceNo(collectionDeviceLocation.DeviceInfo, this.Range.StartDevice.DeviceNo);

            // UIからの入力の場合、CPUパラメータにより開始機番を補正する
            if (validateMode == ValidateMode.UserInput)
            {
                // For user input, the start number is clamped into the CPU valid range of that
                // kind. Deserialize mode keeps it as stored.
                startDeviceLocation.DeviceNo = CorrectDeviceNoByCpuParameter(startDeviceLocation.ExtensionNo, collectionDeviceLocation.DeviceInfo, startDeviceLocation.DeviceNo);
            }
            // The point is then end - start + 1 and is capped by CorrectPoint at the radix
            // maximum.
            this.Range.StartDevice = startDeviceLocation;

            // 手順05
            var point = collectionDeviceLocation.DeviceNo - startDeviceLocation.DeviceNo + 1;

            // 手順06
            this.Range.Point = CorrectPoint(startDeviceLocation.DeviceInfo, startDeviceLocation.DeviceNo, point);

            // For example, a start of 10 and an end of 25 give 25 - 10 + 1 = 16 points.
            return true;
        }

        /// <summary>
        /// 内部プロパティにデータを変更する。
        /// </summary>
        /// <param name="programNo">変更先のプログラム番号</param>
        /// <param name="deviceLocationRange">変更先のデバイスレンジ</param>
        /// <returns>変更できた場合true、そうでなければfalse。</returns>
        public bool ChangeData(ushort programNo, DeviceLocationRange deviceLocationRange)
        {
            // The program number, start device reference, point and size are captured before any
            // change, because ChangeProgramNo clears the range before the later steps can fail.
            var oldData = (
                programNo: this.ProgramNo,
                startDevice: this.Range.StartDevice,
                point: this.Range.Point,
                size: this.Size
                );

            // Puts back every captured value, so a false result leaves the item holding what it
            // held before the call.
            void rollback()
            {
                this.ProgramNo = oldData.programNo;
                this.Range.StartDevice = oldData.startDevice;
                this.Range.Point = oldData.point;
                this.Size = oldData.size;
            }

            // Deserialize mode with safety cycle time off skips the program-type check and every
            // user-input-only device check. Loaded values are taken as long as they parse.
            if (!this.ChangeProgramNo(programNo, ValidateMode.Deserialize, false))
            {
                rollback();
                return false;
            }
            // 属性パネル上には点数を入力項目として表記させるため、入力モードは常に点数となる
            if (!this.ChangeStartDevice(deviceLocationRange.StartDevice?.ToString(), InputModeKind.Point, ValidateMode.Deserialize, false))
            {
                // The start device is passed as its string form and parsed again, so it goes
                // through the same kind conversion and radix cap as typed input.
                rollback();
                return false;
            }
            // The point is applied after the start device because CorrectPoint caps it against the
            // start device's kind and number.
            if (!this.ChangePoint(deviceLocationRange.Point, ValidateMode.Deserialize, false))
            {
                rollback();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 点数のデータを変更する。
        /// </summary>
        /// <param name="value">設定値</param>
        /// <param name="validateMode">妥当性検証モード</param>
        /// <param name="isSafetyCycleTime">セーフティサイクルタイムであるかを取得します</param>
        /// <returns>妥当性検証結果が妥当であればtrue、そうでなければfalse。</returns>
        public bool ChangePoint(uint value, ValidateMode validateMode, bool isSafetyCycleTime)
        {
            // The error id is discarded; only the bool result reaches the caller.
            if (!this.ValidatePoint(value, validateMode, isSafetyCycleTime, out var errorId))
            {
                return false;
            }

            // With no start device, CorrectPoint receives a null device and 0, so the value is
            // stored unchanged.
            this.Range.Point = CorrectPoint(Range.StartDevice?.DeviceInfo, Range.StartDevice?.DeviceNo ?? 0, value);

            return true;
        }

        /// <summary>
        /// インスタンスのコピーを生成する。
        /// </summary>
        /// <returns>DeviceIndividualDesignationItemクラスのインスタンスのコピーを返却する。</returns>
        public object Clone()
        {
            // The object initializer can set ProgramNo despite the private setter because it runs
            // inside the class. The constructor gives the copy its own Range object, so the copy
            // does not share the range.
            var instance = new DeviceIndividualDesignationItem
            {
                ProgramNo = this.ProgramNo
            };

            // The start device is copied through its own Clone, and a null start device stays
            // null.
            instance.Range.StartDevice = (DeviceLocation)this.Range.StartDevice?.Clone();
            instance.Range.Point = this.Range.Point;
            // Size is copied through ChangeSize, the same path callers use.
            instance.ChangeSize(this.Size);
            return instance;
        }

        /// <summary>
        /// 設定が行われているかどうかを問い合わせる。
        /// </summary>
        /// <returns>個別設定が行われているかどうかを返却する。</returns>
        public bool IsSet()
        {
            // An item counts as set only when it has a program, a start device with device info,
            // and a non-zero point. Each check returns false on its own.
            if (EmptyItemProgramNo == this.ProgramNo)
            {
                return false;
            }

            if (this.Range.StartDevice == null)
            {
                return false;
            }

            if (this.Range.StartDevice.DeviceInfo == null)
            {
                return false;
            }

            // Zero points means no end device can be derived, so the row is not set.
            if (this.Range.Point == EmptyPoint)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// データサイズを変更する。
        /// </summary>
        /// <param name="size">サイズ</param>
        public void ChangeSize(long size)
        {
            this.Size = size;
        }

        /// <summary>
        /// 個別機器設定適用データとしての妥当性を検証する。
        /// </summary>
        /// <param name="startDeviceIsValid">start device is valid</param>
        /// <param name="endDeviceIsValid">end device is valid</param>
        /// <param name="pointIsValid">point is valid</param>
        /// <returns>妥当でなかった場合はfalse、そうでなければtrue</returns>
        public bool ValidateForAcceptChanges(out bool startDeviceIsValid, out bool endDeviceIsValid, out bool pointIsValid)
        {
            // All flags start true; each failing check below clears only the flags it concerns.
            startDeviceIsValid = true;
            endDeviceIsValid = true;
            pointIsValid = true;

            if (EmptyItemProgramNo == this.ProgramNo)
            {
                // A row with no program counts as an empty row and is accepted as it is.
                return true;
            }

            if (this.Range.StartDevice == null)
            {
                // A missing start device marks only the start field.
                startDeviceIsValid = false;
            }

            if (this.Range.Point == EmptyPoint)
            {
                // Zero points marks both the end and the point fields, because the end device is
                // derived from start and point.
                endDeviceIsValid = false;
                pointIsValid = false;
            }

            return startDeviceIsValid && endDeviceIsValid && pointIsValid;
        }

        /// <summary>
        /// 集計範囲を返却する。
        /// </summary>
        /// <param name="isSafetyCycleTime">セーフティサイクルタイムであるかを取得します</param>
        /// <returns>集計範囲を返却する</returns>
        public DeviceLocationRange GetCollectionRange(bool isSafetyCycleTime)
        {
            // 標準では、個別機器設定値によりマッピング情報の集計時変換元か集計時変換先かを判定する
            if (EntityDataHolder.Instance.EntityData.IsSafetyProject)
            {
                // Safety projects decide with DeviceMappingInfo.IsCollectionTarget, which also
                // takes the safety cycle time flag into account.
                return this.CollectionRangeForSafetyProject(isSafetyCycleTime);
            }
            else
            {
                // Standard projects ignore isSafetyCycleTime and use the conversion-target check
                // in CollectionRangeForStanderdProject.
                return this.CollectionRangeForStanderdProject;
            }
        }

        /// <summary>
        /// 安全プロジェクトにおいて、集計対象である場合の集計範囲を返却する。
        /// </summary>
        /// <param name="isSafetyCycleTime">セーフティサイクルタイムであるかを取得します</param>
        /// <returns>集計範囲を返却する</returns>
        private DeviceLocationRange CollectionRangeForSafetyProject(bool isSafetyCycleTime)
        {
            if (EmptyItemProgramNo == this.ProgramNo)
            {
                return null;
            }

            // Only the bool result is used; the exclusion reason flags are dropped. A missing
            // start device is passed on as null device info.
            if (!DeviceMappingInfo.IsCollectionTarget(this.ProgramNo, this.Range?.StartDevice?.DeviceInfo, isSafetyCycleTime,
                out var programExcludedReasonFlags, out var deviceExcludedReasonFlags, out var programAndDeviceExcludedReasonFlags))
            {
                return null;
            }

            // The same range lookup as the standard path, reached through a different target
            // check.
            return DeviceMappingInfo.GetCollectionRange(this.Range);
        }

        /// <summary>
        /// デバイスの妥当性を検証する。
        /// </summary>
        /// <param name="value">妥当性検証対象の値</param>
        /// <param name="validateMode">妥当性検証モード</param>
        /// <param name="isSafetyCycleTime">セーフティサイクルタイムであるかを取得します</param>
        /// <param name="predicateFunc">入力可否述語関数</param>
        /// <param name="parseResult">解析結果のデバイスの番地</param>
        /// <param name="errorId">エラー項目ID</param>
        /// <param name="msgArgs">メッセージに埋め込む引数</param>
        /// <returns>妥当性検証結果が妥当であればtrue、そうでなければfalse。</returns>
        private bool ValidateDeviceCore(string value, ValidateMode validateMode, bool isSafetyCycleTime, InputtablePredicateFunc predicateFunc, out DeviceLocation parseResult, out ValidateStartEndDeviceErrorId errorId, out string[] msgArgs)
        {
            // FormatError is the default error id for the false returns below that set nothing
            // else, such as an empty program number or a parse failure in Deserialize mode.
            errorId = ValidateStartEndDeviceErrorId.FormatError;
            msgArgs = null;

            // 個別設定UIからのユーザ入力による値の変更を行うモードの場合
            if (validateMode == ValidateMode.UserInput)
            {
                // 入力できない場合
                if (!predicateFunc(isSafetyCycleTime))
                {
                    // The predicate is checked before the empty-value test, so under user input
                    // even clearing a field is refused when the field is not inputtable.
                    parseResult = null;
                    errorId = ValidateStartEndDeviceErrorId.NotInputtable;
                    return false;
                }
            }

            // 入力が空の場合
            if (string.IsNullOrEmpty(value))
            {
                // An empty value is valid and yields a null location; the Change methods read that
                // null as clearing the field.
                parseResult = null;
                return true;
            }

            // プログラム番号が空の場合
            if (EmptyItemProgramNo == this.ProgramNo)
            {
                // No device can be parsed without a program, because the device category comes
                // from the program number.
                parseResult = null;
                return false;
            }

            // Program 0 selects the global device category, and any other program number selects
            // the local category.
            if (!TryGetTargetDeviceCategory(this.ProgramNo, out var targetDeviceCategory))
            {
                parseResult = null;
                return false;
            }
            // The collection range is checked only for user input, so deserialized values outside
            // the CPU collection range still parse.
            var tryOption = validateMode == ValidateMode.UserInput ? DeviceValidator.TryParseOption.CheckCollectionRange : DeviceValidator.TryParseOption.None;
            // Input is parsed against the device list defined for individual-designation input.
            var supportDeviceList = DefinitionData.DeviceDefinitionData.DeviceDefinition.Instance.SupportDeviceListForIndividualDesignationInput;
            // TryParse returns the parsed location, the validator's error id and, for range
            // checks, the collection range used to build messages.
            var isValid = DeviceValidator.TryParse(value, supportDeviceList, this.ProgramNo, out parseResult, targetDeviceCategory, out var deviceValidatorErrorId, tryOption, out var collectionRange);

            // 集計範囲外の場合、エラーメッセージに埋め込む集計範囲の先頭・最終デバイスを作成する
            if (DeviceValidator.ErrorId.OutOfCollectionRange == deviceValidatorErrorId)
            {
                // The message arguments use the parsed device's kind with the range bounds as
                // numbers. For example, a range of 0 to 1023 yields the strings for device 0 and
                // device 1023, in that order.
                var lowerOutOfRangeArg = parseResult.Clone() as DeviceLocation;
                lowerOutOfRangeArg.DeviceNo = collectionRange.LowerBound;

                var upperOutOfRangeArg = parseResult.Clone() as DeviceLocation;
                // When the range has no upper bound, the lower bound is used for both arguments.
                upperOutOfRangeArg.DeviceNo = collectionRange.UpperBound ?? collectionRange.LowerBound;

                // UI用エラーメッセージに埋め込まれる順は、集計範囲の先頭デバイス、集計範囲の最終デバイス
                msgArgs = new string[] { lowerOutOfRangeArg.ToString(), upperOutOfRangeArg.ToString() };
            }

            // 個別設定UIからのユーザ入力による値の変更を行うモードの場合
            if (validateMode == ValidateMode.UserInput)
            {
                // 標準プロジェクトで安全機種を設定した場合はこのエラーとする(設定・参照共にメッセージが適切ではないので別エラーとする)
                if (DeviceValidator.ErrorId.MI_00130000 == deviceValidatorErrorId)
                {
                    // A failed parse in a standard project whose text still names a safety device
                    // gets its own error id instead of the generic format error.
                    if (!EntityDataHolder.Instance.EntityData.IsSafetyProject &&
                        parseResult == null &&
                        !isValid &&
                        DeviceValidator.IsSafetyDevice(value, targetDeviceCategory))
                    {
                        errorId = ValidateStartEndDeviceErrorId.StanderdProjectAndSafetyDevice;
                        return false;
                    }
                }

                // IsAllowUserInput sets errorId on every path, including None when it allows the
                // input.
                if (!IsAllowUserInput(isSafetyCycleTime, this.ProgramNo, parseResult, deviceValidatorErrorId, out errorId))
                {
                    return false;
                }
            }

            // In Deserialize mode the result is the parser's verdict alone.
            return isValid;
        }

        /// <summary>
        /// 個別機器設定の入力において入力を許可するか否かを判定する。
        /// </summary>
        /// <param name="isSafetyCycleTime">セーフティサイクルタイムであるかを取得します</param>
        /// <param name="programNo">プログラム番号</param>
        /// <param name="deviceLocation">デバイスの番地</param>
        /// <param name="deviceValidatorErrorId">デバイスバリデータのエラーID</param>
        /// <param name="errorId">エラー項目ID</param>
        /// <returns>入力を許可できない場合false</returns>
        private static bool IsAllowUserInput(bool isSafetyCycleTime, ushort programNo, DeviceLocation deviceLocation, DeviceValidator.ErrorId deviceValidatorErrorId, out ValidateStartEndDeviceErrorId errorId)
        {
            // デバイス文字列が不正な場合は入力を許可しない
            if (DeviceValidator.ErrorId.MI_00130000 == deviceValidatorErrorId)
            {
                // The checks run in order and the first match sets the error, so a format error
                // hides every later reason.
                errorId = ValidateStartEndDeviceErrorId.FormatError;
                return false;
            }

            if (deviceLocation != null)
            {
                // 標準プロジェクトで安全機種を設定した場合はこのエラーとする
                if (!EntityDataHolder.Instance.EntityData.IsSafetyProject && deviceLocation.DeviceInfo.Specification.IsSafetyDevice)
                {
                    // A safety device kind is refused in a standard project before any
                    // collection-target flags are checked.
                    errorId = ValidateStartEndDeviceErrorId.StanderdProjectAndSafetyDevice;
                    return false;
                }

                // Only the reason flags are used here; the bool result of the call is ignored.
                DeviceMappingInfo.IsCollectionTarget(programNo, deviceLocation.DeviceInfo, isSafetyCycleTime, out var programExcludedReasonFlags, out var deviceExcludedReasonFlags, out var programAndDeviceExcludedReasonFlags);
                if (deviceExcludedReasonFlags.HasFlag(DeviceMappingInfo.DeviceExcludedReasonFlags.SafetyCycleTimeAndStanderdDevice))
                {
                    // Safety cycle time accepts only safety devices, so a standard device is
                    // refused.
                    errorId = ValidateStartEndDeviceErrorId.SafetyCycleTimeAndStanderdDevice;
                    return false;
                }
                if (programAndDeviceExcludedReasonFlags.HasFlag(DeviceMappingInfo.ProgramAndDeviceExcludedReasonFlags.StandardProgramAndSafetyDevice))
                {
                    // A safety device cannot go with a standard program.
                    errorId = ValidateStartEndDeviceErrorId.StanderdProgramAndSafetyDevice;
                    return false;
                }
                if (programAndDeviceExcludedReasonFlags.HasFlag(DeviceMappingInfo.ProgramAndDeviceExcludedReasonFlags.SafetyProgramAndStandardDevice))
                {
                    // A standard device cannot go with a safety program.
                    errorId = ValidateStartEndDeviceErrorId.SafetyProgramAndStanderdDevice;
                    return false;
                }
            }

            // Kind mismatches are reported ahead of the range errors, so a wrong kind is named
            // first even when the number is also out of range.
            if (DeviceValidator.ErrorId.EmptyCollectionRange == deviceValidatorErrorId)
            {
                errorId = ValidateStartEndDeviceErrorId.EmptyCollectionRange;
                return false;
            }
            if (DeviceValidator.ErrorId.OutOfCollectionRange == deviceValidatorErrorId)
            {
                errorId = ValidateStartEndDeviceErrorId.OutOfCollectionRange;
                return false;
            }

            // No rule refused the input, so it is allowed.
            errorId = ValidateStartEndDeviceErrorId.None;
            return true;
        }

        /// <summary>デバイスの番地における入力可否述語関数</summary>
        /// <param name="isSafetyCycleTime">セーフティサイクルタイムであるかを取得します</param>
        private delegate bool InputtablePredicateFunc(bool isSafetyCycleTime);

        /// <summary>
        /// プログラム番号をもとにターゲットとなる機種カテゴリを取得する
        /// </summary>
        /// <param name="programNo">プログラム番号</param>
        /// <param name="targetDeviceCategory">ターゲットとなる機種カテゴリ</param>
        /// <returns>取得できた場合true</returns>
        private static bool TryGetTargetDeviceCategory(uint programNo, out DeviceSpecification.DeviceCategory targetDeviceCategory)
        {
            // Program numbers arrive as UInt16 and are widened to uint here.
            if (programNo == 0)
            {
                targetDeviceCategory = DeviceSpecification.DeviceCategory.GlobalDevice;
                return true;
            }

            targetDeviceCategory = DeviceSpecification.DeviceCategory.LocalDevice;
            return true;
        }

        /// <summary>
        /// 機種により最大機番を補正する
        /// </summary>
        /// <param name="device">機種情報</param>
        /// <param name="deviceNo">機番</param>
        /// <returns>機種により最大機番に補正する</returns>
        private static uint CorrectDeviceNo(Device device, uint deviceNo)
        {
            // With no device info, the number is returned unchanged. Otherwise it is capped at the
            // maximum that MaxDeviceNoMap gives for the kind's number radix.
            if (device != null)
            {
                deviceNo = Math.Min(DeviceValidator.MaxDeviceNoMap[device.Specification.DeviceNoRadix], deviceNo);
            }

            return deviceNo;
        }

        /// <summary>
        /// 指定機種の最大点数より大きな値であればMax値とする。
        /// </summary>
        /// <param name="device">開始デバイスの機種情報</param>
        /// <param name="startDeviceNo">開始デバイスの機番</param>
        /// <param name="point">開始デバイスの機番を元に補正した入力点数</param>
        /// <returns>点数</returns>
        private static uint CorrectPoint(Device device, uint startDeviceNo, uint point)
        {
            // Zero points and a null device are returned unchanged, so an empty range stays empty.
            if (point != 0 && device != null)
            {
                // For example, with a maximum of 1023, a start of 1000 and 50 points, the end of
                // 1049 is capped at 1023, leaving 24 points.
                var maxDeviceNo = DeviceValidator.MaxDeviceNoMap[device.Specification.DeviceNoRadix];

                // The end is computed in uint. If start + point - 1 wraps past the uint maximum,
                // the end becomes smaller than the start and the branch below handles it.
                var endDevice = startDeviceNo + point - 1;
                if (startDeviceNo > endDevice)
                {
                    // オーバーフロー対策
                    // オーバーフローして0になった場合は最大範囲に設定
                    point = maxDeviceNo - startDeviceNo + 1;
                }
                else
                {
                    // uint範囲を超えた場合でも最大に設定される
                    endDevice = Math.Min(maxDeviceNo, endDevice);
                    // The extra cap at maxDeviceNo + 1 keeps the count no larger than the full
                    // device span starting from 0.
                    point = Math.Min(endDevice - startDeviceNo + 1, maxDeviceNo + 1);
                }
            }

            return point;
        }

        /// <summary>
        /// 個別機器設定入力ダイアログで入力された機種を、集計時変換テーブルに定義された機種に変換する。
        /// </summary>
        /// <param name="deviceLocation">個別機器設定入力ダイアログで入力された機種のデバイス番地情報</param>
        /// <returns>集計時変換テーブルに定義された機種のデバイス番地情報</returns>
        private static DeviceLocation ConvertToCollectionDeviceLocation(DeviceLocation deviceLocation)
        {
            // A null location, such as one from empty input, stays null.
            if (deviceLocation == null)
            {
                return null;
            }
            if (deviceLocation.DeviceInfo == null)
            {
                return null;
            }

            // Sub-kinds listed in ConversionTable, such as TN, TC and TS, are replaced by their
            // base kind T. The device for that kind comes from the full support dictionary.
            if (ConversionTable.TryGetValue(deviceLocation.DeviceInfo.Specification.Kind, out var convertKind))
            {
                if (DeviceDefinition.Instance.SupportDeviceDictionaryInTotalByDeviceKind.TryGetValue(convertKind, out var device))
                {
                    // The new location keeps the entered number and extension and takes only the
                    // device info of the base kind.
                    return new DeviceLocation(deviceLocation.DeviceNo, deviceLocation.ExtensionNo, device);
                }
            }

            // Kinds not in the table, or whose base kind has no definition, pass through
            // unchanged.
            return deviceLocation;
        }

        /// <summary>
        /// 点数として入力可能な最大値を取得する。
        /// </summary>
        /// <returns>入力可能な最大値</returns>
        public uint InputtableMaxPoint()
        {
            // Zero means nothing can be entered: there is no start device, or its number lies
            // outside its valid range.
            if (this.Range.StartDevice?.DeviceInfo == null || !this.Range.StartDevice.DeviceNoIsWithinValidRange())
            {
                return 0;
            }

            // The result is the last valid number minus the start number, plus one. For example,
            // with a range from 0 with 1024 points and a start of 1000, it is 1023 - 1000 + 1 =
            // 24. The math runs in long and is clamped to 0 through the uint maximum, so a
            // negative result cannot wrap.
            var validRange = this.Range.StartDevice.DeviceInfo.GetValidRange(this.Range.StartDevice.ExtensionNo);

            // 変数の型が符号なしであるため、負値時はUInt32.MaxValueが算出されてしまう
            // 結局、負値は点数として入力可能ではないため、補正する
            return (uint)Math.Max(Math.Min((long)(validRange.LowerBound + validRange.Point - 1) - this.Range.StartDevice.DeviceNo + 1, UInt32.MaxValue), 0);
        }

        /// <summary>
        /// 開始デバイスを入力可能か判定
        /// </summary>
        /// <param name="isSafetyCycleTime">セーフティサイクルタイムであるかを取得します</param>
        /// <returns>入力できる場合は<code>true</code>、他の場合は<code>false</code></returns>
        public bool IsInputtableStartDevice(bool isSafetyCycleTime)
        {
            // プログラム番号未入力の場合は入力不可
            if (this.ProgramNo == EmptyItemProgramNo)
            {
                // Without a program number, the device category and the collection target cannot
                // be known.
                return false;
            }

            // プログラム番号に基づく入力可否
            DeviceMappingInfo.ProgramExcludedReasonFlags programExcludedReasonFlags;
            // Only the reason flags are read; the bool result of the call is ignored.
            DeviceMappingInfo.IsCollectionTargetProgram(this.ProgramNo, isSafetyCycleTime, out programExcludedReasonFlags);
            if (programExcludedReasonFlags.HasFlag(DeviceMappingInfo.ProgramExcludedReasonFlags.NotTargetProgram))
            {
                // Programs that are not collection targets accept no devices.
                return false;
            }
            if (programExcludedReasonFlags.HasFlag(DeviceMappingInfo.ProgramExcludedReasonFlags.SafetyCycleTimeAndStanderdProgram))
            {
                // A standard program under safety cycle time accepts no devices.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 終了デバイスを入力可能か判定
        /// </summary>
        /// <param name="isSafetyCycleTime">セーフティサイクルタイムであるかを取得します</param>
        /// <returns>入力できる場合は<code>true</code>、他の場合は<code>false</code></returns>
        public bool IsInputtableEndDevice(bool isSafetyCycleTime)
        {
            // プログラム番号未入力の場合は入力不可
            if (this.ProgramNo == EmptyItemProgramNo)
            {
                // The end device uses the program checks of the start device and adds checks on
                // the start device itself.
                return false;
            }

            // プログラム番号に基づく入力可否
            DeviceMappingInfo.ProgramExcludedReasonFlags programExcludedReasonFlags;
            DeviceMappingInfo.IsCollectionTargetProgram(this.ProgramNo, isSafetyCycleTime, out programExcludedReasonFlags);
            if (programExcludedReasonFlags.HasFlag(DeviceMappingInfo.ProgramExcludedReasonFlags.NotTargetProgram))
            {
                return false;
            }
            if (programExcludedReasonFlags.HasFlag(DeviceMappingInfo.ProgramExcludedReasonFlags.SafetyCycleTimeAndStanderdProgram))
            {
                return false;
            }

            // 開始デバイスが未入力の場合は入力不可
            if (this.Range.StartDevice?.DeviceInfo == null)
            {
                // The end device is measured from the start device, so it cannot be entered before
                // the start device has device info.
                return false;
            }

            // セーフティサイクルタイム有効かつ開始デバイスが標準機械の場合は入力不可
            if (isSafetyCycleTime && !this.Range.StartDevice.DeviceInfo.Specification.IsSafetyDevice)
            {
                // Under safety cycle time, a start device that is not a safety device blocks end
                // input.
                return false;
            }

            // 開始デバイスの機番が有効範囲外の場合は入力不可
            if (!this.Range.StartDevice.DeviceNoIsWithinValidRange())
            {
                // A start device outside its valid range would leave InputtableMaxPoint at 0, so
                // the end is blocked here.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 点数を入力可能か判定
        /// </summary>
        /// <param name="isSafetyCycleTime">セーフティサイクルタイムであるかを取得します</param>
        /// <returns>入力できる場合は<code>true</code>、他の場合は<code>false</code></returns>
        public bool IsInputtablePoint(bool isSafetyCycleTime)
        {
            // プログラム番号未入力の場合は入力不可
            if (this.ProgramNo == EmptyItemProgramNo)
            {
                // The point uses the same checks as IsInputtableEndDevice, because point and end
                // device are two views of one range.
                return false;
            }

            // プログラム番号に基づく入力可否
            DeviceMappingInfo.ProgramExcludedReasonFlags programExcludedReasonFlags;
            // Only the reason flags are read; the bool result of the call is ignored.
            DeviceMappingInfo.IsCollectionTargetProgram(this.ProgramNo, isSafetyCycleTime, out programExcludedReasonFlags);
            if (programExcludedReasonFlags.HasFlag(DeviceMappingInfo.ProgramExcludedReasonFlags.NotTargetProgram))
            {
                return false;
            }
            if (programExcludedReasonFlags.HasFlag(DeviceMappingInfo.ProgramExcludedReasonFlags.SafetyCycleTimeAndStanderdProgram))
            {
                return false;
            }

            // 開始デバイスが未入力の場合は入力不可
            if (this.Range.StartDevice?.DeviceInfo == null)
            {
                // The point is counted from the start device, so it needs one with device info.
                return false;
            }

            // セーフティサイクルタイム有効かつ開始デバイスが標準機械の場合は入力不可
            if (isSafetyCycleTime && !this.Range.StartDevice.DeviceInfo.Specification.IsSafetyDevice)
            {
                // Under safety cycle time, the point is blocked unless the start device is a
                // safety device.
                return false;
            }

            // 開始デバイスの機番が有効範囲外の場合は入力不可
            if (!this.Range.StartDevice.DeviceNoIsWithinValidRange())
            {
                // A start number outside its valid range leaves no points to enter.
                return false;
            }

            return true;
        }

        /// <summary>
        /// CPUパラメータにより点数を補正する
        /// </summary>
        /// <remarks>指定された機種の有効範囲が取得できない場合、指定された点数をそのまま返却する</remarks>
        /// <param name="extensionNo">拡張番号</param>
        /// <param name="device">機種</param>
        /// <param name="startDeviceNo">開始機番</param>
        /// <param name="point">点数</param>
        /// <returns>CPU範囲に補正された点数</returns>
        private static uint CorrectPointByCpuParameter(uint extensionNo, Device device, uint startDeviceNo, uint point)
        {
            // With a null device, no valid range, or a range of zero points, the point is returned
            // unchanged.
            var range = device?.GetValidRange(extensionNo);
            if (range != null && range.Point > 0)
            {
                // The end is clamped into the valid range and turned back into a count. For
                // example, with a valid range from 100 with 50 points (100 to 149), a start of 120
                // and 40 points give an end of 159, which becomes 149, leaving 30 points.
                point = Math.Min(Math.Max(startDeviceNo + point - 1, range.LowerBound), range.LowerBound + range.Point - 1) - startDeviceNo + 1;
            }

            return point;
        }

        /// <summary>
        /// CPUパラメータによる機番を補正する
        /// </summary>
        /// <param name="extensionNo">拡張番号</param>
        /// <param name="deviceInfo">機種情報</param>
        /// <param name="deviceNo">機番</param>
        /// <returns>CPU範囲に補正した機番</returns>
        private static uint CorrectDeviceNoByCpuParameter(uint extensionNo, Device deviceInfo, uint deviceNo)
        {
            // With a null device, no valid range, or a range of zero points, the number is
            // returned unchanged.
            var range = deviceInfo?.GetValidRange(extensionNo);
            if (range != null && range.Point > 0)
            {
                // The number is clamped into the valid range. With a range from 100 with 50
                // points, 90 becomes 100 and 200 becomes 149.
                deviceNo = Math.Max(deviceNo, range.LowerBound);
                deviceNo = Math.Min(deviceNo, range.LowerBound + range.Point - 1);
            }

            return deviceNo;
        }

        /// <summary> 機種変換テーブル </summary>
        private static readonly Dictionary<DeviceKind, DeviceKind> ConversionTable = new Dictionary<DeviceKind, DeviceKind>
        {
            { DeviceKind.TN, DeviceKind.T },
            { DeviceKind.TC, DeviceKind.T },
            { DeviceKind.TS, DeviceKind.T },
            { DeviceKind.STN, DeviceKind.ST },
            { DeviceKind.STC, DeviceKind.ST },
            { DeviceKind.STS, DeviceKind.ST },
            { DeviceKind.LTN, DeviceKind.LT },
            { DeviceKind.LTC, DeviceKind.LT },
            { DeviceKind.LTS, DeviceKind.LT },
            { DeviceKind.LSTN, DeviceKind.LST },
            { DeviceKind.LSTC, DeviceKind.LST },
            { DeviceKind.LSTS, DeviceKind.LST },
            { DeviceKind.CN, DeviceKind.C },
            { DeviceKind.CC, DeviceKind.C },
            { DeviceKind.CS, DeviceKind.C },
            { DeviceKind.LCN, DeviceKind.LC },
            { DeviceKind.LCC, DeviceKind.LC },
            { DeviceKind.LCS, DeviceKind.LC },

            { DeviceKind.SafetyTN, DeviceKind.SafetyT },
            { DeviceKind.SafetyTC, DeviceKind.SafetyT },
            { DeviceKind.SafetyTS, DeviceKind.SafetyT },
            { DeviceKind.SafetySTN, DeviceKind.SafetyST },
            { DeviceKind.SafetySTC, DeviceKind.SafetyST },
            { DeviceKind.SafetySTS, DeviceKind.SafetyST },
            { DeviceKind.SafetyCN, DeviceKind.SafetyC },
            { DeviceKind.SafetyCC, DeviceKind.SafetyC },
            { DeviceKind.SafetyCS, DeviceKind.SafetyC },

            { DeviceKind.LocalTN, DeviceKind.LocalT },
            { DeviceKind.LocalTC, DeviceKind.LocalT },
            { DeviceKind.LocalTS, DeviceKind.LocalT },
            { DeviceKind.LocalSTN, DeviceKind.LocalST },
            { DeviceKind.LocalSTC, DeviceKind.LocalST },
            { DeviceKind.LocalSTS, DeviceKind.LocalST },
            { DeviceKind.LocalLTN, DeviceKind.LocalLT },
            { DeviceKind.LocalLTC, DeviceKind.LocalLT },
            { DeviceKind.LocalLTS, DeviceKind.LocalLT },
            { DeviceKind.LocalLSTN, DeviceKind.LocalLST },
            { DeviceKind.LocalLSTC, DeviceKind.LocalLST },
            { DeviceKind.LocalLSTS, DeviceKind.LocalLST },
            { DeviceKind.LocalCN, DeviceKind.LocalC },
            { DeviceKind.LocalCC, DeviceKind.LocalC },
            { DeviceKind.LocalCS, DeviceKind.LocalC },
            { DeviceKind.LocalLCN, DeviceKind.LocalLC },
            { DeviceKind.LocalLCC, DeviceKind.LocalLC },
            { DeviceKind.LocalLCS, DeviceKind.LocalLC },

            { DeviceKind.SafetyLocalTN, DeviceKind.SafetyLocalT },
            { DeviceKind.SafetyLocalTC, DeviceKind.SafetyLocalT },
            { DeviceKind.SafetyLocalTS, DeviceKind.SafetyLocalT },
            { DeviceKind.SafetyLocalSTN, DeviceKind.SafetyLocalST },
            { DeviceKind.SafetyLocalSTC, DeviceKind.SafetyLocalST },
            { DeviceKind.SafetyLocalSTS, DeviceKind.SafetyLocalST },
            { DeviceKind.SafetyLocalCN, DeviceKind.SafetyLocalC },
            { DeviceKind.SafetyLocalCC, DeviceKind.SafetyLocalC },
            { DeviceKind.SafetyLocalCS, DeviceKind.SafetyLocalC },
        };

        /// <summary>
        /// 個別機器設定の入力更新時モード。
        /// </summary>
        public enum ValidateMode
        {
            /// <summary>
            /// 個別設定UIからのユーザ入力による値の変更を行うモード。
            /// </summary>
            UserInput = 0,

            /// <summary>
            /// システムDB反映時やセーブデータのデシリアライズ時に値の変更を行うモード。
            /// </summary>
            Deserialize = 1,
        }

        /// <summary>
        /// 個別機器設定項目のプログラム番号入力時エラーID。
        /// </summary>
        public enum ValidateProgramNoErrorId
        {
            /// <summary>正常</summary>
            None = 0,

            /// <summary>プログラム種別が不明</summary>
            UnknownProgramFileType = 130007,

            /// <summary>セーフティサイクルタイム入力かつ標準プログラムに該当</summary>
            SafetyCycleTimeAndStandardProgram = 130014,
        }

        /// <summary>
        /// 個別機器設定項目の開始デバイス／終了デバイス入力時エラーID。
        /// </summary>
        public enum ValidateStartEndDeviceErrorId
        {
            /// <summary>入力不可</summary>
            NotInputtable = -1,

            /// <summary>正常</summary>
            None = 0,

            /// <summary>デバイス文字列の不正な場合</summary>
            FormatError = 130000,

            /// <summary>(標準プロジェクト時)安全機種</summary>
            StanderdProjectAndSafetyDevice = 130009,

            /// <summary>セーフティサイクルタイム入力かつ標準機械に該当</summary>
            SafetyCycleTimeAndStanderdDevice = 130010,

            /// <summary>標準プログラム番号入力かつ安全機械に該当</summary>
            StanderdProgramAndSafetyDevice = 130012,

            /// <summary>安全プログラム番号入力かつ標準機械に該当</summary>
            SafetyProgramAndStanderdDevice = 130013,

            /// <summary>集計対象リスト情報が不正な場合</summary>
            EmptyCollectionRange = 130008,

            /// <summary>CPU集計範囲(Lower～Upper)外の機番が指定された</summary>
            OutOfCollectionRange = 130011,
        }

        /// <summary>
        /// 個別機器設定項目の点数入力時エラーID。
        /// </summary>
        public enum ValidatePointErrorId
        {
            /// <summary>入力不可</summary>
            NotInputtable = -1,

            /// <summary>正常</summary>
            None = 0,

            /// <summary>CPU範囲外の点数が指定された</summary>
            OutOfInputtableRange = 130003,
        }


    }
}
