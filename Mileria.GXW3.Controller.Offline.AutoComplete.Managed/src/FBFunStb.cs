using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.Controller.SymbolPos.Managed;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    /// <summary>
    /// Provide "FB FUN STB" data
    /// </summary>
    class FBFunStb : InstructionLabelData
    {
        /// <summary>
        ///  Data type of instruction
        /// </summary>
        private const string InstructionDataType = "VOID";

        /// <summary>
        ///  Destruct flg
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        ///  icon file
        /// </summary>
        private static List<Icon> m_icons;

        /// <summary>
        /// FB/FUN/STB
        /// </summary>
        private struct ST_FBFUNSTB
        {
            public string szInstructionName;
            public string szTitle;
        }

        /// <summary>
        ///  store Element ID of dataset
        /// </summary>
        private ulong ElementId;

        /// <summary>
        ///  Initialize local label data table
        /// </summary>
        internal FBFunStb()
        {
            // The single icon is loaded once and shared by all instances.
            if (m_icons == null)
            {
                Assembly assemb = Assembly.GetExecutingAssembly();
                string namespc = GetType().Namespace + "._Image.";

                m_icons = new List<Icon>();
                m_icons.Add(new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcOrder.ico")));
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (!m_bDisposed)
            {
                // Note disposing has been done.
                m_bDisposed = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///  Initialize "FB FUN STB" data
        /// </summary>
        /// <param name="subType">subType</param>
        /// <param name="initData">initData</param>
        public override void Initialize(object subType, object initData)
        {
            // initData must be a boxed ulong element id.
            ulong eleId = (ulong)initData;

            // The list is kept as is when asked again for the same element, avoiding a rebuild.
            if (m_dataTable != null && eleId == ElementId)
            {
                return;
            }
            ResourceAdapter resource = Singleton<ResourceAdapter>.Instance;
            m_dataTable = CreateDataTable();
            ST_FBFUNSTB fb, fun, stb;//FB、ファンクション、STBについてのセットを作る

            fb.szInstructionName = "FB";
            fb.szTitle = resource.GetString(GXW3StringID.DN_AUTOCOMPLETE_IMAGE_FB);//ファンクションブロック

            fun.szInstructionName = "FUN";
            fun.szTitle = resource.GetString(GXW3StringID.DN_AUTOCOMPLETE_IMAGE_FUN);//ファンクション

            stb.szInstructionName = "STB";
            stb.szTitle = resource.GetString(GXW3StringID.DN_AUTOCOMPLETE_IMAGE_STB);//ストラクチャテキスト

            List<ST_FBFUNSTB> list = new List<ST_FBFUNSTB>();
            list.Add(fb);
            list.Add(fun);
            list.Add(stb);

            // To consider SFC Edit Assist Display Mode
            ElementId = eleId;

            // The zoom mode trims the list: the minimal mode drops STB, the minimum mode leaves it
            // empty.
            bool isSfcZoomMinimal = false;
            bool isSfcZoomMinimum = false;
            GetSfcZoomMode(eleId, out isSfcZoomMinimal, out isSfcZoomMinimum);

            if (isSfcZoomMinimal)
            {
                // Remove finds the entry by value equality of the struct fields.
                list.Remove(stb);
            }
            else if (isSfcZoomMinimum)
            {
                list.Clear();
            }

            foreach (ST_FBFUNSTB data in list)
            {
                // [Dataの作成]
                DataRow dr = m_dataTable.NewRow();
                dr[0] = m_icons[0];
                dr[1] = data.szInstructionName;
                // Same value as InstructionDataType.
                dr[2] = "VOID";
                dr[3] = data.szTitle;

                m_dataTable.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Invalidate "FB FUN STB"
        /// </summary>
        public override void InvalidateData()
        {
            // Setting the table to null also makes the next Initialize rebuild even for the same
            // element.
            if (m_dataTable != null)
            {
                m_dataTable.Clear();
                m_dataTable = null;
            }
        }

    }
}
