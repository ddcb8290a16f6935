/*
 * Holds one tracking setting item: node ID, recording capacity, blocks per file and maximum file
 * name length, plus lists of description strings and device entries. The copy constructor rebuilds
 * both lists, and Clear replaces them with new empty ones.
 */
using System.Collections.Generic;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.HardwareInfo.Managed.ParameterData
{
    /**
     * @brief	ネットワークユニット構成/パラメータ詳細情報、トラッキング設定画面用Settings.Page
     * @remarks	[ネットワークユニット構成/パラメータ詳細情報]
     */
    public struct ST_PARAM_WNDINFO_TRACKINGSETTING_ITEM
    {
        public uint dwNodeID;                       //!< ネットワークユニット構成/パラメータ詳細情報：ノード番号
        public ushort wMaxDeviceSize;               //!< ネットワークユニット構成/パラメータ詳細情報：データ記録容量
        public ushort wMaxBlockSize;                //!< ネットワークユニット構成/パラメータ詳細情報：１ファイルあたりブロック数
        public ushort wMaxFileNameSize;             //!< ネットワークユニット構成/パラメータ詳細情報：ファイル名記憶最大文字数
        
        public List<string> szDescription;          //!< ネットワークユニット構成/パラメータ詳細情報：備考の文字列
        public List<ST_PARAM_TRACKINGDEV_INFO> stDeviceInfo;      //!< ネットワークユニット構成/パラメータ詳細情報：デバイスとデバイス名の構造体

        public ST_PARAM_WNDINFO_TRACKINGSETTING_ITEM(ST_PARAM_WNDINFO_TRACKINGSETTING_ITEM src)
        {
            this.dwNodeID		= src.dwNodeID;
            this.wMaxDeviceSize	= src.wMaxDeviceSize;
            this.wMaxBlockSize	= src.wMaxBlockSize;
            this.wMaxFileNameSize	= src.wMaxFileNameSize;
            // Creates new list objects, so adding or removing items on the copy leaves src
            // unchanged. A null list in src makes the List constructor throw
            // ArgumentNullException.
            this.szDescription		= new List<string>(src.szDescription);
            this.stDeviceInfo		= new List<ST_PARAM_TRACKINGDEV_INFO>(src.stDeviceInfo);
        }

        public void Clear()
        {
            dwNodeID = 0;
            wMaxDeviceSize = 0;
            wMaxBlockSize = 0;
            wMaxFileNameSize = 0;
            // Creates fresh lists instead of calling List.Clear, so struct copies made by plain
            // assignment keep their items.
            szDescription = new List<string>();
            stDeviceInfo = new List<ST_PARAM_TRACKINGDEV_INFO>();
        }
    }
}
