/*
 * Holds the integer and string parameter lists of the advanced camera settings and handles every
 * read, change, reset, snapshot and final validation on them. ParamChangedRequest validates a
 * value and SetParam writes it, then hands off to a handler chosen by the parameter's IDName. That
 * handler may reset, enable, disable or rebuild dependent entries in the shared m_Data lists, and
 * each entry it touches is appended to the two lists later passed to OnDataChanged.
 * DataSnapShotRequest deep-copies both lists so ParamRollBack can swap them back in.
 * ParamEndSetting runs required-field, range and combination checks in that order and stops at the
 * first stage that reports errors.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Camera.CameraConfigurationSetting.Common.Utility;
using Camera.CameraConfigurationSetting.Model.Entity.Data;
using Camera.CameraConfigurationSetting.Model.Entity.Parameter;
using Camera.CameraConfigurationSetting.Model.ValueObjects;
using Camera.CameraConfigurationSetting.ViewController.CustomControls;

namespace Camera.CameraConfigurationSetting.Model.Logic
{
	/// <summary>
	/// [UIモデル]高度な設定モデル
	/// </summary>
	/// <remarks>
	/// [UIモデル]高度な設定モデルのクラスです。
	/// </remarks>
	internal class AdvancedSettingModel : BaseModel
	{
		#region フィールド
		/// <summary>
		/// ユニット設定モデルクラスのデータを格納するフィールドです。
		/// </summary>
		private readonly AdvancedSettingData m_Data;

		/// <summary>
		/// 整数値を格納するパラメータ情報リストのスナップショットを格納するフィールドです。
		/// </summary>
		private List<ParamBase<int>> m_integerParamList_bak;
		/// <summary>
		/// 文字列を格納するパラメータ情報リストのスナップショットを格納するフィールドです。
		/// </summary>
		private List<ParamBase<string>> m_stringParamList_bak;

		/// <summary>
		/// 呼び出しもとの設定IDを格納するフィールドです。
		/// </summary>
		private readonly SettingID m_settingId;

		#endregion

		#region コンストラクタ
		/// <summary>
		/// [UIモデル]高度な設定モデルクラスのコンストラクタです。
		/// </summary>
		/// <param name="data">ユニット設定データ</param>
		/// <param name="settingId">設定ID</param>
		/// <exception cref="System.ArgumentNullException">data</exception>
		/// <remarks>
		/// データを格納できる[UIモデル]高度な設定モデルクラスのインスタンスを初期化します。
		/// </remarks>
		public AdvancedSettingModel(AdvancedSettingData data, SettingID settingId)
		{
			// A null data would make every later lookup throw, so it is rejected here at
			// construction.
			if (data == null)
			{
				throw new ArgumentNullException("data");
			}
			m_Data = data;
			// m_settingId is never used for lookups; its only use is to be stamped into each
			// CheckResult that ParamEndSetting and CheckCombine create.
			m_settingId = settingId;

			// 初期化
			m_integerParamList_bak = null;
			// Both snapshot fields stay null until DataSnapShotRequest runs. ParamRollBack assigns
			// them as they are, so a rollback before the first snapshot sets both data lists to
			// null.
			m_stringParamList_bak = null;
		}

		#endregion

		#region publicメソッド

		/// <summary>
		/// データスナップショット要求
		/// </summary>
		/// <remarks>
		/// 項目値の現在値のスナップショットを行います。
		/// </remarks>
		public override void DataSnapShotRequest()
		{
			// Each call replaces the previous snapshot, so the rollback point is the most recent
			// call. The copies are new parameter objects, so later edits to the live entries,
			// including the entry rebuilds in the camera-type handlers, do not reach the snapshot.
			m_integerParamList_bak = CloneIntData(m_Data.IntegerParamList);
			m_stringParamList_bak = CloneStringData(m_Data.StringParamList);
		}

		/// <summary>
		/// 項目値取得
		/// </summary>
		/// <typeparam name="T">値の型</typeparam>
		/// <param name="idName">パラメータ情報の識別名</param>
		/// <returns>取得した項目値</returns>
		/// <exception cref="System.ArgumentException">Argument is null or empty - idName</exception>
		/// <remarks>
		/// 項目値を取得します。
		/// </remarks>
		public override ParamBase<T> GetParam<T>(string idName)
		{
			// Lookups below compare IDName with ==, which is an ordinal, case-sensitive string
			// comparison.
			if (string.IsNullOrEmpty(idName))
			{
				throw new ArgumentException("Argument is null or empty", "idName");
			}

			// Only int and string are served. Any other T falls through to the final null, and so
			// does an IDName that is not in the matching list.
			Type t = typeof(T);
			if (t == typeof(int))
			{
				var param =
					m_Data.IntegerParamList.FirstOrDefault(p => p.IDName == idName);
				if (param == null)
				{
					return null;
				}
				// ParamBase<int> cannot be converted to ParamBase<T> at compile time, so the entry
				// is routed through dynamic and converted at run time. This branch is reached only
				// when T is int, so the conversion succeeds. The caller gets the very object held
				// in m_Data, so writes through it change the model directly.
				dynamic paramBase = param;
				return paramBase;
			}
			if (t == typeof(string))
			{
				var param =
					m_Data.StringParamList.FirstOrDefault(p => p.IDName == idName);
				if (param == null)
				{
					return null;
				}
				// Same run-time conversion as the int branch; the caller receives the live string
				// entry from m_Data.StringParamList.
				dynamic paramBase = param;
				return paramBase;
			}

			// Reached for any T other than int and string, for example bool.
			return null;
		}

		/// <summary>
		/// 項目値変更要求
		/// </summary>
		/// <typeparam name="T">項目値の型</typeparam>
		/// <param name="idName">パラメータ情報の識別名</param>
		/// <param name="targetValue">変更項目値</param>
		/// <returns>項目値のエラーID</returns>
		/// <exception cref="System.ArgumentException">Argument is null or empty - idName</exception>
		/// <remarks>
		/// 指定した項目値を変更要求を行います。
		/// </remarks>
		public override ErrorID ParamChangedRequest<T>(string idName, T targetValue)
		{
			// 引数チェック
			if (string.IsNullOrEmpty(idName))
			{
				// Validation happens before any lookup, so a blank IDName throws instead of
				// returning an error code.
				throw new ArgumentException("Argument is null or empty", "idName");
			}

			Type t = typeof(T);
			// Both lists start empty and collect each entry that SetParam and its cascade touch.
			// Only these entries are reported to OnDataChanged, not the whole data set.
			var intergerParamList = new List<ParamBase<int>>();
			var stringParamList = new List<ParamBase<string>>();

			if (t == typeof(int))
			{
				// A missing IDName yields null. Null matches no case in the switch below and is
				// reported as OutOfRangeError instead of throwing.
				var param =
					m_Data.IntegerParamList.FirstOrDefault(
						p => p.IDName == idName);

				// Dispatch is on the entry's run-time type. Numeric entries get a bounds check,
				// plus the extra check for the TCP port. Selectable entries get a membership
				// check. Any other integer parameter type is refused.
				switch (param)
				{
					case NumericRangeParam numericRangeParam:
						// (int)(object) unboxes the generic value and cannot fail, because T was
						// checked to be int. Validation runs before SetParam, so a rejected value
						// leaves the data and the change lists untouched.
						if (NumericRangeParamCheck(numericRangeParam, (int)(object)targetValue) != ErrorID.NoError)
						{
							return ErrorID.OutOfRangeError;
						}

						// The base-typed entry is passed on, so SetParam's IDName dispatch decides
						// which dependent parameters follow this change.
						SetParam(param, (int)(object)targetValue, intergerParamList, stringParamList);
						break;
					case SelectableRangeParam selectableRangeParam:
						if (SelectableRangeParamCheck(selectableRangeParam, (int)(object)targetValue) != ErrorID.NoError)
						{
							return ErrorID.OutOfRangeError;
						}

						SetParam(param, (int)(object)targetValue, intergerParamList, stringParamList);
						break;
					default:
						return ErrorID.OutOfRangeError;
				}
			}
			else if (t == typeof(string))
			{
				// Only TextParam entries accept string changes. A missing IDName, or any other
				// string parameter type, falls to the default case.
				var param = m_Data.StringParamList.FirstOrDefault(p => p.IDName == idName);

				switch (param)
				{
					case TextParam textParam:
						// TextParamCheck restricts only the IP address field. Every other text
						// field accepts any string here, including an empty one.
						if (TextParamCheck(textParam, (string)(object)targetValue) != ErrorID.NoError)
						{
							return ErrorID.OutOfRangeError;
						}

						SetParam(textParam, (string)(object)targetValue, intergerParamList, stringParamList);
						break;
					default:
						return ErrorID.OutOfRangeError;
				}
			}
			else
			{
				// Any T other than int or string is refused without touching the data.
				return ErrorID.OutOfRangeError;
			}
			// Notification happens once, after the whole cascade, and carries only the entries
			// collected in the two local lists.
			OnDataChanged(intergerParamList, stringParamList);

			return ErrorID.NoError;
		}

		/// <summary>
		/// 項目値リセット
		/// </summary>
		/// <remarks>
		/// モデルが管理する項目値を初期化します。
		/// なお、この操作は、項目値変更通知のイベントを発生しません。
		/// </remarks>
		public override void ParamDefault()
		{
			// Resetting Type goes through ParamDefault(string). SetParam then runs the camera-type
			// cascade against the type's previous value, and the touched entries are passed to
			// OnDataChanged.
			ParamDefault(
				IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
						AdvancedSettingParam.Type));
			var enable =
				GetParam<int>(
					IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
						AdvancedSettingParam.Enable));
			// Enable is reset through SetParam with null lists, which SetParam replaces with
			// throwaway lists, so this change is not passed to OnDataChanged. The Enable entry
			// must exist: a null from GetParam makes enable.DefaultValue throw
			// NullReferenceException.
			SetParam(enable, enable.DefaultValue, null, null);
		}

		/// <summary>
		/// 項目値リセット
		/// </summary>
		/// <param name="idName">パラメータ情報の識別名</param>
		/// <exception cref="System.ArgumentException">Argument is null or empty - idName</exception>
		/// <remarks>
		/// モデルが管理する項目値を初期化します。
		/// なお、この操作は、項目値変更通知のイベントを発生しません。
		/// </remarks>
		public override void ParamDefault(string idName)
		{
			if (string.IsNullOrEmpty(idName))
			{
				throw new ArgumentException("Argument is null or empty", "idName");
			}

			// Both lists are searched. If the same IDName were present in both, the integer entry
			// would win, because it is tested first.
			ParamBase<int> intParam = null;
			ParamBase<string> stringParam = null;

			var intergerParamList = new List<ParamBase<int>>();
			var stringParamList = new List<ParamBase<string>>();

			foreach (ParamBase<int> param in m_Data.IntegerParamList)
			{
				if (param.IDName == idName)
				{
					intParam = param;
					break;
				}
			}

			foreach (ParamBase<string> param in m_Data.StringParamList)
			{
				if (param.IDName == idName)
				{
					stringParam = param;
					break;
				}
			}
			if (intParam != null)
			{
				SetParam(intParam, intParam.DefaultValue, intergerParamList, stringParamList);
			}
			else if (stringParam != null)
			{
				SetParam(stringParam, stringParam.DefaultValue, intergerParamList, stringParamList);
			}
			else
			{
				// An unknown IDName is ignored: nothing is set and OnDataChanged is not called.
				return;
			}
			// The reset goes through SetParam, so resetting a parameter with a cascade, such as
			// Type or Codec, also adjusts its dependents, and all of them are reported here.
			OnDataChanged(intergerParamList, stringParamList);
		}

		/// <summary>
		/// 項目値ロールバック
		/// </summary>
		/// <remarks>
		/// モデルが管理する項目値を前回のスナップショットに戻します。
		/// なお、この操作は、項目値変更通知のイベントを発生しません。
		/// 内部で変更された項目が存在した場合、項目値変更要求を行わないと反映されない可能性があります。
		/// </remarks>
		public override void ParamRollBack()
		{
			// 復元
			m_Data.IntegerParamList = m_integerParamList_bak;
			// The snapshot lists themselves become the live lists, not copies of them. Edits after
			// a rollback therefore also change the snapshot objects, and a second rollback without
			// a new DataSnapShotRequest restores whatever those lists hold at that moment. Integer
			// entries that CloneIntData did not copy are absent after the swap.
			m_Data.StringParamList = m_stringParamList_bak;
		}

		/// <summary>
		/// 項目値設定
		/// </summary>
		/// <typeparam name="T">項目値の型</typeparam>
		/// <param name="param">設定する項目値情報</param>
		/// <param name="targerValue">項目値</param>
		/// <param name="intergerParamList">整数値を格納するパラメータ情報リスト</param>
		/// <param name="stringParamList">文字列値を格納するパラメータ情報リスト</param>
		/// <exception cref="System.ArgumentNullException">param</exception>
		/// <remarks>
		/// モデルが項目値を設定する操作を行います。
		/// </remarks>
		public override void SetParam<T>(ParamBase<T> param, T targerValue, List<ParamBase<int>> intergerParamList, List<ParamBase<string>> stringParamList)
		{
			if (param == null)
			{
				throw new ArgumentNullException("param");
			}
			// Callers such as ParamDefault() pass null when they do not want the touched entries
			// reported. Substituting new lists lets the cascade below append freely while the
			// result is simply dropped.
			if (intergerParamList == null)
			{
				intergerParamList = new List<ParamBase<int>>();
			}
			if (stringParamList == null)
			{
				stringParamList = new List<ParamBase<string>>();
			}
			// 変更に必要な情報を取得しておいたうえで、値を変更する。
			var beforeCameraType =
				(GetParam<int>(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
						AdvancedSettingParam.Type))).CurrentValue;
			// The previous camera type, read just above, and the previous model value must be
			// captured before param.CurrentValue is written, because param may itself be the Type
			// or Model entry. The cascades compare old and new values to choose what to reset.
			// Both reads dereference the GetParam result, so the Type and Model entries must
			// exist.
			var facModel =
				GetParam<int>(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
						AdvancedSettingParam.Model)).CurrentValue;

			// In every call from this class, param is an entry of m_Data, so this write updates
			// the model directly.
			param.CurrentValue = targerValue;

			// 引数パラメータパック
			ParameterPack paramPack;

			if (typeof(T) == typeof(int))
			{
				// The changed entry is recorded first, so it leads the list ahead of any
				// dependents the cascade adds.
				intergerParamList.Add((ParamBase<int>)(object)param);
			}
			else if (typeof(T) == typeof(string))
			{
				stringParamList.Add((ParamBase<string>)(object)param);
			}
			// The pack holds references to the current list entries. Handlers that rebuild an
			// entry replace both the list element and the matching pack property. Handlers that
			// only adjust values write through these references. An entry missing from the data
			// comes back null here, and a handler that touches it would throw.
			paramPack = new ParameterPack(beforeCameraType)
			{
				Type = GetParam<int>(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
						AdvancedSettingParam.Type)),
				SimpleMode =
					GetParam<int>(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
						AdvancedSettingParam.SimpleMode)),
				Model = GetParam<int>(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
						AdvancedSettingParam.Model)),
				IPAddress =
					GetParam<string>(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
						AdvancedSettingParam.IPAddress)),
				TCPPortNo = GetParam<int>(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
						AdvancedSettingParam.TCPPortNo)),
				Comment =
					GetParam<string>(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
						AdvancedSettingParam.Comment)),
				Resolution =
					GetParam<int>(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
						AdvancedSettingParam.Resolution)),
				FrameRate =
					GetParam<int>(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
						AdvancedSettingParam.FrameRate)),
				Codec = GetParam<int>(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
						AdvancedSettingParam.Codec)),
				RotateAngle =
					GetParam<int>(IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting,
						AdvancedSettingParam.RotationAngle)),
				UserID = GetParam<string>(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
						AdvancedSettingParam.UserID)),
				Password =
					GetParam<string>(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
						AdvancedSettingParam.Password)),
				DeliveryMethod =
					GetParam<int>(IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting,
						AdvancedSettingParam.DeliveryMethod)),
				Quality =
					GetParam<int>(IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting,
						AdvancedSettingParam.Quality)),
				MaxBitRateEnable =
					GetParam<int>(IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting,
						AdvancedSettingParam.MaxBitRateEnable)),
				MaxBitRate =
					GetParam<int>(IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting,
						AdvancedSettingParam.MaxBitRate)),
				PTZMode = GetParam<int>(IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting,
						AdvancedSettingParam.PTZMode)),
				EventNotification =
					GetParam<int>(IdNameUtility.GetIDName(AdvancedSettingCategory.EventSetting,
						AdvancedSettingParam.EventNotification)),
				EventComment =
					GetParam<string>(IdNameUtility.GetIDName(AdvancedSettingCategory.EventSetting,
						AdvancedSettingParam.EventComment))
			};

			// 製品タイプ変更
			if (param.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
						AdvancedSettingParam.Type))
			{
				// The dispatch is an if-chain on IDName and each branch returns, so at most one
				// cascade runs per change. An IDName that matches none of the branches changes
				// only param itself.
				SetParamOnCameraType(paramPack, intergerParamList, stringParamList);
				return;
			}

			// シンプルモード変更
			if (param.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
						AdvancedSettingParam.SimpleMode))
			{
				// Simple-mode changes affect only integer entries, so the string list is not
				// passed on.
				SetParamOnSimpleMode(paramPack, intergerParamList);
				return;
			}

			// エンコーディング方式変更
			if (param.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
						AdvancedSettingParam.Codec))
			{
				// The cast is unconditional; the codec entry is expected to be an integer
				// parameter.
				var source = (ParamBase<int>)(object)param;
				SetParamOnCodecChanged(source, intergerParamList);
				return;
			}

			// 製品機種変更
			if (param.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
						AdvancedSettingParam.Model))
			{
				// The FAC pack carries the model value read before the write.
				// SetParamOnCameraTypePatternFAC uses it to skip work when the selection did not
				// actually change, for example when the model already shown is selected again.
				var paramPackFAC = new ParameterPackFAC(facModel)
				{
					Type = GetParam<int>(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
						AdvancedSettingParam.Type)),
					Model = (ParamBase<int>)(object)param,
					FrameRate =
						GetParam<int>(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
							AdvancedSettingParam.FrameRate))
				};
				SetParamOnCameraTypePatternFAC(paramPackFAC, intergerParamList);
				return;
			}

			// 最大ビットレート制限変更
			if (param.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting,
						AdvancedSettingParam.MaxBitRateEnable))
			{
				// Only the rate entry depends on the limit switch, so only the integer list is
				// handed over.
				var source = (ParamBase<int>)(object)param;
				SetParamOnMaxBitRateEnable(source, intergerParamList);
				return;
			}

			// イベント通知変更
			if (param.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.EventSetting,
						AdvancedSettingParam.EventNotification))
			{
				// The event comment is a string entry, so this handler receives only the string
				// list.
				var source = (ParamBase<int>)(object)param;
				SetParamOnEventNotificationChanged(source, stringParamList);
				return;
			}
		}

		/// <summary>
		/// 項目値変更通知
		/// </summary>
		/// <remarks>項目値変更通知が発生したことを通知します。</remarks>
		public override void OnDataChanged()
		{
			// Reports the full live lists instead of a delta, for callers that need every entry
			// refreshed.
			OnDataChanged(m_Data.IntegerParamList, m_Data.StringParamList);
		}

		/// <summary>
		/// 設定終了要求
		/// </summary>
		/// <returns>エラーの結果</returns>
		/// <remarks>
		/// 設定を終了します。
		/// 設定画面から別の画面に遷移する前に実行する必要があります。
		/// </remarks>
		public override ReadOnlyCollection<CheckResult> ParamEndSetting()
		{
			// The three stages run in order and each returns as soon as it finds errors. The
			// result therefore never holds more than one CheckResult, and later stages can assume
			// earlier ones passed. A null return means everything passed.
			var errorList = new List<CheckResult>();

			#region 必須項目空欄チェック
			// 製品タイプIDを取得
			var cameraType = GetParam<int>(
				IdNameUtility.GetIDName(
					AdvancedSettingCategory.BasicSetting,
					AdvancedSettingParam.Type));
			// Names of empty required fields are gathered so that a single NotEnteredError lists
			// all of them.
			var notEnteredNames = new List<string>();

			// IPアドレスの必須チェック
			var ipAddress = GetParam<string>(
				IdNameUtility.GetIDName(
					AdvancedSettingCategory.BasicSetting,
					AdvancedSettingParam.IPAddress));
			// The IP address is required for every camera type. Emptiness is decided by
			// IPAddress.EmptyParse, not by string.IsNullOrEmpty.
			if (IPAddress.EmptyParse(ipAddress.CurrentValue, 1))
			{
				notEnteredNames.Add(ipAddress.IDName);
			}

			// ユーザIDの必須チェック
			var userId = GetParam<string>(
				IdNameUtility.GetIDName(
					AdvancedSettingCategory.BasicSetting,
					AdvancedSettingParam.UserID));
			// User ID and password are required only when the camera type is the ONVIF value; for
			// any other type, empty values pass this stage. Example: type ONVIF with a filled user
			// ID and an empty password adds only the password IDName.
			if (cameraType.CurrentValue == (int)UnitTypeConnection.ONVIFModel
			    && string.IsNullOrEmpty(userId.CurrentValue))
			{
				notEnteredNames.Add(userId.IDName);
			}

			// パスワードの必須チェック
			var password = GetParam<string>(
				IdNameUtility.GetIDName(
					AdvancedSettingCategory.BasicSetting,
					AdvancedSettingParam.Password));
			if (cameraType.CurrentValue == (int)UnitTypeConnection.ONVIFModel
			    && string.IsNullOrEmpty(password.CurrentValue))
			{
				notEnteredNames.Add(password.IDName);
			}

			// Required-field errors stop validation here, so range errors are never reported for a
			// form that still has blanks.
			if (0 < notEnteredNames.Count)
			{
				errorList.Add(new CheckResult(ErrorID.NotEnteredError, m_settingId, notEnteredNames));
				return new ReadOnlyCollection<CheckResult>(errorList);
			}
			#endregion

			#region 範囲チェック
			// Out-of-range names are gathered across both lists so that one OutOfRangeError lists
			// every failing field.
			var outOfRangeParamIdNameList = new List<string>();

			// 数値リストの範囲チェック
			foreach (ParamBase<int> param in m_Data.IntegerParamList)
			{
				// Integer entries are checked by their run-time type, and entries of any other
				// type are skipped without error. Enabled is not consulted here, so disabled
				// entries are range-checked too, and the extra TCP port rule from
				// NumericRangeParamCheck is not applied at this stage.
				switch (param)
				{
					case NumericRangeParam numericRangeParam:
						if (numericRangeParam.ParamNumericRangeCheck(param.CurrentValue) == ErrorID.OutOfRangeError)
						{
							outOfRangeParamIdNameList.Add(param.IDName);
						}

						break;
					case SelectableRangeParam selectableRangeParam:
						if (selectableRangeParam.ParamSelectableRangeCheck(param.CurrentValue) == ErrorID.OutOfRangeError)
						{
							outOfRangeParamIdNameList.Add(param.IDName);
						}

						break;
				}
			}

			// 文字列リストの範囲チェック
			foreach (ParamBase<string> param in m_Data.StringParamList)
			{
				// Among the string entries only the IP address is range-checked. It uses the same
				// CheckRangeIpAddress call and flag as TextParamCheck during editing, so editing
				// and the final check agree.
				if (param is TextParam textParam
				    && textParam.IDName == IdNameUtility.GetIDName(
					    AdvancedSettingCategory.BasicSetting,
					    AdvancedSettingParam.IPAddress))
				{
					if (RangeCheckUtility.CheckRangeIpAddress(textParam.CurrentValue, true) == ErrorID.OutOfRangeError)
					{
						outOfRangeParamIdNameList.Add(param.IDName);
					}
				}
			}

			// エラーが存在する場合は以降のバリデーションは行わない
			if (0 < outOfRangeParamIdNameList.Count)
			{
				// Range errors stop validation before the combination checks, which read
				// resolution, frame rate and quality values.
				errorList.Add(new CheckResult(ErrorID.OutOfRangeError, m_settingId, outOfRangeParamIdNameList));
				return new ReadOnlyCollection<CheckResult>(errorList);
			}
			#endregion

			// パラメータの組み合わせを検査する。
			if (!CheckCombine(out errorList))
			{
				// On failure CheckCombine has replaced errorList with its own list, which holds
				// exactly one result.
				return new ReadOnlyCollection<CheckResult>(errorList);
			}

			// Success is signalled by null, not by an empty collection, so callers must test for
			// null.
			return null;
		}

		#endregion

		#region privateメソッド

		/// <summary>
		/// ユニット設定データのディープコピー
		/// </summary>
		/// <param name="sourceDataList">ディープコピー元</param>
		/// <returns>複製結果</returns>
		/// <remarks>
		/// スナップショットの際に、ユニット設定データを複製します。
		/// </remarks>
		private List<ParamBase<int>> CloneIntData(List<ParamBase<int>> sourceDataList)
		{
			// Only the IDNames listed below are copied, and any other integer entry is left out of
			// the snapshot. Each entry is cast to the concrete type its IDName implies, so an
			// entry whose run-time type differs throws InvalidCastException during the snapshot.
			var newDataList = new List<ParamBase<int>>();

			// 選択型リストの複製
			foreach (var param in sourceDataList)
			{
				if (param.IDName == IdNameUtility.GetIDName(
					    AdvancedSettingCategory.BasicSetting,
					    AdvancedSettingParam.Enable)
				    || param.IDName == IdNameUtility.GetIDName(
					    AdvancedSettingCategory.BasicSetting,
					    AdvancedSettingParam.Type)
				    || param.IDName == IdNameUtility.GetIDName(
					    AdvancedSettingCategory.BasicSetting,
					    AdvancedSettingParam.Model)
				    || param.IDName == IdNameUtility.GetIDName(
					    AdvancedSettingCategory.BasicSetting,
					    AdvancedSettingParam.Resolution)
				    || param.IDName == IdNameUtility.GetIDName(
					    AdvancedSettingCategory.BasicSetting,
					    AdvancedSettingParam.FrameRate)
				    || param.IDName == IdNameUtility.GetIDName(
					    AdvancedSettingCategory.BasicSetting,
					    AdvancedSettingParam.Codec)
				    || param.IDName == IdNameUtility.GetIDName(
					    AdvancedSettingCategory.AdvancedSetting,
					    AdvancedSettingParam.RotationAngle)
				    || param.IDName == IdNameUtility.GetIDName(
					    AdvancedSettingCategory.AdvancedSetting,
					    AdvancedSettingParam.DeliveryMethod)
				    || param.IDName == IdNameUtility.GetIDName(
					    AdvancedSettingCategory.AdvancedSetting,
					    AdvancedSettingParam.Quality)
				    || param.IDName == IdNameUtility.GetIDName(
					    AdvancedSettingCategory.AdvancedSetting,
					    AdvancedSettingParam.MaxBitRateEnable)
				    || param.IDName == IdNameUtility.GetIDName(
					    AdvancedSettingCategory.AdvancedSetting,
					    AdvancedSettingParam.PTZMode)
				    || param.IDName == IdNameUtility.GetIDName(
					    AdvancedSettingCategory.BasicSetting,
					    AdvancedSettingParam.SimpleMode)
				    || param.IDName == IdNameUtility.GetIDName(
					    AdvancedSettingCategory.EventSetting,
					    AdvancedSettingParam.EventNotification))
				{
					// A new SelectableRangeParam is built from the original's setting ID, IDName,
					// default and selectable table. The mutable CurrentValue, Enabled and IsError
					// are then carried over, so later edits to the live entry leave the copy
					// unchanged.
					var original = (SelectableRangeParam)param;
					var copy = new SelectableRangeParam(original.SettingID, original.IDName, original.DefaultValue,
						original.SelectableTable)
					{
						CurrentValue = original.CurrentValue,
						Enabled = original.Enabled,
						IsError = original.IsError
					};
					// Copies are appended in source order, so after a rollback the list order
					// matches the order at snapshot time, including any reordering done by the
					// earlier camera-type rebuilds.
					newDataList.Add(copy);
				}
				// 数値範囲型リストの複製
				else if (param.IDName == IdNameUtility.GetIDName(
					         AdvancedSettingCategory.BasicSetting,
					         AdvancedSettingParam.TCPPortNo)
				         || param.IDName == IdNameUtility.GetIDName(
					         AdvancedSettingCategory.AdvancedSetting,
					         AdvancedSettingParam.MaxBitRate))
				{
					// TCPPortNo and MaxBitRate are the only numeric-range entries copied; the cast
					// expects both to be NumericRangeParam.
					var original = (NumericRangeParam)param;
					// The limits are passed upper first and lower second, which matches the order
					// the Melvirix and ONVIF rebuilds use.
					var copy = new NumericRangeParam(original.SettingID, original.IDName, original.DefaultValue,
						original.UpperLimit, original.LowerLimit)
					{
						CurrentValue = original.CurrentValue,
						Enabled = original.Enabled,
						IsError = original.IsError
					};
					newDataList.Add(copy);
				}
			}

			// The result may be shorter than the source when the source held integer entries with
			// IDNames not listed above.
			return newDataList;
		}

		/// <summary>
		/// ユニット設定データのディープコピー
		/// </summary>
		/// <param name="sourceDataList">ディープコピー元</param>
		/// <returns>複製結果</returns>
		/// <remarks>
		/// スナップショットの際に、ユニット設定データを複製します。
		/// </remarks>
		private List<ParamBase<string>> CloneStringData(List<ParamBase<string>> sourceDataList)
		{
			var newDataList = new List<ParamBase<string>>();

			// 文字列リストの複製
			foreach (var param in sourceDataList)
			{
				// Every string entry is copied and cast to TextParam, so a string entry of any
				// other type throws InvalidCastException during the snapshot.
				var original = (TextParam)param;
				var copy = new TextParam(original.SettingID, original.IDName, original.DefaultValue)
				{
					CurrentValue = original.CurrentValue,
					Enabled = original.Enabled,
					IsError = original.IsError
				};
				newDataList.Add(copy);
			}
			return newDataList;
		}

		/// <summary>
		/// 数値範囲型チェック
		/// </summary>
		/// <param name="param">数値範囲型情報</param>
		/// <param name="targetValue">変更項目値</param>
		/// <returns>エラーの結果</returns>
		/// <remarks>
		/// 数値範囲型のチェックを行います。
		/// 範囲外の場合は、エラー結果を返します。
		/// </remarks>
		private ErrorID NumericRangeParamCheck(NumericRangeParam param, int targetValue)
		{
			// paramで数値範囲型のチェック
			if (param.ParamNumericRangeCheck(targetValue) != ErrorID.NoError)
			{
				// The parameter's own bounds are checked first. For TCPPortNo, the value must also
				// pass RangeCheckUtility.CheckRangeTCPPortNo, but only while the port entry is
				// enabled. A disabled port therefore accepts any value within its own bounds.
				return ErrorID.OutOfRangeError;
			}

			// 以下は、数値範囲型チェックに続きポートNo範囲外チェックを行う
			if (param.Enabled
				&& param.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.TCPPortNo)
				&& RangeCheckUtility.CheckRangeTCPPortNo(targetValue) != ErrorID.NoError)
			{
				return ErrorID.OutOfRangeError;
			}

			// Every numeric field other than TCPPortNo is limited only by its own bounds.
			return ErrorID.NoError;
		}

		/// <summary>
		/// 選択型チェック
		/// </summary>
		/// <param name="param">選択型情報</param>
		/// <param name="targetValue">変更項目値</param>
		/// <returns>エラーの結果</returns>
		/// <remarks>
		/// 選択型のチェックを行います。
		/// 範囲外の場合は、エラー結果を返します。
		/// </remarks>
		private ErrorID SelectableRangeParamCheck(SelectableRangeParam param, int targetValue)
		{
			// Any result other than NoError from ParamSelectableRangeCheck is mapped to
			// OutOfRangeError, so callers see a single error kind.
			if (param.ParamSelectableRangeCheck(targetValue) != ErrorID.NoError)
			{
				return ErrorID.OutOfRangeError;
			}
			return ErrorID.NoError;
		}

		/// <summary>
		/// 文字列型チェック
		/// </summary>
		/// <param name="param">文字列型情報</param>
		/// <param name="targetValue">変更項目値</param>
		/// <returns>エラーの結果</returns>
		/// <remarks>
		/// 文字列型のチェックを行います。
		/// 範囲外の場合は、エラー結果を返します。
		/// </remarks>
		private ErrorID TextParamCheck(TextParam param, string targetValue)
		{
			// Only the IP address field has a string rule, and its call uses the same flag as the
			// final check in ParamEndSetting.
			if (param.IDName == IdNameUtility.GetIDName(
				    AdvancedSettingCategory.BasicSetting,
				    AdvancedSettingParam.IPAddress)
			    && RangeCheckUtility.CheckRangeIpAddress(targetValue, true) != ErrorID.NoError)
			{
				return ErrorID.OutOfRangeError;
			}
			// Every other text field passes, whatever its length or content.
			return ErrorID.NoError;
		}

		/// <summary>
		/// エンコーディング方式の変更に伴うパラメータ情報変更を行う。
		/// </summary>
		private void SetParamOnCodecChanged(
			ParamBase<int> codecParam,
			List<ParamBase<int>> intergerParamList)
		{
			// 変更に必要な情報を取得しておいたうえで、値を変更する。
			var maxBitRateEnable = GetParam<int>(
				IdNameUtility.GetIDName(
					AdvancedSettingCategory.AdvancedSetting,
					AdvancedSettingParam.MaxBitRateEnable));
			// All three entries are fetched by IDName before any change. Each must exist, or the
			// value reads below throw NullReferenceException.
			var maxBitRate = GetParam<int>(
				IdNameUtility.GetIDName(
					AdvancedSettingCategory.AdvancedSetting,
					AdvancedSettingParam.MaxBitRate));
			var simpleMode =
				GetParam<int>(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.SimpleMode));

			// 「値：MJPEG（値：1）」を選択した場合
			if (codecParam.CurrentValue == 1)
			{
				// 「最大ビットレート制限」を「制限なし」（値： false（ 値：0 ）） に制御し、選択不可とする。
				maxBitRateEnable.CurrentValue = 0;
				// Codec value 1 forces the limit off (0) and disables it. It also resets the rate
				// to its default and disables it, so whatever the user had entered is dropped.
				// With codec 0 and simple mode 1, both fields are only disabled and keep their
				// values.
				maxBitRateEnable.Enabled = false;
				// 「最大ビットレート」を初期値に制御し、選択不可とする。
				maxBitRate.CurrentValue = maxBitRate.DefaultValue;
				maxBitRate.Enabled = false;
			}
			// 「値：MPEG4(値：0)」を選択した場合＋シンプルモード有効の場合
			else if (codecParam.CurrentValue == 0 &&
							 simpleMode.CurrentValue == 1)
			{
				// 「最大ビットレート制限」を選択不可とする。
				maxBitRateEnable.Enabled = false;
				// 「最大ビットレート」を選択不可とする。
				maxBitRate.Enabled = false;
			}
			// 「値：MPEG4(値：0)」を選択した場合＋シンプルモード無効の場合
			else if (codecParam.CurrentValue == 0 && simpleMode.CurrentValue == 0)
			{
				// 「最大ビットレート制限」を選択可とする。
				maxBitRateEnable.Enabled = true;
				// With codec 0 and simple mode 0, the rate field is unlocked only if the limit is
				// currently on. Example: limit 1 enables the rate field; with limit 0 the rate
				// keeps its previous Enabled state.
				if (maxBitRateEnable.CurrentValue == 1)
				{
					// 入力欄を選択可とする。
					maxBitRate.Enabled = true;
				}
			}

			// リストに未登録であればパラメータを登録する。
			foreach (var param in new[] { maxBitRateEnable, maxBitRate })
			{
				// Both entries are reported even when no branch above matched, for example with
				// codec 2 or a simple-mode value other than 0 or 1. Contains keeps either entry
				// from being added twice.
				if (!intergerParamList.Contains(param))
				{
					intergerParamList.Add(param);
				}
			}
		}

		/// <summary>
		/// 最大ビットレート制限の変更に伴うパラメータ情報変更
		/// </summary>
		/// <param name="maxBitRateEnableParam">最大ビットレート制限のパラメータ情報</param>
		/// <param name="intergerParamList">整数値を格納するパラメータ情報リスト</param>
		/// <remarks>
		/// 最大ビットレート制限の変更に伴うパラメータ情報変更を行います。
		/// </remarks>
		private void SetParamOnMaxBitRateEnable(
			ParamBase<int> maxBitRateEnableParam,
			List<ParamBase<int>> intergerParamList)
		{
			// 変更に必要な情報を取得しておいたうえで、値を変更する。
			var maxBitRateParam = GetParam<int>(
					IdNameUtility.GetIDName(
						AdvancedSettingCategory.AdvancedSetting,
						AdvancedSettingParam.MaxBitRate));
			// Only the rate's Enabled flag follows the limit switch: 0 disables it and any other
			// value enables it. The rate value itself is kept.
			if (maxBitRateEnableParam.CurrentValue == 0)
			{
				maxBitRateParam.Enabled = false;
			}
			else
			{
				maxBitRateParam.Enabled = true;
			}

			// Appended directly; within one SetParam call this handler runs once, so the entry
			// appears once.
			intergerParamList.Add(maxBitRateParam);
		}

		/// <summary>
		/// イベント通知の変更に伴うパラメータ情報変更
		/// </summary>
		/// <param name="eventNotificationParam">イベント通知のパラメータ情報</param>
		/// <param name="stringParamList">文字列値を格納するパラメータ情報リスト</param>
		/// <remarks>
		/// イベント通知の変更に伴うパラメータ情報変更を行います。
		/// </remarks>
		private void SetParamOnEventNotificationChanged(
			ParamBase<int> eventNotificationParam,
			List<ParamBase<string>> stringParamList)
		{
			// 変更に必要な情報を取得しておいたうえで、値を変更する。
			var eventComment = GetParam<string>(
					IdNameUtility.GetIDName(
						AdvancedSettingCategory.EventSetting,
						AdvancedSettingParam.EventComment));
			// Notification value 0 disables the comment field and any other value enables it. The
			// comment text is kept as entered in both cases.
			if (eventNotificationParam.CurrentValue == 0)
			{
				eventComment.Enabled = false;
				stringParamList.Add(eventComment);
			}
			else
			{
				eventComment.Enabled = true;
				stringParamList.Add(eventComment);
			}
		}

		/// <summary>
		/// 製品タイプが変更されたことによるパラメータ情報の変更
		/// </summary>
		/// <param name="paramPack">パラメータパック</param>
		/// <param name="intergerParamList">整数値を格納するパラメータ情報リスト</param>
		/// <param name="stringParamList">文字列値を格納するパラメータ情報リスト</param>
		/// <remarks>
		/// 製品タイプが変更されたことによるパラメータ情報の変更を行います。
		/// </remarks>
		private void SetParamOnCameraType(
			ParameterPack paramPack,
			List<ParamBase<int>> intergerParamList,
			List<ParamBase<string>> stringParamList)
		{
			// 変更前：製品タイプ==ONVIF（値：0）
			// 変更後：製品タイプ==ONVIF（値：0）
			if (paramPack.BeforeCameraType == (int)UnitTypeConnection.ONVIFModel &&
					paramPack.Type.CurrentValue == (int)UnitTypeConnection.ONVIFModel)
			{
				// ONVIF to ONVIF still runs pattern B, so selecting ONVIF again resets every
				// dependent field to its ONVIF default.
				SetParamOnCameraTypePatternB(paramPack, intergerParamList, stringParamList);
				return;
			}
			// 変更前：製品タイプ==ONVIF（値：0）
			// 変更後：製品タイプ==NETWORKCAMERA（値：1）
			if (paramPack.BeforeCameraType == (int)UnitTypeConnection.ONVIFModel &&
					 paramPack.Type.CurrentValue == (int)UnitTypeConnection.NetworkCameraModel)
			{
				// Leaving ONVIF for the network-camera type runs pattern A, which locks the
				// ONVIF-only fields and rebuilds the rest from the non-ONVIF definition tables.
				SetParamOnCameraTypePatternA(paramPack, intergerParamList, stringParamList);
				return;
			}
			// 変更前：製品タイプ==NETWORKCAMERA（値：1）
			// 変更後：製品タイプ==ONVIF（値：0）
			if (paramPack.BeforeCameraType == (int)UnitTypeConnection.NetworkCameraModel &&
					 paramPack.Type.CurrentValue == (int)UnitTypeConnection.ONVIFModel)
			{
				// Network camera to ONVIF shares pattern B. Any other pair, such as network camera
				// to network camera or a value outside both types, reaches the end with only the
				// Type entry reported.
				SetParamOnCameraTypePatternB(paramPack, intergerParamList, stringParamList);
			}
		}

		/// <summary>
		/// 製品タイプが変更されたことによるパラメータ情報の変更～パターンA～
		/// </summary>
		/// <param name="paramPack">パラメータパック</param>
		/// <param name="intergerParamList">整数値を格納するパラメータ情報リスト</param>
		/// <param name="stringParamList">文字列値を格納するパラメータ情報リスト</param>
		/// <remarks>
		/// 製品タイプが変更されたことによるパラメータ情報の変更を行います。
		/// 変更前：製品タイプ==ONVIF（値：0）
		/// 変更後：製品タイプ==NETWORKCAMERA（値：1）
		/// </remarks>
		private void SetParamOnCameraTypePatternA(ParameterPack paramPack, List<ParamBase<int>> intergerParamList, List<ParamBase<string>> stringParamList)
		{
			int index;
			ParamDefine.SelectableParamDefine selectableParamDefine;
			HashSet<int> range;

			// 変更に必要な情報を取得しておいたうえで、値を変更する。
			var type = paramPack.Type;

			// シンプルモードを、初期値の選択状態、選択不可とする。
			index = m_Data.IntegerParamList.IndexOf(paramPack.SimpleMode);
			// Entries whose allowed values depend on the camera type are rebuilt. The old entry's
			// position is found by reference, and a new parameter is created from the non-ONVIF
			// definition table with that table's default and range. The old element is then
			// removed and the new one appended, so rebuilt entries move to the end of
			// m_Data.IntegerParamList in rebuild order. IndexOf must find the entry, because an
			// index of -1 makes RemoveAt throw ArgumentOutOfRangeException.
			selectableParamDefine = ParamDefine.SimpleModeDefineList.ToSelectableParamDefine(ParamDefine.CameraType.Melvirix);
			paramPack.SimpleMode = new SelectableRangeParam(type.SettingID,
				paramPack.SimpleMode.IDName,
				selectableParamDefine.DefaultValue,
				selectableParamDefine.Range)
			{
				Enabled = false
			};
			m_Data.IntegerParamList.RemoveAt(index);
			m_Data.IntegerParamList.Add(paramPack.SimpleMode);
			// The pack property now points at the new object, and this new object is the one
			// reported to OnDataChanged.
			intergerParamList.Add(paramPack.SimpleMode);

			// IPアドレスを初期値に設定する。
			paramPack.IPAddress.CurrentValue = paramPack.IPAddress.DefaultValue;
			// String entries are never rebuilt; they are reset in place to their defaults.
			stringParamList.Add(paramPack.IPAddress);

			// TCPポート番号を、初期値を設定し、入力欄を選択不可とする。
			index = m_Data.IntegerParamList.IndexOf(paramPack.TCPPortNo);
			var numericParamDefine =
				ParamDefine.TCPPortNoDefineList.ToNumericParamDefine<ParamDefine.ComplexParamDefine>(ParamDefine.CameraType.Melvirix);
			// The port is rebuilt disabled, so it stays at the table default for this type.
			// NumericRangeParamCheck also skips its extra port check while Enabled is false.
			paramPack.TCPPortNo = new NumericRangeParam(type.SettingID,
				paramPack.TCPPortNo.IDName,
				numericParamDefine.DefaultValue,
				numericParamDefine.UpperLimit,
				numericParamDefine.LowerLimit)
			{
				Enabled = false
			};
			m_Data.IntegerParamList.RemoveAt(index);
			m_Data.IntegerParamList.Add(paramPack.TCPPortNo);
			intergerParamList.Add(paramPack.TCPPortNo);

			// 備考を初期値に設定する。
			paramPack.Comment.CurrentValue = paramPack.Comment.DefaultValue;
			stringParamList.Add(paramPack.Comment);

			// 解像度を、初期値を選択し、リストを制限する。
			index = m_Data.IntegerParamList.IndexOf(paramPack.Resolution);
			selectableParamDefine = ParamDefine.ResolutionDefineList
				.ToSelectableParamDefine(ParamDefine.CameraType.Melvirix);
			range = selectableParamDefine.Range;
			// No initializer is given, so Resolution's Enabled state comes from the
			// SelectableRangeParam constructor.
			paramPack.Resolution = new SelectableRangeParam(type.SettingID,
				paramPack.Resolution.IDName,
				selectableParamDefine.DefaultValue,
				range);
			m_Data.IntegerParamList.RemoveAt(index);
			m_Data.IntegerParamList.Add(paramPack.Resolution);
			intergerParamList.Add(paramPack.Resolution);

			ParamDefine.SelectableParamDefine targetParamDefine;

			// フレームレートを変更する。
			index = m_Data.IntegerParamList.IndexOf(paramPack.FrameRate);
			// The frame-rate choices depend on the current model value, and each of the two
			// FACModel values selects its own table. If the model holds neither value,
			// paramPack.FrameRate stays the same object, and the remove-and-add below only moves
			// it to the end of the list.
			if (paramPack.Model.CurrentValue == (int)ParamDefine.FACModel.FAC1020)
			{
				// a.値0(FAC-1020)の場合　→　リストを制限する。
				targetParamDefine =
					ParamDefine.FrameRateDefineList.ToSelectableParamDefine(
						ParamDefine.CameraType.Melvirix, ParamDefine.FACModel.FAC1020);
				range = targetParamDefine.Range;
				paramPack.FrameRate = new SelectableRangeParam(type.SettingID,
					paramPack.FrameRate.IDName,
					targetParamDefine.DefaultValue,
					range);
			}
			else if (paramPack.Model.CurrentValue == (int)ParamDefine.FACModel.FAC1000)
			{
				// b.値1(FAC-1000)の場合　→　リストを制限する。
				targetParamDefine =
					ParamDefine.FrameRateDefineList.ToSelectableParamDefine(
						ParamDefine.CameraType.Melvirix, ParamDefine.FACModel.FAC1000);
				range = targetParamDefine.Range;
				paramPack.FrameRate = new SelectableRangeParam(type.SettingID,
					paramPack.FrameRate.IDName,
					targetParamDefine.DefaultValue,
					range);
			}

			m_Data.IntegerParamList.RemoveAt(index);
			m_Data.IntegerParamList.Add(paramPack.FrameRate);
			intergerParamList.Add(paramPack.FrameRate);

			// エンコーディング方式を、初期値を選択状態、選択不可とする。
			index = m_Data.IntegerParamList.IndexOf(paramPack.Codec);
			selectableParamDefine = ParamDefine.CodecDefineList
				.ToSelectableParamDefine(ParamDefine.CameraType.Melvirix);
			range = selectableParamDefine.Range;
			// The codec is fixed at this type's default and locked, so the codec handler is not
			// reached through the UI while this type is active.
			paramPack.Codec = new SelectableRangeParam(type.SettingID,
				paramPack.Codec.IDName,
				selectableParamDefine.DefaultValue,
				range)
			{
				Enabled = false
			};
			m_Data.IntegerParamList.RemoveAt(index);
			m_Data.IntegerParamList.Add(paramPack.Codec);
			intergerParamList.Add(paramPack.Codec);

			// 回転角度を初期値に変更し、項目を選択可にする。
			paramPack.RotateAngle.CurrentValue = paramPack.RotateAngle.DefaultValue;
			// Rotation and quality are reset in place and enabled. They keep the same objects, so
			// their positions in the list do not move.
			paramPack.RotateAngle.Enabled = true;
			intergerParamList.Add(paramPack.RotateAngle);

			// ユーザIDを初期値に設定し、入力欄を選択不可とする。
			paramPack.UserID.CurrentValue = paramPack.UserID.DefaultValue;
			// User ID and password are reset to their defaults and locked. ParamEndSetting does
			// not require them under this type.
			paramPack.UserID.Enabled = false;
			stringParamList.Add(paramPack.UserID);

			// パスワードを初期値に設定し、入力欄を選択不可とする。
			paramPack.Password.CurrentValue = paramPack.Password.DefaultValue;
			paramPack.Password.Enabled = false;
			stringParamList.Add(paramPack.Password);

			// 配信方式を初期値に設定し、リストを制限する。
			index = m_Data.IntegerParamList.IndexOf(paramPack.DeliveryMethod);
			selectableParamDefine = ParamDefine.DeliveryMethodDefineList
				.ToSelectableParamDefine(ParamDefine.CameraType.Melvirix);
			range = selectableParamDefine.Range;
			// Delivery method takes its Enabled state from the constructor, like Resolution.
			paramPack.DeliveryMethod = new SelectableRangeParam(type.SettingID,
				paramPack.DeliveryMethod.IDName,
				selectableParamDefine.DefaultValue,
				range);
			m_Data.IntegerParamList.RemoveAt(index);
			m_Data.IntegerParamList.Add(paramPack.DeliveryMethod);
			intergerParamList.Add(paramPack.DeliveryMethod);

			// 画質を初期値に設定し、選択を可とする。
			paramPack.Quality.CurrentValue = paramPack.Quality.DefaultValue;
			paramPack.Quality.Enabled = true;
			intergerParamList.Add(paramPack.Quality);

			// 最大ビットレート制限を初期値の選択状態、項目を選択不可とする。
			index = m_Data.IntegerParamList.IndexOf(paramPack.MaxBitRateEnable);
			selectableParamDefine = ParamDefine.MaxBitRateEnableDefineList
				.ToSelectableParamDefine(ParamDefine.CameraType.Melvirix);
			range = selectableParamDefine.Range;
			// The limit is rebuilt at this table's default and locked, so the rate below cannot be
			// unlocked through the limit switch while this type is active.
			paramPack.MaxBitRateEnable = new SelectableRangeParam(type.SettingID,
				paramPack.MaxBitRateEnable.IDName,
				selectableParamDefine.DefaultValue,
				range)
			{
				Enabled = false
			};
			m_Data.IntegerParamList.RemoveAt(index);
			m_Data.IntegerParamList.Add(paramPack.MaxBitRateEnable);
			intergerParamList.Add(paramPack.MaxBitRateEnable);

			// 最大ビットレートを、初期値を設定し、入力欄を選択不可とする。
			index = m_Data.IntegerParamList.IndexOf(paramPack.MaxBitRate);
			var numericParamDefineMaxBitRate = ParamDefine.MaxBitRateDefineList
				.ToNumericParamDefine<ParamDefine.NumericParamDefine>(ParamDefine.CameraType.Melvirix);
			paramPack.MaxBitRate = new NumericRangeParam(type.SettingID,
				paramPack.MaxBitRate.IDName,
				numericParamDefineMaxBitRate.DefaultValue,
				numericParamDefineMaxBitRate.UpperLimit,
				numericParamDefineMaxBitRate.LowerLimit);
			m_Data.IntegerParamList.RemoveAt(index);
			m_Data.IntegerParamList.Add(paramPack.MaxBitRate);
			// Enabled is set after the entry is added to the list. The list holds the same object,
			// so the order of these two steps does not matter.
			paramPack.MaxBitRate.Enabled = false;
			intergerParamList.Add(paramPack.MaxBitRate);

			// PTZモードを初期値の選択状態、項目を選択不可とする。
			index = m_Data.IntegerParamList.IndexOf(paramPack.PTZMode);
			selectableParamDefine = ParamDefine.PTZModeDefineList
				.ToSelectableParamDefine(ParamDefine.CameraType.Melvirix);
			range = selectableParamDefine.Range;
			paramPack.PTZMode = new SelectableRangeParam(type.SettingID,
				paramPack.PTZMode.IDName,
				selectableParamDefine.DefaultValue,
				range)
			{
				Enabled = false
			};
			m_Data.IntegerParamList.RemoveAt(index);
			m_Data.IntegerParamList.Add(paramPack.PTZMode);
			intergerParamList.Add(paramPack.PTZMode);

			// イベント通知を初期値の選択状態、項目を選択不可とする。
			index = m_Data.IntegerParamList.IndexOf(paramPack.EventNotification);
			selectableParamDefine = ParamDefine.EventNotificationDefineList
				.ToSelectableParamDefine(ParamDefine.CameraType.Melvirix);
			range = selectableParamDefine.Range;
			// Event notification is locked at its default, so the comment handler is not triggered
			// through the UI under this type.
			paramPack.EventNotification = new SelectableRangeParam(type.SettingID,
				paramPack.EventNotification.IDName,
				selectableParamDefine.DefaultValue,
				range)
			{
				Enabled = false
			};
			m_Data.IntegerParamList.RemoveAt(index);
			m_Data.IntegerParamList.Add(paramPack.EventNotification);
			intergerParamList.Add(paramPack.EventNotification);

			// イベントコメントを初期値に設定し、入力欄を選択不可とする。
			paramPack.EventComment.CurrentValue = paramPack.EventComment.DefaultValue;
			// The event comment is reset and locked, in line with the locked event notification.
			paramPack.EventComment.Enabled = false;
			stringParamList.Add(paramPack.EventComment);
		}

		/// <summary>
		/// 製品タイプが変更されたことによるパラメータ情報の変更～パターンB～
		/// </summary>
		/// <param name="paramPack">パラメータパック</param>
		/// <param name="intergerParamList">整数値を格納するパラメータ情報リスト</param>
		/// <param name="stringParamList">文字列値を格納するパラメータ情報リスト</param>
		/// <remarks>
		/// 製品タイプが変更されたことによるパラメータ情報の変更を行います。
		/// 変更後：製品タイプ==ONVIF（値：0）
		/// </remarks>
		private void SetParamOnCameraTypePatternB(
			ParameterPack paramPack, List<ParamBase<int>> intergerParamList, List<ParamBase<string>> stringParamList)
		{
			int index;
			var type = paramPack.Type;
			// The simple-mode and port definitions are read from the ONVIF tables up front.
			// selectableParamDefine and range are reused for other tables later, so each is
			// reassigned before every use.
			var selectableParamDefine = ParamDefine.SimpleModeDefineList
				.ToSelectableParamDefine(ParamDefine.CameraType.ONVIF);
			var range = selectableParamDefine.Range;
			// The TCP port definition comes from the ONVIF table, so the port range here differs
			// from the Melvirix one.
			var numericParamDefine = ParamDefine.TCPPortNoDefineList.ToNumericParamDefine<ParamDefine.ComplexParamDefine>(ParamDefine.CameraType.ONVIF);
			ParamDefine.SelectableParamDefine targetParamDefine;

			// シンプルモードを、初期値の選択状態、項目を選択可とする。
			index = m_Data.IntegerParamList.IndexOf(paramPack.SimpleMode);
			// Simple mode is rebuilt at its ONVIF default and enabled, the opposite of pattern A.
			paramPack.SimpleMode = new SelectableRangeParam(type.SettingID,
				paramPack.SimpleMode.IDName,
				selectableParamDefine.DefaultValue,
				range)
			{
				Enabled = true
			};
			m_Data.IntegerParamList.RemoveAt(index);
			m_Data.IntegerParamList.Add(paramPack.SimpleMode);
			intergerParamList.Add(paramPack.SimpleMode);

			// 機種を、値0（FAC-1020）に設定する。
			paramPack.Model.CurrentValue = (int)ParamDefine.FACModel.FAC1020;

			// IPアドレスを初期値に設定する。
			paramPack.IPAddress.CurrentValue = paramPack.IPAddress.DefaultValue;
			// As in pattern A, the IP address keeps its object and is only reset.
			stringParamList.Add(paramPack.IPAddress);

			// TCPポート番号を、初期値を設定し、入力欄を選択可とする。
			index = m_Data.IntegerParamList.IndexOf(paramPack.TCPPortNo);
			// The port is rebuilt from the ONVIF table and left enabled, so
			// NumericRangeParamCheck's extra TCP port check applies to edits while this type is
			// active.
			paramPack.TCPPortNo = new NumericRangeParam(
				type.SettingID,
				paramPack.TCPPortNo.IDName,
				numericParamDefine.DefaultValue,
				numericParamDefine.UpperLimit,
				numericParamDefine.LowerLimit)
			{
				Enabled = true
			};
			m_Data.IntegerParamList.RemoveAt(index);
			m_Data.IntegerParamList.Add(paramPack.TCPPortNo);
			intergerParamList.Add(paramPack.TCPPortNo);

			// 備考を初期値に設定する。
			paramPack.Comment.CurrentValue = paramPack.Comment.DefaultValue;
			stringParamList.Add(paramPack.Comment);

			// 解像度を、初期値を選択し、リストを制限する。
			index = m_Data.IntegerParamList.IndexOf(paramPack.Resolution);
			selectableParamDefine = ParamDefine.ResolutionDefineList
				.ToSelectableParamDefine(ParamDefine.CameraType.ONVIF);
			range = selectableParamDefine.Range;
			paramPack.Resolution = new SelectableRangeParam(type.SettingID,
				paramPack.Resolution.IDName,
				selectableParamDefine.DefaultValue,
				range);
			m_Data.IntegerParamList.RemoveAt(index);
			m_Data.IntegerParamList.Add(paramPack.Resolution);
			intergerParamList.Add(paramPack.Resolution);

			// フレームレートを、初期値を設定し、リストを制限する。
			index = m_Data.IntegerParamList.IndexOf(paramPack.FrameRate);
			selectableParamDefine = ParamDefine.FrameRateDefineList
				.ToSelectableParamDefine(ParamDefine.CameraType.ONVIF);
			range = selectableParamDefine.Range;
			// Frame rate uses a single ONVIF table whatever the model is. The model was already
			// set to the first FACModel value just above.
			paramPack.FrameRate = new SelectableRangeParam(type.SettingID,
				paramPack.FrameRate.IDName,
				selectableParamDefine.DefaultValue,
				range);
			m_Data.IntegerParamList.RemoveAt(index);
			m_Data.IntegerParamList.Add(paramPack.FrameRate);
			intergerParamList.Add(paramPack.FrameRate);

			// エンコーディング方式を、初期値を選択状態、選択不可とする。
			index = m_Data.IntegerParamList.IndexOf(paramPack.Codec);
			selectableParamDefine = ParamDefine.CodecDefineList
				.ToSelectableParamDefine(ParamDefine.CameraType.ONVIF);
			range = selectableParamDefine.Range;
			// The codec is locked at its ONVIF default. Codec-driven adjustments of the bit-rate
			// fields therefore depend on that default value.
			paramPack.Codec = new SelectableRangeParam(type.SettingID,
				paramPack.Codec.IDName,
				selectableParamDefine.DefaultValue,
				range)
			{
				Enabled = false
			};
			m_Data.IntegerParamList.RemoveAt(index);
			m_Data.IntegerParamList.Add(paramPack.Codec);
			intergerParamList.Add(paramPack.Codec);

			// 回転角度を初期値に変更し、項目を選択可にする。
			paramPack.RotateAngle.CurrentValue = paramPack.RotateAngle.DefaultValue;
			paramPack.RotateAngle.Enabled = true;
			intergerParamList.Add(paramPack.RotateAngle);

			// ユーザIDを初期値に設定し、入力欄を選択可とする。
			paramPack.UserID.CurrentValue = paramPack.UserID.DefaultValue;
			// User ID and password are reset and enabled. With type ONVIF, ParamEndSetting treats
			// both as required, so if their defaults are empty the user must fill them in before
			// it passes.
			paramPack.UserID.Enabled = true;
			stringParamList.Add(paramPack.UserID);

			// パスワードを初期値に設定し、入力欄を選択可とする。
			paramPack.Password.CurrentValue = paramPack.Password.DefaultValue;
			paramPack.Password.Enabled = true;
			stringParamList.Add(paramPack.Password);

			// 配信方式を初期値に設定し、リストを制限する。
			index = m_Data.IntegerParamList.IndexOf(paramPack.DeliveryMethod);
			selectableParamDefine = ParamDefine.DeliveryMethodDefineList
				.ToSelectableParamDefine(ParamDefine.CameraType.ONVIF);
			range = selectableParamDefine.Range;
			paramPack.DeliveryMethod = new SelectableRangeParam(type.SettingID,
				paramPack.DeliveryMethod.IDName,
				selectableParamDefine.DefaultValue,
				range);
			m_Data.IntegerParamList.RemoveAt(index);
			m_Data.IntegerParamList.Add(paramPack.DeliveryMethod);
			intergerParamList.Add(paramPack.DeliveryMethod);

			// 画質を初期値に設定し、選択を可とする。
			paramPack.Quality.CurrentValue = paramPack.Quality.DefaultValue;
			paramPack.Quality.Enabled = true;
			intergerParamList.Add(paramPack.Quality);

			// 最大ビットレート制限を初期値の選択状態、項目を選択可とする。
			index = m_Data.IntegerParamList.IndexOf(paramPack.MaxBitRateEnable);
			selectableParamDefine = ParamDefine.MaxBitRateEnableDefineList
				.ToSelectableParamDefine(ParamDefine.CameraType.ONVIF);
			range = selectableParamDefine.Range;
			// The limit is rebuilt at its ONVIF default and enabled.
			paramPack.MaxBitRateEnable = new SelectableRangeParam(type.SettingID,
				paramPack.MaxBitRateEnable.IDName,
				selectableParamDefine.DefaultValue,
				range)
			{
				Enabled = true
			};
			m_Data.IntegerParamList.RemoveAt(index);
			m_Data.IntegerParamList.Add(paramPack.MaxBitRateEnable);
			intergerParamList.Add(paramPack.MaxBitRateEnable);

			// 最大ビットレートを、初期値を設定し、入力欄を選択不可とする。
			index = m_Data.IntegerParamList.IndexOf(paramPack.MaxBitRate);
			var numericParamDefineMaxBitRate =
				ParamDefine.MaxBitRateDefineList.ToNumericParamDefine<ParamDefine.NumericParamDefine>(ParamDefine.CameraType.ONVIF);
			paramPack.MaxBitRate = new NumericRangeParam(
				type.SettingID,
				paramPack.MaxBitRate.IDName,
				numericParamDefineMaxBitRate.DefaultValue,
				numericParamDefineMaxBitRate.UpperLimit,
				numericParamDefineMaxBitRate.LowerLimit);
			m_Data.IntegerParamList.RemoveAt(index);
			m_Data.IntegerParamList.Add(paramPack.MaxBitRate);
			// The rate is locked here whatever the limit's default is. It is unlocked again only
			// by SetParamOnMaxBitRateEnable or by the codec handler when the limit is on.
			paramPack.MaxBitRate.Enabled = false;
			intergerParamList.Add(paramPack.MaxBitRate);

			// PTZモードを初期値の選択状態、項目を選択可とする。
			index = m_Data.IntegerParamList.IndexOf(paramPack.PTZMode);
			targetParamDefine = ParamDefine.PTZModeDefineList
				.ToSelectableParamDefine(ParamDefine.CameraType.ONVIF);
			range = targetParamDefine.Range;
			paramPack.PTZMode = new SelectableRangeParam(type.SettingID,
				paramPack.PTZMode.IDName,
				targetParamDefine.DefaultValue,
				range);
			m_Data.IntegerParamList.RemoveAt(index);
			m_Data.IntegerParamList.Add(paramPack.PTZMode);
			// As with the other rebuilt entries, setting Enabled after the list insertion still
			// affects the listed object.
			paramPack.PTZMode.Enabled = true;
			intergerParamList.Add(paramPack.PTZMode);

			// イベント通知を初期値の選択状態、項目を選択可とする。
			index = m_Data.IntegerParamList.IndexOf(paramPack.EventNotification);
			targetParamDefine = ParamDefine.EventNotificationDefineList
				.ToSelectableParamDefine(ParamDefine.CameraType.ONVIF);
			range = targetParamDefine.Range;
			paramPack.EventNotification = new SelectableRangeParam(
				type.SettingID,
				paramPack.EventNotification.IDName,
				targetParamDefine.DefaultValue,
				range);
			m_Data.IntegerParamList.RemoveAt(index);
			m_Data.IntegerParamList.Add(paramPack.EventNotification);
			paramPack.EventNotification.Enabled = true;
			intergerParamList.Add(paramPack.EventNotification);

			// イベントコメントを初期値に設定し、入力欄を選択不可とする。
			paramPack.EventComment.CurrentValue = paramPack.EventComment.DefaultValue;
			// The event comment starts locked even though event notification is enabled. It
			// becomes editable once EventNotification is changed to a non-zero value, which runs
			// SetParamOnEventNotificationChanged.
			paramPack.EventComment.Enabled = false;
			stringParamList.Add(paramPack.EventComment);
		}

		/// <summary>
		/// シンプルモードが変更されたことによるパラメータ情報の変更
		/// </summary>
		/// <param name="paramPack">パラメータパック</param>
		/// <param name="intergerParamList">整数値を格納するパラメータ情報リスト</param>
		/// <remarks>
		/// シンプルモードが変更されたことによるパラメータ情報の変更を行います。
		/// </remarks>
		private void SetParamOnSimpleMode(
			ParameterPack paramPack,
			List<ParamBase<int>> intergerParamList)
		{
			// 製品タイプが値0(ONVIF)の場合のみ動作
			if (paramPack.Type.CurrentValue != (int)UnitTypeConnection.ONVIFModel)
			{
				// Simple mode has an effect only under the ONVIF type. For any other type the new
				// value is stored, but nothing depends on it.
				return;
			}
			// 変更前：シンプルモード==0（解除）
			// 変更後：シンプルモード==1（選択）
			if (paramPack.SimpleMode.CurrentValue == 1)
			{
				// Value 1 means simple mode is on. Any other value, not just 0, is treated as off.
				SetParamOnCameraTypePatternDorE(paramPack, true, intergerParamList);
			}
			// 変更前：シンプルモード==1（選択）
			// 変更後：シンプルモード==0（解除）
			else
			{
				SetParamOnCameraTypePatternDorE(paramPack, false, intergerParamList);
			}
		}

		/// <summary>
		/// シンプルモードが変更されたことによるパラメータ情報の変更～製品タイプPattern D or E～
		/// </summary>
		/// <param name="paramPack">パラメータパック</param>
		/// <param name="simpleMode">変更後のシンプルモード</param>
		/// <param name="intergerParamList">整数値を格納するパラメータ情報リスト</param>
		/// <remarks>
		/// シンプルモードが変更されたことによるパラメータ情報の変更を行います。
		/// </remarks>		
		private void SetParamOnCameraTypePatternDorE(
			ParameterPack paramPack, bool simpleMode, List<ParamBase<int>> intergerParamList)
		{
			// canSelect is the inverse of simple mode, and the bit-rate limit is further gated on
			// codec 0. Example: simple off with codec 0 enables the limit; simple off with codec 1
			// disables it; simple on disables rotation, quality and the limit.
			var canSelect = !simpleMode;
			var canSelectWithCondition = canSelect
										 && paramPack.Codec.CurrentValue == 0;

			// 回転角度を初期値に変更し、項目の選択可/不可状態を変更して、リストに追加する。
			paramPack.RotateAngle.CurrentValue = paramPack.RotateAngle.DefaultValue;
			paramPack.RotateAngle.Enabled = canSelect;
			// These four entries are changed in place, not rebuilt, so their list positions do not
			// move.
			intergerParamList.Add(paramPack.RotateAngle);

			// 画質を初期値に設定し、選択の可/不可状態を変更して、リストに追加する。
			paramPack.Quality.CurrentValue = paramPack.Quality.DefaultValue;
			paramPack.Quality.Enabled = canSelect;
			intergerParamList.Add(paramPack.Quality);

			// 最大ビットレート制限を初期値の選択状態、項目の選択可/不可状態を変更して、リストに追加する。
			paramPack.MaxBitRateEnable.CurrentValue =
				paramPack.MaxBitRateEnable.DefaultValue;
			paramPack.MaxBitRateEnable.Enabled = canSelectWithCondition;
			intergerParamList.Add(paramPack.MaxBitRateEnable);

			// 最大ビットレートを、初期値を設定し、選択不可状態にして、リストに追加する。
			paramPack.MaxBitRate.CurrentValue = paramPack.MaxBitRate.DefaultValue;
			// The rate is always reset and locked here, even when the limit becomes selectable.
			// The limit is also reset to its default, and the rate follows it again only through
			// SetParamOnMaxBitRateEnable.
			paramPack.MaxBitRate.Enabled = false;
			intergerParamList.Add(paramPack.MaxBitRate);
		}

		/// <summary>
		/// 製品機種が変更されたことによるパラメータ情報の変更
		/// </summary>
		/// <param name="paramPackFAC">パラメータパック</param>
		/// <param name="intergerParamList">整数値を格納するパラメータ情報リスト</param>
		/// <remarks>
		/// 製品機種が変更されたことによるパラメータ情報の変更を行います。
		/// </remarks>
		private void SetParamOnCameraTypePatternFAC(ParameterPackFAC paramPackFAC, List<ParamBase<int>> intergerParamList)
		{
			int index;
			var type = paramPackFAC.Type;

			// 製品タイプがONVIFの場合、または製品機種が変更されていない場合はパラメータ変更なし（何もしない）
			if (type.CurrentValue == (int)UnitTypeConnection.ONVIFModel)
			{
				// Under ONVIF a model change does not adjust the frame rate; pattern B uses a
				// single ONVIF frame-rate table.
				return;
			}
			if (paramPackFAC.Model.CurrentValue == paramPackFAC.BeforeFACModel)
			{
				// Selecting the current model again changes nothing, so an existing frame rate is
				// not disturbed.
				return;
			}

			// 変更に必要な情報を取得しておいたうえで、値を変更する。
			ParamDefine.SelectableParamDefine newFrameParamDefine;
			HashSet<int> range;
			// Only the two FACModel values are handled. Any other model value leaves the frame
			// rate untouched and reports nothing beyond the model entry.
			if (paramPackFAC.Model.CurrentValue == (int)ParamDefine.FACModel.FAC1020)
			{
				// The old frame rate is kept across the rebuild when the new model's range
				// contains it; otherwise the entry takes the new table's default. Example: a value
				// allowed by both models survives the switch, while one allowed only by the
				// previous model falls back to the default.
				var frameRateValue = paramPackFAC.FrameRate.CurrentValue;

				// フレームレートのリストを制限する。
				index = m_Data.IntegerParamList.IndexOf(paramPackFAC.FrameRate);
				newFrameParamDefine = ParamDefine.FrameRateDefineList
					.ToSelectableParamDefine(ParamDefine.CameraType.Melvirix, ParamDefine.FACModel.FAC1020);
				range = newFrameParamDefine.Range;
				paramPackFAC.FrameRate = new SelectableRangeParam(type.SettingID,
					paramPackFAC.FrameRate.IDName,
					newFrameParamDefine.DefaultValue,
					range);
				if (range.Contains(frameRateValue))
				{
					paramPackFAC.FrameRate.CurrentValue = frameRateValue;
				}
				// As in the camera-type rebuilds, the replaced entry moves to the end of the
				// integer list.
				m_Data.IntegerParamList.RemoveAt(index);
				m_Data.IntegerParamList.Add(paramPackFAC.FrameRate);
				intergerParamList.Add(paramPackFAC.FrameRate);
			}
			else if (paramPackFAC.Model.CurrentValue == (int)ParamDefine.FACModel.FAC1000)
			{
				// Same steps as the branch above, using the other model's frame-rate table.
				var frameRateValue = paramPackFAC.FrameRate.CurrentValue;

				// フレームレートのリストを制限する。
				index = m_Data.IntegerParamList.IndexOf(paramPackFAC.FrameRate);
				newFrameParamDefine = ParamDefine.FrameRateDefineList
					.ToSelectableParamDefine(ParamDefine.CameraType.Melvirix, ParamDefine.FACModel.FAC1000);
				range = newFrameParamDefine.Range;
				paramPackFAC.FrameRate = new SelectableRangeParam(type.SettingID,
					paramPackFAC.FrameRate.IDName,
					newFrameParamDefine.DefaultValue,
					range);
				if (range.Contains(frameRateValue))
				{
					paramPackFAC.FrameRate.CurrentValue = frameRateValue;
				}

				m_Data.IntegerParamList.RemoveAt(index);
				m_Data.IntegerParamList.Add(paramPackFAC.FrameRate);
				intergerParamList.Add(paramPackFAC.FrameRate);
			}
		}

		/// <summary>
		/// パラメータの組み合わせを検査する。
		/// </summary>
		/// <param name="results">チェック結果</param>
		/// <returns>有効な組み合わせの場合はtrue。</returns>
		/// <remarks>
		/// 本メソッドはチェックのみの処理を想定しているが、安全のため影響度が高い中で変更を行わないよう
		/// すなわち、検査項目最後に「画質30（高画質）を選択できない（→再設定を促す）」の条件においても
		/// 本メソッドは画質の値を操作しない
		/// </remarks>
		private bool CheckCombine(out List<CheckResult> results)
		{
			// As an out parameter, results must be assigned on every path, including success.
			results = new List<CheckResult>();

			// チェックに必要なパラメータを取得
			var resolution = GetParam<int>(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Resolution));
			var frameRate = GetParam<int>(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.FrameRate));
			var quality = GetParam<int>(IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.Quality));
			// The master/slave setting comes from the application-wide ApplicationDataHolder
			// instance, not from this model's data. The same form can therefore pass or fail
			// depending on that unit setting.
			var masterSlave = ApplicationDataHolder.GetInstance().UnitParam.MasterSlave;

			// 検査項目
			var validationParterns = new List<bool>
			{
				resolution.CurrentValue == (int) ParamDefine.ResolutionConvert.HD
				&& !(frameRate.CurrentValue < 100)

				, resolution.CurrentValue == (int) ParamDefine.ResolutionConvert.FHD
				&& !(frameRate.CurrentValue < 200)

				// スタンドアロンモード
				, masterSlave == Recording.InterfaceData.MasterSlaveSetting.Master
				&& resolution.CurrentValue == (int) ParamDefine.ResolutionConvert.VGA
				&& !(frameRate.CurrentValue < 180)
					
				// スレーブ
				, masterSlave == Recording.InterfaceData.MasterSlaveSetting.Slave
				&& resolution.CurrentValue == (int) ParamDefine.ResolutionConvert.VGA
				&& !(frameRate.CurrentValue < 200)

				, resolution.CurrentValue == (int) ParamDefine.ResolutionConvert.XGA
				&& !(frameRate.CurrentValue < 100)
			};

			// どれか一つでもパターンに合致したらエラーと判定する
			if (validationParterns.Contains(true))
			{
				// Each pattern pairs a resolution with a frame-rate threshold at which the
				// combination is rejected; !(x < n) means x >= n. Example: HD with frame rate 100
				// matches the first pattern and fails, while HD with 99 passes. VGA fails from 180
				// on a master but from 200 on a slave, and VGA under any other master/slave value
				// matches neither pattern.
				results.Add(new CheckResult(ErrorID.CameraConfigurationError, m_settingId, new List<string> { resolution.IDName, frameRate.IDName }));
				return false;
			}

			// 高画質を選択できない条件は、強制的に書き換えない.
			if (masterSlave == Recording.InterfaceData.MasterSlaveSetting.Master
				&& resolution.CurrentValue == (int) ParamDefine.ResolutionConvert.SVGA
				&& frameRate.CurrentValue >= 200
				&& quality.CurrentValue == (int)ParamDefine.QualityType.High)
			{
				// This check runs only after every pattern passed, and it reports the problem
				// without changing the quality value. Example: master, SVGA, frame rate 200 and
				// quality High give CameraConfigurationErrorForQuality, while the same settings
				// with frame rate 199 pass.
				results.Add(new CheckResult(ErrorID.CameraConfigurationErrorForQuality, m_settingId, new List<string> { resolution.IDName, frameRate.IDName }));
				return false;
			}

			// No combination rule matched, so ParamEndSetting returns null for the whole
			// validation.
			return true;
		}
		#endregion

		#region ネストされたクラスおよび構造体
		/// <summary>
		/// パラメータパック
		/// </summary>
		/// <remarks>
		/// パラメータパックのクラスです。
		/// </remarks>
		private class ParameterPack
		{
			/// <summary>
			/// BeforeCameraType is fixed at construction from the value read before SetParam's
			/// write, while Type points to the live entry that already holds the new value.
			/// SetParamOnCameraType compares the two to pick a pattern.
			/// </summary>
			public int BeforeCameraType { get; private set; }
			/// <summary>
			/// The remaining properties are settable so the rebuild patterns can point them at the
			/// new objects they create. Until then they reference the live entries of m_Data.
			/// </summary>
			public ParamBase<int> SimpleMode { get; set; }
			public ParamBase<int> Type { get; set; }
			public ParamBase<int> Model { get; set; }
			public ParamBase<string> IPAddress { get; set; }
			public ParamBase<int> TCPPortNo { get; set; }
			public ParamBase<string> Comment { get; set; }
			public ParamBase<int> Resolution { get; set; }
			public ParamBase<int> FrameRate { get; set; }
			public ParamBase<int> Codec { get; set; }
			public ParamBase<int> RotateAngle { get; set; }
			public ParamBase<string> UserID { get; set; }
			public ParamBase<string> Password { get; set; }
			public ParamBase<int> DeliveryMethod { get; set; }
			public ParamBase<int> Quality { get; set; }
			public ParamBase<int> MaxBitRateEnable { get; set; }
			public ParamBase<int> MaxBitRate { get; set; }
			public ParamBase<int> PTZMode { get; set; }
			public ParamBase<int> EventNotification { get; set; }
			public ParamBase<string> EventComment { get; set; }

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="beforeCameraType">変更前の製品タイプ</param>
			public ParameterPack(int beforeCameraType)
			{
				BeforeCameraType = beforeCameraType;
			}
		}

		/// <summary>
		/// パラメータパックの機種パターン
		/// </summary>
		/// <remarks>
		/// パラメータパックの機種パターンのクラスです。
		/// </remarks>
		private class ParameterPackFAC
		{
			/// <summary>
			/// BeforeFACModel is the model value captured before the write, while Model references
			/// the live entry that already holds the new value. Equal values make the model handler
			/// return early.
			/// </summary>
			public int BeforeFACModel { get; private set; }
			public ParamBase<int> Type { get; set; }
			public ParamBase<int> Model { get; set; }
			public ParamBase<int> FrameRate { get; set; }

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="beforeFACModel">変更前の製品機種</param>
			public ParameterPackFAC(int beforeFACModel)
			{
				BeforeFACModel = beforeFACModel;
			}
		}
		#endregion
	}
}
