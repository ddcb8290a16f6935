using System.Collections.ObjectModel;
namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// SettingGridAccessModel用のリストクラスです。
    /// </summary>
    public class SettingGridAccessModelList : Collection<SettingGridAccessModel>
    {
      #region Public Property

      /// <summary>
      /// 開始行プロパティにアクセスします。
      /// </summary>
      public int TopRow { get; set; }

      /// <summary>
      /// 終了行プロパティにアクセスします。
      /// </summary>
      public int BottomRow { get; set; }

      /// <summary>
      /// 開始列プロパティにアクセスします。
      /// </summary>
      public int LeftCol { get; set; }

      /// <summary>
      /// 終了列プロパティにアクセスします。
      /// </summary>
      public int RightCol { get; set; }
      #endregion
    }
}
