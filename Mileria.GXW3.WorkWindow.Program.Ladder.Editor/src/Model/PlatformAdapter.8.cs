/*
 * Answers the ladder editor's questions about labels and devices. It resolves the device assigned
 * to a label, either through the label reference controller (including a function block monitoring
 * variant) or through its cache. It reads label metadata such as name, type, initial value,
 * comment and scope. Device comments are read and written through one lazily created transaction
 * object held in m_deviceCommentTransaction, and m_ignoreClearCommentCashe suppresses full cache
 * clears while SetDeviceComment runs. Device numbers are stepped with CDeviceAnalyzerProxy, and
 * monitorability is judged against the hardware info provider. Some lookups fall back to an empty
 * or default value on failure, while others throw LDApplicationException when no label info is
 * found.
 */
using System;
using System.Linq;
using System.IO;


using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;


using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Storage;

using Mileria.GXW3.HardwareInfo.Managed;


using Mileria.GXW3.Controller;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation;
using Mileria.GXW3.Controller.PartsSelection.Managed;

using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.Checker.Managed;

using Mileria.GXW3.Exception;

using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Lang;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using DataType = Mileria.GXW3.Domain.Managed.Lang.DataType;
using DeviceKind = Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
	/// <summary>
	/// プラットフォーム情報アダプタ
	/// </summary>
	public partial class PlatformAdapter : IDisposable
	{
		#region メソッド
		/// <summary>アソインドデバイスサーチ
		/// </summary>
		/// <param name="instanceName">instanceName</param>
		/// <param name="ldBodyId">対象のLabelID</param>
		/// <returns>Some Value</returns>
		public string GetAssignedDeviceFb
			(
				string instanceName, // インスタンス変数名(inst1.inst2.inst3等)
				ulong ldBodyId
				)
		{
			//デバイスを得る
			string device = "";
			// Every exception raised by the steps below lands in the bare catch and becomes an
			// empty string, so a caller cannot tell "no assigned device" apart from "lookup
			// failed".
			try
			{

				string fb;
                string functionInstance;

                // realId starts as the ladder body id and may be overwritten twice: first by the
                // first local label element, then by the header id of a program POU whose name
                // matches fb. dummyId stays 0 unless a local label exists. Example: body 500,
                // first local label 700, matching POU header 900 gives (instanceName, 900, 700);
                // with no matching POU it gives (700, 700); with neither it gives (500, 0).
                ulong realId = ldBodyId;
				ulong dummyId = 0;
				// Only fb is used afterwards; it is the name compared against each program POU's
				// name in the loop below.
				GetMonitoringInstanceName(ldBodyId, out fb, out functionInstance);

				// Local labels are searched under the parent of the body element, and only the
				// first element found is used. If GetBodyElement returns null, dereferencing
				// Parent throws and the method returns an empty string.
				Mileria.GXW3.Entity.Managed.Framework.IElement[] labos = GetBodyElement(ldBodyId).Parent.FindDescendants(
							Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel);
				// With zero local labels both ids keep their starting values, so the controller
				// receives the body id and a zero local-label id.
				if (0 < System.Linq.Enumerable.Count(labos))
				{
					realId = labos[0].ElemId;
					dummyId = labos[0].ElemId;
				}


				//POUを検索
				foreach (Mileria.GXW3.Entity.Managed.Framework.IElement elem in
						m_provider.FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.PrgPou))
				{
					//同じPOU名を取得
					if (elem.Name.Equals(fb))
					{
						// string.Equals here is ordinal and case-sensitive. The break keeps the
						// first POU found with that name, and only realId changes, so dummyId
						// still carries the local label id into the lookup.
						realId = ((Mileria.GXW3.Domain.Managed.Lang.PouId)PouIdToHeaderId(new Mileria.GXW3.Domain.Managed.Lang.PouId(elem.Id))).ElementId;
						break;
					}
				}

				//対応情報を取得
				device = GetLabelAssignedDevice(instanceName, realId, dummyId);

			}
			//例外
			catch
			{

				// The empty string is the only failure signal; callers must treat an empty result
				// as "not resolved".
				device = "";
			}

			return device;
		}

		/// <summary>ラベルアソインドデバイスサーチ
		/// </summary>
		/// <param name="labelName">ラベル名</param>
		/// <param name="elementId">要素Id</param>
		/// <returns>Some Value</returns>
		private string GetLabelAssignedDevice
			(
				string labelName, // ラベル名
				ulong elementId, // アソインドデバイスを検索したい対象のElementId
				ulong elementFBlocalId = 0  // 監視対象FBのローカルラベルを検索したい場合は監視対象FBのローカルラベルのElementId
				)
		{
			//対応情報を取得
			return m_labelReferenceDataCtrl.SeeAssignedDeviceForLadderFBMonitor(labelName, elementId, elementFBlocalId);
		}

		/// <summary>ラベルアソインドデバイスをキャッシュから取得する
		/// </summary>
		/// <param name="labelName">ラベル名</param>
		/// <param name="elementId">要素Id</param>
		/// <returns>Some Value</returns>
		private string GetLabelAssignedDeviceFromCache
			(
				string labelName, // ラベル名
				ulong elementId // アソインドデバイスを検索したい対象のElementId
				)
		{
			//対応情報を取得
			return m_labelReferenceDataCtrl.SeeAssignedDevice(labelName, elementId);
		}

        /// <summary>ラベルのFBラベル種類を取得する
        /// </summary>
        /// <param name="pouId">対象POUID</param>
        /// <param name="labelId">対象ラベル</param>
        /// <returns>ラベルのFBラベル種類</returns>
        internal string GetFbLabelTypeByLabelId(ulong pouId, Mileria.GXW3.Domain.Managed.Lang.Id labelId)
        {
            // pouId takes no part in the lookup; only labelId reaches GetLabelInfo. A null result
            // leads to the throw below rather than an empty string.
            Mileria.GXW3.Domain.Managed.Lang.LabelInfo labelInfo = GetLabelInfo(labelId);
            if (null != labelInfo)
            {
                // The caller receives the string form of the label's VariableType, not the type
                // value itself.
                return labelInfo.VariableType.ToString();
            }
            // A missing label is reported as PLATFORM_ADAPTER_ERROR, so callers of this and the
            // sibling getters must be ready for LDApplicationException.
            throw new LDApplicationException(LDApplicationException.ErrorCode.PLATFORM_ADAPTER_ERROR);
        }   

        /// <summary>ラベル名を取得する
        /// </summary>
        /// <param name="pouId">対象POUID</param>
        /// <param name="labelId">対象ラベル</param>
        /// <returns>ラベルの名前</returns>
        internal string GetLabelNameByLabelId(ulong pouId, Mileria.GXW3.Domain.Managed.Lang.Id labelId)
        {
            // Same lookup as the type getter; only the Name field is returned.
            Mileria.GXW3.Domain.Managed.Lang.LabelInfo labelInfo = GetLabelInfo(labelId);
            if (null != labelInfo)
            {
                return labelInfo.Name;
            }
            // Unlike the initial-value getter, an unknown label throws instead of returning empty.
            throw new LDApplicationException(LDApplicationException.ErrorCode.PLATFORM_ADAPTER_ERROR);
        }

        /// <summary>ラベルの初期値を取得する
        /// </summary>
        /// <param name="labelId">対象ラベル</param>
        /// <returns>ラベルの初期値</returns>
        internal string GetLabelInitValueByLabelId(Mileria.GXW3.Domain.Managed.Lang.Id labelId)
        {
            // Starting from string.Empty makes an unknown label return "" here, the one getter in
            // this group that does not throw on null label info.
            string initValue = string.Empty;
            Mileria.GXW3.Domain.Managed.Lang.LabelInfo labelInfo = GetLabelInfo(labelId);
            if (null != labelInfo)
            {
                initValue = labelInfo.InitValue;
            }

            return initValue;
        }

        /// <summary>ラベルアソインドデバイス名を取得する
        /// </summary>
        /// <param name="pouId">対象POUID</param>
        /// <param name="labelId">対象ラベル</param>
        /// <returns>ラベルアソインドデバイス名</returns>
        internal string GetLabelDeviceNameByLabelId(ulong pouId, Mileria.GXW3.Domain.Managed.Lang.Id labelId)
        {
            Mileria.GXW3.Domain.Managed.Lang.LabelInfo labelInfo = GetLabelInfo(labelId);
            if (null != labelInfo)
            {
                // A label with an empty or null name short-circuits to "" without asking the
                // reference controller.
                if (string.IsNullOrEmpty(labelInfo.Name))
                {
                    return string.Empty;
                }
                else
                {
                    // The element id is known only for LabelId instances; any other Id kind is
                    // looked up with element id 0, the same value the global-label paths below
                    // pass.
                    ulong elementId = 0;
                    if (labelId is Mileria.GXW3.Domain.Managed.Lang.LabelId)
                    {
                        elementId = (labelId as Mileria.GXW3.Domain.Managed.Lang.LabelId).ElementId;
                    }
                    return GetAssignedDevice(labelInfo.Name, elementId);
                }
            }
            // Null label info throws; an empty name does not.
            throw new LDApplicationException(LDApplicationException.ErrorCode.PLATFORM_ADAPTER_ERROR);
        }

        /// <summary>キャッシュからラベルアソインドデバイス名を取得する
        /// </summary>
        /// <param name="pouId">対象POUID</param>
        /// <param name="labelId">対象ラベル</param>
        /// <returns>ラベルアソインドデバイス名</returns>
        internal string GetLabelDeviceNameByLabelIdFromCache(ulong pouId, Mileria.GXW3.Domain.Managed.Lang.Id labelId)
        {
            // The cache variant follows the same null and empty-name rules as the non-cache getter
            // above.
            Mileria.GXW3.Domain.Managed.Lang.LabelInfo labelInfo = GetLabelInfo(labelId);
            if (null != labelInfo)
            {
                if (string.IsNullOrEmpty(labelInfo.Name))
                {
                    return string.Empty;
                }
                else
                {
                    // Only the name is passed, so unlike the non-cache path no element id narrows
                    // the cached lookup.
                    return GetAssignedDeviceFromCache(labelInfo.Name);
                }
            }
            throw new LDApplicationException(LDApplicationException.ErrorCode.PLATFORM_ADAPTER_ERROR);
        }

        /// <summary>ラベルのローカルグローバル区分を取得する
        /// </summary>
        /// <param name="pouId">対象POUID</param>
        /// <param name="labelId">対象ラベル</param>
        /// <returns>ラベルのローカルグローバル区分</returns>
        internal Mileria.GXW3.Domain.Managed.Lang.LabelScope GetLabelScopeByLabelId(ulong pouId, Mileria.GXW3.Domain.Managed.Lang.Id labelId)
        {
            Mileria.GXW3.Domain.Managed.Lang.LabelInfo labelInfo = GetLabelInfo(labelId);
            if (null != labelInfo)
            {
                // Maps domain type to LabelScope. Library and project POU domains are Global;
                // inline POUs and ladder domains are Local. Every other type throws, including
                // ProjectConfiguration, which the uint overload of GetLabelScope maps to
                // GlobalLabel.
                switch (labelInfo.DomainInfo.Type)
                {
                    case Mileria.GXW3.Domain.Managed.Lang.DomainType.LibraryPou:
                    case Mileria.GXW3.Domain.Managed.Lang.DomainType.ProjectPou:
                        return Mileria.GXW3.Domain.Managed.Lang.LabelScope.Global;

                    case Mileria.GXW3.Domain.Managed.Lang.DomainType.LibraryInlinePou:
                    case Mileria.GXW3.Domain.Managed.Lang.DomainType.ProjectInlinePou:
                    case Mileria.GXW3.Domain.Managed.Lang.DomainType.Ladder:
                        return Mileria.GXW3.Domain.Managed.Lang.LabelScope.Local;
                    default:
                        throw new LDApplicationException(LDApplicationException.ErrorCode.PLATFORM_ADAPTER_ERROR);
                }
            }
            // Null label info throws here too, so callers cannot distinguish "unknown label" from
            // "unmapped domain" by exception type.
            throw new LDApplicationException(LDApplicationException.ErrorCode.PLATFORM_ADAPTER_ERROR);
        }

        /// <summary>ラベルのローカルグローバル区分を取得する
        /// </summary>
        /// <param name="LabelId">ラベルID</param>
        /// <returns>ラベルのローカルグローバル区分</returns>
        internal uint GetLabelScope(Mileria.GXW3.Domain.Managed.Lang.Id LabelId)
        {
            // Returns project element type constants (GlobalLabel or LocalLabel), not a
            // LabelScope. Any exception, including the dereference of a null label info, yields
            // LocalLabel.
            try
            {
                Mileria.GXW3.Domain.Managed.Lang.LabelInfo labelInfo = GetLabelInfo(LabelId);
                // Delegates the mapping to the DomainType overload below.
                return GetLabelScope(labelInfo.DomainInfo.Type);
            }
            catch
            {
                // The fallback is LocalLabel, so unresolvable labels are treated as local by every
                // caller of this overload.
                return Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel;
            }
        }

        /// <summary>ラベルのローカルグローバル区分を取得する
        /// </summary>
        /// <param name="DomainIdType">DomainIdType</param>
        /// <returns>ラベルのローカルグローバル区分</returns>
        internal uint GetLabelScope(Mileria.GXW3.Domain.Managed.Lang.DomainType DomainIdType)
        {
            try
            {
                // Library and project POU domains and ProjectConfiguration map to GlobalLabel.
                // Inline POUs, ladder domains and any unlisted type map to LocalLabel, so this
                // overload never throws for an unmapped type.
                switch (DomainIdType)
                {
                    case Mileria.GXW3.Domain.Managed.Lang.DomainType.LibraryPou:
                    case Mileria.GXW3.Domain.Managed.Lang.DomainType.ProjectPou:
                        return Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel;

                    case Mileria.GXW3.Domain.Managed.Lang.DomainType.LibraryInlinePou:
                    case Mileria.GXW3.Domain.Managed.Lang.DomainType.ProjectInlinePou:
                    case Mileria.GXW3.Domain.Managed.Lang.DomainType.Ladder:
                        return Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel;

                    case Mileria.GXW3.Domain.Managed.Lang.DomainType.ProjectConfiguration:
                        return Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel;

                    default:
                        return Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel;
                }
            }
            catch
            {
                return Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel;
            }
        }

        /// <summary>ラベルのコメントを取得する
        /// </summary>
        /// <param name="labelId">対象ラベル</param>
        /// <returns>ラベルのコメント</returns>
        internal string GetLabelComment(Mileria.GXW3.Domain.Managed.Lang.Id labelId)
        {
            try
            {
                // A null label info makes the property access throw, which the catch turns into an
                // empty comment.
                return GetLabelInfo(labelId).Comment;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// アソインドデバイスによる参照の可否を返す。
        /// </summary>
        /// <returns>アソインドデバイスによる参照可能か</returns>
        internal bool IsReferenceAssinedDeviceComment()
        {
            // Reads the ladder option that controls whether comments are taken from the assigned
            // device.
            return this.LadderOptionAccessor.ReferAssignedDeviceComment;
        }

        /// <summary>ラベルのコメントを取得する(アソインドデバイス使用)
        /// </summary>
        /// <param name="pouId">対象POUID</param>
        /// <param name="labelId">対象ラベル</param>
        /// <returns>ラベルのタプルのコメント(コメント、コメントの由来)</returns>
        internal Tuple<string, uint> GetLabelCommentAssingedDevice(ulong pouId, Mileria.GXW3.Domain.Managed.Lang.Id labelId)
        {
            // The default ("", 0) is returned when label info is missing. The second item records
            // where the comment came from: GlobalLabel or LocalLabel for label comments, or
            // whatever GetDeviceComment reports when the assigned device supplies it.
            Tuple<string, uint> retTuple = Tuple.Create("", (uint)0);

            Mileria.GXW3.Domain.Managed.Lang.LabelInfo labelInfo = GetLabelInfo(labelId);
            if (null != labelInfo)
            {
                // For global labels the assigned device is fetched with element id 0, normalized
                // in place, and used for the comment only if IsDevice accepts it; otherwise the
                // label's own comment is tagged GlobalLabel.
                if (GetLabelScope(labelInfo.DomainInfo.Type) == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel)
                {
                    // グローバルラベル
                    string assignedDevice = GetAssignedDevice(labelInfo.Name, 0);
                    // NormalizeEDevice must run before IsDevice, because the IsDevice test and the
                    // comment lookup both use the normalized string.
                    NormalizeEDevice(ref assignedDevice);
                    if (IsDevice(assignedDevice))
                    {
                        // アソインドデバイスを使用する。
                        retTuple = GetDeviceComment(pouId, assignedDevice);
                    }
                    else
                    {
                        // ラベルが指すデバイスがデバイスでない場合。
                        retTuple = Tuple.Create(GetLabelComment(labelId), Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel);
                    }
                }
                else if (GetLabelScope(labelInfo.DomainInfo.Type) == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel)
                {
                    // ローカルラベル
                    retTuple = Tuple.Create(GetLabelComment(labelId), Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel);
                }
            }
            // Local labels always get their own comment, even when device-comment reference is
            // enabled.
            return retTuple;
        }

        /// <summary>アソインドデバイスを取得する
        /// </summary>
        /// <param name="pouId">対象POUID</param>
        /// <param name="label">対象変数</param>
        /// <returns>アソインドデバイス(取得できない場合は対象変数)</returns>
        internal string GetAssingedDeviceForGlobalLabel(ulong pouId, string label)
        {
            // The text is parsed as a root label. A null parse, a null root id or a non-global
            // scope returns the input text unchanged. GetLabelScopeByLabelId can throw for missing
            // info or unmapped domains, and nothing here catches that.
            Mileria.GXW3.Domain.Managed.Lang.Variable variable = UserStringToVariable(label, Mileria.GXW3.Domain.Managed.Lang.VariableType.RootLabel);
            if (null != variable)
            {
                Mileria.GXW3.Domain.Managed.Lang.Id labelId = GetRootLabelId(variable);
                if (null != labelId && GetLabelScopeByLabelId(pouId, labelId) == Mileria.GXW3.Domain.Managed.Lang.LabelScope.Global)
                {
                    // The assignment lookup uses the name rendered from the parsed variable, not
                    // the caller's raw text.
                    string labelName = VariableToUserString(variable, false);
                    string assignedDevice = GetAssignedDevice(labelName, 0);
                    NormalizeEDevice(ref assignedDevice);
                    if (IsDevice(assignedDevice))
                    {
                        // アソインドデバイスを使用する。
                        return assignedDevice;
                    }
                }
            }
            // Also reached when the assigned device fails the IsDevice test, so the caller gets
            // back exactly what it passed in.
            return label;
        }

        /// <summary>ラベルのコメントを変更する
        /// </summary>
        /// <param name="pouId">対象POUID</param>
        /// <param name="name">変更対象の変数</param>
        /// <param name="comment">変更する値</param>
        internal void SetLabelCommentByLabelId(ulong pouId, string name, string comment)
        {
            // Compound names are only updated when HasUndefinedVariable finds nothing undefined;
            // otherwise the call does nothing and reports nothing. Non-compound names go to
            // SetLabelComment without pouId.
            Mileria.GXW3.Domain.Managed.Lang.Variable variable = m_us2v.Translate(name);
            if (variable is Mileria.GXW3.Domain.Managed.Lang.CompoundVariable)
            {
                // bException only mirrors HasUndefinedVariable; it gates the compound update and
                // is not thrown.
                bool bException = false;
                if (HasUndefinedVariable(variable))
                {
                    bException = true;
                }

                if (false == bException)
                {
                    SetCompoundVariableComment(pouId, variable, comment, name);
                }
            }
            else
            {
                SetLabelComment(name, comment);
            }
        }

        /// <summary>
        /// トランザクションを開始する。
        /// </summary>
        internal void StartDeviceCommentTransaction()
        {
            // The transaction is created once and reused by later calls, so its comment cache
            // persists until it is explicitly cleared.
            if (null == m_deviceCommentTransaction)
            {
                m_deviceCommentTransaction = new PlatformAdapter.DeviceCommentTransaction();
            }
        }

        /// <summary>
        /// トランザクションを終了する。
        /// </summary>
        internal void CommitDeviceCommentTransaction()
        {
            // With no transaction started, a commit is a no-op. The field is not reset after
            // committing, so later reads reuse the same object.
            if (null == m_deviceCommentTransaction)
            {
                return;
            }
            try
            {
                // OutOfMemoryException is rethrown as is; any other failure becomes
                // LDSystemException with Environment_Error.
                m_deviceCommentTransaction.Commit();
            }
            catch (OutOfMemoryException ex)
            {
                throw ex;
            }
            catch
            {
                    throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }
        }

        /// <summary>
        /// キャッシュしているデバイスコメントをクリアする。
        /// </summary>
        internal void ClearCommentCashe()
        {
            // While SetDeviceComment has m_ignoreClearCommentCashe set, a full clear is skipped.
            // The per-device clear overloads below ignore this flag.
            if (!m_ignoreClearCommentCashe)
            {
                if (null != m_deviceCommentTransaction)
                {
                    m_deviceCommentTransaction.ClearCommentCashe();
                }
            }
        }

        /// <summary>
        /// キャッシュしているデバイスコメントをクリアする。
        /// </summary>
        /// <param name="deviceString">クリアするデバイス文字列</param>
        internal void ClearCommentCashe(string deviceString)
        {
            // Clears one device's cached comment. It does nothing before a transaction exists and
            // is not blocked by m_ignoreClearCommentCashe.
            if (null != m_deviceCommentTransaction)
            {
                m_deviceCommentTransaction.ClearCommentCashe(deviceString);
            }
        }

        /// <summary>
        /// 対象デバイスにコメントが存在するか調べ、
        /// 存在しているならそのコメントの文字列リストを返す。
        /// </summary>
        /// <param name="pouId">対象 POU ID</param>
        /// <param name="deviceString">対象デバイス文字列</param>
        /// <returns>デバイスコメント文字列</returns>
        internal virtual Tuple<string, uint> GetDeviceComment(ulong pouId, string deviceString)
        {
            // A device that parses but cannot carry a registered comment yields ("", 0). If
            // parsing returns null, the lookup still goes ahead with the raw string.
            Mileria.GXW3.Domain.Managed.Lang.Variable var = UserStringToVariable(deviceString, Mileria.GXW3.Domain.Managed.Lang.VariableType.Device);
            if ((null != var) && (!CanRegisterCommentDevice(var)))
            {
                // デバイスで参照できないデバイスはコメントなしとして扱う。
                return Tuple.Create(string.Empty, (uint)0);
            }

            // コメント取得
            StartDeviceCommentTransaction();
            // StartDeviceCommentTransaction on the line above guarantees the field is non-null
            // here, so the first comment read also creates the shared cache.
            return m_deviceCommentTransaction.GetSingleDeviceComment(pouId, deviceString);
        }

        /// <summary>
        /// 指定デバイスにコメントを登録する。
        /// </summary>
        /// <param name="pouId">POU ID</param>
        /// <param name="deviceString">デバイス</param>
        /// <param name="deviceComment">デバイスに登録するコメント</param>
        internal void SetDeviceComment(ulong pouId, string deviceString, string deviceComment)
        {
            // Passes bException false, so a failed set with no undefined-comment info is swallowed
            // instead of raising Not_Set_Cmnt_Data.
            SetDeviceComment(pouId, deviceString, deviceComment, false);
        }

        /// <summary>
        /// 指定デバイスのコメントを削除する。
        /// </summary>
        /// <param name="device">デバイス</param>
        internal void ClearCommentCasheByDevice(string device)
        {
            // Without a transaction there is no cache, so nothing is cleared.
            if (null != m_deviceCommentTransaction)
            {
                m_deviceCommentTransaction.ClearCommentCasheByDevice(device);
            }
        }

        /// <summary>
        /// デバイス文字列からデバイスを取得する
        /// </summary>
        /// <param name="device">デバイス文字列</param>
        /// <returns>デバイス</returns>
        internal string GetDeviceByDeciveString(string device)
        {
            // Before any transaction exists this returns "", and SetDeviceComment then passes that
            // empty string to the per-device cache clear.
            if (null != m_deviceCommentTransaction)
            {
                return m_deviceCommentTransaction.GetDeviceByDeciveString(device);
            }
            return string.Empty;
        }

        /// <summary>
        /// 指定デバイスにコメントを登録する。
        /// </summary>
        /// <param name="pouId">POU ID</param>
        /// <param name="deviceString">デバイス</param>
        /// <param name="deviceComment">デバイスに登録するコメント</param>
        /// <param name="bException">ProjectStructSync以外からDeviceServer.Updateをコールしてきた場合に、デバイスコメントのSetに失敗した場合に例外が発生</param>
        internal void SetDeviceComment(ulong pouId, string deviceString, string deviceComment, bool bException)
        {
            // The comment reference controller is resolved through the service bus on every call.
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider provider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            IDeviceCommentReferDataController deviceCommentRefController = null;
            provider.ProvideService(out deviceCommentRefController);

            // undefComment stays 0 unless the controller writes it through the out parameter; its
            // value decides below whether a failure is rethrown.
            uint undefComment = 0;
            try
            {
                // ProjectStructSync以外からDeviceServer.Updateをコールしてきた場合に、
                // SetDeviceComment(ProjectStructSync.UpdataElement)のコールを抑止する。
                m_ignoreClearCommentCashe = true;

                // キャッシュ情報をクリアする
                string realDeviceStr = GetDeviceByDeciveString(deviceString);
                // The cached entry is cleared before the update so that the next GetDeviceComment
                // reads the new comment rather than the stale one. The key comes from the
                // transaction's device resolution, not from the caller's string.
                ClearCommentCasheByDevice(realDeviceStr);

                // コメント更新
                deviceCommentRefController.SetDeviceComment(pouId, deviceString, deviceComment, out undefComment);
            }
            catch (Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment.DeviceCommentApplicationException)
            {
                // Only DeviceCommentApplicationException is caught. It becomes Not_Set_Cmnt_Data
                // only when undefComment is still 0 and bException is true; in every other case it
                // is swallowed. Other exception types propagate after the finally block runs.
                if (undefComment == 0)
                {
                    // ProjectStructSync以外からDeviceServer.Updateをコールしてきた場合に、
                    // コメント名称テーブルに未定義コメント情報がない場合は、コミット時のトランザクション例外と同様に
                    // UpdataElementをコールした所で、LDApplicationException(Not_Set_Cmnt_Data)例外が発生してしまうので
                    // ここでも、同様の動作を行う
                    if (bException)
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.Not_Set_Cmnt_Data);
                    }
                }
            }
            finally
            {
                // The flag is reset in finally so that a thrown exception cannot leave full cache
                // clears disabled.
                m_ignoreClearCommentCashe = false;
            }
        }

        /// <summary>
        /// デバイスを指定回数インクリメントする。
        /// </summary>
        /// <param name="device">対象デバイス</param>
        /// <param name="incrementCount">インクリメント回数</param>
        internal string IncrementLabelNo(string device, uint incrementCount)
        {
            // Steps the device number by incrementCount without the range check that
            // IncrementDeviceNo applies.
            try
            {
                return new CDeviceAnalyzerProxy().IncreaseDeviceNo(device, incrementCount);
            }
            catch (DeviceAnalyzerApplicationException)
            {
                // An analyzer error returns the input unchanged, so a caller cannot distinguish
                // "not steppable" from "stepped by zero".
                return device;
            }
        }

        /// <summary>
        /// デバイスをインクリメントする。
        /// </summary>
        /// <param name="device">対象デバイス</param>
        internal string IncrementDeviceNo(string device)
        {
            try
            {
                using (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.CDeviceAnalyzerProxy cParser = new Mileria.GXW3.Utility.Managed.DeviceAnalyzer.CDeviceAnalyzerProxy())
                {
                    // Constants of double or float kind are never stepped. Constant word and
                    // double-word kinds are not excluded here, although IsConstDevice counts them
                    // as constants.
                    System.Int16 sDeviceKind = cParser.GetDeviceKind(device);
                    if (DeviceKind.DeviceKindConstDouble != sDeviceKind && DeviceKind.DeviceKindConstFloat != sDeviceKind)
                    {
                        string incrementedDeviceNo = cParser.IncreaseDeviceNo(device, 1);
                        // The result is kept only if IsDeviceInRange accepts it; a device already
                        // at the top of its range comes back unchanged instead of overflowing.
                        if (IsDeviceInRange(incrementedDeviceNo, false))
                        {
                            return incrementedDeviceNo;
                        }
                        else
                        {
                            return device;
                        }
                    }
                    else
                    {
                        return device;
                    }
                }
            }
            catch (DeviceAnalyzerApplicationException)
            {
                return device;
            }
        }

        /// <summary>
        /// 配列メンバの検査
        /// </summary>
        /// <param name="array">配列を指す変数</param>
        /// <param name="ind">インデックス情報を持った変数</param>
        /// <param name="index">配列の次元番号</param>
        /// <param name="count">配列の次元数</param>
        /// <returns>対象変数の有効判定結果</returns>
        internal bool CheckArrayMember(Mileria.GXW3.Domain.Managed.Lang.Variable array, Mileria.GXW3.Domain.Managed.Lang.Variable ind, int index, int count)
        {
            // Only index variables that are AbstractDevice but not plain Device are checked; every
            // other index kind returns true without checks.
            if (ind is Mileria.GXW3.Domain.Managed.Lang.AbstractDevice && !(ind is Mileria.GXW3.Domain.Managed.Lang.Device))
            {
                Mileria.GXW3.Domain.Managed.Lang.LabelInfo labelInfo = GetLabelInfo(array);
                if (labelInfo != null)
                {
                    // A dimension count that differs from the declared array's dimension count is
                    // invalid regardless of the index values.
                    if (count != labelInfo.LabelType.Dimensions.Count())
                    {
                        return false;
                    }
                    // When index is at or beyond the declared dimension count, the range check is
                    // skipped and the member is accepted.
                    if (labelInfo != null && index < labelInfo.LabelType.Dimensions.Count())
                    {
                        long min = labelInfo.LabelType.Dimensions[index].MinIndex;
                        // The upper bound is min + size - 1. Example: MinIndex 1 and Size 10 give
                        // 1..10, so 0 or 11 fail; MinIndex -2 and Size 5 give -2..2.
                        long max = labelInfo.LabelType.Dimensions[index].Size - 1 + min;
                        long val;
                        // AnalizeIndecie extracts the numeric index value from ind for the bounds
                        // test.
                        Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common.ArrayMemberCommon.AnalizeIndecie(ind, out val);
                        if (val > max || min > val)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>ドッツ定数でラッピングされた元の値を取得する
        /// </summary>
        /// <param name="var">変数</param>
        /// <returns>ドッツ定数でラッピングされた元の値を返す。</returns>
        internal Mileria.GXW3.Domain.Managed.Lang.Variable GetDotsConstModifiedBase(Mileria.GXW3.Domain.Managed.Lang.Variable var)
        {
            // Unwraps recursively. A DotsConst modifier returns its Base; another modifier
            // recurses only when its Base is itself a ModifiedVariable; a BlockVariable recurses
            // into Block. Every other case, including a non-DotsConst modifier over a plain base,
            // returns null.
            if (var is Mileria.GXW3.Domain.Managed.Lang.ModifiedVariable)
            {
                if ((var as Mileria.GXW3.Domain.Managed.Lang.ModifiedVariable).Modifier is Mileria.GXW3.Domain.Managed.Lang.DotsConst)
                {
                    return (var as Mileria.GXW3.Domain.Managed.Lang.ModifiedVariable).Base;
                }
                else
                {
                    if ((var as Mileria.GXW3.Domain.Managed.Lang.ModifiedVariable).Base is Mileria.GXW3.Domain.Managed.Lang.ModifiedVariable)
                    {
                        return GetDotsConstModifiedBase((var as Mileria.GXW3.Domain.Managed.Lang.ModifiedVariable).Base);
                    }
                }
            }
            else if (var is Mileria.GXW3.Domain.Managed.Lang.BlockVariable)
            {
                return GetDotsConstModifiedBase((var as Mileria.GXW3.Domain.Managed.Lang.BlockVariable).Block);
            }
            return null;
        }

        /// <summary>
        /// 指定変数が読込専用のグローバル変数かどうか
        /// </summary>
        /// <param name="variable">対象変数</param>
        /// <returns>true:読込専用のグローバル変数</returns>
        internal bool IsReadOnlyGlobalLabel(Mileria.GXW3.Domain.Managed.Lang.Variable variable)
        {
            // A null label info returns false.
            Mileria.GXW3.Domain.Managed.Lang.LabelInfo labelInfo = GetLabelInfo(variable);
            if (null != labelInfo)
            {
                // ビルトインラベルを除外する
                Mileria.GXW3.Entity.Managed.Framework.IElement elem = m_provider.FindElement(((labelInfo.DomainInfo.DomainId as Mileria.GXW3.Domain.Managed.Lang.PouId).ElementId));
                // Only global label elements can be read-only here; any other element returns
                // false.
                if (elem is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IGlobalLabel)
                {
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IGlobalLabel label = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IGlobalLabel)elem;
                    // ビルトインラベルのチェック
                    if (0 != (label.GetFunctionMode() & (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.Instrumentation | Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.SubFunctionMode.GlobalLabelType)))
                    {
                        // Any set bit of Instrumentation or GlobalLabelType in the function mode
                        // marks the label as built-in, which makes it read-only.
                        return true;
                    }
                    // ビルトイン以外の場合
                    else
                    {
                        // 参照ラベルチェック
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILabelBase elemDeclare = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILabelBase)m_provider.FindElement((
                            (labelInfo.LabelId as Mileria.GXW3.Domain.Managed.Lang.LabelId).ElementId));
                        // The library controller is resolved through the service bus to find where
                        // the declaring element comes from.
                        Mileria.GXW3.Controller.Library.Managed.LibraryController.ILibraryController libraryController = null;
                        Mileria.GXW3.ServiceBus.Managed.ServiceProvider provider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
                        provider.ProvideService<ILibraryController>(out libraryController);

                        Mileria.GXW3.Controller.Library.Managed.LibraryController.DataSourceType iDataSourceType = libraryController.GetDataSourceTypeFromID(((Mileria.GXW3.Entity.Managed.Framework.IElement)elemDeclare).Id);
                        int iDataAccessType = ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)elemDeclare).GetDataAccessType();
                        // Both conditions must hold: the access type is DataAccessReadOnly and the
                        // source is a user or sample library. A read-only element from any other
                        // source returns false.
                        if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PrjAccessPermission.DataAccessReadOnly == iDataAccessType)
                        {
                            if ((Mileria.GXW3.Controller.Library.Managed.LibraryController.DataSourceType.DataSourceUserLibrary == iDataSourceType) ||
                                (Mileria.GXW3.Controller.Library.Managed.LibraryController.DataSourceType.DataSourceSampleLibrary == iDataSourceType))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 指定された変数がインクリメントされる対象か？
        /// </summary>
        /// <param name="var">対象変数</param>
        /// <returns>true:の時はインクリメントされる対象ではない</returns>
        internal bool IsNotIncrementableLabel(Mileria.GXW3.Domain.Managed.Lang.Variable var)
        {
            // Non-label variables are always treated as incrementable.
            if (!(var is Mileria.GXW3.Domain.Managed.Lang.Label))
                return false;

            // The two checks below set result independently, so either one is enough to block
            // incrementing.
            bool result = false;
            Mileria.GXW3.Domain.Managed.Lang.LabelInfo labelinfo = GetLabelInfo(var);
            if (labelinfo != null)
            {
                if (labelinfo is Mileria.GXW3.Domain.Managed.Lang.ArgLabelInfo &&
                    (labelinfo as Mileria.GXW3.Domain.Managed.Lang.ArgLabelInfo).IoMode == Mileria.GXW3.Domain.Managed.Lang.IoMode.In)
                {
                    // VAR_INPUT変数はインクリメントしない。
                    result = true;
                }
                // EN and ENO are identified by their label ids, not by name.
                if (Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.Pou.IsEnoId(labelinfo.LabelId) || Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.Pou.IsEnId(labelinfo.LabelId))
                {
                    //ENO,ENはインクリメントしない
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// 指定されたデバイスのデバイスデータタイプを返す
        /// </summary>
        /// <param name="device">対象デバイス</param>
        /// <returns>対象デバイスのデバイスデータタイプ</returns>
        internal Mileria.GXW3.Domain.Managed.Lang.VariableType GetDeviceKind(string device)
        {
            try
            {
                // The raw analyzer kind is cast directly to VariableType; any exception yields
                // Unknown.
                return (Mileria.GXW3.Domain.Managed.Lang.VariableType)new CDeviceAnalyzerProxy().GetDeviceKind(device);
            }
            catch
            {
                return Mileria.GXW3.Domain.Managed.Lang.VariableType.Unknown;
            }
        }

        /// <summary>
        /// デバイスをデクリメントする。
        /// </summary>
        /// <param name="device">対象デバイス</param>
        internal string DecrementDeviceNo(string device)
        {
            try
            {
                string decrementedDevice = string.Empty;
                using (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.CDeviceAnalyzerProxy cParser = new Mileria.GXW3.Utility.Managed.DeviceAnalyzer.CDeviceAnalyzerProxy())
                {
                    // Mirrors IncrementDeviceNo for double and float constants, but it applies no
                    // range check to the decremented result.
                    System.Int16 sDeviceKind = cParser.GetDeviceKind(device);
                    if (DeviceKind.DeviceKindConstDouble != sDeviceKind && DeviceKind.DeviceKindConstFloat != sDeviceKind)
                    {
                        decrementedDevice = cParser.DecreaseDeviceNo(device, 1);
                    }
                    else
                    {
                        decrementedDevice = device;
                    }
                }
                return decrementedDevice;
            }
            catch (DeviceAnalyzerApplicationException)
            {
                return device;
            }
        }

        /// <summary>
        /// 変数はモニタリング可能でしょうか?
        /// </summary>
        /// <param name="var">対象変数</param>
        /// <param name="assignedDevice">割り当てられたデバイス（検証向け）</param>
        /// <param name="modeFlags">モード フラグ</param>
        /// <returns>true:モニタリング可能</returns>
        internal bool IsMonitorableVariable(Mileria.GXW3.Domain.Managed.Lang.Variable var, string assignedDevice, Mileria.GXW3.HardwareInfo.Managed.MonitorableFlag modeFlags)
        {
            // Any exception from the body, including the explicit PROGRAMMING_ERROR below and
            // failures in nested lookups, is rethrown by the outer catch as LDSystemException
            // PROGRAMMING_ERROR.
            try
            {
                // device stays empty when IsDevice accepts var. Otherwise it is the caller's
                // assignedDevice if one was given, or the label's looked-up assignment.
                string device = string.Empty;
                if (!IsDevice(var))
                {
                    if (string.IsNullOrEmpty(assignedDevice))
                    {
                        device = GetAssignedDevice(var);
                    }
                    else
                    {
                        device = assignedDevice;
                    }
                }

                // An auto-assigned marker in the device string counts as monitorable without
                // consulting the hardware info.
                if (device.Contains(AutoAssingedChar))
                {
                    return true;		// 自動アサイン
                }
                byte byDeviceCode;
                byte byDeviceID;

                // デバイスにアサインされているかのチェック
                if (!string.IsNullOrEmpty(device))
                {
                    // Whenever a device was resolved above, the result comes only from the
                    // hardware info or is false, so the type-specific branches below run only when
                    // device is still empty.
                    using (CDeviceAnalyzerProxy parser = new CDeviceAnalyzerProxy())
                    {
                        if (parser.IsDeviceString(device))
                        {
                            byte byDeviceId; byte byDeviceCode2;
                            // The out arguments are passed to IsMonitorableDevice in the same
                            // positions as in the final check at the end; only the local names
                            // differ.
                            parser.GetDeviceCode(device, out byDeviceId, out byDeviceCode2);
                            return m_HWInfoProvider.IsMonitorableDevice(byDeviceId, byDeviceCode2, modeFlags);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

                // Reached with an empty device, which is the case for variables that IsDevice
                // accepts and for labels whose assignment lookup returned empty.
                if (var is Mileria.GXW3.Domain.Managed.Lang.Label)
                {
                    Mileria.GXW3.Domain.Managed.Lang.LabelInfo labelinfo = null;
                    try
                    {
                        // The as-cast to DefinedLabel yields null for other Label kinds, so
                        // reading Id throws and the label is reported not monitorable.
                        labelinfo = GetLabelInfo((var as Mileria.GXW3.Domain.Managed.Lang.DefinedLabel).Id);
                    }
                    catch
                    {
                        return false;
                    }

                    if (string.IsNullOrEmpty(assignedDevice))
                    {
                        device = GetAssignedDevice(var);
                    }
                    else
                    {
                        device = assignedDevice;
                    }

                    // Constant labels are judged by their data type alone through the private type
                    // overload, before any device check.
                    if (Mileria.GXW3.Domain.Managed.Lang.Persistence.Constant == labelinfo.Persistence)
                    {
                        return IsMonitorableVariable(labelinfo.VariableType);
                    }

                    // ROMデバイス
                    if (IsConstDevice(device))
                    {
                        // A device that IsConstDevice recognises is always monitorable.
                        return true;
                    }

                    if (IsBufferLinkMemory(device))
                    {
                        // Buffer link memory is rejected unless the ladder option allows
                        // monitoring it; if allowed, it falls through to the hardware check.
                        if (!LadderOptionAccessor.BufferLinkMemoryMoniteringCheck)
                        {
                            return false;
                        }
                    }
                }
                else if (var is Mileria.GXW3.Domain.Managed.Lang.AbstractDevice || var is Mileria.GXW3.Domain.Managed.Lang.Device)
                {
                    // Devices are checked by their display-independent string from
                    // VariableToIgnoreDisplayString.
                    device = VariableToIgnoreDisplayString(var);
                }
                else if (var is Mileria.GXW3.Domain.Managed.Lang.CompoundVariable)
                {
                    // The compound helper fills device by reference and returns false only for
                    // buffer link blocks while the option is off.
                    if (!IsMonitorableVariableForCompoundVariable(var, ref device))
                    {
                        return false;
                    }

                    if (var is Mileria.GXW3.Domain.Managed.Lang.InstanceMember)
                    {
                        // For instance members the constant shortcut applies only when label info
                        // can be found along the member chain.
                        Mileria.GXW3.Domain.Managed.Lang.LabelInfo labelinfo = GetLabelInfoForInstanceMember(var);
                        if (null != labelinfo)
                        {
                            if (IsConstDevice(device))
                            {
                                return true;
                            }
                        }
                    }
                    else if (var is Mileria.GXW3.Domain.Managed.Lang.ModifiedVariable)
                    {
                        if (IsConstDevice(device))
                        {
                            return true;
                        }
                    }
                }
                else if (var is Mileria.GXW3.Domain.Managed.Lang.UndefinedLabel)
                {
                    // Undefined labels are never monitorable.
                    return false;
                }
                else
                {
                    // Any other variable kind is treated as a programming error.
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                // No resolvable device means the variable is not monitorable.
                if (string.IsNullOrEmpty(device))
                {
                    return false;
                }

                // ここからデバイスモニタリングの判定
                using (CDeviceAnalyzerProxy parser = new CDeviceAnalyzerProxy())
                {
                    parser.GetDeviceCode(device, out byDeviceCode, out byDeviceID);
                    // Applies only when the device code is 8, the ID is not 210, and
                    // m_FunctionMode has the SfcAction or SfcTransition bit set. The device may
                    // then be re-tagged with ID 210 if its number lies inside that ID's range.
                    if (8 == byDeviceCode
                            && 210 != byDeviceID
                            && (m_FunctionMode & (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.SfcAction | Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.SfcTransition)) != 0
                            )
                    {
                        ulong ullTopDeviceNo = 0;
                        ulong ullDevNum = 0;
                        // A return value of 0 means the range query succeeded. The range is [top,
                        // top + count). Example: top 100 and count 50 accept numbers 100 through
                        // 149, so number 120 is re-tagged and 150 is not.
                        if(0==m_HWInfoProvider.GetDeviceRange(GetHWInfoCPUID(m_HWInfoProvider),
                                byDeviceCode,(byte)210,out ullTopDeviceNo,out ullDevNum))
                        {
                            ulong ullDeviceNo = parser.GetDeviceNo(device);
                            if(ullTopDeviceNo <= ullDeviceNo
                                && ullTopDeviceNo + ullDevNum > ullDeviceNo)
                            {
                                byDeviceID = 210;
                            }
                        }
                    }
                }

                // The final answer comes from the hardware info for the possibly re-tagged code
                // and ID under modeFlags.
                return m_HWInfoProvider.IsMonitorableDevice(byDeviceCode, byDeviceID, modeFlags);
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// 複合変数はモニタリング可能でしょうか?
        /// </summary>
        /// <param name="var">対象変数</param>
        /// <param name="device">割り当てられたデバイス</param>
        /// <returns>true:モニタリング可能</returns>
        internal bool IsMonitorableVariableForCompoundVariable(Mileria.GXW3.Domain.Managed.Lang.Variable var, ref string device)
        {
            // Block variables use their rendered string as the device after the buffer link option
            // check.
            if (var is Mileria.GXW3.Domain.Managed.Lang.BlockVariable)
            {
                // ブロック変数
                string blockString = VariableToUserString(var, false);
                if (IsBufferLinkMemory(blockString))
                {
                    if (!LadderOptionAccessor.BufferLinkMemoryMoniteringCheck)
                    {
                        return false;
                    }
                }
                device = blockString;
            }
            else if (var is Mileria.GXW3.Domain.Managed.Lang.ModifiedVariable)
            {
                // 変形変数
                if (IsDevice(var))
                {
                    // A modified variable over a device uses its own rendered string; otherwise
                    // the label assignment is looked up.
                    device = VariableToUserString(var, false);
                }
                else
                {
                    device = GetAssignedDevice(var);
                }
            }
            else if (var is Mileria.GXW3.Domain.Managed.Lang.ArrayMember)
            {
                // 配列メンバ
                ArrayMemberCommon arrayMemberCommon = new ArrayMemberCommon(this);
                // Array members delegate device resolution to ArrayMemberCommon, which receives
                // this adapter.
                device = arrayMemberCommon.GetMonitorableDevice(var as Mileria.GXW3.Domain.Managed.Lang.ArrayMember);
            }
            // Any other compound kind returns true and leaves device as passed in.
            return true;
        }

        /// <summary>
        /// インスタンスメンバのラベル情報をとってくる。
        /// </summary>
        /// <param name="var">対象変数</param>
        /// <returns>ラベル情報（null可）</returns>
        internal Mileria.GXW3.Domain.Managed.Lang.LabelInfo GetLabelInfoForInstanceMember(Mileria.GXW3.Domain.Managed.Lang.Variable var)
        {
            // Walks InstanceMember.Member recursively until it reaches a DefinedLabel; any other
            // kind, or a lookup failure, yields null.
            Mileria.GXW3.Domain.Managed.Lang.LabelInfo labelinfo = null;
            // Failures are caught here because GetLabelInfo may throw for a DefinedLabel.
            if (var is Mileria.GXW3.Domain.Managed.Lang.DefinedLabel)
            {
                // DefinedLabel（中身が分からないので、捕捉が必要）
                try
                {
                    labelinfo = GetLabelInfo(var as Mileria.GXW3.Domain.Managed.Lang.Label);
                }
                catch
                {
                    labelinfo = null;
                }
            }
            else if (var is Mileria.GXW3.Domain.Managed.Lang.InstanceMember)
            {
                // メンバラベル。
                labelinfo = GetLabelInfoForInstanceMember((var as Mileria.GXW3.Domain.Managed.Lang.InstanceMember).Member);
            }
            return labelinfo;
        }

        /// <summary>
        /// 変数はモニタリング可能でしょうか? 型によっての判定
        /// </summary>
        /// <param name="type">対象変数のタイプ</param>
        /// <returns>true:モニタリング可能</returns>
        private bool IsMonitorableVariable(Mileria.GXW3.Domain.Managed.Lang.VariableType type)
        {
            // Only BOOL, signed and unsigned word, float, double, and signed and unsigned double
            // word count as monitorable for constant labels.
            if ((type == Mileria.GXW3.Domain.Managed.Lang.VariableType.BOOL) ||
                (type == Mileria.GXW3.Domain.Managed.Lang.VariableType.SignedWord) ||
                (type == Mileria.GXW3.Domain.Managed.Lang.VariableType.UnsignedWord) ||
                (type == Mileria.GXW3.Domain.Managed.Lang.VariableType.Float) ||
                (type == Mileria.GXW3.Domain.Managed.Lang.VariableType.Double) ||
                (type == Mileria.GXW3.Domain.Managed.Lang.VariableType.SignedDoubleWord) ||
                (type == Mileria.GXW3.Domain.Managed.Lang.VariableType.UnsignedDoubleWord))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 変数はRomデバイスでしょうか? 
        /// </summary>
        /// <param name="deviceString">デバイス文字列</param>
        /// <returns>true:ROMデバイス</returns>
        internal bool IsConstDevice(string deviceString)
        {
            // Four constant kinds count: word, double, float and double word. Any analyzer
            // exception yields false.
            bool tmp = false;
            try
            {
                using (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.CDeviceAnalyzerProxy cParser = new Mileria.GXW3.Utility.Managed.DeviceAnalyzer.CDeviceAnalyzerProxy())
                {
                    System.Int16 sDeviceKind = cParser.GetDeviceKind(deviceString);
                    if (DeviceKind.DeviceKindConstWord == sDeviceKind ||
                        DeviceKind.DeviceKindConstDouble == sDeviceKind ||
                        DeviceKind.DeviceKindConstFloat == sDeviceKind ||
                        DeviceKind.DeviceKindConstDoubleWord == sDeviceKind)
                    {
                        tmp = true;
                    }
                }
            }
            catch
            {
                tmp = false;
            }
            return tmp;
        }

        /// <summary>
        /// 指定された変数がMC型、または、MCR型のSB(0x31)デバイスだった場合にTrueを返す。
        /// </summary>
        /// <param name="variable">判定する変数</param>
        /// <returns>指定された変数がMC、MCR型のSB(0x31)デバイスだった場合はTrue、それ以外はfalseを返す</returns>
        internal bool IsMcMcrNestDevice(Mileria.GXW3.Domain.Managed.Lang.Variable variable)
        {
            bool ret = false;

            // Modifiers are unwrapped recursively down to the base. The result is true only for a
            // Device whose Symbol is N.
            if (variable is Mileria.GXW3.Domain.Managed.Lang.ModifiedVariable)
            {
                return IsMcMcrNestDevice((variable as Mileria.GXW3.Domain.Managed.Lang.ModifiedVariable).Base);
            }
            else
            {
                if (variable is Mileria.GXW3.Domain.Managed.Lang.Device &&
                    Mileria.GXW3.Domain.Managed.Lang.DeviceSymbol.N == (variable as Mileria.GXW3.Domain.Managed.Lang.Device).Symbol)
                {  
                    ret = true;
                }
            }

            return ret;
        }
		#endregion
	}
}
