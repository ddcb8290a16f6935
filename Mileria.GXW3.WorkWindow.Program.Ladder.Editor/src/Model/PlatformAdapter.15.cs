/*
 * Produces the query string naming the device to look up for a ladder variable, plus helpers for
 * FB POU monitoring and constant values. GetDNaviQueryString first calls SetFBPouMonitorInfo,
 * which fills shared fields (monitored POU name, instance name, body id and a translator for that
 * POU's local labels) from the instance string that GetMonitoringInstanceName gets from the
 * monitor controller. It then rewrites FB POU local labels as "instance.label", resolves them
 * through a cache, and turns the result into a device string. Local devices get a program number
 * prefix, and empty results get a placeholder device.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model {
    /// <summary>
    /// プラットフォーム機能を管理するクラス
    /// </summary>
    public partial class PlatformAdapter : IDisposable {

        /// <summary>
        /// Every failure path gives an empty string, either by an early return or through the catch
        /// at the end; ldBodyId is the ladder body being edited.
        /// </summary>
        internal string GetDNaviQueryString(ulong ldBodyId,
            ref Variable variable) {
                HardwareInfo.Managed.IHWInfoProvider HwInfoProvider;
                // These two calls sit before the try block, so an exception here reaches the
                // caller instead of becoming an empty string; fBSupport only matters later, to
                // choose the fallback device.
                new ServiceProvider().ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out HwInfoProvider);
                int fBSupport = HwInfoProvider.GetSupportInfo(1ul, 27100ul);

                string dNaviQueryString = string.Empty;

            try {

                // bodyId starts as the ladder body and switches to the monitored body on the FB
                // POU path; it drives the program number lookups, while AppendSfcBlockNo and
                // GetAssignedDeviceFb keep using ldBodyId.
                ulong bodyId = ldBodyId;
                string tempName = string.Empty;

                uint parentType = this.GetParentPouType(ldBodyId);
                if (m_provider.IsDerived(parentType, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou)) {

                    // verify FB POU and change bodyId and instance name to be monitored.
                    if (!this.SetFBPouMonitorInfo(ldBodyId)) {

                        // No monitored instance could be found, so there is nothing to resolve the
                        // label against.
                        return string.Empty;
                    }

                    // キャッシュの検索とモニタ値インスタンス名に基づいて再度変数への解析を行い、変数情報を上書き。
                    if (this.IsFBPouLocalLabel(variable)) {

                        // The label is qualified by the monitored instance, e.g. instance "Inst1"
                        // and label "x" give "Inst1.x"; tempName stays empty on every other path,
                        // which later decides whether GetAssignedDeviceFb is used.
                        tempName = this.m_monitoringInstanceName + "." + this.VariableToUserString(variable, false);

						var variableType = GetVariableType(variable);

                        // The key pairs the qualified name with the variable type, so the same
                        // name under two types gets two cache entries.
                        var key = Tuple.Create(tempName, variableType);
                        if (this.m_UserStringToVariableCahse.ContainsKey(key)) {

                            variable = this.m_UserStringToVariableCahse[key];

                        } else {
                            // m_us2v is created lazily on the general label database; the
                            // translator for the monitored POU is preferred when
                            // SetFBPouMonitorInfo built one.
                            if(null == m_us2v)
                                m_us2v = new UserStringToVariableTranslator(this.LabelDatabase);
                            // POUのローカルラベルの場合、POUのローカルラベルデータベースからデバイスを取得する
                            var translatedVariable =	(null != m_us2vMon) ?
                                                        m_us2vMon.Translate(tempName) :
                                                        m_us2v.Translate(tempName);

                            // A failed translation keeps the caller's variable, and that unchanged
                            // variable is still cached, so the same key is not translated again.
                            variable = (null == translatedVariable) ? variable : translatedVariable;

                            this.m_UserStringToVariableCahse.Add(key, variable);
                        }
                    }

                    // Runs for every FB POU body, even when the variable is not a local label, so
                    // the program number always comes from the monitored body.
                    bodyId = this.m_monitoringBodyId;
                }

                // The ref parameter may arrive null or be replaced from the cache; a null variable
                // has no device to query.
                if (null == variable) {

                    return string.Empty;
                }

                // Labels go through their assigned device; plain devices take the else branch and
                // are printed directly.
                if (!this.IsDevice(variable)) {

                    // POUのローカルラベルの場合
                    if (m_provider.IsDerived(parentType, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou) && this.IsFBPouLocalLabel(variable) && !String.IsNullOrEmpty(tempName)) {

                        dNaviQueryString = GetAssignedDeviceFb(tempName, ldBodyId);

                    } else {

                        dNaviQueryString = this.GetAssignedDevice(variable);

                    }

                    // Auto-assigned local devices only get the program number prefix and skip SFC
                    // block numbering and E-device normalization.
                    if (dNaviQueryString.Contains(this.AutoAssingedLocalPrefix)) {

                        uint programNo = this.GetPcParameterNo(bodyId);

                        if (0 != programNo) {

                            // With programNo 3 the result is "3" followed by m_localProgramtab and
                            // the device; a program number of 0 leaves the string unprefixed.
                            dNaviQueryString = programNo + m_localProgramtab + dNaviQueryString;
                        }

                    } else {

                        dNaviQueryString = this.AppendSfcBlockNo(dNaviQueryString, ldBodyId);

                        this.NormalizeEDevice(ref dNaviQueryString);

                        // The normalized string is parsed back into a Variable only to ask whether
                        // it names a local device.
                        Variable tempVargetDevice = this.UserStringToVariable(dNaviQueryString, VariableType.Type_NULL);

                        if (this.IsLocalDevice(tempVargetDevice)) {

                            uint programNo = this.GetPcParameterNo(bodyId);

                            if (0 != programNo) {

                                dNaviQueryString = programNo + m_localProgramtab + dNaviQueryString;
                            }
                        }
                    }

                    // Reached when the label has no assigned device.
                    if (string.IsNullOrEmpty(dNaviQueryString)) {

                        //D0を使わずとも値が負だったりとか初期値は0です。
                        //なので使われていないdeviceを使用することにしました。
                        if (1 == fBSupport) {
                            dNaviQueryString = "SD8023";

                            // function support
                            if (this.m_provider.IsDerived(parentType, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FunPou) && this.IsFBPouLocalLabel(variable)) {

                                // Function POU local labels get the same placeholder whatever
                                // fBSupport is.
                                dNaviQueryString = "TMP:0";
                            }
                        } else {
                            dNaviQueryString = "#D0";

                            if (this.m_provider.IsDerived(parentType, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FunPou) && this.IsFBPouLocalLabel(variable)) {

                                dNaviQueryString = "TMP:0";
                            }
                        }
                    }

                } else {

                    // Devices are rendered as text and get the same SFC block and local program
                    // prefix handling as assigned devices.
                    dNaviQueryString = this.VariableToIgnoreDisplayString(variable);

                    dNaviQueryString = this.AppendSfcBlockNo(dNaviQueryString, ldBodyId);

                    if (this.IsLocalDevice(variable)) {

                        uint programNo = this.GetPcParameterNo(bodyId);

                        if (0 != programNo) {

                            dNaviQueryString = programNo + m_localProgramtab + dNaviQueryString;
                        }
                    }
                }

            } catch {
                // Any exception, including an index failure inside SetFBPouMonitorInfo, becomes an
                // empty string.
                dNaviQueryString = string.Empty;
            }

            return dNaviQueryString;
        }

        /// <summary>
        /// EDeviceか否かを調べ、EDeviceであれば偶数・奇数の正規化してデバイス名に準備してきた状態にする。
        /// </summary>
        /// <param name="deviceName">テキストフォーマットのデバイス情報。</param>
        private void NormalizeEDevice(ref string deviceName) {
            // The analyzer proxy is disposed by the using block on every return path.
            using (CDeviceAnalyzerProxy deviceAnalyzer = new CDeviceAnalyzerProxy()) {
            
                byte label = 0;
                byte devicenumber = 0;

                // そのデバイス情報がEDeviceか否かを調べる
                // そのデバイス情報がデバイス情報の書式をしていない場合には返る。
                if (!deviceAnalyzer.IsDeviceString(deviceName)) {
                    return;
                }

                deviceAnalyzer.GetDeviceCode(deviceName, out label, out devicenumber);

                // そもそもEDeviceでない場合に返る。
                if (label < 0xAA || 0xAD < label) {
                    return;
                }

                // EDeviceである場合に、その正規化した名称が返る。
                string tmpdevice = deviceAnalyzer.Normalize(deviceName);
                // The ref parameter is overwritten only after a successful normalization, so the
                // caller sees either the original or the normalized name.
                deviceName = tmpdevice;
            }
        }

        /// <summary>
        /// モニタ時のデバイス名計算に使う情報を設定する。
        /// ローカルラベルで、FB型のPOUのBodyセルにあるローカルラベルに入力されていた場合、モニタ値ラベルはFB型POUローカルではなく、
        /// FB型POUのインスタンスが存在するPOUのローカルラベルになるので、それを正しくモニタできるよう GetDNaviQueryStringを調整するための情報を設定する。
        /// 具体的には、
        ///		モニタ対象POUのローカルラベルに対応したエンティティからラベルデータベースを作り出し、
        /// それを使うUserStringToVariableTranslatorを設定する。また、モニタ対象POUのBodyIdをm_monitoringBodyIdに保持する。
        /// </summary>
        /// <param name="ldBodyId">ラダーのBodyId</param>
        /// <returns>成否(true/false)</returns>
        private bool SetFBPouMonitorInfo(ulong ldBodyId) {
            // Returns the result of GetMonitoringInstanceName, so true can also mean the cached
            // monitoring state was kept unchanged.
            string tempPrgPouName, tempInstanceName;

            // 指定したBodyIdに対応した、モニタ対象となるPou名とインスタンス名をモニタコントローラより取得し、格納する。
            bool bRet = GetMonitoringInstanceName(ldBodyId, out tempPrgPouName, out tempInstanceName);

            if (bRet) {
                // When neither name changed, m_us2vMon and m_monitoringBodyId from the last
                // rebuild are reused and true is returned.
                if (tempPrgPouName != m_monitoringPrgPouName || tempInstanceName != m_monitoringInstanceName) {

                    // モニタ対象のPou名かインスタンス名とキャッシュしているものが異なる場合のみ、モニタ対象Pou情報を設定し直す。
                    m_us2vMon = null;
                    // The ladder body is stored first, so if the POU name is empty or its element
                    // is not found, monitoring stays on the ladder body with no monitor
                    // translator.
                    m_monitoringBodyId = ldBodyId;
                    m_monitoringPrgPouName = tempPrgPouName;
                    m_monitoringInstanceName = tempInstanceName;

                    if (!tempPrgPouName.Equals(string.Empty)) {

                        // モニタ対象Pouのエンティティを取得し、
                        IPrgPou pouElement = GetPouElement(tempPrgPouName) as IPrgPou;

                        if (null != pouElement) {
                            // モニタ対象Pouのローカルラベル用のラベルデータベースを構築、モニタ対象とするUserStrToVariableTranslatorを構築し、保持する。
                            IElement local = pouElement.FindChildren(Types.LocalLabel)[0];

                            EntityAdapterFactory factory = new EntityAdapterFactory();
                            EntityLabelDatabase dbase = new EntityLabelDatabase(new PouId(local.Id), factory, Project);

                            m_us2vMon = new UserStringToVariableTranslator(dbase);

                            // モニタ対象Pouのモニタ対象Body情報を構築、保持する。
                            m_monitoringBodyId = pouElement.FindChildren(Types.Body)[0].Id;

                            return bRet;
                        }

                    }
                }
            } else {   // !bRet
                // 表示対象Pou名、インスタンス名情報が無効な場合は、キャッシュ情報をクリア
                m_us2vMon = null;
                // Clearing the cached names means the next successful lookup always counts as a
                // change and rebuilds the translator.
                m_monitoringBodyId = 0;
                m_monitoringPrgPouName = string.Empty;
                m_monitoringInstanceName = string.Empty;
            }

            return bRet;
        }

        /// <summary>
        /// モニタコントローラより、引数のbodyIdのFB型POU情報からモニタに利用すべき情報を取得し、返します。
        /// </summary>
        /// <param name="ldBodyId">ラダーのBodyId</param>
        /// <param name="prgPouName">モニタで利用すべきインスタンス名の内、POU名の部分。</param>
        /// <param name="instanceName">モニタで利用すべきインスタンス名の内、インスタンス名の部分。</param>
        /// <returns>成否(true/false)</returns>
        private bool GetMonitoringInstanceName(ulong ldBodyId, out string prgPouName, out string instanceName) {
            // #815
            string instance = string.Empty;
            // The monitor controller is asked again only when the cached instance string is empty
            // or differs from m_szFbInstanceNameString; otherwise the cached string is reused.
            if ("" == this.m_szOldFbInstanceNameString ||
                this.m_szFbInstanceNameString != this.m_szOldFbInstanceNameString) {
                ulong treeViewId;

                treeViewId = TranslateProjectToTreeViewId(ldBodyId);
                this.m_monitorController.GetFbInstance(treeViewId, ref instance);
                // An empty result is cached as well, so the next call queries the controller
                // again.
                this.m_szOldFbInstanceNameString = instance;
            } else {
                instance = this.m_szOldFbInstanceNameString;
            }

            if (instance.Equals(string.Empty)) {
                prgPouName = string.Empty;
                instanceName = string.Empty;

                return false;
            }

            // The capturing group makes Split keep each "/" as its own element, e.g. "a/b/c"
            // becomes ["a", "/", "b", "/", "c"], so indices 2 and 4 are "b" and "c".
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("(/)");

            string[] inputTexts = reg.Split(instance);

            // Five or more elements means at least two slashes; any parts after index 4 are
            // ignored.
            if (inputTexts.Length >= 5) {
                prgPouName = inputTexts[2];
                instanceName = inputTexts[4];

                return true;
            }

            // With one slash or none, the whole string is the instance name; the empty POU name
            // makes SetFBPouMonitorInfo skip building a monitor translator.
            prgPouName = string.Empty;
            instanceName = instance;

            return true;
        }

        /// <summary>
        /// 指定したBodyIdに対応したモニタ対象のFBインスタンス名を取得する。
        /// </summary>
        /// <param name="ldBodyId">ラダーのBodyId</param>
        /// <returns>FBインスタンス名</returns>
        public string GetMonitoringInstanceName(ulong ldBodyId) {
            // #815
            string instance = string.Empty;
            // Uses the same cache as the private overload, but returns the raw instance string
            // without splitting it.
            if ("" == this.m_szOldFbInstanceNameString ||
                this.m_szFbInstanceNameString != this.m_szOldFbInstanceNameString) {
                ulong treeViewId;

                treeViewId = TranslateProjectToTreeViewId(ldBodyId);
                this.m_monitorController.GetFbInstance(treeViewId, ref instance);
                this.m_szOldFbInstanceNameString = instance;
            } else {
                instance = this.m_szOldFbInstanceNameString;
            }

            return instance;
        }

        /// <summary>
        /// 指定したモニタ値ラベルデバイスがFB型POUのローカルラベル(FB型POU内のブロック図などのローカルラベルセル)
        /// に入力されているローカルラベルであるか否かを返す。
        /// </summary>
        /// <param name="variable">モニタ値ラベルデバイスの変数型。</param>
        /// <returns>FB型POUのローカルラベルか否か。</returns>
        private bool IsFBPouLocalLabel(Variable variable) {
            // Array members, instance members and modified variables are unwrapped recursively
            // until a DefinedLabel is reached, whose scope decides the result.
            if (variable is DefinedLabel) {
                return Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel == this.GetLabelScope((variable as DefinedLabel).Id);
            } else if (variable is ArrayMember) {
                return this.IsFBPouLocalLabel((variable as ArrayMember).Array);
            } else if (variable is InstanceMember) {
                return this.IsFBPouLocalLabel((variable as InstanceMember).Block);
            } else if (variable is ModifiedVariable) {
                return this.IsFBPouLocalLabel((variable as ModifiedVariable).Base);
            }

            // Any other type, and null, counts as not a local label.
            return false;
        }

        /// <summary>
        /// モニタ値ダイアログに表示する設定値の初期値として、
        /// <br>1.ローカルラベルに指定した場合は、設定値にローカルラベルの定数初期値を表示する。</br>
        /// <br>2.定数デバイスを指定した場合はデバイス部の定数値を表示する。</br>
        /// <br>1.2.以外の場合はデバイス部の定数値に0を表示する。</br>
        /// <br>※1.の場合で定数初期値取得に失敗した場合は、1.2.以外の場合と同じとする。</br>
        /// </summary>
        /// <param name="variable">設定値を取得するモニタ値ラベルの変数型</param>
        /// <param name="argumentVariableType">APPLCMD引数の型</param>
        /// <returns>設定値の初期値</returns>
        private IDeviceValue GetConstValues(Variable variable, VariableType argumentVariableType) {
            // Constant devices are abstract devices that are not Device; constant labels are
            // labels whose persistence is Constant.
            bool isConstDevice = variable is AbstractDevice && !(variable is Device);
            bool isConstLabel = variable is Label && GetLabelInfo(variable as Label).Persistence == Mileria.GXW3.Domain.Managed.Lang.Persistence.Constant;

            if (isConstDevice) {

                if (variable is Const<short>) {
                    // Signed constants are cast to unsigned values of the same width, so a short
                    // of -1 becomes 0xFFFF.
                    return new WordDeviceValue((ushort)(variable as Const<short>).Value);
                } else if (variable is Const<ushort>) {
                    return new WordDeviceValue((variable as Const<ushort>).Value);
                } else if (variable is Const<int>) {
                    return new DWordDeviceValue((uint)(variable as Const<int>).Value);
                } else if (variable is Const<uint>) {
                    return new DWordDeviceValue((variable as Const<uint>).Value);
                } else if (variable is Const<long>) {
                    return new QWordDeviceValue((ulong)(variable as Const<long>).Value);
                } else if (variable is Const<ulong>) {
                    return new QWordDeviceValue((variable as Const<ulong>).Value);
                } else if (variable is Const<float>) {
                    return new SingleDeviceValue((variable as Const<float>).Value);
                } else if (variable is Const<double>) {
                    return new DoubleDeviceValue((variable as Const<double>).Value);
                } else if (variable is Const<string>) {
                    // The argument type of the command chooses between a Unicode string value and
                    // a plain string value.
                    if (MonitorValueUtility.IsUnicodeStringType(argumentVariableType)) {
                        return new UnicodeStringDeviceValue((variable as Const<string>).Value);
                    }
                    else {
                        return new StringDeviceValue((variable as Const<string>).Value);
                    }
                }

            } else if (isConstLabel) {
                // The label's constant initial value is read through m_us2v, which
                // GetDNaviQueryString creates lazily.
                return MonitorValueUtility.GetLabelConstantValue(GetLabelInfo(variable as Label), this.m_us2v);
            }

            // Also reached for a constant device of a type not listed above.
            return new ZeroDeviceValue();
        }
    }
}
