/*
 * Builds an autocomplete table of FBD extended instructions that is independent of the element
 * being edited. Initialize ignores both arguments and builds the table once; later calls return
 * early until InvalidateData nulls the table. The list has a single candidate, "STB", with a
 * localized comment from the ResourceAdapter string table. That candidate is added only when the
 * project's PC series is not M2G; otherwise the table stays empty. The series is checked only
 * while building, so the rows reflect the series at build time until the table is invalidated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    /// <summary>
    /// FBDの拡張命令用のラベルデータクラス
    /// </summary>
    internal class FbdExtendedInstructionData : InstructionLabelData
    {
        #region Structs

        /// <summary>
        /// FBDの拡張命令情報構造体
        /// </summary>
        private struct FBD_EXTENDED_INSTRUCTION_DATA
        {
            public string instructionName;
            public string comment;

            public FBD_EXTENDED_INSTRUCTION_DATA(string InstructionName, string Comment)
            {
                this.instructionName = InstructionName;
                this.comment = Comment;
            }
        }

        #endregion

        #region Variables

        /// <summary>
        /// Holds one icon, and every row uses index 0.
        /// </summary>
        private static List<System.Drawing.Icon> m_icons; //!< アイコンの格納領域
        private bool m_bDisposed; //!< メモリ開放済みかどうか

        #endregion

        #region Constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal FbdExtendedInstructionData()
        {
            // Only the first instance loads the icon; later instances reuse the static list.
            if (m_icons == null)
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                String sPath = this.GetType().Namespace + "._Image.";

                m_icons = new List<System.Drawing.Icon>();
                m_icons.Add(new System.Drawing.Icon(assembly.GetManifestResourceStream(sPath + "PrgAcOrder.ico")));
            }
        }

        /// <summary>
        /// Dispose処理
        /// </summary>
        /// <param name="disposing">TRUE:Dispose処理実施</param>
        protected override void Dispose(bool disposing)
        {
            if (!m_bDisposed)
            {
                m_bDisposed = true;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Override Operation

        /// <summary>
        /// データテーブルの初期化
        /// 引数：サブタイプはudbに合わせて使うのでubd名を指定
        /// </summary>
        /// <param name="subType">Sub Type</param>
        /// <param name="initData">Element Id of IST file</param>
        public override void Initialize(Object subType, Object initData)
        {
            // Both arguments are unused, so an existing table is reused no matter which element
            // asks.
            if (m_dataTable != null)
            {
                return;
            }
            m_dataTable = CreateDataTable();
            List<FBD_EXTENDED_INSTRUCTION_DATA> fbdExtInstructionDataList
                = new List<FBD_EXTENDED_INSTRUCTION_DATA>();

            // The helper appends to the caller's list in place; an empty list yields an empty
            // table.
            GetFbdExtendedInstructionData(ref fbdExtInstructionDataList);
            foreach (FBD_EXTENDED_INSTRUCTION_DATA fbdExtInstructionData in fbdExtInstructionDataList)
            {
                DataRow data = m_dataTable.NewRow();
                // All rows share one icon and show InstructionDataType as their type, since these
                // entries carry no return type.
                data[0] = m_icons[0];
                data[1] = fbdExtInstructionData.instructionName;
                data[2] = InstructionDataType;
                data[3] = fbdExtInstructionData.comment;
                m_dataTable.Rows.Add(data);
            }
            // The rows already hold copies of the string references, so emptying the local list
            // does not affect the table.
            fbdExtInstructionDataList.Clear();
        }

        /// <summary>
        /// 「着目シンボル表示」で使用するデータクリア
        /// 引数　　：無し
        /// 戻り値　：無し
        /// 例外　　：無し
        /// 機能説明：「着目シンボル表示」で使用するデータクリア。未使用でもOKな実装
        /// </summary>
        public override void InvalidateData()
        {
            //Clear data
            if (m_dataTable != null)
            {
                m_dataTable.Clear();
                m_dataTable = null;   // データを再構築させる
            }
        }



        #endregion

        #region Private operation

        /// <summary>
        /// FBD拡張命令のデータを取得する
        /// 引数　　：fbdExtendedInstructionDataList
        /// 戻り値　：fbdExtInstructionDataList
        /// 例外　　：無し
        /// 機能説明：FBD拡張命令のデータを取得する
        /// </summary>
        /// <param name="fbdExtendedInstructionDataList">FBD拡張命令のデータリスト</param>
        private void GetFbdExtendedInstructionData(ref List<FBD_EXTENDED_INSTRUCTION_DATA> fbdExtendedInstructionDataList)
        {
            ResourceAdapter stringTable = Singleton<ResourceAdapter>.Instance;
            // The project is looked up on every call, with a new EntityProvider each time.
            if (!this.IsM2GProject())
            {
                // The candidate name is fixed, and its comment text comes from the string table
                // for the current language.
                fbdExtendedInstructionDataList.Add(new FBD_EXTENDED_INSTRUCTION_DATA("STB", stringTable.GetString(GXW3StringID.STRING_ID_10302)));
            }
        }

        /// <summary>
        /// M2Gかどうか
        /// </summary>
        /// <returns>M2GならTrue</returns>
        private bool IsM2GProject()
        {
            bool retBool = false;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // Without a root named "Project", the method returns false, so the STB entry is
                // offered.
                IRoot root = entityProvider.FindRoot("Project");
                if (null != root)
                {
                    // A null array is treated as not M2G, but a non-null array must contain at
                    // least one element, or elements[0] throws.
                    IElement[] elements = root.FindDescendants(Project.Types.Project);
                    if (null != elements)
                    {
                        // Only the first project element decides the series.
                        Project.IProject projInfo = (Project.IProject)elements[0];
                        if (Project.PcSeries.M2GSeries == projInfo.PCSeries)
                        {
                            retBool = true;
                        }
                    }
                }
            }
            return retBool;
        }
        #endregion
    }
}
