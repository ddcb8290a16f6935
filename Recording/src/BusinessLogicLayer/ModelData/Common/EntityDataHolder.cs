/*
 * Holds one lazily created shared instance with the entity data fetched through an
 * IEntityCallback, plus optional extra lists chosen by flags. Load first stores the callback and
 * entity data, then fetches the flagged extras, which depend on both. FileList is asked of the
 * callback on every read. Dispose clears the held data, but the instance itself stays in place.
 */
namespace Recording.BusinessLogicLayer.ModelData.Common
{
  using System;
  using System.Collections.Generic;
  using Recording.CallbackIF;
  using Recording.InterfaceData;
  using Recording.Utility.Checker;

  public class EntityDataHolder : IDisposable
  {

    /// <summary>
    /// Bit flags so callers can combine extras; None selects nothing, and each set bit triggers one
    /// loader in LoadAdditionalData.
    /// </summary>
    [Flags]
    public enum AdditionalLoadTarget
    {
      None = 0x0,

      CollectTargetInfoList = 0x1,        //収録対象情報

      UnitMonitorItemInfoList = 0x2,      //ユニット監視項目情報

    }

    /// <summary>
    /// Both flags combined, so one call loads every extra.
    /// </summary>
    public const AdditionalLoadTarget AllTargetAdditionalLoad = AdditionalLoadTarget.CollectTargetInfoList
                                                                  | AdditionalLoadTarget.UnitMonitorItemInfoList;

    private static EntityDataHolder instance;
    public static EntityDataHolder Instance
    {
      get
      {
        if (instance == null)
        {
          instance = new EntityDataHolder();
        }
        return instance;
      }
    }

    public EntityData EntityData { get; private set; }

    public CollectTargetInfoList CollectTargetInfoList { get; private set; }

    public UnitMonitorItemInfoList UnitMonitorItemInfoList { get; private set; }

    public FileList FileList
    {
      get
      {
        // Nothing is cached: the callback is queried on each read, and the result stays null until
        // LoadEntityData has stored a callback.
        FileList ret = null;
        this.entityCallback?.GetFileList(out ret);
        return ret;
      }
    }

    private IEntityCallback entityCallback;

    /// <summary>
    /// Cultures accepted as loaded; LoadEntityData replaces any other value with en-US.
    /// </summary>
    private readonly List<string> GetCultureList = new List<string>() { "ja-JP", "en-US", "zh-CN" };

    private EntityDataHolder()
    {
    }

    #region Load

    /// <summary>
    /// データを読み込む
    /// </summary>
    /// <param name="entityCallback"></param>
    /// <param name="additionalLoadTarget"></param>
    public void Load(IEntityCallback entityCallback, AdditionalLoadTarget additionalLoadTarget = AdditionalLoadTarget.None)
    {
      // Order matters, because the extras read the EntityData and the callback that LoadEntityData
      // sets.
      LoadEntityData(entityCallback);
      LoadAdditionalData(additionalLoadTarget);
    }

    /// <summary>
    /// 初期データの読み込み
    /// </summary>
    /// <param name="entityCallback"></param>
    public void LoadEntityData(IEntityCallback entityCallback)
    {
      ArgumentChecker.IsNull(entityCallback);
      this.entityCallback = entityCallback;

      EntityData ed;
      entityCallback.GetEntityData(out ed);

      // The held object is the one adjusted below, so the culture fallback shows through
      // EntityData; for example, fr-FR or a null culture becomes en-US.
      EntityData = ed;

      if (!(GetCultureList.Contains(ed.Culture)))
      {
        ed.Culture = "en-US";
      }
    }

    /// <summary>
    /// 付加情報データの読み込み
    /// </summary>
    /// <param name="additionalLoadTarget"></param>
    public void LoadAdditionalData(AdditionalLoadTarget additionalLoadTarget)
    {
      // Precondition: LoadEntityData must have run first, otherwise the collect-target loader
      // dereferences a null callback and a null EntityData.
      if (additionalLoadTarget.HasFlag(AdditionalLoadTarget.CollectTargetInfoList))
      {
        LoadCollectTargetInfoList();
      }
      if (additionalLoadTarget.HasFlag(AdditionalLoadTarget.UnitMonitorItemInfoList))
      {
        LoadUnitMonitorItemInfoList();
      }
    }

    #endregion

    #region Unload

    private void UnloadEntityData()
    {
      EntityData = null;
    }

    #endregion

    #region Load 付加情報

    private void LoadCollectTargetInfoList()
    {
      CollectTargetInfoList targetInfo;
      this.entityCallback.GetCollectTargetInfo(
        this.EntityData.GetTargetPrograms(),
        this.EntityData.GetTargetUnitsBySlotNumber(),
        out targetInfo);
      this.CollectTargetInfoList = targetInfo;
    }

    private void LoadUnitMonitorItemInfoList()
    {
      // Built locally without querying the callback, unlike the collect-target list.
      UnitMonitorItemInfoList = new UnitMonitorItemInfoList();
    }

    #endregion

    #region Unload 付加情報

    private void UnLoadCollectTargetInfoList()
    {
      CollectTargetInfoList = null;
    }

    private void UnLoadUnitMonitorItemInfoList()
    {
      UnitMonitorItemInfoList = null;
    }

    #endregion

    #region IDisposable メンバー

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {

        // Only the data is cleared; the callback and the shared instance remain, so Instance still
        // returns this object with null properties until Load runs again.
        UnloadEntityData();
        UnLoadCollectTargetInfoList();
        UnLoadUnitMonitorItemInfoList();
      }
    }
    #endregion
  }
}
