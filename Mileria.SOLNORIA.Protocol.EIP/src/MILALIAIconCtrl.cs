/*
 * Loads a default icon pair from a managed directory and resolves each device's icons by joining
 * that directory with the device's icon file name. Loading, fetching and deleting the files are
 * left to the base class. Failures come back as return codes, not exceptions. GetIcon falls back
 * to the base default images when a device names no icon.
 */
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
namespace Mileria.SOLNORIA.Protocol.EIP {
  using System;
  using System.IO;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using Mileria.SOLNORIA.Utility;

  public class MILALIAIconCtrl : SOLNORIAIconCtrl {
    public static readonly string DEFAULT_ICON_FILENAME = "default.ico";

    private string m_strManagedDirectoryPath;

	private bool m_disposed;

    public MILALIAIconCtrl(string strManagedDirectoryPath) {
      m_strManagedDirectoryPath = strManagedDirectoryPath;
    }

    protected override uint InitializeForProtocol() {
      Image cDefaultImage = null;
      Image cDefaultFigureImage = null;

      try {
		// A null or empty directory fails initialization with SYSTEM_ERROR before Path.Combine can
		// throw, and the base defaults are left unchanged.
		if(string.IsNullOrEmpty(m_strManagedDirectoryPath)) {
		  return SOLNORIAReturnCode.SYSTEM_ERROR;
		}
		string strDefaultIconFilePath = Path.Combine(m_strManagedDirectoryPath, DEFAULT_ICON_FILENAME);
		
		if(SOLNORIAReturnCode.SUCCESS != LoadIcon(strDefaultIconFilePath, out cDefaultImage, out cDefaultFigureImage)) {
		  return SOLNORIAReturnCode.SYSTEM_ERROR;
		}
		// The base fields are set only after LoadIcon reports SUCCESS, so a failed load never
		// replaces the existing defaults.
		base.cDefaultImage = cDefaultImage;
		base.cDefaultFigureImage = cDefaultFigureImage;

      }
      catch {
        // Only reached on an exception; any image already loaded is disposed here so it is not
        // leaked.
        if(cDefaultImage != null) {
          cDefaultImage.Dispose();
          cDefaultImage = null;
        }
        if(cDefaultFigureImage != null) {
          cDefaultFigureImage.Dispose();
          cDefaultFigureImage = null;
        }
        return SOLNORIAReturnCode.SYSTEM_ERROR;
      }
      return SOLNORIAReturnCode.SUCCESS;
    }

	/// <summary>
	/// リソース解放。
	/// </summary>
	/// <param name="disposing">マネージ状態とアンマネージ状態のオブジェクトを解放する場合は true 。アンマネージリソースだけを解放する場合は false 。</param>
	protected override void Dispose(bool disposing) {
	  // Repeated calls return early, so the base dispose runs only once.
	  if(m_disposed) {
		return;
	  }
	  if(disposing) {
		// Once the path is null, a GetIcon or DeleteIcon call for a named icon makes Path.Combine
		// throw, and that call returns SYSTEM_ERROR.
		m_strManagedDirectoryPath = null;
	  }
	  m_disposed = true;
	  base.Dispose(disposing);
	}

	/// <summary>
	/// 機器情報よりアイコン、拡大アイコンを取得する。
	/// </summary>
	/// <param name="cDeviceInfo">機器情報</param>
	/// <param name="cIconImage">アイコンデータ</param>
	/// <param name="cFigureIconImage">拡大アイコンデータ</param>
	/// <param name="bIconOverWrite">アイコン上書きフラグ</param>
	/// <returns>UInt32(SOLNORIAReturnCode)</returns>
	public uint GetIcon(DeviceInfo cDeviceInfo, out Image cIconImage, out Image cFigureIconImage, bool bIconOverWrite = false) {

	  // The outputs start as the base defaults, so a null device or an empty icon name still hands
	  // back usable images.
	  cIconImage = cDefaultImage;
	  cFigureIconImage = cDefaultFigureImage;

	  try {
		if(cDeviceInfo == null) {
		  return SOLNORIAReturnCode.INVALID_ARGS;
		}
		
		string strFileName = cDeviceInfo.IconContents;
		// For example, IconContents "a.ico" with directory "C:\icons" gives "C:\icons\a.ico",
		// which is passed to the base with the overwrite flag.
		if(!string.IsNullOrEmpty(strFileName)) {
		  string strIconFilePath = Path.Combine(m_strManagedDirectoryPath, strFileName);
		  return base.GetIcon(strIconFilePath, out cIconImage, out cFigureIconImage, bIconOverWrite);
		}
	  } 
	  catch {
		return SOLNORIAReturnCode.SYSTEM_ERROR;
	  }
	  return SOLNORIAReturnCode.SUCCESS;
	}

	/// <summary>
	/// A device with no icon name deletes nothing and reports SUCCESS; an exception becomes
	/// SYSTEM_ERROR.
	/// </summary>
	public uint DeleteIcon(DeviceInfo cDeviceInfo) {
      try {
      	if(cDeviceInfo == null) {
	  		return SOLNORIAReturnCode.INVALID_ARGS;
      	}
      
      	string strFileName = cDeviceInfo.IconContents;
      	if(!string.IsNullOrEmpty(strFileName)) {
      	  string strIconFilePath = Path.Combine(m_strManagedDirectoryPath, strFileName);
      	  return base.DeleteIcon(strIconFilePath);
      	}
      } 
      catch {
      	return SOLNORIAReturnCode.SYSTEM_ERROR;
      }
      return SOLNORIAReturnCode.SUCCESS;
	}
  }
}
