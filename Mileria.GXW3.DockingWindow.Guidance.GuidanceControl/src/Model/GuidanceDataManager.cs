/*
 * Builds and holds the guidance data in memory: the list of guide items read from the guidance
 * files in the application's Recipe\GuidanceFXV folder, and the flow of one selected item.
 * LoadGuideItemDataCollection picks model keys for the given pattern, checking the project's slot
 * 0 unit name when the pattern is 1. It then reads every file in that folder and keeps the items
 * whose contents match a key. LoadGuideFlowData must come after it, because it finds the chosen
 * item's file path and entry names in that list. Both loaders null their target first and turn any
 * exception into false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
    /// <summary>
    /// GuidanceDataの管理クラス
    /// </summary>
    public class GuidanceDataManager
    {
        // ガイダンス項目リストのメモリ内データ
        private GuideItemDataCollection m_guideItemDataCollection;
        // ガイダンスファイルのメモリ内データ
        private GuideFlowData m_guideFlowData;

        /// <summary>
        /// GuidanceDataManagerのコンストラクタ
        /// </summary>
        /// <returns></returns>
        public GuidanceDataManager()
        {
        }

        private enum ReturnCode
        { 
            Succeed,
            Fail
        } 

        /// <summary>
        /// ガイダンス項目リスト用のメモリ内データを作成する関数
        /// </summary>
        /// <returns></returns>  
        internal bool LoadGuideItemDataCollection(int iRetPattern)
        {
            bool ret = true;
            // The old list is dropped before loading, so a failed load leaves null rather than
            // stale items.
            m_guideItemDataCollection = null;

            List<string> ModelInfoList = new List<string>();
            // Pattern 1 chooses between the CPU_C and CPU keys based on the project's CPU unit.
            // Every other pattern, including 2, uses CPU. LocalLoadGuideItemDataCollection tries
            // the keys in list order.
            if (iRetPattern == 1)
            {
                if (CheckFX5UCCPUType())
                {
                    ModelInfoList.Add("CPU_C");
                }
                else
                {
                    ModelInfoList.Add("CPU");
                }
            }
            else
            {
                ModelInfoList.Add("CPU");
            }

            // Any exception while reading files or project data ends here and becomes a false
            // result. This includes a duplicate UniqueID rejected by the collection.
            try
            {
                m_guideItemDataCollection = LocalLoadGuideItemDataCollection(iRetPattern, ModelInfoList);
            }
            catch
            {
                m_guideItemDataCollection = null;
            }

            // Null here comes only from an exception, because LocalLoadGuideItemDataCollection
            // returns an empty collection rather than null when there is nothing to load.
            if (m_guideItemDataCollection == null)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// ガイダンスファイルのデータを作成する関数
        /// </summary>
        /// <returns></returns>  
        internal bool LoadGuideFlowData(UInt64 guideID)
        {
            bool ret = true;
            // The previous flow is dropped first, so after a failed load GetGuideFlowData returns
            // null.
            m_guideFlowData = null;

            try
            {
                // ガイダンスヘッダ情報をセットする
                m_guideFlowData = LocalLoadGuideFlowData(guideID);
            }
            catch
            {
                m_guideFlowData = null;
            }

            if (m_guideFlowData == null)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// ガイダンス項目リスト用のメモリ内データを作成する関数
        /// </summary>
        /// <returns></returns> 
        internal Dictionary<UInt64, IGuideItemData> GetGuideItemDataDict()
        {
            try
            {
                // A null collection throws here and the catch returns null, which the controller
                // passes to the view unchanged.
                return m_guideItemDataCollection.GetGuideItemDataDict();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// ガイダンス項目リストのメモリ内データをクリアする関数
        /// </summary>
        internal void ClearGuideItemDataCollection()
        {
            m_guideItemDataCollection = null;
        }

        /// <summary>
        /// ガイダンスファイルのメモリ内データをクリアする関数
        /// </summary>
        internal void ClearGuideFlowData()
        {
            m_guideFlowData = null;
        }

        /// <summary>
        /// ガイダンスファイルのメモリ内データを取得する関数
        /// </summary>
        /// <returns></returns> 
        internal IGuideFlowData GetGuideFlowData()
        {
            // Returns the loaded flow object itself. It is null before a successful
            // LoadGuideFlowData and after ClearGuideFlowData.
            return m_guideFlowData;
        }

        /// <summary>
        /// Returns true only when the project's I/O assignment has a unit in slot 0 whose name
        /// contains the substring tested below. A missing folder element, a missing parameter, a
        /// read error or a missing slot gives false.
        /// </summary>
        private bool CheckFX5UCCPUType()
        {
            bool retVal = false;
            
            // Entityサーバからプロジェクトパラメータを取得して，パラメータ登録機種を取得する
            // GuidanceControlコントロールではエンティティサーバーアクセスを隠しているが，
            // 現状はこの方法しかないと思う＾＾；
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // パラメータシステムフォルダを取得する
                IElement ParameterSystemFolderElement = entityProvider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterSystemFolder);
                if (ParameterSystemFolderElement == null)
                {
                    return retVal;
                }

                // Parameter I/O割付情報を取り出す
                IParameterInfo IoParameterInfo = ParameterSystemFolderElement.FindChild("ParameterIoAssignment") as IParameterInfo;
                if (IoParameterInfo == null)
                {
                    return retVal;
                }
                
                CGCParam_IntermediateParam_SlotInfoList SlotInfoList = new CGCParam_IntermediateParam_SlotInfoList();                
                uint uRetVal = 0;
                // The numeric ID is passed through as is. Any nonzero return is treated as a
                // failed read and gives false.
                uRetVal = IoParameterInfo.GetParameterData(11301u, SlotInfoList);
                if (uRetVal != 0)
                {
                    return retVal;
                }

                string cpuModelName = null;
                uint nSize = 0;
                SlotInfoList.GetSlotInfoListSize(ref nSize);
                // Slots are scanned in list order, and only the first slot numbered 0 is used.
                for (uint iLoop = 0; iLoop < nSize; ++iLoop)
                {
                    // 情報を取得
                    ST_PARAM_SLOTINFO SlotInfo = new ST_PARAM_SLOTINFO();
                    SlotInfoList.GetSlotInfoAt(ref SlotInfo, iLoop);
                    // A null entry ends the whole check with false, even if slot 0 would come
                    // later.
                    if (SlotInfo == null)
                    {
                        return retVal;
                    }
                    
                    // スロット番号が0 == CPUユニットの場合のみ処理する
                    if (SlotInfo.dwSlotNo == 0)
                    {
                        // 目的の情報はこのなかにある
                        cpuModelName = SlotInfo.szUnitName;
                        break;
                    }
                }

                // 存在しなければ標準CPU
                if (string.IsNullOrEmpty(cpuModelName))
                {
                    return retVal;
                }

                // 存在すればFXUCのやつだ
                if (cpuModelName.Contains("FX5UC"))
                {
                    // This is a case-sensitive substring test, so any unit name containing these
                    // characters counts.
                    retVal = true;
                    return retVal;
                }
                
            }
            return retVal;
        }

        /// <summary>
        /// ガイダンス項目リスト用のメモリ内データを作成する関数
        /// </summary>
        /// <returns></returns>     
        private GuideItemDataCollection LocalLoadGuideItemDataCollection(int pattern, List<string> modelList)
        {
            // とりあえず英語対応
            string culture="en-US";
            // The culture stays en-US unless the user culture element exists. In that case its
            // name is applied to every item loaded below.
            using(EntityProvider entityProvider = new EntityProvider())
            {
                // プロジェクトのカルチャー情報を取得する
                ICultureInfo mCultureInfoElement =
                    entityProvider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.User.Types.CultureInfo, "User") as ICultureInfo;

                if (mCultureInfoElement != null)
                {
                    culture = mCultureInfoElement.GetCultureName();
                }
            }

            // ガイダンス項目用のメモリ内データ
            GuideItemDataCollection coll = new GuideItemDataCollection();

            // ガイダンス項目一覧表が表す全ガイダンスファイルの情報を取得するため
            // ディレクトリにある全ガイダンスファイルの情報を以下のフォーマットで
            // メモリ上に格納する

            // 一覧表：ガイダンス項目データ(GuideItemData)
            // ガイド別ガイダンスファイル：言語データ(GuideLangData)
            //                            ガイダンスフローデータ(GuideFlowData)
            // ガイダンス項目 - ファイルリスト : Dictionary<List<GuideItemDataStr.ガイダンスデータ>>

            // GIDPファイルの置かれた場所
            DirectoryInfo dir = new DirectoryInfo(Application.StartupPath + "\\Recipe\\GuidanceFXV");
            // A missing folder is not an error: the empty collection is returned and the caller
            // reports success with an empty list.
            if (dir.Exists == false)
            {
                return coll;
            }

            // ファイルの取得と
            // メモリへ取り込む作業&チェック
            FileInfo[] files = dir.GetFiles();
            // Every file in the folder is tried in the order GetFiles returns them. A file is
            // skipped without stopping the scan if it does not open as a guidance file, has an
            // unsupported version, lacks an ItemData entry or fails to parse.
            foreach (FileInfo info in files)
            {
                // ******************************
                // ガイダンス項目リストの作成
                // ******************************
                GuideItemData data = null;
                try
                {
                    // GIFDファイルの展開の修正
                    GuideItemFlowDataFile giFile = new GuideItemFlowDataFile();
                    if (giFile.Open(info.FullName) != true) { continue; } // GIFDファイルでない

                    if (giFile.RequiredMajorVersion != 1) { continue; } // 現状必要なMajorVersionが１以外はチェック対象外

                    if (giFile.RequiredMinorVersion > 0) { continue; } // 現状必要なMinorVersionが０以外はチェック対象外

                    // FileList取得処理
                    if (giFile.FileList.Contains("ItemData"))
                    {
                        // The ItemData entry is read whole into memory and deserialized as a
                        // GuideItemData.
                        using (MemoryStream mstream = new MemoryStream(giFile.LoadFile("ItemData")))
                        {
                            XmlSerializer serializer = new XmlSerializer(typeof(GuideItemData));

                            data = (GuideItemData)serializer.Deserialize(mstream);
                        }
                    }
                    else { continue; } // ファイル内に書いてあるパスがない

                }
                catch
                {
                    continue;
                }


                // 言語情報をセットする
                data.Lang = culture;
                // Lang is set here, after deserialization, so its setter can push the culture into
                // the title and description entries. Pattern decides which contents, title and
                // description entries apply.
                data.Pattern = pattern;

                // 機能
                // 手順
                // 詳細
                // 各メモリ内データにコンテンツファイルのデータをセットする
                GuideContentsData contentsData = data.GuideContentsData;
                // Null means no contents entry matched the pattern, and such an item is left out
                // of the list.
                if (contentsData != null)
                {
                    GuideContents supportedContents = null;

                    // Keys are tried in order and the first with supported contents wins. For
                    // pattern 1 in a CPU_C project only CPU_C is tried, so an item offering only
                    // CPU contents is dropped.
                    for(int i = 0; i < modelList.Count; ++i)
                    {
                        supportedContents = contentsData.GetSupportedContents(modelList[i]);
                        if (supportedContents != null)
                        {
                            break;
                        }
                    }

                    if (supportedContents != null)
                    {
                        // This Add sits outside the per-file try. A second file with the same
                        // UniqueID therefore throws out of the whole load, and
                        // LoadGuideItemDataCollection returns false.
                        coll.AddGuideItemDataStr(data.UniqueID, data, info.FullName, supportedContents);
                    }
                }
            }

            return coll;
        }

        /// <summary>
        /// ガイダンスファイルのメモリ内データを作成する関数
        /// </summary>
        /// <returns></returns>         
        private GuideFlowData LocalLoadGuideFlowData(UInt64 gID)
        {
            // ガイダンスファイルをメモリ上に格納する
            // ガイド別ガイダンスファイル：言語データ(GuideLangData)
            //                            ガイダンスフローデータ(GuideFlowData)

            // ガイダンス項目リストから対象とする項目の情報を参照し
            // ガイダンスファイルを読み込む
            GuideItemDataCollection.GuideItemDataStr gids = m_guideItemDataCollection.GetGuideItemDataStr(gID);
            // An ID that is not in the list gives null, and so false.
            if (gids == null)
            {
                return null;
            }

            try
            {
                GuideItemFlowDataFile giFile = new GuideItemFlowDataFile();
                // The file is reopened by the path stored when the list was built. If it can no
                // longer be opened, the result is null.
                if (giFile.Open(gids.GIFDFilePath) != true) { return null; }

                // 言語データ
                GuideLangData langData;
                // Entry names come from the contents chosen for the model, so different models can
                // read different language and flow entries from one file.
                if (giFile.FileList.Contains(gids.ContentsData.LangData))
                {
                    using (MemoryStream mstream = new MemoryStream(giFile.LoadFile(gids.ContentsData.LangData)))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(GuideLangData));
                        langData = (GuideLangData)serializer.Deserialize(mstream);
                    }
                }
                else return null;

                // 言語設定をセットする
                langData.LangSetting = gids.ItemData.Lang;

                // フローデータ
                GuideFlowData flowData;
                if (giFile.FileList.Contains(gids.ContentsData.FlowData))
                {
                    using (MemoryStream mstream = new MemoryStream(giFile.LoadFile(gids.ContentsData.FlowData)))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(GuideFlowData));
                        flowData = (GuideFlowData)serializer.Deserialize(mstream);
                    }
                }
                else return null;

                // Language data is attached only after both entries are read. It is passed down to
                // every group, procedure and detail so their Sentence properties can resolve
                // string IDs.
                flowData.SetLangData(langData);

                // 手順タイトル
                flowData.functionTitle = gids.ItemData.IDescriptionData.DescriptionTitle;

                // A flow is returned only after both entries are read, the language data is
                // attached and the title is taken from the item's description entry.
                return flowData;

            }
            catch
            {
                return null;
            }
        }
    }
}
