namespace Mileria.SOLNORIA.Common
{
  /// <summary>
  /// SOLNORIAConfigurationSetting情報管理を担うクラスのスーパークラスです。
  /// </summary>
  public abstract class SOLNORIAConfigurationSettingDataCtrl : IMNCDirtyRelay
  {
    /// <summary>
    /// 自身の編集状態を取得・設定します。
    /// </summary>
    public bool bIsDirty
    {
      get { return m_bIsDirty; }
      set { m_bIsDirty = value; }
    }
    private bool m_bIsDirty;

    /// <summary>
    /// IMNCDirtyRelay.Parent を参照します。
    /// </summary>
    public IMNCDirtyRelay cParent
    {
      // This class is the root of the dirty relay chain, so it has no parent.
      get { return null; }
    }

    /// <summary>
    /// 初期化メソッド
    /// </summary>
    protected SOLNORIAConfigurationSettingDataCtrl()
    {
    }

    /// <summary>
    /// 終了メソッド
    /// </summary>
    public void Terminate()
    {
      // Terminate only passes the call on, so all protocol-specific cleanup lives in derived
      // classes.
      TerminateForProtocol();
    }

    /// <summary>
    /// プロトコル固有処理の終了メソッド。派生クラスでオーバーライドします。
    /// </summary>
    protected abstract void TerminateForProtocol();

  }
}
