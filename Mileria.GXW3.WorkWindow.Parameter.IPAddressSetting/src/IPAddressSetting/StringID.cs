using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.IPAddressSetting
{
  /// <summary>
  /// 文言ID
  /// </summary>
  class StringID
  {
    #region ----- DialogTitle -----

    /// <summary>
    /// ダイアログ用タイトル
    /// </summary>
    public const GXW3StringID
      IDS_DIALOGTITLE = GXW3StringID.IDS_IPADDRESSSETTINGDLG_DIALOGTITLE;

    #endregion

    #region ----- ColLabel -----
    
    /// <summary>
    /// グリッド用リボン 列ヘッダ[IP Address]
    /// </summary>
    public const GXW3StringID
      IDS_GRIDLABEL_IPADDRESS = GXW3StringID.IDS_IPADDRESSSETTINGDLG_GRIDLABEL_IPADDRESS;

    /// <summary>
    /// グリッド用リボン 列ヘッダ[Subnet Mask]
    /// </summary>
    public const GXW3StringID
      IDS_GRIDLABEL_SUBNETMASK = GXW3StringID.IDS_IPADDRESSSETTINGDLG_GRIDLABEL_SUBNETMASK;

    /// <summary>
    /// グリッド用リボン 列ヘッダ[Default Gateway]
    /// </summary>
    public const GXW3StringID
      IDS_GRIDLABEL_DEFAULTGATEAWAY = GXW3StringID.IDS_IPADDRESSSETTINGDLG_GRIDLABEL_DEFAULTGATEAWAY;

    #endregion

    #region ----- Button -----

    /// <summary>
    /// Checkボタンラベル
    /// </summary>
    public const GXW3StringID
      IDS_CHECKBUTTONLABEL = GXW3StringID.IDS_IPADDRESSSETTINGDLG_CHECKBUTTONLABEL;

    /// <summary>
    /// Reset to Defaultボタンラベル
    /// </summary>
    public const GXW3StringID
      IDS_RESETDEFAULTBUTTONLABEL = GXW3StringID.IDS_IPADDRESSSETTINGDLG_RESETDEFAULTBUTTONLABEL;

    /// <summary>
    /// OKボタンラベル
    /// </summary>
    public const GXW3StringID
      IDS_OKBUTTONLABEL = GXW3StringID.IDS_IPADDRESSSETTINGDLG_OKBUTTONLABEL;

    /// <summary>
    /// Cancelボタンラベル
    /// </summary>
    public const GXW3StringID
      IDS_CANCELBUTTONLABEL = GXW3StringID.IDS_IPADDRESSSETTINGDLG_CANCELBUTTONLABEL;
    #endregion

    #region ----- Guidance -----
    /// <summary>
    /// 観念ガイダンス IPAddress
    /// </summary>
    public const GXW3StringID
      IDS_GUIDANCE_IPADDRESS = GXW3StringID.IDS_IPADDRESSSETTINGDLG_GUIDANCECELL_IPADDRESS;

    /// <summary>
    /// 観念ガイダンス SubnetMask
    /// </summary>
    public const GXW3StringID
      IDS_GUIDANCE_SUBNETMASK = GXW3StringID.IDS_IPADDRESSSETTINGDLG_GUIDANCECELL_SUBNETMASK;

    /// <summary>
    /// 観念ガイダンス DefaultGateway
    /// </summary>
    public const GXW3StringID
      IDS_GUIDANCE_DEFAULTGATEAWAY = GXW3StringID.IDS_IPADDRESSSETTINGDLG_GUIDANCECELL_DEFAULTGATEAWAY; 
    #endregion

    #region ----- Err Message -----
    /// <summary>
    /// Valid IP Address
    /// </summary>
    public const GXW3StringID
      IDS_PARAM_IPADDRESS_ERROR_OK = GXW3StringID.IDS_IPADDRESSSETTINGDLG_IPADDRESS_ERROR_OK;
    /// <summary>
    /// 範囲外
    /// </summary>
    public const GXW3StringID
      IDS_PARAM_IPADDRESS_ERROR_OVER_RANGE = GXW3StringID.IDS_IPADDRESSSETTINGDLG_IPADDRESS_ERROR_OVER_RANGE;
    /// <summary>
    /// IPAddress不正
    /// </summary>
    public const GXW3StringID
      IDS_PARAM_IPADDRESS_ERROR_IPADDRESS_INVALID = GXW3StringID.IDS_IPADDRESSSETTINGDLG_IPADDRESS_ERROR_INVALID_IPADDRESS;
      /// <summary>
    /// Subnet Mask不正
      /// </summary>
    public const GXW3StringID
      IDS_PARAM_IPADDRESS_ERROR_SUBNETMASK_INVALID = GXW3StringID.IDS_IPADDRESSSETTINGDLG_IPADDRESS_ERROR_INVALID_SUBNETMASK;
    /// <summary>
    /// データがありません
    /// </summary>
    public const GXW3StringID
      IDS_PARAM_IPADDRESS_ERROR_PASTE = GXW3StringID.IDS_IPADDRESSSETTINGDLG_IPADDRESS_ERROR_PASTE;
    #endregion

    #region ----- Warning Message -----
    /// <summary>
    /// デフォルト値変更警告
    /// </summary>
    public const GXW3StringID
      IDS_PARAM_IPADDRESS_WORNING_DEFAULT_CHANGE = GXW3StringID.IDS_IPADDRESSSETTINGDLG_IPADDRESS_WORNING_DEFAULT_CHANGE;
    #endregion
    
    #region ----- INPUT PARAM -----

    /// <summary>
    /// 引数：IpAddress
    /// </summary>
    public const GXW3StringID
      IDS_PARAM_INPUT_IPPADDRESS = GXW3StringID.IDS_IPADDRESSSETTINGDLG_INPUT_IPPADDRESS;

    /// <summary>
    /// 引数：SubnetMask
    /// </summary>
    public const GXW3StringID
      IDS_PARAM_INPUT_SUBNETMASK = GXW3StringID.IDS_IPADDRESSSETTINGDLG_INPUT_SUBNETMASK;

    /// <summary>
    /// 引数：DefaultGateway
    /// </summary>
    public const GXW3StringID
      IDS_PARAM_INPUT_DEFAULTGATEAWAY = GXW3StringID.IDS_IPADDRESSSETTINGDLG_INPUT_DEFAULTGATEAWAY;

    #endregion

    #region ----- OUTPUT PARAM -----

    /// <summary>
    /// 引数：IpAddress
    /// </summary>
    public const GXW3StringID
      IDS_PARAM_OUTPUT_IPPADDRESS = GXW3StringID.IDS_IPADDRESSSETTINGDLG_OUTPUT_IPPADDRESS;

    /// <summary>
    /// 引数：SubnetMask
    /// </summary>
    public const GXW3StringID
      IDS_PARAM_OUTPUT_SUBNETMASK = GXW3StringID.IDS_IPADDRESSSETTINGDLG_OUTPUT_SUBNETMASK;

    /// <summary>
    /// 引数：DefaultGateway
    /// </summary>
    public const GXW3StringID
      IDS_PARAM_OUTPUT_DEFAULTGATEAWAY = GXW3StringID.IDS_IPADDRESSSETTINGDLG_OUTPUT_DEFAULTGATEAWAY;

    #endregion
  }
}
