/*
 * Builds auto-complete candidate rows from the device comments registered in the project and
 * merges them into a shared result table. MakeData works out which program element and function
 * mode the comments belong to, fetches the comment list through a service, and hands it to
 * AddData. AddData fills m_dataTable with two kinds of rows. Sub-comment rows carry flag 32768 in
 * column 4 and hold the next '@'-separated segment after the typed prefix. Device rows hold the
 * device name, a type name and the comment with whitespace removed. Merge later copies these rows
 * into a destination table, scoring each one through DecidePriority and skipping sub-comments that
 * are already listed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;

using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using DataType = Mileria.GXW3.Domain.Managed.Lang.DataType;
using IProgramFile = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProgramFile;
using Types = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    // 登録デバイスデータクラス
    internal abstract class CommentAssignedDeviceData : InstructionLabelData
    {
        /// <summary>
        /// Shared by every instance and filled once, on the first construction, with the three
        /// icons keyed GLOBAL, LOCAL and COMMENT.
        /// </summary>
        private static Dictionary<string, Icon> m_icons = null;

        /// <summary>
        /// Cache shared across instances that maps a device code to the type name found for it, so
        /// the device analyzer and type converter run once per code.
        /// </summary>
        private static Dictionary<byte, string> m_typeMapper = new Dictionary<byte, string>();

        private bool m_bDisposed;
        /// <summary>
        /// Null until the first MakeData call creates it, and released in Dispose(true).
        /// </summary>
        private CDeviceAnalyzerProxy m_deviceAnalyzer;

        /// <summary>
        /// 登録デバイスから特定の型を特定するためのマップ
        /// </summary>
        private Dictionary<short, DataType> m_kindTypeMap = new Dictionary<short, DataType>() {
            { DeviceKind.DeviceKindBit, DataType.VarType_Bool },
            { DeviceKind.DeviceKindWord, DataType.VarType_Int },
            { DeviceKind.DeviceKindTimer, DataType.VarType_Timer },
            { DeviceKind.DeviceKindRetentiveTimer, DataType.VarType_RetentiveTimer },
            { DeviceKind.DeviceKindCounter, DataType.VarType_Counter },
            { DeviceKind.DeviceKindLongCounter, DataType.VarType_Lcounter },
            { DeviceKind.DeviceKindLongRetentiveTimer, DataType.VarType_LretentiveTimer },
            { DeviceKind.DeviceKindLongTimer, DataType.VarType_Ltimer },
            { DeviceKind.DeviceKindPointer, DataType.VarType_Pointer }
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CommentAssignedDeviceData()
        {
            // The icons are static, so only the first instance loads them. The resource prefix
            // uses the runtime type's namespace, so the derived class's namespace must hold the
            // _Image resources.
            if (m_icons == null) {
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                string prefix = this.GetType().Namespace + "._Image.";
                m_icons = new Dictionary<string, Icon>();
                m_icons.Add("GLOBAL", new Icon(myAssembly.GetManifestResourceStream(prefix + "PrgAcGvlDev.ico")));
                m_icons.Add("LOCAL", new Icon(myAssembly.GetManifestResourceStream(prefix + "PrgAcLvlDev.ico")));
                m_icons.Add("COMMENT", new Icon(myAssembly.GetManifestResourceStream(prefix + "PrgAcDevComment.ico")));				
			}
			m_deviceAnalyzer = null;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">falseはDestructorから呼ばれる。trueはIDisposableインターフェースから呼ばれる。</param>
        protected override void Dispose(bool disposing)
        {
            // The flag keeps the analyzer from being disposed twice; the base Dispose is still
            // called every time.
            if (!m_bDisposed) {
                // The analyzer is released only on the explicit Dispose path, not from a
                // finalizer.
                if (disposing) {
                    if (m_deviceAnalyzer != null) {
                        m_deviceAnalyzer.Dispose();
                        m_deviceAnalyzer = null;
                    }
                }
                m_bDisposed = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// データ作成
        /// </summary>
        /// <param name="elementId">エレメントID</param>
        /// <param name="szFilterDeviceComment">部品名</param>
        /// <param name="iFilterGlobalLocal">全体・ローカルコード</param>
        protected void MakeData(ulong elementId, string szFilterDeviceComment, int iFilterGlobalLocal)
        {
            if (m_deviceAnalyzer == null) {
                m_deviceAnalyzer = new CDeviceAnalyzerProxy();
            }

            ulong elementIdForComment = 0;
            IElement element = null;
            uint functionMode = 0;
            using (EntityProvider entityProvider = new EntityProvider()) {
                element = entityProvider.FindElement(elementId);
            }

            // POU・FB
            IProgramFile programfile = element as IProgramFile;
            // For a program file the comments are looked up by its own id, and only the Normal and
            // Safety bits of its function mode are kept.
            if (programfile != null) {
                elementIdForComment = programfile.ElemId;
                functionMode = programfile.FunctionMode & (FunctionMode.Normal | FunctionMode.Safety);
            }

            // Body
            IBody body = element as IBody;
            // For a body the owning POU is its parent or, failing that, its grandparent. Comments
            // of a function block or function POU are looked up with id 0 instead of the POU's id.
            if (body != null) {
                IPou pou = element.Parent as IPou;
                if (pou != null) {
                    elementIdForComment = pou.ElemId;
                    if ((pou.Type == Types.FbPou) || (pou.Type == Types.FunPou)) {
                        elementIdForComment = 0;
                    }
                    functionMode = pou.FunctionMode & (FunctionMode.Normal | FunctionMode.Safety);
                    
                } else if (element.Parent != null) {
                    IPou hierarchyPou = element.Parent.Parent as IPou;
                    if (hierarchyPou != null) {
                        elementIdForComment = hierarchyPou.ElemId;
                        if ((hierarchyPou.Type == Types.FbPou) || (hierarchyPou.Type == Types.FunPou)) {
                            elementIdForComment = 0;
                        }
                        functionMode = hierarchyPou.FunctionMode & (FunctionMode.Normal | FunctionMode.Safety);
                    }
                }
            }

            // Maps the masked mode to the comment service's code: exactly Normal gives 0, exactly
            // Safety gives 1, and both bits or neither leaves -1.
            int functionModeForComment = -1;
            if (FunctionMode.Normal == functionMode) {
                functionModeForComment = 0;
            } else if (FunctionMode.Safety == functionMode) {
                functionModeForComment = 1;
            }

            IDeviceCommentReferDataController deviceCommentReferDataController = null;
            new ServiceProvider().ProvideService(out deviceCommentReferDataController);
            List<DetailDeviceCommentData> deviceCommentDataList = new List<DetailDeviceCommentData>();
            // The comment text filter is passed empty here because prefix filtering happens in
            // AddData; iFilterGlobalLocal comes straight from the caller.
            deviceCommentReferDataController.GetDeviceCommentList(elementIdForComment, "", functionModeForComment, iFilterGlobalLocal, out deviceCommentDataList);

            if (deviceCommentDataList.Count == 0) {
                return;
            }

            AddData(deviceCommentDataList, szFilterDeviceComment);
        }

        /// <summary>
        /// 登録デバイスデータの追加
        /// </summary>
        /// <param name="deviceCommentDataList">登録デバイスデータ</param>
        /// <param name="szFilterDeviceComment">コメイン部品名</param>
        private void AddData(List<DetailDeviceCommentData> deviceCommentDataList, string szFilterDeviceComment)
        {
            // An empty filter lists every device as well as the sub-comments one level down.
            bool listAll = (string.IsNullOrEmpty(szFilterDeviceComment));
            HashSet<string> commentSet = new HashSet<string>();
            bool bIsAutoCompleteVisibleComment = true;
            using (EntityProvider entityProvider = new EntityProvider()) {
                ICommonOption option = entityProvider.FindRoot("Project").FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption) as ICommonOption;
                bIsAutoCompleteVisibleComment = option["AutoCompleteVisibleComment"];
            }
            
            foreach (DetailDeviceCommentData detailDeviceCommentData in deviceCommentDataList) {
                // Whitespace is removed before matching, so both the prefix test and the stored
                // comment ignore spaces inside the comment.
                string deviceCommentNoWhiteSpace = string.Concat(detailDeviceCommentData.DeviceComment.Where(c => !Char.IsWhiteSpace(c)));
                if ((szFilterDeviceComment.Length == 0) || deviceCommentNoWhiteSpace.StartsWith(szFilterDeviceComment, StringComparison.OrdinalIgnoreCase)) {
                    bool add = listAll;

                    // When the option hides sub-comments, add keeps the value of listAll, so
                    // devices appear only when no filter is given.
                    if (bIsAutoCompleteVisibleComment) {
                        // サブコメントを登録
                        int filterCommentLastIndex = szFilterDeviceComment.Length - 1;
                        int remainLastIndex = -1;
                        // Example: with filter "Motor@" (length 6) and comment "Motor@Speed@Set",
                        // the search for '@' starts at index 6 and finds index 11, so the
                        // sub-comment name is Substring(6, 5) = "Speed".
                        if (filterCommentLastIndex + 1 < deviceCommentNoWhiteSpace.Length) {
                            remainLastIndex = deviceCommentNoWhiteSpace.IndexOf('@', filterCommentLastIndex + 1);
                        }
                        if (-1 != remainLastIndex) {
                            string commentName = deviceCommentNoWhiteSpace.Substring(filterCommentLastIndex + 1, remainLastIndex - (filterCommentLastIndex + 1));
                            string upperName = AutoCompleteController.ToUpperHankaku(commentName);
                            // Sub-comment names are kept once per upper-case half-width form, so
                            // several devices that share a segment produce a single row.
                            if (!commentSet.Contains(upperName)) {
                                commentSet.Add(upperName);

                                DataRow subCommentDataRow = m_dataTable.NewRow();
                                subCommentDataRow[0] = m_icons["COMMENT"];
                                subCommentDataRow[1] = commentName;
                                subCommentDataRow[2] = "";
                                subCommentDataRow[3] = "";
                                // Bit 32768 in column 4 marks a sub-comment row; Merge reads it to
                                // tell sub-comments from devices.
                                subCommentDataRow[4] = (ushort)32768;
                                m_dataTable.Rows.Add(subCommentDataRow);
                            }
                        }
                        // With a filter, a device is listed only when its comment has no further
                        // '@' past the prefix, meaning the typed text has reached the last
                        // segment.
                        if (!listAll) {
                            // サブコメント登録対象ではないので、デバイス登録
                            add = (-1 == remainLastIndex);
                        }
                    }

                    if (add) {
                        // デバイス登録
                        string deviceString = detailDeviceCommentData.DeviceString;
                        string deviceType = "";
                        // A non-zero bit number is typed BOOL whatever the device code.
                        if (0 != detailDeviceCommentData.ucBitNo) {
                            deviceType = "BOOL";
                        } else {
                            // On a cache miss the analyzer classifies the device string. A kind
                            // that is not in m_kindTypeMap gives no type name and nothing is
                            // cached.
                            if (!(m_typeMapper.TryGetValue(detailDeviceCommentData.ucDevCode, out deviceType))) {
                                short kind = m_deviceAnalyzer.GetDeviceKind(deviceString);
                                if (m_kindTypeMap.ContainsKey(kind)) {
                                    using (IDataTypeConverter converter = new DataTypeConverter()) {
                                        deviceType = converter.ConvertNameToDefName(converter.ConvertIdToName((ulong)m_kindTypeMap[kind]));
                                        m_typeMapper[detailDeviceCommentData.ucDevCode] = deviceType;
                                    }
                                }
                            }
                        }

                        DataRow deviceDataRow = m_dataTable.NewRow();
                        // Device rows have 0 in column 4 and use the local or global icon
                        // according to the comment's scope.
                        deviceDataRow[0] = (detailDeviceCommentData.bIsLocal ? m_icons["LOCAL"] : m_icons["GLOBAL"]);
                        deviceDataRow[1] = deviceString;
                        deviceDataRow[2] = deviceType;
                        deviceDataRow[3] = deviceCommentNoWhiteSpace;
                        deviceDataRow[4] = (ushort)0;
                        m_dataTable.Rows.Add(deviceDataRow);
                    }
                }
            }
        }

        protected override void Merge(DataTable destinationDataTable, DataTable sourceDataTable, bool enabledExistCheck, string Filter, bool bShowAllData, bool bIsAutoCompleteVisibleComment, HashSet<string> names)
        {
            // When comment display is off, nothing from this source is merged.
            if (!bIsAutoCompleteVisibleComment) {
                return;
            }

            foreach (DataRow row in sourceDataTable.Rows) {
                string upperName = AutoCompleteController.ToUpperHankaku(row[1].ToString());
                string upperComment = AutoCompleteController.ToUpperHankaku(row[3].ToString());
                bool isSubComment = ((((ushort)row[4]) & 32768) != 0);

                // names holds the sub-comment names already merged from this and earlier sources,
                // so when the check is enabled an identical segment is listed only once.
                if (enabledExistCheck & isSubComment) {
                    // サブコメントの重複チェック
                    if (names.Contains(upperName)) {
                        continue;
                    }
                }

                ushort priority = 0;
                // Without a filter every row is kept with priority 0 plus the flags below. With a
                // filter, sub-comments are scored by name and devices by comment, and any row that
                // DecidePriority rejects is dropped.
                if (!string.IsNullOrEmpty(Filter)) {
                    if (isSubComment) {
                        // サブコメントはコメントで判定する
                        if (!DecidePriority(upperName, string.Empty, Filter, bShowAllData, ref priority)) {
                            continue;
                        }
                    } else {
                        // デバイス
                        if (!DecidePriority(string.Empty, upperComment, Filter, bShowAllData, ref priority)) {
                            continue;
                        }
                    }
                }

                // The sub-comment flag is copied into the priority only while the filter contains
                // '@'.
                if (isSubComment && (-1 != Filter.IndexOf('@'))) {
                    priority |= (ushort)(((ushort)row[4]) & 32768);
                }

                // Device rows get bit 16384, which keeps them distinguishable from sub-comments in
                // the destination priority.
                if (!isSubComment) {
                    priority |= 16384;
                }
                AddRow(destinationDataTable, row, priority);
                if (isSubComment) {
                    // Recorded after adding, so later sources skip this sub-comment.
                    names.Add(upperName);
                }
            }
        }
    }
}
