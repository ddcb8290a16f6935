/*
 * Holds one SavePathSetting for the main panel. The settingNo constructor creates it,
 * RestoreDefault delegates to it, and ChangeSavePathSetting swaps the reference. The parameterless
 * constructor leaves it null, so it must be set before RestoreDefault is called.
 */
using Recording.BusinessLogicLayer.ModelData.Setting.SavePath;
namespace Recording.BusinessLogicLayer.ModelData.Setting.MainPanel
{
 /// <summary>
 /// 記録出力先フォルダパスをコントロールするクラス
 /// </summary>
 internal class FileSavePathSetting
 {
 public SavePathSetting SavePathSetting { get; set; }
 public FileSavePathSetting()
 {
 }
 public FileSavePathSetting(int settingNo)
 {
 this.SavePathSetting = new SavePathSetting(settingNo);
 }
 public void RestoreDefault()
 {
 this.SavePathSetting.RestoreDefault();
 }
 /// <summary>
 /// 記録出力先フォルダパスの設定を入れ替える
 /// </summary>
 /// <param name="savePathSetting">入れ替える記録出力先フォルダパスの設定</param>
 public void ChangeSavePathSetting(SavePathSetting savePathSetting)
 {
 this.SavePathSetting = savePathSetting;
 }
 }
}
