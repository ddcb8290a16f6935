/*
 * Declares callbacks the recording collection code uses to read project data: entity data,
 * collection targets, unit monitor items, creatable files and unit parameter values. Five members
 * return data through out parameters, and IsProjectOpen and GetUnitParameterData report their
 * status as a bool.
 */
using System;
using Recording.InterfaceData;
using System.Collections.Generic;

namespace Recording.CallbackIF
{
    /// <summary>
    /// プラグインから記録収集プログラムが使用するコールバック
    /// </summary>
    public interface IEntityCallback
    {
        // EntityData取得関連
        void GetEntityData(out EntityData entityData);

        // CollectTargetInfo取得関連
        void GetCollectTargetInfo(List<ushort> programNumbers, List<ushort> slotNumbers, out CollectTargetInfoList collectTargetInfoList);

        // UnitMonitorItemInfo取得関連
        void GetUnitMonitorItemInfo(List<ushort> ioNumbers, out UnitMonitorItemInfoList unitMonitorItemInfoList);

        // 作成可能なファイルリスト取得①(スレーブ局のプロジェクトを元時に含めない場合)  プロジェクト単位
        void GetFileList(out FileList fileList);

        // プロジェクトを開いているか
        bool IsProjectOpen();

        // ユニットパラメータの値を取得(ビューが使用するため必要)
        bool GetUnitParameterData(ushort IONumber, string partLabel, string label, int dataArrayIndexX, int dataArrayIndexY, out string data);
        /// <summary>
        /// Unlike the other members, this one returns its result directly and takes only a single
        /// I/O number.
        /// </summary>
        EntityDataForCamera GetEntityDataForCamera(UInt16 IONumber);
    }
}
