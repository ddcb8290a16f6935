using System;
using System.Windows.Forms;

using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Exception.Managed;


namespace Mileria.GXW3.Dialog.Settings.PmsxSystem.PmsxSystemDlg.Managed
{
  /// <summary>
  /// One model lives for the whole life of the controller, but a view exists only while DoModal
  /// runs, so every member that touches _view works only during a DoModal call.
  /// </summary>
  public class PmsxSystemDlgController : IPmsxSystemDlg, IDialog, IDisposable, IPmsxSystemDlgViewObserver
  {
    /// <summary>
    /// Created in the constructor and set to null by Dispose; only GetString checks it for null, so
    /// other members fail after disposal.
    /// </summary>
    PmsxSystemDlgModel _model;
    PmsxSystemDlgView _view;
    /// <summary>
    /// Copy of the options taken in DoModal before the user edits anything, passed to SaveContent
    /// as the earlier state when OK saves.
    /// </summary>
    PmsxProjectOptions _previousOptions;
    /// <summary>
    /// Empty when loading succeeded; otherwise it holds the text LoadContent wrote through its ref
    /// argument, or the exception message. DoModal shows it once and then clears it.
    /// </summary>
    string _loadOptionsError;


    /// <summary>
    /// Makes Dispose(bool) run its body only once, however often it is called.
    /// </summary>
    bool _disposed;

    /// <summary>
    /// A failed load never throws out of the constructor; the model keeps whatever options it has
    /// and the error is reported on the next DoModal.
    /// </summary>
    public PmsxSystemDlgController()
    {
      _model = new PmsxSystemDlgModel();
      try
      {
        // Reset before the ref call so that a successful load leaves it empty and DoModal shows no
        // message.
        _loadOptionsError = string.Empty;
        _model.LoadContent( ref _loadOptionsError );
      }
      catch(System.Exception ex)
      {
        // It must return the default values, therefore you do not have to do anything
        _loadOptionsError = ex.Message;
      }
    }

    /// <summary>
    /// Passes false so the finalizer only sets the flag and never touches the view or model, which
    /// may already be finalized.
    /// </summary>
    ~PmsxSystemDlgController()
    {
      Dispose(false);
    }

    #region private method

    private void EnableDisableItems( bool enabled )
    {
      _view.EnableReassignAddressesDuringNextBuild(enabled);

      _view.EnableAddressType(EDTVAddressType.eDTV_NI, enabled);
      _view.EnableAddressType(EDTVAddressType.eDTV_NO, enabled);
      _view.EnableAddressType(EDTVAddressType.eDTV_BI, enabled);
      _view.EnableAddressType(EDTVAddressType.eDTV_BO, enabled);
    }
    #endregion

    #region Implement of IDialog

    public virtual System.Windows.Forms.DialogResult DoModal()
    {
      // ShowDialog overwrites this on every normal return, because an exception leaves the method
      // as Gxw3SystemException instead.
      System.Windows.Forms.DialogResult rv = System.Windows.Forms.DialogResult.Cancel;

      try
      {
        // ダイアログ表示準備
        _view = new PmsxSystemDlgView();
        // Attach must come before ShowDialog so that the view's Load event reaches viewEventLoad
        // and sets up the controls.
        _view.Attach(this);

        // saves current Option state
        _previousOptions = _model.Options.Clone();

        // The load error is shown once and then cleared, so later DoModal calls on the same
        // controller do not repeat it.
        if(string.IsNullOrEmpty(_loadOptionsError) == false)
        {
          _view.ShowMessageBox(_loadOptionsError, MessageBoxButtons.OK, MessageBoxIcon.Information);
          _loadOptionsError = string.Empty;
        }

        // CLMコンポーネント内での取り扱い説明  
        // ここでは[Parameter validation rules]に則ったモデルデータの設定を実施します。
        // 省略時の既定値の設定を行います。
        CheckAndUpdateModelData();

        // Blocks until the dialog closes; all view event handlers below run inside this call,
        // while _view is set.
        rv = _view.ShowDialog();
      }
      catch( System.Exception )
      {
        // Any failure in setup, in the messages or in the dialog itself reaches the caller as a
        // Gxw3SystemException.
        throw new Gxw3SystemException();
      }
      finally
      {
        // Runs on success and on failure; it leaves _view null, so a later Dispose skips the view
        // and a new DoModal builds a fresh one.
        if( _view != null )
        {
          _view.Detach(this);
          _view.Dispose();
          _view = null;
        }
      }
      return rv;
    }

    /// <returns>オートダイアログ表示の可否を表します</returns>
    public virtual bool DoModeless(System.IntPtr Parent)
    {
      // Always returns false; this controller only supports modal display.
      return false;
    }

    /// <returns>オートダイアログ表示の可否を表します</returns>
    public virtual bool DoModeless()
    {
      // Always returns false, like the overload taking a parent handle.
      return false;
    }

    private DialogResult DisplayDialog()
    {
      return _view.ShowDialog();
    }

    /// <returns>閉じることが可能かどうかを表します</returns>
    public virtual bool Close()
    {
      // Always returns false.
      return false;
    }
    #endregion
    
    #region Implement of IDialog

    public void Dispose()
    {
      Dispose(true);
      // Nothing is left for the finalizer once the managed objects are released.
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// CLM自動生成に伴う仮想関数です。
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if( !_disposed )
      {
        // Only the explicit Dispose path releases the view and model; the finalizer path just
        // marks the object disposed.
        if( disposing )
        {
          if( _view != null )
          {
            _view.Dispose();
            _view = null;
          }
          if( _model != null )
          {
            _model.Dispose();
            _model = null;
          }
        }
        _disposed = true;
      }
    }
    #endregion

    #region Implement of IPmsxSystemDlg

    /// <summary>
    /// 文字列を取得します。
    /// </summary>
    /// <param name="id">文字列ID</param>
    /// <returns>取得した文字列</returns>
    public string GetString(GXW3StringID id)
    {
      // Returns an empty string once the model has been disposed instead of throwing.
      string rv = string.Empty;

      if (_model != null)
      {
        rv = _model.GetString(id);
      }
      return rv;
    }

    /// <summary>
    /// 文字列を取得します。
    /// </summary>
    /// <param name="id">文字列ID</param>
    /// <returns>取得した文字列</returns>
    public string GetString(int id)
    {
      // Casts the int straight to the enum without checking that it names a defined ID.
      return GetString((GXW3StringID)id);
    }
    #endregion

    /// <summary>
    /// The model returns false when it had to replace stored values with defaults; the user is told
    /// with one information box. ShowMessageBox goes through _view, so this runs only after DoModal
    /// has created the view.
    /// </summary>
    private bool CheckAndUpdateModelData()
    {
      bool result = _model.CheckAndUpdateModelData();

      if (result == false)
      {
        string msg = GetString(GXW3StringID.IDS_INITIAL_VALUE_APPLIED_MSG);

        ShowMessageBox(msg, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      return result;
    }

    /// <summary>
    /// A negative maximum means the device has no addresses. Its radio button is disabled, and any
    /// address type using it moves to another device. The edt_U case tests DMax and disables the D
    /// button, as the edt_D case does, but moves the BI and BO selections.
    /// </summary>
    private void DisableDeviceIfInvalid(EDTVDeviceType deviceType)
    {
      switch (deviceType)
      {
      case EDTVDeviceType.edt_D:
        if (_model.DMax < 0)
        {
          _view.EnableDeviceD(false);
          SwitchSelectedDevice(EDTVAddressType.eDTV_NI, deviceType);
          SwitchSelectedDevice(EDTVAddressType.eDTV_NO, deviceType);
        }
        break;

      case EDTVDeviceType.edt_R:
        if (_model.RMax < 0)
        {
          _view.EnableDeviceR(false);
          SwitchSelectedDevice(EDTVAddressType.eDTV_NI, deviceType);
          SwitchSelectedDevice(EDTVAddressType.eDTV_NO, deviceType);
        }
        break;

      case EDTVDeviceType.edt_W:
        if (_model.WMax < 0)
        {
          _view.EnableDeviceW(false);
          SwitchSelectedDevice(EDTVAddressType.eDTV_NI, deviceType);
          SwitchSelectedDevice(EDTVAddressType.eDTV_NO, deviceType);
        }
        break;

      case EDTVDeviceType.edt_M:
        if (_model.MMax < 0)
        {
          _view.EnableDeviceM(false);
          SwitchSelectedDevice(EDTVAddressType.eDTV_BI, deviceType);
          SwitchSelectedDevice(EDTVAddressType.eDTV_BO, deviceType);
        }
        break;

      case EDTVDeviceType.edt_U:
        if (_model.DMax < 0)
        {
          _view.EnableDeviceD(false);
          SwitchSelectedDevice(EDTVAddressType.eDTV_BI, deviceType);
          SwitchSelectedDevice(EDTVAddressType.eDTV_BO, deviceType);
        }
        break;
      }
    }

    /// <summary>
    /// Acts only when the address type currently uses the disabled device. NI and NO fall back in
    /// the order D, R, W. BI and BO fall back to M, then U, where U depends on DMax. If no device
    /// qualifies, the numeric inputs are disabled. The test here is &gt; 0 while the disabling test
    /// is &lt; 0, so a maximum of exactly 0 is neither disabled nor picked. Example: DMax -1, RMax
    /// 0, WMax 100 moves NI from D to W.
    /// </summary>
    private void SwitchSelectedDevice(EDTVAddressType addressType, EDTVDeviceType deviceType)
    {
      if (_model.Options.GetCurrentDeviceType(addressType) == deviceType)
      {
        if ((addressType == EDTVAddressType.eDTV_NI) ||
            (addressType == EDTVAddressType.eDTV_NO))
        {
          if (_model.DMax > 0)
          {
            _view.SetSelectedDevice(
              addressType,
              EDTVDeviceType.edt_D);

            return;
          }

          if (_model.RMax > 0)
          {
            _view.SetSelectedDevice(
              addressType,
              EDTVDeviceType.edt_R);

            return;
          }

          if (_model.WMax > 0)
          {
            _view.SetSelectedDevice(
              addressType,
              EDTVDeviceType.edt_W);

            return;
          }
          _view.EnableNumericUpDown(addressType, false);
        }
        else if ((addressType == EDTVAddressType.eDTV_BI) ||
                 (addressType == EDTVAddressType.eDTV_BO))
        {
          if (_model.MMax > 0)
          {
            _view.SetSelectedDevice(
              addressType,
              EDTVDeviceType.edt_M);

            return;
          }

          if (_model.DMax > 0)
          {
            _view.SetSelectedDevice(
              addressType,
              EDTVDeviceType.edt_U);

            return;
          }
          _view.EnableNumericUpDown(addressType, false);
        }
      }
    }

    /// <summary>
    /// On failure it shows the model's message, moves focus to Cancel and sets DialogResult to
    /// None, so the dialog stays open after OK.
    /// </summary>
    private bool CheckDevicesAreAvailable()
    {
      string errMessage;
      bool result = _model.CheckDevicesAreAvailable(out errMessage);

      if (result == false)
      {
        // メッセージ表示
        ShowMessageBox(errMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);
        _view.SetFocusToCancelButton();         // フォーカス設定
        _view.DialogResult = DialogResult.None; // 設定の変更禁止
      }
      return result;
    }

    /// <summary>
    /// Same pattern as the device check, but the model also names the address type whose ranges
    /// overlap, and focus goes to that type's start field.
    /// </summary>
    private bool CheckOverlappingDtvDeviceRanges()
    {
      string errMessage;
      EDTVAddressType addresstype;

      bool result = _model.CheckOverlappingDtvDeviceRanges(
                                         out errMessage,
                                         out addresstype);

      if (result == false)
      {
        // メッセージ表示
        ShowMessageBox(errMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);
        _view.SetFocusToStart(addresstype);     // フォーカス設定
        _view.DialogResult = DialogResult.None; // 設定の変更禁止
      }
      return result;
    }

    /// <summary>
    /// Runs last in the OK chain; the model reports which address type has an invalid start and end
    /// pair so focus can go there.
    /// </summary>
    private bool CheckStartEndDevice()
    {
      string errMessage;
      EDTVAddressType addresstype;

      bool result = _model.CheckStartEndDevice(
                             out errMessage,
                             out addresstype);

      if (result == false)
      {
        // メッセージ表示
        ShowMessageBox(errMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);
        _view.SetFocusToStart(addresstype);     // フォーカス設定
        _view.DialogResult = DialogResult.None; // 設定の変更禁止
      }
      return result;
    }

    /// <summary>
    /// Needs a live view, so it can only be called while DoModal is running.
    /// </summary>
    private DialogResult ShowMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
      return _view.ShowMessageBox(text, buttons, icon);
    }
    #region View Events
    /// <summary>
    /// Order matters here. The checkbox and radio selections are first set from the stored options;
    /// DisableDeviceIfInvalid runs after them so SwitchSelectedDevice compares against the
    /// selections already shown.
    /// </summary>
    private void OnViewEventLoad()
    {
      // ビュー参照
      _view.Initialize(this);

      // ダイアログタイトルの取得
      _view.Title = GetString(GXW3StringID.IDS_PMSXSYSTEM_TITLE);
      // Materialization the starting condition for display.
      _view.AutoGenerateDtv = _model.Options.AutoGenerateDTV;
      EnableDisableItems(_model.Options.AutoGenerateDTV);
      _view.ReassignAddressesDuringNextBuild = _model.Options.ReassignAddressesDuringNextBuild;

      _view.DeviceNI = _model.Options.GetCurrentDeviceType(EDTVAddressType.eDTV_NI);
      _view.DeviceNO = _model.Options.GetCurrentDeviceType(EDTVAddressType.eDTV_NO);
      _view.DeviceBI = _model.Options.GetCurrentDeviceType(EDTVAddressType.eDTV_BI);
      _view.DeviceBO = _model.Options.GetCurrentDeviceType(EDTVAddressType.eDTV_BO);

      DisableDeviceIfInvalid(EDTVDeviceType.edt_D);
      DisableDeviceIfInvalid(EDTVDeviceType.edt_R);
      DisableDeviceIfInvalid(EDTVDeviceType.edt_W);
      DisableDeviceIfInvalid(EDTVDeviceType.edt_M);
      DisableDeviceIfInvalid(EDTVDeviceType.edt_U);
    }

    /// <summary>
    /// Reads the stored range and the device maximum, then does nothing for a device without
    /// addresses (negative maximum). Otherwise the model may pull lower and upper into range
    /// through the ref arguments, which shows the defaults notice, before the view gets the bounds
    /// 0..deviceMax and the adjusted values.
    /// </summary>
    private void InitializeDeviceRange(EDTVAddressType addressType, EDTVDeviceType deviceType)
    {
      decimal lower = _model.Options.GetLowerRange(addressType, deviceType);
      decimal upper = _model.Options.GetUpperRange(addressType, deviceType);
      decimal deviceMax = _model.GetDeviceMax(deviceType);

      // 該当デバイスにアドレスがある場合のみ
      if (deviceMax >= 0)
      {
        if (_model.CheckAndUpdateModelData(
                                addressType,
                                deviceType,
                                ref lower,
                                ref upper,
                                deviceMax) == false)
        {
          string msg = GetString(GXW3StringID.IDS_INITIAL_VALUE_APPLIED_MSG);

          ShowMessageBox(msg, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // The minimum is always 0; only the upper bound depends on the device.
        _view.InitializeDeviceRange(
                      addressType,
                      0,
                      deviceMax,
                      lower,
                      upper);

        // Only NI and NO get a hex or decimal display format here; BI and BO keep whatever format
        // the view has.
        bool isHex = _model.Options.IsHex(addressType, deviceType);

        if (addressType == EDTVAddressType.eDTV_NI)
        {
          _view.IsStartNIDisplayFormatHex = isHex;
          _view.IsEndNIDisplayFormatHex = isHex;
        }
        else if (addressType == EDTVAddressType.eDTV_NO)
        {
          _view.IsStartNODisplayFormatHex = isHex;
          _view.IsEndNODisplayFormatHex = isHex;
        }
      }
    }

    private void OnViewEventAutoGenerateDTV_CheckedChanged()
    {
      // The view is the source here, and the model follows it before the dependent controls are
      // enabled or disabled.
      _model.Options.AutoGenerateDTV = _view.AutoGenerateDtv;
      EnableDisableItems(_model.Options.AutoGenerateDTV);
    }

    private void OnViewEventReassignAddressesDuringNextBuild_CheckedChanged()
    {
      _model.Options.ReassignAddressesDuringNextBuild = _view.ReassignAddressesDuringNextBuild;
    }

    private void OnViewEventOk_Click()
    {
      if(_model.Options.AutoGenerateDTV == true)
      {
        if (CheckDevicesAreAvailable() &&
            CheckOverlappingDtvDeviceRanges() &&
            CheckStartEndDevice())
        {
          _model.SaveContent(_previousOptions);
        }
      }
      else
      {
        _model.Options.ReassignAddressesDuringNextBuild = false;
        _model.SaveContent(_previousOptions);
      }
    }

    /// <summary>
    /// Saves nothing. Edits already written to _model.Options stay in memory, and a later DoModal
    /// takes them into its snapshot.
    /// </summary>
    private void OnViewEventCancel_Click()
    {
    }

    /// <summary>
    /// A radio change raises the event twice, once for the button losing the check and once for the
    /// one gaining it; only the checked one is handled. The range is set up before the new device
    /// is stored in the options.
    /// </summary>
    private void OnViewEventNI_CheckedChanged(EDTVDeviceType deviceType, bool isChecked)
    {
      if (isChecked)
      {
        InitializeDeviceRange(EDTVAddressType.eDTV_NI, deviceType);
        _model.Options.SetCurrentDeviceType(EDTVAddressType.eDTV_NI, deviceType);
      }
    }

    /// <summary>
    /// Same handling as NI, for the NO address type.
    /// </summary>
    private void OnViewEventNO_CheckedChanged(EDTVDeviceType deviceType, bool isChecked)
    {
      if (isChecked)
      {
        InitializeDeviceRange(EDTVAddressType.eDTV_NO, deviceType);
        _model.Options.SetCurrentDeviceType(EDTVAddressType.eDTV_NO, deviceType);
      }
    }

    /// <summary>
    /// Same handling as NI, for the BI address type.
    /// </summary>
    private void OnViewEventBI_CheckedChanged(EDTVDeviceType deviceType, bool isChecked)
    {
      if (isChecked)
      {
        InitializeDeviceRange(EDTVAddressType.eDTV_BI, deviceType);
        _model.Options.SetCurrentDeviceType(EDTVAddressType.eDTV_BI, deviceType);
      }
    }

    /// <summary>
    /// Same handling as NI, for the BO address type.
    /// </summary>
    private void OnViewEventBO_CheckedChanged(EDTVDeviceType deviceType, bool isChecked)
    {
      if (isChecked)
      {
        InitializeDeviceRange(EDTVAddressType.eDTV_BO, deviceType);
        _model.Options.SetCurrentDeviceType(EDTVAddressType.eDTV_BO, deviceType);
      }
    }
    #endregion

    #region IPmsxSystemDlgViewObserver Members
    /// <summary>
    /// CLM自動生成に伴う処理です。
    /// </summary>
    public void viewEventLoad(object sender, EventArgs e)
    {
      OnViewEventLoad();
    }

    /// <summary>
    /// CLM自動生成に伴う処理です。
    /// </summary>
    public void viewEventAutoGenerateDTV_CheckedChanged(object sender, EventArgs e)
    {
      OnViewEventAutoGenerateDTV_CheckedChanged();
    }

    /// <summary>
    /// CLM自動生成に伴う処理です。
    /// </summary>
    public void viewEventReassignAddressesDuringNextBuild_CheckedChanged(object sender, EventArgs e)
    {
      OnViewEventReassignAddressesDuringNextBuild_CheckedChanged();
    }

    /// <summary>
    /// CLM自動生成に伴う処理です。
    /// </summary>
    public void viewEventOk_Click(object sender, EventArgs e)
    {
      OnViewEventOk_Click();
    }

    /// <summary>
    /// CLM自動生成に伴う処理です。
    /// </summary>
    public void viewEventCancel_Click(object sender, EventArgs e)
    {
      OnViewEventCancel_Click();
    }

    /// <summary>
    /// CLM自動生成に伴う処理です。
    /// </summary>
    public void viewEventNI_CheckedChanged(object sender, EventArgs e)
    {
      // The sender must be a RadioButton whose Tag holds an EDTVDeviceType; any other sender or a
      // missing Tag makes this throw.
      OnViewEventNI_CheckedChanged(
        (EDTVDeviceType)(sender as RadioButton).Tag,
        (sender as RadioButton).Checked);
    }

    /// <summary>
    /// CLM自動生成に伴う処理です。
    /// </summary>
    public void viewEventNO_CheckedChanged(object sender, EventArgs e)
    {
      OnViewEventNO_CheckedChanged(
        (EDTVDeviceType)(sender as RadioButton).Tag,
        (sender as RadioButton).Checked);
    }

    /// <summary>
    /// CLM自動生成に伴う処理です。
    /// </summary>
    public void viewEventBI_CheckedChanged(object sender, EventArgs e)
    {
      OnViewEventBI_CheckedChanged(
        (EDTVDeviceType)(sender as RadioButton).Tag,
        (sender as RadioButton).Checked);
    }

    /// <summary>
    /// CLM自動生成に伴う処理です。
    /// </summary>
    public void viewEventBO_CheckedChanged(object sender, EventArgs e)
    {
      OnViewEventBO_CheckedChanged(
        (EDTVDeviceType)(sender as RadioButton).Tag,
        (sender as RadioButton).Checked);
    }

    /// <summary>
    /// CLM自動生成に伴う処理です。
    /// </summary>
    public void viewEventNI_Start_ValueChanged(object sender, EventArgs e)
    {
      // Passes the model the current device, the numeric value, its text and the text before the
      // change.
      _model.SetLowerRange(
                 EDTVAddressType.eDTV_NI,
                 _view.DeviceNI,
                 _view.StartNI,
                 _view.StartNIText,
                 _view.StartNITextBefore);
    }

    /// <summary>
    /// CLM自動生成に伴う処理です。
    /// </summary>
    public void viewEventNI_End_ValueChanged(object sender, EventArgs e)
    {
      _model.SetUpperRange(
                 EDTVAddressType.eDTV_NI,
                 _view.DeviceNI,
                 _view.EndNI,
                 _view.EndNIText,
                 _view.EndNITextBefore);
    }

    /// <summary>
    /// CLM自動生成に伴う処理です。
    /// </summary>
    public void viewEventNO_Start_ValueChanged(object sender, EventArgs e)
    {
      _model.SetLowerRange(
                 EDTVAddressType.eDTV_NO,
                 _view.DeviceNO,
                 _view.StartNO,
                 _view.StartNOText,
                 _view.StartNOTextBefore);
    }

    /// <summary>
    /// CLM自動生成に伴う処理です。
    /// </summary>
    public void viewEventNO_End_ValueChanged(object sender, EventArgs e)
    {
      _model.SetUpperRange(
                 EDTVAddressType.eDTV_NO,
                 _view.DeviceNO,
                 _view.EndNO,
                 _view.EndNOText,
                 _view.EndNOTextBefore);
    }

    /// <summary>
    /// CLM自動生成に伴う処理です。
    /// </summary>
    public void viewEventBI_Start_ValueChanged(object sender, EventArgs e)
    {
      _model.SetLowerRange(
                 EDTVAddressType.eDTV_BI,
                 _view.DeviceBI,
                 _view.StartBI,
                 _view.StartBIText,
                 _view.StartBITextBefore);
    }

    /// <summary>
    /// CLM自動生成に伴う処理です。
    /// </summary>
    public void viewEventBI_End_ValueChanged(object sender, EventArgs e)
    {
      _model.SetUpperRange(
                 EDTVAddressType.eDTV_BI,
                 _view.DeviceBI,
                 _view.EndBI,
                 _view.EndBIText,
                 _view.EndBITextBefore);
    }

    /// <summary>
    /// CLM自動生成に伴う処理です。
    /// </summary>
    public void viewEventBO_Start_ValueChanged(object sender, EventArgs e)
    {
      _model.SetLowerRange(
                 EDTVAddressType.eDTV_BO,
                 _view.DeviceBO,
                 _view.StartBO,
                 _view.StartBOText,
                 _view.StartBOTextBefore);
    }

    /// <summary>
    /// CLM自動生成に伴う処理です。
    /// </summary>
    public void viewEventBO_End_ValueChanged(object sender, EventArgs e)
    {
      _model.SetUpperRange(
                 EDTVAddressType.eDTV_BO,
                 _view.DeviceBO,
                 _view.EndBO,
                 _view.EndBOText,
                 _view.EndBOTextBefore);
    }
    #endregion
                       
    #region IPmsxSystemDlgController Members

    /// <summary>
    /// Read-only through the controller; only the dialog's checkbox changes it.
    /// </summary>
    public bool AutoGenerateDTV
    {
      get 
      { 
        return _model.Options.AutoGenerateDTV;
      }
    }

    public bool ReassignAddressesDuringNextBuild
    {
      get
      {
        return _model.Options.ReassignAddressesDuringNextBuild;
      }
      set
      {
        // Outside the dialog, setting this saves at once. It only saves when the value really
        // changes, and the clone taken before the change is passed as the earlier state.
        if (_model.Options.ReassignAddressesDuringNextBuild != value)
        {
          PmsxProjectOptions previousOptions = _model.Options.Clone();
          _model.Options.ReassignAddressesDuringNextBuild = value;
          _model.SaveContent(previousOptions);
        }
      }
    }

    public EDTVDeviceType GetCurrentDeviceType(EDTVAddressType addressType)
    {
      return _model.Options.GetCurrentDeviceType(addressType);
    }

    public ulong GetLowerRange(EDTVAddressType addressType, EDTVDeviceType deviceType)
    {
      // Converting a decimal to ulong drops any fraction and throws OverflowException for values
      // below 0 or above ulong.MaxValue.
      return (ulong)_model.Options.GetLowerRange(addressType, deviceType);
    }

    public ulong GetUpperRange(EDTVAddressType addressType, EDTVDeviceType deviceType)
    {
      // Converted the same way as GetLowerRange, with the same truncation and overflow behaviour.
      return (ulong)_model.Options.GetUpperRange(addressType, deviceType);
    }
    #endregion
  }
}
