/*
 * Manages one GOTData object's integer and string parameter lists for the settings screen,
 * overriding the base model's get, change, default, rollback and after-save check operations.
 * Change and default requests find a parameter by its ID name in the list that matches the generic
 * type. They validate the new value, write it through SetParam, which gathers each changed
 * parameter into per-type lists, and then pass those lists to OnDataChanged. DataSnapShotRequest
 * copies the current lists into two private fields, and ParamRollBack later puts those copies back
 * into the data object, so a snapshot has to be taken before a rollback. ParamEndSetting checks
 * the stored IP address, FTP login name and FTP password and reports a single CheckResult.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Camera.CameraConfigurationSetting.Model.Entity.Data;
using Camera.CameraConfigurationSetting.Model.Entity.Parameter;
using Camera.CameraConfigurationSetting.Model.ValueObjects;
using Camera.CameraConfigurationSetting.ViewController.CustomControls;
using Camera.CameraConfigurationSetting.ViewController.Utility;
using Camera.CameraConfigurationSetting.Common.Utility;

namespace Camera.CameraConfigurationSetting.Model.Logic
{
    /// <summary>モデルクラス(光ガイド)</summary>
    class GOTModel : BaseModel
    {
        #region メンバ

        /// <summary>データ一式を保持する光ガイドデータクラスのインスタンス</summary>
        private GOTData m_data;

        /// <summary>整数型パラメータのリスト(ロールバック用)</summary>
        private List<ParamBase<int>> m_integerGotParamList;

        /// <summary>文字列型パラメータのリスト(ロールバック用)</summary>
        private List<ParamBase<string>> m_stringGotParamList;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">光ガイドデータ</param>
        public GOTModel(GOTData data)
        {
            // A null data object is rejected here because every other member reads m_data's lists
            // without checking for null.
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            this.m_data = data;
            // Both snapshot fields stay null until DataSnapShotRequest fills them, so a
            // ParamRollBack call made before that would put null into the data object's lists.
            this.m_integerGotParamList = null;
            this.m_stringGotParamList = null;
        }

        #endregion

        #region メソッド(外部から利用可)

        /// <summary>
        /// パラメータをデフォルト値に戻す要求に対して処理を行います(親クラスオーバーライド)
        /// </summary>
        public override void ParamDefault()
        {
            //デフォルト値変更用のパラメータリスト
            List<ParamBase<int>> changedIntegerParamList = new List<ParamBase<int>>();
            List<ParamBase<string>> changedStringParamList = new List<ParamBase<string>>();

            // Only the GOTEnable entry of the integer list is reset, and every other integer entry
            // keeps its current value.
            foreach (var param in this.m_data.IntergerParamList)
            {
                if (param.IDName == IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.GOTEnable))
                {
                    this.SetParam(param, param.DefaultValue, changedIntegerParamList, changedStringParamList);
                }
            }

            // Of the string entries, only the IP address, FTP login name and FTP password IDs are
            // reset. The ID name is rebuilt for each entry and compared by string equality.
            foreach (var param in this.m_data.StringParamList)
            {
                if (param.IDName == IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.IPAdress) ||
                    param.IDName == IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.FtpLoginName) ||
                    param.IDName == IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.FtpPassword))
                {
                    this.SetParam(param, param.DefaultValue, changedIntegerParamList, changedStringParamList);
                }
            }

            // One notification is raised for all the reset entries together, and it carries only
            // the entries that SetParam added to the two lists.
            this.OnDataChanged(changedIntegerParamList, changedStringParamList);
        }

        /// <summary>
        /// パラメータロールバック処理(親クラスオーバーライド)
        /// </summary>
        public override void ParamRollBack()
        {
            //コピーしてある初期データで上書き
            this.m_data.IntergerParamList = this.m_integerGotParamList;
            // The snapshot list objects themselves become the data's live lists, with no further
            // copy made here. Because CloneIntData keeps only the GOTEnable entry, the restored
            // integer list holds only entries with that ID.
            this.m_data.StringParamList = this.m_stringGotParamList;
        }

        #region ゲットアンドセットパラメータ

        /// <summary>
        /// パラメータ取得リクエストに対して処理を行います(親クラスオーバーライド)
        /// </summary>
        /// <typeparam name="T">パラメータIDに紐づく型(int,string等)</typeparam>
        /// <param name="idName">パラメータID</param>
        /// <returns>取得パラメータ</returns>
        public override ParamBase<T> GetParam<T>(string idName)
        {
            if (idName == null)
            {
                throw new ArgumentNullException("idName");
            }

            // T型がint型か？
            if (typeof(T) == typeof(int))
            {
                // IntergerParamListからパラメータを取得(LINQ)
                var getParam = (from p in this.m_data.IntergerParamList
                                       where p.IDName == idName
                                       select p).FirstOrDefault();

                // FirstOrDefault returns the first matching entry, so if IDs are duplicated the
                // later entries are never reached. The dynamic return converts the ParamBase<int>
                // to ParamBase<T> at run time, which works because this branch runs only when T is
                // int.
                if (getParam == null)
                {
                    return null;
                }

                // キャストが難しいので、動的型紐づけ
                return getParam as dynamic;
            }
            else if (typeof(T) == typeof(string))
            { // string型か？
                // StringParamListからパラメータを取得(LINQ)
                var getParam = (from p in this.m_data.StringParamList
                                 where p.IDName == idName
                                select p).FirstOrDefault();

                // The same lookup is done for strings, and a missing ID yields null, which callers
                // such as ParamEndSetting and ParamDefault(string) receive unchanged.
                if (getParam == null)
                {
                    return null;
                }

                // キャストが難しいので、動的型紐づけ
                return getParam as dynamic;
            }
            else
            {
                // int型、string型以外のため非対応
                return null;
            }
        }

        /// <summary>
        /// パラメータ変更要求に対して処理を行います(親クラスオーバーライド)
        /// </summary>
        /// <typeparam name="T">パラメータIDに紐づく型(int,string等)</typeparam>
        /// <param name="idName">パラメータID</param>
        /// <param name="targetValue">セットする設定値</param>
        /// <returns>エラーID</returns>
        public override ErrorID ParamChangedRequest<T>(string idName, T targetValue)
        {
            // The value stays NoError when T is neither int nor string, so such a request changes
            // nothing but still raises an empty change notification below.
            ErrorID errorId = ErrorID.NoError;

            //デフォルト値変更用のパラメータリスト
            List<ParamBase<int>> changedIntegerParamList = new List<ParamBase<int>>();
            List<ParamBase<string>> changedStringParamList = new List<ParamBase<string>>();

            if (idName == null)
            {
                throw new ArgumentNullException("idName");
            }

            // T型がint型か？
            if (typeof(T) == typeof(int))
            {
                // IntergerParamListからパラメータを取得(LINQ)
                var getParam = (from p in this.m_data.IntergerParamList
                                       where p.IDName == idName
                                       select p).FirstOrDefault();

                // The value is held as dynamic so it can be passed to the check and to SetParam as
                // an int, since the compiler cannot convert T to int directly. A missing ID leaves
                // getParam null, which fails the type test below and is reported as
                // NotEnteredError. If ParamSelectableRangeCheck rejects the value, the parameter
                // keeps its old value and the change lists stay empty.
                dynamic target = targetValue;

                // ParamBase<int>型は中身がSelectableRangeParam、TextParamクラスのどちらか、または未入力(null)の場合もあるので、
                // SelectableRangeParamクラスかどうかで分岐する
                if (getParam is SelectableRangeParam)
                {
                    // 入力値チェック
                    errorId = ((SelectableRangeParam)getParam).ParamSelectableRangeCheck(target);

                    // 入力値チェックでエラーが無かった場合
                    if (errorId == ErrorID.NoError)
                    {
                        // 変更されたパラメータリストにセットする
                        SetParam(getParam, target, changedIntegerParamList, changedStringParamList);
                    }
                }
                else
                {
                    // 未入力状態を禁止しているのでエラーで返す
                    errorId = ErrorID.NotEnteredError;
                }
            }
            else if (typeof(T) == typeof(string))
            {
                // StringParamListからパラメータを取得(LINQ)
                var getParam = (from p in this.m_data.StringParamList
                                 where p.IDName == idName
                                select p).FirstOrDefault();
                
                // Strings follow the same pattern: CheckTextParam validates the value according to
                // its ID, and only a NoError result writes it.
                dynamic target = targetValue;

                // ParamBase<string>型は中身がTextParamクラスのみ、または未入力(null)の場合もあるので、
                // TextParamクラスかどうかで分岐する
                if (getParam is TextParam)
                {
                    // 入力値チェック
                    errorId = this.CheckTextParam(idName, target);

                    // 入力値チェックでエラーが無かった場合
                    if (errorId == ErrorID.NoError)
                    {
                        // 変更されたパラメータリストにセットする
                        SetParam(getParam, target, changedIntegerParamList, changedStringParamList);
                    }
                }
                else
                {
                    // 未入力状態を禁止しているのでエラーで返す
                    errorId = ErrorID.NotEnteredError;
                }
            }

            //変更イベント通知
            this.OnDataChanged(changedIntegerParamList, changedStringParamList);

            // The notification has already been raised at this point, even when errorId reports a
            // failure, and in that case the lists it received are empty.
            return errorId;
        }

        #endregion

        /// <summary>
        /// ユニットの保存完了後に行う設定確認処理
        /// </summary>
        /// <returns>チェック結果</returns>
        public override ReadOnlyCollection<CheckResult> ParamEndSetting()
        {
            // The IDs of the parameters that fail are gathered here and passed into the
            // CheckResult.
            var changedIdNameList = new List<string>();
            var errorId = ErrorID.NoError;
            // If every check passes, this NoError result, whose ID list stays empty, is what the
            // method returns.
            var resultTmp = new CheckResult(errorId, SettingID.GOT, changedIdNameList);

            // These three entries must exist in the string list, because the CurrentValue reads
            // below use the results without a null test.
            var ipAdressParam = this.GetParam<string>(IdNameUtility.GetIDName(
                UnitSettingCategory.GOT,
                UnitSettingParam.IPAdress));

            var loginNameParam = this.GetParam<string>(IdNameUtility.GetIDName(
               UnitSettingCategory.GOT,
               UnitSettingParam.FtpLoginName));

            var passwordParam = this.GetParam<string>(IdNameUtility.GetIDName(
                UnitSettingCategory.GOT,
                UnitSettingParam.FtpPassword));

            // 空白のチェック
            var ipAdress = IPAddress.Parse(ipAdressParam.CurrentValue);
            // The IP address counts as not entered only when all four octets are below zero. If
            // only some octets are negative, this step passes and the value goes on to the range
            // check further down.
            if (ipAdress.Octet1 < 0 && ipAdress.Octet2 < 0 && ipAdress.Octet3 < 0 && ipAdress.Octet4 < 0)
            {
                errorId = ErrorID.NotEnteredError;
                changedIdNameList.Add(ipAdressParam.IDName);
            }

            // The blank tests run one after another without returning, so several missing fields
            // are reported together. For example, an empty login name and an empty password with a
            // filled address give NotEnteredError with both of their IDs in the list.
            if (loginNameParam.CurrentValue == string.Empty)
            {
                errorId = ErrorID.NotEnteredError;
                changedIdNameList.Add(loginNameParam.IDName);
            }

            if (passwordParam.CurrentValue == string.Empty)
            {
                errorId = ErrorID.NotEnteredError;
                changedIdNameList.Add(passwordParam.IDName);
            }

            // Blank fields stop the checks here, so the range checks below only ever see fully
            // entered values.
            if (errorId == ErrorID.NotEnteredError)
            {
                // 入力が不十分の場合はエラー
                resultTmp = new CheckResult(errorId, SettingID.GOT, changedIdNameList);
                return new ReadOnlyCollection<CheckResult>(new CheckResult[] { resultTmp });
            }
            
            // From here each check returns at its first failure, so at most one ID is reported.
            // The address is checked first, then the login name, then the password.
            errorId = RangeCheckUtility.CheckRangeIpAddress(ipAdressParam.CurrentValue, true);
            if (errorId != ErrorID.NoError)
            {
                // IPAddressエラーの場合は終了
                changedIdNameList.Add(ipAdressParam.IDName);
                resultTmp = new CheckResult(errorId, SettingID.GOT, changedIdNameList);
                return new ReadOnlyCollection<CheckResult>(new CheckResult[] { resultTmp });
            }
            
            // The second argument is false for the login name and true for the password, the same
            // values CheckTextParam passes, so editing and the after-save check apply the same
            // rule to each field.
            if (!ViewUtil.CheckLoginRelatedInput(
                loginNameParam.CurrentValue,
                false,
                loginNameParam.CurrentValue.Length))
            {
                // 入力範囲エラーの場合は終了
                errorId = ErrorID.OutOfRangeError;
                changedIdNameList.Add(loginNameParam.IDName);
                resultTmp = new CheckResult(errorId, SettingID.GOT, changedIdNameList);
                return new ReadOnlyCollection<CheckResult>(new CheckResult[] { resultTmp });
            }

            if (!ViewUtil.CheckLoginRelatedInput(
                passwordParam.CurrentValue,
                true,
                passwordParam.CurrentValue.Length))
            {
                // 入力範囲エラーの場合は終了
                errorId = ErrorID.OutOfRangeError;
                changedIdNameList.Add(passwordParam.IDName);
                resultTmp = new CheckResult(errorId, SettingID.GOT, changedIdNameList);
                return new ReadOnlyCollection<CheckResult>(new CheckResult[] { resultTmp });
            }

            // This line is reached only when no check failed, and resultTmp is still the NoError
            // result built at the start.
            return new ReadOnlyCollection<CheckResult>(new CheckResult[] { resultTmp });
        }
        
        #region UIコントロールステート操作

        /// <summary>
        /// 対象のパラメータをデフォルト値に戻す要求に対して処理を行います(親クラスオーバーライド)
        /// </summary>
        /// <param name="idName">パラメータID</param>
        public override void ParamDefault(string idName)
        {
            // Both lookups always run, and when an ID appears in both lists, the integer entry is
            // the one that gets reset.
            ParamBase<int> intParam = this.GetParam<int>(idName);
            ParamBase<string> stringParam = this.GetParam<string>(idName);
            List<ParamBase<int>> changedIntegerParamList = new List<ParamBase<int>>();
            List<ParamBase<string>> changedStringParamList = new List<ParamBase<string>>();
            
            if (intParam != null)
            {
                this.SetParam(intParam, intParam.DefaultValue, changedIntegerParamList, changedStringParamList);
            }
            else if (stringParam != null)
            {
                this.SetParam(stringParam, stringParam.DefaultValue, changedIntegerParamList, changedStringParamList);
            }
            else
            {
                // An unknown ID returns without raising a change notification.
                return;
            }

            //変更イベント通知
            this.OnDataChanged(changedIntegerParamList, changedStringParamList);
        }

        #endregion

        #endregion

        #region メソッド(内部アクセス用)

        #region ゲットアンドセットパラメータ

        /// <summary>データスナップショット取得リクエストに対して処理を行います(親クラスオーバーライド)</summary>
        public override void DataSnapShotRequest()
        {
            //光ガイドのデータを参照してスナップショットにコピー
            this.m_integerGotParamList = this.CloneIntData(this.m_data.IntergerParamList);
            // This must run before ParamRollBack, and each call replaces the previous snapshot
            // with fresh copies.
            this.m_stringGotParamList = this.CloneStringData(this.m_data.StringParamList);
        }

        /// <summary>
        /// 整数型パラメータリストのクローンを作成します
        /// </summary>
        /// <param name="originalData">整数型パラメータリスト</param>
        /// <returns>整数型パラメータリストのコピー</returns>
        private List<ParamBase<int>> CloneIntData(List<ParamBase<int>> originalData)
        {
            if (originalData == null)
            {
                throw new ArgumentNullException("originalData");
            }

            //クローン用リストのインスタンス生成
            var cloneParamList = new List<ParamBase<int>>();

            //オリジナルパラメータリストをループしてコピー
            foreach (var originalParam in originalData)
            {
                //GOT取得
                if (originalParam.IDName == IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.GOTEnable))
                {
                    // Only the GOTEnable entry is copied, and other integer entries are not placed
                    // in the snapshot. The entry is cast to SelectableRangeParam because its
                    // selectable table has to be passed to the new instance.
                    var originalGotEnable = originalParam as SelectableRangeParam;

                    //ディープコピー用のパラメータインスタンス生成
                    var cloneParam = new SelectableRangeParam(
                        originalGotEnable.SettingID,
                        originalGotEnable.IDName,
                        originalGotEnable.DefaultValue,
                        originalGotEnable.SelectableTable);

                    // The current value, enabled state and error flag are set after construction,
                    // so the clone matches the original's live state as well as its defaults.
                    // Later changes to these properties on the live object do not reach the clone.
                    cloneParam.CurrentValue = originalGotEnable.CurrentValue;
                    cloneParam.Enabled = originalGotEnable.Enabled;
                    cloneParam.IsError = originalGotEnable.IsError;

                    //ロールバック用リストにセット
                    cloneParamList.Add(cloneParam);
                }
            }

            return cloneParamList;
        }

        /// <summary>
        /// 文字列型パラメータリストのクローンを作成します
        /// </summary>
        /// <param name="originalData">文字列型パラメータリスト</param>
        /// <returns>文字列型パラメータリストのコピー</returns>
        private List<ParamBase<string>> CloneStringData(List<ParamBase<string>> originalData)
        {
            if (originalData == null)
            {
                throw new ArgumentNullException("originalData");
            }

            //クローン用リストのインスタンス生成
            var cloneParamList = new List<ParamBase<string>>();

            //オリジナルパラメータリストをループしてロールバックリストにコピー
            foreach (var originalParam in originalData)
            {
                // Every string entry is copied, and each one is handled as a TextParam, matching
                // ParamChangedRequest's rule that string entries are TextParam.
                var originalGotParam = originalParam as TextParam;

                var cloneParam = new TextParam(
                    originalGotParam.SettingID,
                    originalGotParam.IDName,
                    originalGotParam.DefaultValue);
                cloneParam.CurrentValue = originalGotParam.CurrentValue;
                cloneParam.Enabled = originalGotParam.Enabled;
                cloneParam.IsError = originalGotParam.IsError;

                cloneParamList.Add(cloneParam);
            }

            return cloneParamList;
        }

        #endregion

        #region 変更パラメータスナップショット取得

        /// <summary>
        /// パラメータに値を設定し、変更されたパラメータを型ごとのリストに加えます(親クラスオーバーライド)
        /// </summary>
        public override void SetParam<T>(ParamBase<T> param, T targerValue,
            List<ParamBase<int>> intergerParamList, List<ParamBase<string>> stringParamList)
        {
            if (param == null) throw new ArgumentNullException("param");
            if (intergerParamList == null) throw new ArgumentNullException("intergerParamList");
            if (stringParamList == null) throw new ArgumentNullException("stringParamList");

            // The value is written before the parameter is recorded, so the lists hold the already
            // updated objects that OnDataChanged later receives.
            param.CurrentValue = targerValue;

            // For types other than int and string, the value is still set but the parameter is
            // added to neither list.
            if (typeof(T) == typeof(int))
            {
                // The cast goes through object because the compiler cannot convert ParamBase<T>
                // straight to ParamBase<int>. At run time it succeeds because T is int in this
                // branch.
                intergerParamList.Add((ParamBase<int>)(object)param);
            }
            else if (typeof(T) == typeof(string))
            {
                stringParamList.Add((ParamBase<string>)(object)param);
            }
        }

        /// <summary>
        /// このクラスで保持しているパラメータの変更通知処理(自身のパラメータ変更時に必ずコールして下さい)
        /// </summary>
        public override void OnDataChanged()
        {
            // This passes the full integer and string lists rather than only the changed entries.
            this.OnDataChanged(this.m_data.IntergerParamList, this.m_data.StringParamList);
        }

        #endregion

        #region 未入力チェック

        /// <summary>
        /// テキスト型パラメータの入力値をチェックします
        /// </summary>
        /// <param name="idName">パラメータのIDName</param>
        /// <param name="target">入力値</param>
        /// <returns>チェック結果</returns>
        private ErrorID CheckTextParam(string idName, dynamic target)
        {
            ErrorID errorId = ErrorID.NoError;

            // An empty string skips every check and returns NoError, so blank values are accepted
            // while editing and are caught later by ParamEndSetting. The comparison is bound at
            // run time and resolves to string inequality for string input.
            if (target != string.Empty)
            {
                //IPアドレスの場合
                if (idName == IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.IPAdress))
                {
                    // This address check passes no second argument, while ParamEndSetting passes
                    // true.
                    errorId = RangeCheckUtility.CheckRangeIpAddress(target);

                    return errorId;
                }
                //ユーザー名の場合
                else if (idName == IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.FtpLoginName))
                {
                    //FTPログイン情報チェック
                    if (!ViewUtil.CheckLoginRelatedInput(target, false, target.Length))
                    {
                        // 入力範囲エラーの場合は終了
                        errorId = ErrorID.OutOfRangeError;
                        return errorId;
                    }
                }
                //パスワードの場合
                else if (idName == IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.FtpPassword))
                {
                    //FTPログイン情報チェック
                    if (!ViewUtil.CheckLoginRelatedInput(target, true, target.Length))
                    {
                        // 入力範囲エラーの場合は終了
                        errorId = ErrorID.OutOfRangeError;
                        return errorId;
                    }
                }
            }

            // IDs other than the three named ones, and values that pass their check, end here with
            // NoError.
            return errorId;
        }

        #endregion

        #endregion
    }
}
