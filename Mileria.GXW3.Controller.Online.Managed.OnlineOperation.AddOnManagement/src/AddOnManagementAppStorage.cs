/*
 * Keeps the add-on catalogue for the environment and for each project root, and turns it into
 * motion-control libraries, parts and data-structure relations. InitializeEnvironmentAddon stores
 * a checked pair of info and extension models and drops the library cache; InitializeMcLibraries
 * then rebuilds _mcLibraries from the work folder and the environment models, and flattens them
 * into _mcParts and _mcStructs, which InitializeAvailableMcReferenced, GetAvailableMcLibraries and
 * GetParentLibrary read. Project state is keyed by root name in ProjectAddons, and an add-on
 * counts as disabled when its Path is "disabled/". CreateProjectAddonSnapshot must run before
 * GetValidatedMcLibrary, which compares current paths against that snapshot. Most public methods
 * catch exceptions and report failure as false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
  using Mileria.GXW3.Entity.Managed.Base.User;
  using Mileria.GXW3.Entity.Managed;
  using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

  internal class AddOnManagementAppStorage : IAddOnManagementAppStorage, IModule, IService, IVersionable
  {
    public Version InstanceVersion
    {
      get { return _instVersion; }
    }

    public Version MinAppVersion
    {
      get { return _minAppVersion; }
    }

    public Version MaxAppVersion
    {
      get { return _maxAppVersion; }
    }

    public ApkInfoJsonModel EnvironmentAddonInfo
    {
      get { return _envAddonInfo; }
    }

    public ApkExtensionJsonModel EnvironmentAddonExtension
    {
      get { return _envAddonExt; }
    }

    /// <summary>
    /// Returns the live dictionary itself, keyed by project root name; every per-project lookup in
    /// this class goes through it, so entries added by callers are seen at once.
    /// </summary>
    public Dictionary<string, ProjectAddonData> ProjectAddons
    {
      get { return _prjAddons; }
    }

    // インスタンス化時のバージョン（固定）
    protected Version _instVersion = new Version(1, 0, 0, 0);

    // 最低APIバージョン
    protected Version _minAppVersion = new Version(-1, -1, -1, -1);

    // 最高APIバージョン
    protected Version _maxAppVersion = new Version(-1, -1, -1, -1);

    // 標準Add-In設定情報 : OnlineAddOnInfo.json
    protected ApkInfoJsonModel _envAddonInfo = new ApkInfoJsonModel();

    // 標準Add-In組成情報 : OnlineAddOnExtension.json
    protected ApkExtensionJsonModel _envAddonExt = new ApkExtensionJsonModel();

    // プロジェクト単位のAdd-In情報格納リスト
    protected Dictionary<string, ProjectAddonData> _prjAddons = new Dictionary<string, ProjectAddonData>();

    // プロジェクト単位の設定時Add-In設定情報（snapshot用。ロード時(load)とアップデート実行時(update)の2実行契機あり。）
    protected Dictionary<string, ApkInfoJsonModel> _prjAddonInfoSnapshot = new Dictionary<string, ApkInfoJsonModel>();

    // Add-In（Motion Control Parts Library）情報リスト
    protected Dictionary<string, McLibrary> _mcLibraries = new Dictionary<string, McLibrary>();

    // McLibrary情報の入ったリストから参照可能な "McPart情報" 格納リスト
    protected Dictionary<string, McPart> _mcParts = new Dictionary<string, McPart>();

    // McLibrary情報の入ったリストから参照可能な "McStruct情報" 格納リスト
    protected Dictionary<string, McStruct> _mcStructs = new Dictionary<string, McStruct>();


    // 環境のAdd-In情報および組成情報を保持
    public bool InitializeEnvironmentAddon(ApkInfoJsonModel info, ApkExtensionJsonModel ext)
    {
      // "Add-In組成情報"自体の破綻・整合性チェック
      try
      {
        // 組成情報バージョンの空チェック
        if (ext.Framework.Version.Length == 0)
        {
          // An empty framework version rejects the pair; a null anywhere in these checks throws,
          // is caught below and also yields false, leaving the stored models unchanged.
          return false;
        }

        // ファイルのチェック
        if (info.Addons.Count == 0)
        {
          return false;
        }

        if (ext.Extensions.Count == 0)
        {
          return false;
        }

        // Info and extension lists are matched by index, so counts must agree and names must line
        // up: info [A,B] with extensions [B,A] fails at i = 0.
        if (info.Addons.Count != ext.Extensions.Count)
        {
          return false;
        }

        for (int i = 0; i < info.Addons.Count; i++)
        {
          if (info.Addons[i].Name != ext.Extensions[i].Name)
          {
            return false;
          }
        }
      }
      catch
      {
        return false;
      }

      // Only a pair that passes every check replaces the stored models.
      _envAddonInfo = info;
      _envAddonExt = ext;

      // 環境が更新されたので Add-In リストを消去
      _mcLibraries = null;
      _mcParts = null;
      _mcStructs = null;

      return true;
    }

    /// <summary>
    /// Records the project's current AddonInfo as the baseline for GetValidatedMcLibrary, replacing
    /// any earlier snapshot for the same root; returns false when the root is unknown.
    /// </summary>
    public bool CreateProjectAddonSnapshot(string rootName)
    {
      // Add-In有効化・無効化判定用に、指定プロジェクトAdd-Inの参照先確保
      try
      {
        // アドオンリストの取得
        ProjectAddonData projectAddonData;
        if (!this.ProjectAddons.TryGetValue(rootName, out projectAddonData))
        {
          return false;
        }

        // Snapshotの作成
        _prjAddonInfoSnapshot[rootName] = ((ApkInfoJsonModel)projectAddonData.AddonInfo.Clone());
      }
      catch
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Walks the current project add-ons and the snapshot side by side by index and sorts libraries
    /// whose enabled state flipped since the snapshot into the two out lists. Both lists are
    /// non-null once the try starts; a missing root or snapshot, a count or name mismatch, or an
    /// uninitialised library cache (the null lookup throws and is caught) returns false.
    /// </summary>
    public bool GetValidatedMcLibrary(string rootName, out List<McLibrary> validated, out List<McLibrary> invalidated)
    {
      // ロード時、及びアップデート直後は、「無効」状態 → 「有効」となっているAdd-Inがあるか。
      // パスが以下3つの状態で「無効」の状態
      // パスが指定なし。 * ロード直後のprjAddonsの状態
      // パスが"disabled/"。 * ロード直後のprjSnapshotsの状態
      // パスが"disabled/" → 指定なし * アップデート直後のprjAddonsの状態
      //
      // 配置パスの推移パターンは以下
      // ロード時に”無効”状態だった場合
      // 指定なし（ロード直後。ここから有効も無効も可能）
      // or
      // 指定disabled（ロード時。Snapshot作成。ここから有効も無効も可能）
      // → 指定なし（アップデート実行直後。ここから有効・無効操作を行う。再びinvalidとなることはない）

      // ロード時に”有効”状態だった場合
      // 指定なし（ロード直後。ここから無効にすることも可能）
      // or
      // 指定なし（ロード時。Snapshot作成。ここから無効にすることも可能）
      // or
      // 指定disabled（ロード直後。ここから有効にしてしまうと再度無効にはできない）
      // → 指定disabled（ここで結局無効状態と判定される）

      validated = null;
      invalidated = null;
      try
      {
        // 作成
        validated = new List<McLibrary>();
        invalidated = new List<McLibrary>();
        ProjectAddonData projectAddonData;
        if (!this.ProjectAddons.TryGetValue(rootName, out projectAddonData))
        {
          return false;
        }

        ApkInfoJsonModel projectAddonInfoSnapshot;
        if (!_prjAddonInfoSnapshot.TryGetValue(rootName, out projectAddonInfoSnapshot))
        {
          // snapshot無し
          return false;
        }

        // Add-In数チェック
        if (projectAddonData.AddonInfo.Addons.Count != projectAddonInfoSnapshot.Addons.Count)
        {
          return false;
        }

        for (int i = 0; i < projectAddonData.AddonInfo.Addons.Count; i++)
        {
          ApkInfoJsonModel.CAddons addons1 = projectAddonData.AddonInfo.Addons[i];
          ApkInfoJsonModel.CAddons addons2 = projectAddonInfoSnapshot.Addons[i];

          if (addons1.Name != addons2.Name) // あり得ないケース
          {
            return false;
          }

          // 有効判定 = ロード直後の状態 "指定disabled" → "指定なし"
          if (("disabled/" != addons1.Path) && ("disabled/" == addons2.Path)) // 配置パスがinvalid → validated変更
          {
            McLibrary lib1;
            if (_mcLibraries.TryGetValue(addons1.Name, out lib1))
            {
              validated.Add(lib1);
            }
          }
          // 無効判定 = ロード直後の状態 "指定なし" → "指定disabled"
          else if (("disabled/" == addons1.Path) && ("disabled/" != addons2.Path)) // 配置パスがvalidated → invalid変更
          {
            McLibrary lib1;
            if (_mcLibraries.TryGetValue(addons1.Name, out lib1))
            {
              invalidated.Add(lib1);
            }
          }
        }
      }
      catch
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Returns true as soon as one add-on is enabled and its extension is not marked Unalterable;
    /// with no such add-on, or when the info and extension lists disagree in count or name at any
    /// index, the result is false.
    /// </summary>
    public bool IsVaildAlterableAddon(string rootName)
    {
      // 有効化(配置先候補　"/")からの無効化変更が可能か確認する
      ProjectAddonData projectAddonData;
      if (!this.ProjectAddons.TryGetValue(rootName, out projectAddonData))
      {
        return false;
      }

      // Add-In数チェック
      if (projectAddonData.AddonInfo.Addons.Count != projectAddonData.AddonExtension.Extensions.Count)
      {
        return false;
      }

      for (int i = 0; i < projectAddonData.AddonInfo.Addons.Count; i++)
      {
        ApkInfoJsonModel.CAddons addons = projectAddonData.AddonInfo.Addons[i];
        CExtension exts = projectAddonData.AddonExtension.Extensions[i];
        if (addons.Name != exts.Name)
        {
          return false;
        }


        if(("disabled/" != addons.Path) && (!exts.Unalterable))
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Copies each top-level folder of the install MCParts into the work MCParts, creating the work
    /// root first; any IO exception leaves result false, possibly after some folders were already
    /// copied.
    /// </summary>
    public bool CopyStandardMCFBDirectory()
    {
      //インストールフォルダから作業フォルダへコピー
      bool result = false;
      try
      {
        //フォルダが存在しないと作れない。
        String destination_root = System.IO.Path.Combine(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.AddOnManagementAppUtility.GetWorkPath(), "MCParts");
        if(System.IO.Directory.Exists(destination_root) == false)
        {
          System.IO.Directory.CreateDirectory(destination_root);      
        }

        // MotionControlParts, MotionControlDataType取得
        String source_root = System.IO.Path.Combine(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.AddOnManagementAppUtility.GetInstallPath(), "MCParts");

        // Only top-level folders are enumerated here; _CopyDirectory recurses into their contents.
        foreach (string dir in System.IO.Directory.GetDirectories(source_root, "*", System.IO.SearchOption.TopDirectoryOnly))
        {
          string name = System.IO.Path.GetFileName(dir);
          _CopyDirectory(System.IO.Path.Combine(source_root, name), System.IO.Path.Combine(destination_root, name));
        }

        result = true;          
      }
      catch
      {
      }
      return result;
    }

    /// <summary>
    /// Builds a name-sorted map of project add-ons to their enabled flag (true unless Path is
    /// "disabled/"). names is never null after the try starts, and a duplicate add-on name makes
    /// Add throw, so false is returned with the map only partly filled.
    /// </summary>
    public bool GetPluginNames(string rootName, out SortedDictionary<string, bool> names)
    {
      bool result = false;
      names = null;

      try
      {
        names = new SortedDictionary<string, bool>();
        ProjectAddonData projectAddonData;

        if (!this.ProjectAddons.TryGetValue(rootName, out projectAddonData))
        {
          return false;
        }

        foreach (ApkInfoJsonModel.CAddons addon in projectAddonData.AddonInfo.Addons)
        {
          names.Add(addon.Name, addon.Path != "disabled/");
        }

        result = true;

      }
      catch
      {
      }

      return result;
    }

    // RootLabel上のPVD情報一覧を作成する
    public bool GetPvdRootLabel(string rootName, string elemName, out List<CPvd> pvds)
    {
      bool result = false;
      pvds = null;

      try
      {
        pvds = new List<CPvd>();
        ProjectAddonData projectAddonData;

        if (!this.ProjectAddons.TryGetValue(rootName, out projectAddonData))
        {
          return false;
        }

        // The two lists are read by the same index, so add-on i is assumed to describe extension
        // i.
        List<ApkInfoJsonModel.CAddons> aa = projectAddonData.AddonInfo.Addons;
        List<CExtension> ee = projectAddonData.AddonExtension.Extensions;


        // Path = "disabled/"はスキップ
        for (int i = 0; i < aa.Count; i++)
        {
          // Disabled add-ons contribute no PVD entries.
          if (aa[i].Path == "disabled/")
          {
            continue;
          }

          foreach (CPvd pvd in ee[i].PVDs)
          {
            // 指定要素のみ
            if (pvd.LabelListName == elemName)
            {
              pvds.Add(pvd);
            }
          }
        }

        result = true;

      }
      catch
      {
      }

      return result;

    }

    // 環境およびプロジェクトから参照可能な Add-In:MotionControlParts の取得
    public bool GetAvailableMcLibraries(string rootName, out List<McLibrary> list)
    {
      list = null;

      try
      {

        list = new List<McLibrary>();

        // 作業フォルダ内にライブラリをコピーしていなければ早期リターンする
        if (_mcLibraries == null)
        {
          // A null cache means InitializeMcLibraries has not succeeded since the last environment
          // change.
          return false; // ライブラリをコピーしていない = McLibraryが登録できない
        }

        // Prjs
        ProjectAddonData projectAddonData;
        if (!_prjAddons.TryGetValue(rootName, out projectAddonData))
        {
          return false;
        }

        // 環境の McLibrary から、有効な(配置先を持つ)情報を作る
        Dictionary<string, McLibrary> tmp = new Dictionary<string, McLibrary>(_mcLibraries);

        foreach (ApkInfoJsonModel.CAddons addons in projectAddonData.AddonInfo.Addons)
        {
          if (addons.Path == "disabled/") // 配置先の無い Add-In は消去
          {
            tmp.Remove(addons.Name);
          }
        }

        list.AddRange(tmp.Values);
      }
      catch
      {
        return false;
      }
      return true;
    }

    // 環境から参照可能な Add-In:MotionControlParts の取得
    public bool InitializeMcLibraries()
    {
      // Returns at once while the cache exists; InitializeEnvironmentAddon clears it to force a
      // rebuild.
      if (_mcLibraries != null)
      {
        return true;
      }

      // カルチャ名を外部から取得
      string cultureName = string.Empty;
      using (EntityProvider provider = new EntityProvider())
      {
        uint cultureId = Mileria.GXW3.Entity.Managed.Base.User.Types.CultureInfo;
        ICultureInfo cultureInfo = provider.FindFirstElement(cultureId, "User") as ICultureInfo;
        if (cultureInfo == null)
        {
          // Without a user culture the help paths cannot be built, so the cache stays null.
          return false;
        }

        cultureName = cultureInfo.GetCultureName();
      }

      try
      {
        _mcLibraries = new Dictionary<string, McLibrary>();

        // The flag chooses between scanning every work-folder directory and building from the
        // environment models; both fill _mcLibraries through Add.
        if (AddOnManagementAppDebugHelper.SearchMcLibraryDirectories) // MCPartsの中身を探して設定する
        {
          // 開発時用のハンドリング。作業フォルダのMCParts配下のディレクトリをすべて探し、Add-Inとして取り込む。
          _InitializeMcLibraryDirectories(cultureName);
        }
        else
        {
          //MotionControlParts, MotionControlDataType取得
          _InitializeMcLibraries(cultureName);
        }


        // 環境のMcLibraryをすべて登録する
        _mcParts = new Dictionary<string, McPart>();
        _mcStructs = new Dictionary<string, McStruct>();

        // Flattens all libraries into name-keyed part and struct tables; when two libraries share
        // a name, the one met first while enumerating _mcLibraries wins.
        foreach (KeyValuePair<string, McLibrary> kvp in _mcLibraries)
        {
          foreach (McPart parts in kvp.Value.McParts)
          {
            if (!_mcParts.ContainsKey(parts.Name)) // 重複は登録しない
            {
              _mcParts.Add(parts.Name, parts);
            }
          }

          foreach (McStruct struts in kvp.Value.McStructs)
          {
            if (!_mcStructs.ContainsKey(struts.Name)) // 重複は登録しない
            {
              _mcStructs.Add(struts.Name, struts);
            }
          }
        }
      }
      catch
      {
        // 失敗したらNULLに戻す
        _mcLibraries = null;
        _mcParts = null;
        _mcStructs = null;

        return false;
      }

      return true;
    }

    /// <summary>
    /// Registers each directory under the work MCParts folder as a library named after that
    /// directory.
    /// </summary>
    protected void _InitializeMcLibraryDirectories(string culture)
    {
      // 作業フォルダ内からMcLibraryを探してくる
      string instDir = System.IO.Path.Combine(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.AddOnManagementAppUtility.GetWorkPath(), "MCParts");

      foreach (string dir in System.IO.Directory.EnumerateDirectories(instDir)) // 作業フォルダ内のすべてのディレクトリを取得
      {
        _InitializeMcLibrary(culture, instDir, dir);
      }
    }

    /// <summary>
    /// Builds one library from a directory. Example: dir ".../MCParts/Foo" gives Foo.csv, help
    /// under Foo/&lt;culture&gt;/resource.txt with a fixed en-US fallback, parts from each file in
    /// Foo/csv/pou and structs from Foo/csv/sdt, each named by its file name without extension.
    /// </summary>
    protected void _InitializeMcLibrary(string culture, string instDir, string dir)
    {
      McLibrary mcl = new McLibrary();

      // 意図的にディレクトリ名=Mcライブラリ名とする
      mcl.Name = System.IO.Path.GetFileName(dir); // ディレクトリ名を取得
      mcl.FileName = mcl.Name + ".csv";
      mcl.DirPath = System.IO.Path.Combine(instDir, mcl.Name);
      mcl.Path = System.IO.Path.Combine(mcl.DirPath, mcl.FileName);

      mcl.HelpDirPath = System.IO.Path.Combine(mcl.DirPath, culture);
      mcl.StringPath = System.IO.Path.Combine(mcl.HelpDirPath, "resource.txt");
      mcl.HelpDefDirPath = System.IO.Path.Combine(mcl.DirPath, "en-US"); // 固定
      mcl.StringDefPath = System.IO.Path.Combine(mcl.HelpDefDirPath, "resource.txt");

      // 登録できるか確認するためファイルを確認する。
      string mcpVerPath = System.IO.Path.Combine(dir, "csv\\pou");
      if (System.IO.Directory.Exists(mcpVerPath))
      {
        foreach (string filepath in System.IO.Directory.EnumerateFiles(mcpVerPath))
        {
          McPart mcp = new McPart();
          mcp.Parent = mcl;
          mcp.Name = System.IO.Path.GetFileNameWithoutExtension(filepath);
          mcp.Path = System.IO.Path.Combine(mcpVerPath, System.IO.Path.GetFileName(filepath));

          mcl.McParts.Add(mcp);
        }
      }

      //モーションコントロールデータタイプ側
      string mcdVerPath = System.IO.Path.Combine(dir, "csv\\sdt");
      if (System.IO.Directory.Exists(mcdVerPath))
      {
        foreach (string filepath in System.IO.Directory.EnumerateFiles(mcdVerPath))
        {
          McStruct mcs = new McStruct();
          mcs.Parent = mcl;
          mcs.Name = System.IO.Path.GetFileNameWithoutExtension(filepath);
          mcs.Path = System.IO.Path.Combine(mcdVerPath, System.IO.Path.GetFileName(filepath));

          mcl.McStructs.Add(mcs);
        }
      }

      // McPart及びMcStructの数が0かつ、Mcライブラリ名が"MotionControlDataType"でなければ登録しない
      if (mcl.McParts.Count == 0 && mcl.McStructs.Count == 0 && mcl.Name != "MotionControlDataType")
      {
        return; // 配置先ディレクトリに実体の無い情報はスキップ
      }

      // McLibrary
      this._mcLibraries.Add(mcl.Name, mcl);
    }

    /// <summary>
    /// When the destination already exists, only MotionControlParts.csv is refreshed, and only when
    /// the source copy is newer; other files there are left as they are. Otherwise the whole tree
    /// is copied, while a missing source does nothing.
    /// </summary>
    protected void _CopyDirectory(string srcDir, string dstDir)
    {
      if (System.IO.Directory.Exists(dstDir)) {
        //ファイルの更新日時のチェック
        string srcLib = System.IO.Path.Combine(srcDir, "MotionControlParts.csv");
        string dstFile = System.IO.Path.Combine(dstDir, "MotionControlParts.csv");

        // GetLastWriteTimeUtc on a path that does not exist reports the earliest file time, so a
        // missing destination file reads as older and the copy runs.
        if (System.IO.File.Exists(srcLib) && (System.IO.Directory.GetLastWriteTimeUtc(srcLib) > System.IO.Directory.GetLastWriteTimeUtc(dstFile)))
        {
          System.IO.File.Copy(srcLib, dstFile, true);
        }

        return;
      }
      if (!System.IO.Directory.Exists(srcDir)) {  
        return;            
      }

      //ディレクトリ作成 
      System.IO.Directory.CreateDirectory(dstDir);      

      //ファイルのコピー
      IEnumerable<string> files = System.IO.Directory.EnumerateFiles(srcDir); 
      foreach(string filepath in files)
      { 
        // No overwrite flag is needed here because dstDir has just been created for this copy.
        System.IO.File.Copy(filepath, System.IO.Path.Combine(dstDir, System.IO.Path.GetFileName(filepath)));
      }

      //ディレクトリのコピー(再帰を使用)
      string[] dirs = System.IO.Directory.GetDirectories(srcDir);  
      foreach(string dirpath in dirs) {
        _CopyDirectory(dirpath, System.IO.Path.Combine(dstDir, System.IO.Path.GetFileName(dirpath)));      
      }
    }

    /// <summary>
    /// Registers the two standard libraries from the work folder, then one library per environment
    /// add-on located in the install folder, taking part and struct names from the extension at the
    /// same index.
    /// </summary>
    protected void _InitializeMcLibraries(string culture)
    {
      // 作業フォルダ内からMcLibraryを探してくる
      string instDir = System.IO.Path.Combine(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.AddOnManagementAppUtility.GetWorkPath(), "MCParts");

      // 標準のMotionControlPartsとMotionControlDataTypeを登録する
      _InitializeMcLibrary(culture, instDir, System.IO.Path.Combine(instDir, "MotionControlParts"));
      _InitializeMcLibrary(culture, instDir, System.IO.Path.Combine(instDir, "MotionControlDataType"));

      List<ApkInfoJsonModel.CAddons> aa = this.EnvironmentAddonInfo.Addons;
      List<CExtension> ee = this.EnvironmentAddonExtension.Extensions;

      //Addon側
      string instAddonDir = System.IO.Path.Combine(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.AddOnManagementAppUtility.GetInstallPath(), "MCParts");

      for (int i = 0; i < aa.Count; i++)
      {
        McLibrary mcl = new McLibrary();
        mcl.Name = aa[i].Name;
        mcl.FileName = mcl.Name + ".csv";
        mcl.DirPath = System.IO.Path.Combine(instAddonDir, mcl.Name);
        mcl.Path = System.IO.Path.Combine(mcl.DirPath, mcl.FileName);
        mcl.HelpDirPath = System.IO.Path.Combine(mcl.DirPath, culture);
        mcl.StringPath = System.IO.Path.Combine(mcl.HelpDirPath, "resource.txt");
        mcl.HelpDefDirPath = System.IO.Path.Combine(mcl.DirPath, "en-US"); // 固定
        mcl.StringDefPath = System.IO.Path.Combine(mcl.HelpDefDirPath, "resource.txt");

        foreach (string mcp in ee[i].MCParts)
        {
          // csvファイルのパス
          string mcpAccessCsvPath = System.IO.Path.Combine(mcl.DirPath, "csv", "pou", mcp + ".csv");

          McPart newpart = new McPart();
          newpart.Parent = mcl;
          newpart.Name = mcp;
          newpart.Path = mcpAccessCsvPath;

          mcl.McParts.Add(newpart);
        }

        foreach (string mcs in ee[i].MCStructs)
        {
          // csvファイルのパス
          string mcsAccessCsvPath = System.IO.Path.Combine(mcl.DirPath, "csv", "sdt", mcs + ".csv");

          McStruct newstruct = new McStruct();
          newstruct.Parent = mcl;
          newstruct.Name = mcs;
          newstruct.Path = mcsAccessCsvPath;

          mcl.McStructs.Add(newstruct);
        }

        // The same empty-library rule as for directory scanning applies, keyed on the add-on name.
        if (mcl.McParts.Count == 0 && mcl.McStructs.Count == 0 && mcl.Name != "MotionControlDataType")
        {
          continue; // 実体の無い情報はスキップ
        }

        // McLibrary
        _mcLibraries.Add(mcl.Name, mcl);
      }
    }

    /// <summary>
    /// Rebuilds the project's McRelations from relation.txt files of enabled libraries; each line
    /// is "partName,structName". Libraries without that file are skipped, and a line without a
    /// comma, a duplicate add-on name or an uninitialised cache throws and returns false with
    /// McRelations partly filled.
    /// </summary>
    public bool InitializeAvailableMcReferenced(string rootName)
    {
      // ライブラリの場所から、関係図ファイル "relation.txt" を探して情報を登録する
      try
      {
        ProjectAddonData projectAddonData;
        if (!_prjAddons.TryGetValue(rootName, out projectAddonData))
        {
          return false;
        }

        projectAddonData.McRelations = new Dictionary<string, List<McStruct>>();

        // Add-In 情報を名前で引けるようにKey-Valueにして作る
        Dictionary<string, ApkInfoJsonModel.CAddons> tmpAddOnInfo = new Dictionary<string, ApkInfoJsonModel.CAddons>();
        foreach (ApkInfoJsonModel.CAddons addOn in projectAddonData.AddonInfo.Addons)
        {
          tmpAddOnInfo.Add(addOn.Name, addOn);
        }

        foreach (KeyValuePair<string, McLibrary> kvp in _mcLibraries)
        {
          ApkInfoJsonModel.CAddons addOn;
          // Libraries the project does not list are treated as enabled; only an explicit
          // "disabled/" path excludes one.
          if (tmpAddOnInfo.TryGetValue(kvp.Key, out addOn) && addOn.Path == "disabled/")
          {
            continue;
          }

          // McRelationの作成
          {
            string relationPath = System.IO.Path.Combine(kvp.Value.DirPath, "relation.txt");

            if (!System.IO.File.Exists(relationPath))
            {
              continue;
            }

            foreach (var relation in System.IO.File.ReadAllLines(relationPath))
            {
              var tmp = relation.Split(',');

              McStruct mcsValue;
              if (!_mcStructs.TryGetValue(tmp[1], out mcsValue))
              {
                // 変数の型に対応するMcStructが無い場合は、存在しない型を登録する
                mcsValue = new McStruct();
                mcsValue.Name = tmp[1];
              }

              List<McStruct> mcsList;
              if (!projectAddonData.McRelations.TryGetValue(tmp[0], out mcsList))
              {
                mcsList = new List<McStruct>();
                projectAddonData.McRelations.Add(tmp[0], mcsList);
              }

              mcsList.Add(mcsValue);
            }
          }
        }

        // データ構造名でソートする
        foreach (string mcpName in projectAddonData.McRelations.Keys)
        {
          // Each part's struct list is sorted by Name using the culture-sensitive string
          // comparison.
          projectAddonData.McRelations[mcpName].Sort((McStruct lhs, McStruct rhs) =>
          {
            return lhs.Name.CompareTo(rhs.Name);
          });
        }
      }
      catch
      {
        return false;
      }

      return true;

    }

    public bool GetParentLibrary(string rootName, string mcPartsName, out McLibrary mcLibrary)
    {
      mcLibrary = null;
      McPart mcPart;
      // Resolves through the flattened _mcParts table, so it fails before InitializeMcLibraries
      // has succeeded and returns the first library registered under that part name.
      if(_mcParts == null || !_mcParts.TryGetValue(mcPartsName, out mcPart))
      {
        return false;
      }
      mcLibrary = mcPart.Parent;
      return true;
    }

    public bool GetReferencedMcStructs(string rootName, string mcPartsName, out List<McStruct> mcStructs)
    {
      mcStructs = null;

      try
      {
        mcStructs = new List<McStruct>();

        ProjectAddonData projectAddonData;
        if (!_prjAddons.TryGetValue(rootName, out projectAddonData))
        {
          return false;
        }

        // データ構造名リストを格納する
        if (!projectAddonData.McRelations.TryGetValue(mcPartsName, out mcStructs))
        {
          mcStructs = new List<McStruct>();
        }

        return true;

      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Delegates to the motion-control parts library service, which writes any clashing names into
    /// namelist; a missing service or an exception yields false.
    /// </summary>
    public bool GetDuplicatedMCPartsNameInfo( List<McLibrary> validated, List<string> namelist )
    {
      //利用しているMCライブラリで、名前の被りがあるか確認する。
      //被りがあった時に被ったMCライブラリ名を返却する。
      bool result = false;

      try
      {

         //MCParts読み込み
          Mileria.GXW3.Controller.Library.Managed.MotionControlPartsLibrary.IMotionControlPartsLibrary motioncontrolpartslibraryInterface = null;
          Mileria.GXW3.ServiceBus.Managed.ServiceProvider service_provider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
          service_provider.ProvideService<Mileria.GXW3.Controller.Library.Managed.MotionControlPartsLibrary.IMotionControlPartsLibrary>(out motioncontrolpartslibraryInterface);

          if (motioncontrolpartslibraryInterface == null)
          {
            return false;
          }

          result = motioncontrolpartslibraryInterface.GetDuplicatedMCPartsNameInfo(validated, namelist);

          if(result == false)
          {
            return result;
          }

      }
      catch
      {
        return result;
      }

      return result;
    }

    //--------//
    // 履歴情報
    //--------//
    public Dictionary<string, ApkInfoJsonModel> GetSnapShot()
    {
      // Hands out the live snapshot dictionary, so callers see and share later snapshot changes.
      return _prjAddonInfoSnapshot;
    }
  }
}
