/*
 * Holds ladder body display settings: scale, label display type, POU type and the grid model. The
 * Scale setter clamps the value into the range 10 to 200, both ends included. It then asks the
 * grid model to refresh its font on every assignment, even when the value is unchanged.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model
{
    /// <summary>
    /// [クラス説明]
    /// ラダーボディのデータ設定クラス
    /// 
    /// [リリース番号]
    /// 0.1
    /// </summary>
    internal class LDEditorLDBodyData
    {
        // 倍率
        private int m_scale;

        // 倍率の上限
        private readonly int SCALE_MAX = 200;

        // 倍率の下限
        private readonly int SCALE_MIN = 10;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="editorGridModel"></param>
        internal LDEditorLDBodyData(LDEditorGridModel editorGridModel)
        {
            // Scale is set before EditorGridModel is assigned, so the null check in the setter
            // skips SetFont during construction.
            this.Scale = 100;
            this.LabelDisplay = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DEV_LBL_DISP_TYPE.DEVNAME_COMMENT;
            this.PouType = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.PrgPou;
            this.EditorGridModel = editorGridModel;
        }

        /// <summary>
        /// POUタイプの取得表示
        /// </summary>
        internal uint PouType { get; set; }

        /// <summary>
        /// ラベル位置の取得表示
        /// </summary>
        internal Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DEV_LBL_DISP_TYPE LabelDisplay { get; set; }

        /// <summary>
        /// 拡大・縮小率の取得表示
        /// </summary>
        internal int Scale
        {
            get
            {
                return m_scale;
            }
            // Examples: 5 is stored as 10, 250 as 200, and 150 as 150.
            set
            {
                // 倍率を上限・下限の範囲内に収める
                if (SCALE_MIN >= value)
                {
                    m_scale = SCALE_MIN;
                }
                else if (SCALE_MAX <= value)
                {
                    m_scale = SCALE_MAX;
                }
                else
                {
                    m_scale = value;
                }

                // SetFont runs after m_scale is updated, so the grid model sees the clamped value.
                if (null != EditorGridModel)
                {
                    EditorGridModel.SetFont();
                }
            }
        }

        /// <summary>
        /// グリッドモデル
        /// </summary>
        private LDEditorGridModel EditorGridModel { get; set; }
    }
}
