namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting
{
    /// <summary>
    /// プロパティのグリッド ビュー-行 モデル
    /// </summary>
    public class TagFbGridRowPropertyModel
    {

        /// <summary>ctor</summary>
        public TagFbGridRowPropertyModel()
        {
        }

    }
}
