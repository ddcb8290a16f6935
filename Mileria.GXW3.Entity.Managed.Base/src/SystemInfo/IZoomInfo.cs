using Mileria.GXW3.Entity.Managed.Framework;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.SystemInfo
{
    /// <summary>
    /// 表示倍率の情報を管理するクラス
    /// </summary>
    public interface IZoomInfo : IElement
    {
        /// <summary>
        /// ズーム実行可否
        /// </summary>
        bool ZoomEnable { [return: MarshalAs(UnmanagedType.U1)]get; [param: MarshalAs(UnmanagedType.U1)]set; }

        /// <summary>
        /// 自動ズーム実行可否
        /// </summary>
        bool AutoZoomEnable { [return: MarshalAs(UnmanagedType.U1)]get; [param: MarshalAs(UnmanagedType.U1)]set; }

        /// <summary>
        /// 自動ズーム状態
        /// </summary>
        bool AutoZoom { [return: MarshalAs(UnmanagedType.U1)]get; [param: MarshalAs(UnmanagedType.U1)]set; }

        /// <summary>
        /// 表示倍率の最小値
        /// </summary>
        /// <remarks>Getterのみ</remarks>
        ushort DispScaleMin { get; }
        /// <summary>
        /// 表示倍率の最大値
        /// </summary>
        /// <remarks>Getterのみ</remarks>
        ushort DispScaleMax { get; }
        /// <summary>
        /// 表示倍率
        /// </summary>
        ushort DispScale { get; set; }

        /// <summary>
        /// 同一ラベルを含めて全て拡大縮小する状態か
        /// </summary>
        bool AllChangeScale { [return: MarshalAs(UnmanagedType.U1)]get; [param: MarshalAs(UnmanagedType.U1)]set; }

        /// <summary>
        /// 表示倍率を指定量拡大する
        /// </summary>
        /// <param name="iRates">拡大する割合[%]</param>
        void ZoomIn(int iRates);

        /// <summary>
        /// 表示倍率を拡大する
        /// </summary>
        void ZoomIn();

        /// <summary>
        /// 表示倍率を指定量縮小する
        /// </summary>
        /// <param name="iRates">縮小する割合[%]</param>
        void ZoomOut(int iRates);

        /// <summary>
        /// 表示倍率を縮小する
        /// </summary>
        void ZoomOut();

        /// <summary>
        /// 拡大可否
        /// </summary>
        /// <remarks>Getterのみ</remarks>
        bool CanZoomIn { [return: MarshalAs(UnmanagedType.U1)]get; }

        /// <summary>
        /// 縮小可否
        /// </summary>
        /// <remarks>Getterのみ</remarks>
        bool CanZoomOut { [return: MarshalAs(UnmanagedType.U1)]get; }

        /// <summary>
        /// 表示倍率を取得
        /// </summary>
        ushort ZoomRate { get; }

        /// <summary>
        /// 情報をクリアする 
        /// 【主にデフォルトコンストラクタで使用】
        /// </summary>
        void Clear();
    }
}
