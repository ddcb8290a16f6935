namespace Mileria.GXW3.Controller.SymbolPos.Managed.St
{
    /// <summary>
    /// ST関連の検索・置換処理クラス
    /// </summary>
    public class IstSearchEngine : StSearchEngine
    {
    }
}
