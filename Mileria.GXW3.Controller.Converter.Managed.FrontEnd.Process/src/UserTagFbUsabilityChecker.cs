/*
 * Decides whether tag FBs may be used in a ladder body, and whether a tag-access FB or a
 * tag-reference label fits the tag type of the enclosing FB POU. The constructor walks the body's
 * parents to record the nearest program file, FB POU or function POU. It also builds a static
 * label list from every tag type the parts selection controller reports, and resets the static
 * product-FB cache. The check methods return the uint codes declared below. Product FB info is
 * fetched by name on demand and cached, including null results.
 */
using System;
using System.Collections.Generic;


namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Process
{
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.ServiceBus.Managed;
    using Mileria.GXW3.Controller.PartsSelection.Managed;

    public class UserTagFbUsabilityChecker
    {
        public static readonly uint s_ok                       = 0;
        public static readonly uint e_unmatchTagType           = 1;     // タグタイプ不一致
        public static readonly uint e_cannotUseTagAccessFb     = 2;     // タグアクセスFBが使用不可
        
        private IBody m_body;                                           // ソース：ラダーボディ
        private ProgramFileType m_programFileType;                      // ソース：ラダーボディが所属するプログラムファイルタイプ
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProgramFile m_programFile;                             // ソース：ラダーボディが所属するプログラムファイル
        private IFbPou m_fbPou;                                         // ソース：ラダーボディが所属するファンクションブロック

        /// <summary>
        /// Shared by all instances, but each constructor replaces it with a new, empty,
        /// case-insensitive dictionary, so cached entries last only until the next checker is
        /// built.
        /// </summary>
        private static Dictionary<string, ProcessPartsInfoData> m_processFbDic = null;      // キー：ファンクションブロック名 バリュー：ファンクションブロック情報
        /// <summary>
        /// Built once and reused by later instances for as long as it is non-empty.
        /// </summary>
        private static List<TagDataRefStructureInfo> m_tagRefStructList = null;             // タグタイプと対応ラべル。型はラベル型のみ
        private IPartsSelectionController m_iPartsSelectionController;
        private static readonly object s_processFbDicLock = new object();
        private enum ProgramFileType
        {
            PROGRAM = 0,
            FUNPOU,
            FBPOU,
            OTHER
        }
        private class TagDataRefStructureInfo
        {
            public string TagType { get ; set; } // タグ情報の配列要素内、構造体要素内のタイプ
            public string LabelName { get; set; } // ラベル型は_[タイプ名]
            public TagDataRefStructureInfo(string tagtype)
            {
                this.TagType = tagtype;
                this.LabelName = "_" + tagtype;
            }
        }

        /// <summary>
        /// Order matters: FindProgramFile sets the fields the checks read. MakeTagRefStructList may
        /// obtain the parts selection controller, which GetProcessPartsInfo then reuses.
        /// </summary>
        public UserTagFbUsabilityChecker(IBody body)
        {
            m_body = body;
            FindProgramFile();
            MakeTagRefStructList();
            lock (s_processFbDicLock)
            {
                m_processFbDic = new Dictionary<string, ProcessPartsInfoData>(StringComparer.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Tag FBs are allowed only in a program file whose UseProcessEx is true, or in an FB POU
        /// whose body is an IFbdBody. Function POUs and bodies with no recognised ancestor get
        /// false.
        /// </summary>
        public bool CanUseUserTagFb()
        {
            // 一個目はプログラムで、二つ目はｆｂpou, どちらの場合も確認する
            if (ProgramFileType.PROGRAM == m_programFileType)
            {
                if (m_programFile != null)
                {
                    if (m_programFile.UseProcessEx == true)
                    {
                        return true;                // タグFBが使える
                    }
                }
            }
            else if (ProgramFileType.FBPOU == m_programFileType)
            {
                if (m_body != null)
                {
                    if (m_body is IFbdBody)
                    {
                        return true;                // タグFBが使える
                    }
                }
            }
            return false;                           // タグFBが使えない
        }
        /// <summary>
        /// セレクタに登録されていて mic属性パラメータにタイプ指定がある製品FBのタイプが規定タイプとマッチしているかどうか
        /// </summary>
        /// <param name="tagAccessFbDataType">タグアクセスFBのデータ型名</param>
        public uint CheckUseTagAccessFb(string tagAccessFbDataType)
        {
            // Supported types come from the product FB's szSupportTagType, split on '|'. If there
            // is no entry or no types are listed, the FB is unrestricted. Otherwise any listed
            // type must equal the POU's tag type, ignoring case: "T1|T2" with tag type "t2" gives
            // s_ok, and tag type "T3" gives e_unmatchTagType.
            List<string> startElement = GetTagAccessFbInfo(tagAccessFbDataType);
            // セレクタに指定がないか、mic属性パラメータにタイプ指定がないので
            if (startElement == null || startElement.Count == 0)
            {
                return s_ok;
            }

            string tagType = GetTagType();
            if (string.IsNullOrEmpty(tagType))
            {
                // エラーで返す
                return e_cannotUseTagAccessFb;
            }
            else
            {
                foreach (string tag in startElement)
                {
                    // Empty segments, as in "T1||T2", are skipped.
                    if (string.IsNullOrEmpty(tag))
                    {
                        continue;
                    }
                    if (tag.Equals(tagType, StringComparison.OrdinalIgnoreCase))
                    {
                        return s_ok;
                    }
                }
            }
            // 見つからなければエラーで返す
            return e_unmatchTagType;
        }

        /// <summary>
        /// Only a variable whose first dot segment is a known tag-reference label is checked; empty
        /// input, a body without a tag type, or any other variable passes. On a mismatch,
        /// availableName is set to the label for the body's tag type: tag type T2 with variable
        /// _T1.X gives e_unmatchTagType and _T2.
        /// </summary>
        public uint CheckUseTagDataRefStructure(string variable, out string availableName)
        {
            availableName = null;

            // 配置機能の引数がnullの場合はエラーとせず正常で返す
            if (string.IsNullOrEmpty(variable))
            {
                return s_ok;
            }

            // ユーザタグリストがまだ存在しなければそのまま抜ける
            string tagType = GetTagType();
            if (string.IsNullOrEmpty(tagType))
            {
                return s_ok;
            }

            // ラベルの場合のみなのでそのままラベル名からラベルデータを取得する
            string refTagType = GetTagRefStructLabelTagType(variable);
            if (string.IsNullOrEmpty(refTagType))
            {
                return s_ok;
            }

            // ユーザタグリストが存在していた場合はタグタイプ名が一致しているかどうか調べる
            if (!tagType.Equals(refTagType, StringComparison.OrdinalIgnoreCase))
            {
                // Reaching this line means GetTagRefStructLabelTagType found a label, so
                // m_tagRefStructList is non-null for this lookup.
                availableName = GetTagRefStructLabelName(tagType);
                return e_unmatchTagType;
            }
            return s_ok;
        }

        public bool IsTagDataRefStructure(string variable)
        {
            return !string.IsNullOrEmpty(GetTagRefStructLabelTagType(variable));
        }

        /// <summary>
        /// タグタイプを取得する
        /// </summary>
        /// <returns>string (string.Emptyで帰ってきたりするので注意)</returns>
        public string GetTagType()
        {
            // ラダーボディがファンクションブロックに属さない場合はnull
            if (m_fbPou == null)
            {
                // Null outside an FB POU; inside one, TagType may still be empty, so callers test
                // with IsNullOrEmpty.
                return null;
            }
            return m_fbPou.TagType;
        }

        private List<string> GetTagAccessFbInfo(string fbDataType)
        {
            ProcessPartsInfoData data = GetProcessPartsInfo(fbDataType);
            if (data == null || string.IsNullOrEmpty(data.szSupportTagType))
            {
                return null;
            }
            return new List<string>(data.szSupportTagType.Split('|'));
        }

        /// <summary>
        /// ラベルから対応タグタイプを取得
        /// </summary>
        /// <returns>タグタイプ、ラベル型にも関わらずラベル名に利当たらなかった場合はnull</returns>
        private string GetTagRefStructLabelTagType(string variable)
        {
            if (string.IsNullOrEmpty(variable) || m_tagRefStructList == null)
            {
                return null;
            }
            // Only the text before the first dot is compared, so _T1, _T1.X and _t1.X.Y all
            // resolve to tag type T1 when _T1 is in the list.
            string[] strData = variable.Split('.');

            TagDataRefStructureInfo info = m_tagRefStructList.Find(prm =>
            {
                return prm.LabelName.Equals(strData[0], StringComparison.OrdinalIgnoreCase);
            });
            if (info == null)
            {
                return null;
            }
            return info.TagType;
        }

        /// <summary>
        /// ラベル名を取得
        /// </summary>
        private string GetTagRefStructLabelName(string tagtype)
        {
            TagDataRefStructureInfo info = m_tagRefStructList.Find(prm =>
            {
                return prm.TagType.Equals(tagtype, StringComparison.OrdinalIgnoreCase);
            });
            if (info == null)
            {
                return null;
            }
            return info.LabelName;
        }

        /// <summary>
        /// 有効なタグタイプリストを生成する
        /// </summary>
        private void MakeTagRefStructList()
        {
            if (m_tagRefStructList != null && 0 < m_tagRefStructList.Count)
            {
                return;
            }

            if (m_iPartsSelectionController == null)
            {
                ServiceProvider sProvider = new ServiceProvider();
                sProvider.ProvideService(out m_iPartsSelectionController);
            }

            List<string> list = new List<string>();
            m_iPartsSelectionController.GetAllTagType(out list);
            // If no list comes back, m_tagRefStructList keeps its earlier value and the label
            // lookups return null.
            if (list == null)
            {
                return;
            }
            m_tagRefStructList = new List<TagDataRefStructureInfo>(list.Count);
            foreach (string item in list)
            {
                m_tagRefStructList.Add(new TagDataRefStructureInfo(item));
            }
        }

        /// <summary>
        /// セレクタ情報を取得する
        /// </summary>
        /// <param name="fbDataType">ファンクションブロックのタイプ名</param>
        private ProcessPartsInfoData GetProcessPartsInfo(string fbDataType)
        {
            if (string.IsNullOrEmpty(fbDataType))
            {
                // データ型名が指定されていない場合はnullを返す
                return null;
            }

            // The cache is read under the lock but the controller is queried outside it, so two
            // callers may fetch the same name at once. The store below uses the indexer rather
            // than Add, so the second write replaces the first instead of throwing.
            lock (s_processFbDicLock)
            {
                if (m_processFbDic.ContainsKey(fbDataType))
                {
                    // キャッシュから対象の製品FBの情報を参照して戻る
                    return m_processFbDic[fbDataType];
                }
            }

            if (m_iPartsSelectionController == null)
            {
                ServiceProvider sProvider = new ServiceProvider();
                sProvider.ProvideService(out m_iPartsSelectionController);
            }

            ProcessPartsInfoData item = new ProcessPartsInfoData();

            // 多言語対応のため、名前からデータを取得 ※従来はidから取得
            m_iPartsSelectionController.GetProcessPartsInfoByName(fbDataType, out item);
            // An item without a data name is cached as null, so later calls for that name return
            // null from the cache without asking the controller again.
            if (item == null || string.IsNullOrEmpty(item.szDataName))
            {
                item = null;
            }

            // 多重登録防止
            lock (s_processFbDicLock)
            {
                // 取得した情報をキャッシュした後で戻る
                m_processFbDic[fbDataType] = item;
            }

            return item;
        }

        /// <summary>
        /// 対象のプログラムファイルを探す
        /// </summary>
        private void FindProgramFile()
        {
            // The walk stops at the nearest program file, FB POU or function POU, because the type
            // leaves OTHER and the loop returns. A function POU sets neither m_programFile nor
            // m_fbPou. Any exception is swallowed, and the fields keep the values set so far.
            try
            {
                // 初期化
                m_programFileType = ProgramFileType.OTHER;
                m_programFile = null;
                m_fbPou = null;

                if (m_body == null)
                {
                    return;
                }

                // 親差かしてよっていけば対象ファイルが見つかり、タイプがFunPouかFbPouの場合のためのデータ 
                for (IElement element = m_body.Parent; element != null; element = element.Parent)
                {
                    if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ProgramFile == element.Type)
                    {
                        // ProgramFile用編集
                        m_programFileType = ProgramFileType.PROGRAM;
                        m_programFile = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProgramFile)element;
                    }
                    else if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou == element.Type)
                    {
                        // FbPOU 用編集
                        m_programFileType = ProgramFileType.FBPOU;
                        m_fbPou = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPou)element;
                    }
                    else if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FunPou == element.Type)
                    {
                        // FunPOU 用編集
                        m_programFileType = ProgramFileType.FUNPOU;
                    }
                    if (ProgramFileType.OTHER != m_programFileType)
                    {
                        return;
                    }
                }
            }
            catch (System.Exception)
            {
                // 何も行なわない
            }
        }
    }
}
