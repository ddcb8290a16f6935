/*
 * Declares the contract for clearing PLC data, together with the plain data classes that the
 * controller interfaces exchange. These are file-list entries and their tree-view containers, CRC
 * check entries, duplicate-POU data and check results, the write result and slave-unit setting
 * entries. Every class exposes public fields, and every container keeps its list in a field that
 * stays null until something assigns it. Eleven of the thirteen classes have a copy constructor,
 * and those rebuild any list they hold as a new List, so changing a copy's list does not reach the
 * source. The other controller interfaces take these containers by ref.
 */
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation
{
    using System;
    using Mileria.GXW3.AppEnvironment.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    using System.Security.Cryptography;
    using System.Collections.Generic;
    /// <summary>
    /// PLC消去Online動作クラス I/F
    /// </summary>
    public interface IPLCDataOperationDeleteController : IService, IVersionable
    {
        /// <summary>
        /// The handle is typed IntPtr, so it carries a native window handle of either pointer
        /// width.
        /// </summary>
        void SetHWND(IntPtr hWnd);                          // Viewハンドル渡し

        /// <summary>
        /// PLCデータクリア処理を行う
        /// </summary>
        /// <returns>オブジェクト（処理結果）</returns>
        uint PLCDelete();                                   // PLC消去

        /// <summary>
        /// ユニット設定Listデータクリア
        /// </summary>
        void ClearSlaveUnitItemDataList();

        /// <summary>
        /// ユニット設定総サイズ取得
        /// </summary>
        /// <param name="usDriveNo">ドライブ番号（0:プログラムメモリ 4:メモリカード）</param>
        /// <param name="bSafety">セーフティファイルフラグ（true:セーフティ,false:セキュリティ）</param>
        /// <param name="bExistData">存在確認フラグ（true:存在確認実行,false:存在確認実行しない）</param>
        /// <returns>総サイズ（Byte）</returns>
        int GetSlaveUnitSettingTotalSize(ushort usDriveNo, bool bSafety, ref bool bExistData);

        /// <summary>
        /// ユニット設定Listデータ更新
        /// </summary>
        /// <param name="usDriveNo">ドライブ番号（0:プログラムメモリ 4:メモリカード）</param>
        /// <param name="bSafety">true-セーフティ, false-セキュリティ</param>
        /// <returns>実行結果</returns>
        uint UpdateSlaveUnitItemDataList(ushort usDriveNo, bool bSafety);

        /// <summary>
        /// ユニット設定List取得
        /// </summary>
        /// <param name="slaveUnitItemDataList">slaveUnitItemDataList</param>
        /// <param name="usDriveNo">ドライブ番号（0:プログラムメモリ 4:メモリカード）</param>
        /// <returns>実行結果</returns>
        uint GetSlaveUnitItemDataList(ref SlaveUnitSettingInfoList slaveUnitItemDataList, ushort usDriveNo, bool bSafety);

        /// <summary>
        /// ユニット設定上下操作当処理
        /// </summary>
        /// <param name="usDriveNo">ドライブ番号（0:プログラムメモリ 4:メモリカード）</param>
        /// <param name="numList">numList</param>
        /// <param name="bSafety">true-セーフティ, false-セキュリティ</param>
        void ChangeStateOfSlaveUnitItemDataList(ushort usDriveNo, List<int> numList, bool bSafety);
    }

    /// <summary>
    /// 出力専用パラメータクラス
    /// </summary>
    public class ReadPLCFileData
    {
        /// <summary>
        /// ファイル種別
        /// </summary>
        public ushort usFileType;

        /// <summary>
        /// ファイル名
        /// </summary>
        public string szFileName;

        /// <summary>
        /// 最終更新時間
        /// </summary>
        public ushort usLastTime;

        /// <summary>
        /// 最終更新日
        /// </summary>
        public ushort usLastDay;

        /// <summary>
        /// ファイルサイズ
        /// </summary>
        public long lFileSize;

        /// <summary>
        /// 表題
        /// </summary>
        public string szTitleData;

        /// <summary>
        /// 参照先ドライブ
        /// </summary>
        public long lDriveType;

        /// <summary>
        /// ステップ数
        /// </summary>
        public long lStepSize;

        /// <summary>
        /// 出力専用パラメータクラスのインスタンスを生成する
        /// </summary>
        public ReadPLCFileData()
        {
        }

        /// <summary>
        /// ユーザデータファイルデータクラスのインスタンスを生成する
        /// </summary>
        /// <param name="obj">ファイルのリスト</param>
        public ReadPLCFileData(ReadPLCFileData obj)
        {
            // Copies all eight fields. The strings become shared references, but .NET strings are
            // immutable, so assigning a new string to one object's field leaves the other
            // unchanged. obj is dereferenced at once, so a null argument throws
            // NullReferenceException.
            this.lDriveType = obj.lDriveType;
            this.lFileSize = obj.lFileSize;
            this.lStepSize = obj.lStepSize;
            this.szFileName = obj.szFileName;
            this.szTitleData = obj.szTitleData;
            this.usLastDay = obj.usLastDay;
            this.usFileType = obj.usFileType;
            this.usLastTime = obj.usLastTime;
        }
    }

    /// <summary>
    /// PLC読み込みファイルTreeViewデータクラス
    /// </summary>
    public class ReadPLCFileTreeViewData
    {
        /// <summary>
        /// PLC名
        /// </summary>
        public string szCpuName = null;

        /// <summary>
        /// ファイルリスト
        /// </summary>
        public List<ReadPLCFileData> FileList = null;

        /// <summary>
        /// PLC読み込みファイルTreeViewデータクラスのインスタンスを生成する
        /// </summary>
        public ReadPLCFileTreeViewData()
        {
        }

        /// <summary>
        /// PLC読み込みファイルTreeViewデータクラスのインスタンスを生成する
        /// </summary>
        /// <param name="obj">PLC読み込みファイルTreeViewデータのリスト</param>
        public ReadPLCFileTreeViewData(ReadPLCFileTreeViewData obj)
        {
            // The CPU name is copied before the list is examined. FileList stays null when the
            // source has no list, and an empty source list gives a new empty list.
            szCpuName = obj.szCpuName;
            if (obj != null && obj.FileList != null)
            {
                this.FileList = new List<ReadPLCFileData>();
                foreach (ReadPLCFileData ite in obj.FileList)
                {
                    // Each entry goes through the ReadPLCFileData copy constructor, so the new
                    // list holds distinct objects. A null entry in the source list would throw
                    // there.
                    this.FileList.Add(new ReadPLCFileData(ite));
                }
            }
        }
    }

    /// <summary>
    /// ユーザデータファイルデータクラス
    /// </summary>
    public class ReadUserDataFileData
    {
        /// <summary>
        /// ファイル種別
        /// </summary>
        public ushort usFileType;

        /// <summary>
        /// ファイル名
        /// </summary>
        public string szFileName;

        /// <summary>
        /// 最終更新時間
        /// </summary>
        public ushort usLastTime;

        /// <summary>
        /// 最終更新日
        /// </summary>
        public ushort usLastDay;

        /// <summary>
        /// ファイルサイズ
        /// </summary>
        public long lFileSize;

        /// <summary>
        /// 表題
        /// </summary>
        public string szTitleData;

        /// <summary>
        /// 参照先ドライブ
        /// </summary>
        public long lDriveType;
    }

    /// <summary>
    /// ユーザデータ読み込みファイルTreeViewクラス
    /// </summary>
    public class ReadUserDataFileTreeViewData
    {
        /// <summary>
        /// PLC名
        /// </summary>
        public string szCpuName = null;                                       //!<PLC名

        /// <summary>
        /// ユーザデータファイルのリスト
        /// </summary>
        public List<ReadUserDataFileData> FileList = null;                    //!<ユーザデータファイルのリスト
    }

    /// <summary>
    /// One file entry for the CRC comparison, grouped in CRCCheckFileDataList, which
    /// CheckRunWriteBeforeCRC on the write controller takes by ref.
    /// </summary>
    public class CRCCheckFileData
    {
        /// <summary>
        /// ドライブ種別
        /// </summary>
        public long lDriveType;

        /// <summary>
        /// ファイル種別
        /// </summary>
        public ushort usFileType;

        /// <summary>
        /// ファイル名
        /// </summary>
        public string szFileName;

        public ulong ElementID;
        /// <summary>
        /// RunStep is an int, so a step count above 2,147,483,647 does not fit, while the step
        /// sizes elsewhere use ulong or long.
        /// </summary>
        public int RunStep;

        public CRCCheckFileData()
        {
        }

        /// <summary>
        /// Assigns all five fields without validation; a null or empty file name is stored as
        /// given.
        /// </summary>
        public CRCCheckFileData(long _lDriveType, ushort _usFileType, string _szFileName, ulong _ElementID, int _RunStep)
        {
            lDriveType = _lDriveType;
            usFileType = _usFileType;
            szFileName = _szFileName;
            ElementID = _ElementID;
            RunStep = _RunStep;
        }

        /// <summary>
        /// Reads every field of obj without a check, so obj must not be null.
        /// </summary>
        public CRCCheckFileData(CRCCheckFileData obj)
        {
            this.lDriveType = obj.lDriveType;
            this.usFileType = obj.usFileType;
            this.szFileName = obj.szFileName;
            this.ElementID = obj.ElementID;
            this.RunStep = obj.RunStep;
        }
    }

    public class CRCCheckFileDataList
    {
        /// <summary>
        /// PLC書き込みファイルTreeViewデータのリスト
        /// </summary>
        public List<CRCCheckFileData> FileList = null;

        /// <summary>
        /// PLC書き込みファイルTreeViewデータクラスのインスタンスを生成する
        /// </summary>
        public CRCCheckFileDataList()
        {
        }

        /// <summary>
        /// PLC書き込みファイルTreeViewデータクラスのインスタンスを生成する
        /// </summary>
        /// <param name="obj">PLC書き込みファイルTreeViewデータのリスト</param>
        public CRCCheckFileDataList(CRCCheckFileDataList obj)
        {
            // A null source, or one whose FileList is null, leaves FileList null. Otherwise each
            // entry is cloned: a two-entry source gives a new list with two new CRCCheckFileData
            // objects.
            if (obj != null && obj.FileList != null)
            {
                this.FileList = new List<CRCCheckFileData>();
                foreach (CRCCheckFileData ite in obj.FileList)
                {
                    this.FileList.Add(new CRCCheckFileData(ite));
                }
            }
        }
    }
    /// <summary>
    /// The POU names of one file for the duplicate-POU check, grouped in DuplicatePouDataList,
    /// which CheckDuplicatePou takes by ref.
    /// </summary>
    public class DuplicatePouData
    {
        /// <summary>
        /// ドライブ種別
        /// </summary>
        public long lDriveType;

        /// <summary>
        /// ファイル種別
        /// </summary>
        public ushort usFileType;

        /// <summary>
        /// ファイル名
        /// </summary>
        public string szFileName;

        /// <summary>
        /// POU名リスト
        /// </summary>
        public List<string> pouList;

        /// <summary>
        /// Held next to pouList, but nothing here ties it to pouList.Count; the constructors store
        /// whatever count they are given.
        /// </summary>
        public long lPouCount;

        public DuplicatePouData()
        {
        }

        /// <summary>
        /// Stores _pouList by reference, unlike the copy constructor, so later changes to the
        /// caller's list show through this object.
        /// </summary>
        public DuplicatePouData(long _lDriveType, ushort _usFileType, string _szFileName, List<string> _pouList, long _lPouCount)
        {
            lDriveType = _lDriveType;
            usFileType = _usFileType;
            szFileName = _szFileName;
            pouList = _pouList;
            lPouCount = _lPouCount;
        }

        /// <summary>
        /// Scalar fields are read from obj first, so obj must not be null. pouList is then rebuilt
        /// item by item into a new list; a null source list leaves pouList null.
        /// </summary>
        public DuplicatePouData(DuplicatePouData obj)
        {
            this.lDriveType = obj.lDriveType;
            this.usFileType = obj.usFileType;
            this.szFileName = obj.szFileName;
            if (obj != null && obj.pouList != null)
            {
                this.pouList = new List<string>();
                foreach (string ite in obj.pouList)
                {
                    this.pouList.Add(ite);
                }
            }
            this.lPouCount = obj.lPouCount;
        }
    }

    /// <summary>
    /// One outcome of the duplicate-POU check: a project-side file type and name paired with a
    /// CPU-side file type and name for the POU in szPouName.
    /// </summary>
    public class DuplicatePouCheckResult
    {
        /// <summary>
        /// チェック結果
        /// </summary>
        public bool checkResult;

        /// <summary>
        /// 自機ファイルタイプ
        /// </summary>
        public ushort usFileTypeFromPrj;

        /// <summary>
        /// 自機ファイル名
        /// </summary>
        public string szFileNameFromPrj;

        /// <summary>
        /// 相手機ファイルタイプ
        /// </summary>
        public ushort usFileTypeFromCpu;

        /// <summary>
        /// 相手機ファイル名
        /// </summary>
        public string szFileNameFromCpu;

        /// <summary>
        /// POU名
        /// </summary>
        public string szPouName;

        public DuplicatePouCheckResult()
        {
        }

        public DuplicatePouCheckResult(bool _checkResult, ushort _usFileTypeFromPrj, string _szFileNameFromPrj, ushort _usFileTypeFromCpu, string _szFileNameFromCpu, string _szPouName)
        {
            checkResult = _checkResult;
            usFileTypeFromPrj = _usFileTypeFromPrj;
            szFileNameFromPrj = _szFileNameFromPrj;
            usFileTypeFromCpu = _usFileTypeFromCpu;
            szFileNameFromCpu = _szFileNameFromCpu;
            szPouName = _szPouName;
        }

        public DuplicatePouCheckResult(DuplicatePouCheckResult obj)
        {
            this.checkResult = obj.checkResult;
            this.usFileTypeFromPrj = obj.usFileTypeFromPrj;
            this.szFileNameFromPrj = obj.szFileNameFromPrj;
            this.usFileTypeFromCpu = obj.usFileTypeFromCpu;
            this.szFileNameFromCpu = obj.szFileNameFromCpu;
            this.szPouName = obj.szPouName;
        }
    }

    public class DuplicatePouDataList
    {
        /// <summary>
        /// PLC書き込みファイルTreeViewデータのリスト
        /// </summary>
        public List<DuplicatePouData> PouDataList = null;

        /// <summary>
        /// PLC書き込みファイルTreeViewデータクラスのインスタンスを生成する
        /// </summary>
        public DuplicatePouDataList()
        {
        }

        /// <summary>
        /// PLC書き込みファイルTreeViewデータクラスのインスタンスを生成する
        /// </summary>
        /// <param name="obj">PLC書き込みファイルTreeViewデータのリスト</param>
        public DuplicatePouDataList(DuplicatePouDataList obj)
        {
            // A null source or null PouDataList leaves PouDataList null. Otherwise each entry is
            // copied through DuplicatePouData's copy constructor, which also rebuilds its pouList,
            // so the copy shares no list at any level.
            if (obj != null && obj.PouDataList != null)
            {
                this.PouDataList = new List<DuplicatePouData>();
                foreach (DuplicatePouData ite in obj.PouDataList)
                {
                    this.PouDataList.Add(new DuplicatePouData(ite));
                }
            }
        }
    }

    public class DuplicatePouCheckResultList
    {
        /// <summary>
        /// PLC書き込みファイルTreeViewデータのリスト
        /// </summary>
        public List<DuplicatePouCheckResult> PouResultList = null;

        /// <summary>
        /// Sits beside the result list and is not part of any entry.
        /// </summary>
        public string szDuplexCpuInfo;

        /// <summary>
        /// PLC書き込みファイルTreeViewデータクラスのインスタンスを生成する
        /// </summary>
        public DuplicatePouCheckResultList()
        {
        }

        /// <summary>
        /// PLC書き込みファイルTreeViewデータクラスのインスタンスを生成する
        /// </summary>
        /// <param name="obj">PLC書き込みファイルTreeViewデータのリスト</param>
        public DuplicatePouCheckResultList(DuplicatePouCheckResultList obj)
        {
            // Result entries are cloned only when a list is present; szDuplexCpuInfo is copied
            // whether or not the list is present.
            if (obj != null && obj.PouResultList != null)
            {
                this.PouResultList = new List<DuplicatePouCheckResult>();
                foreach (DuplicatePouCheckResult ite in obj.PouResultList)
                {
                    this.PouResultList.Add(new DuplicatePouCheckResult(ite));
                }
            }
            this.szDuplexCpuInfo = obj.szDuplexCpuInfo;
        }
    }

    /// <summary>
    /// Filled through the ref parameter of PLCWrite; it holds a single flag.
    /// </summary>
    public class PLCWriteResult
    {
        public bool bWriteSourceInfo;

        public PLCWriteResult()
        {
        }

        public PLCWriteResult(bool _bWriteSourceInfo)
        {
            bWriteSourceInfo = _bWriteSourceInfo;
        }

        public PLCWriteResult(PLCWriteResult obj)
        {
            bWriteSourceInfo = obj.bWriteSourceInfo;
        }
    }

    /// <summary>
    /// One entry of SlaveUnitSettingInfoList, the type that GetSlaveUnitItemDataList takes by ref
    /// on each controller.
    /// </summary>
    public class SlaveUnitSettingInfo
    {
        public bool bCheck;
        public int iMasterIO;
        public int iStationNo;
        public int iStationSubID;
        /// <summary>
        /// Both non-default constructors copy this into a new list owned by this object.
        /// </summary>
        public List<ushort> IPAddressList;
        public string szLastDayTime;
        /// <summary>
        /// A uint, so the largest size it can hold is 4,294,967,295.
        /// </summary>
        public uint ulFileSize;
        public int iListNo;
        public string szFileName;

        public SlaveUnitSettingInfo()
        {
        }

        /// <summary>
        /// Copies _IPAddressList item by item, so the caller's list stays independent. A null
        /// _IPAddressList throws NullReferenceException in the loop, so callers must pass a list,
        /// even an empty one.
        /// </summary>
        public SlaveUnitSettingInfo(bool _bCheck, int _iMasterIO, int _iStationNo, int _iStationSubID, List<ushort> _IPAddressList, string _szLastDayTime, uint _ulFileSize, int _iListNo, string _szFileName)
        {
            bCheck = _bCheck;
            iMasterIO = _iMasterIO;
            iStationNo = _iStationNo;
            iStationSubID = _iStationSubID;
            IPAddressList = new List<ushort>();
            foreach (ushort obj in _IPAddressList)
            {
                IPAddressList.Add(obj);
            }
            szLastDayTime = _szLastDayTime;
            ulFileSize = _ulFileSize;
            iListNo = _iListNo;
            szFileName = _szFileName;
        }

        /// <summary>
        /// Follows the same rule as the constructor above: obj and obj.IPAddressList must both be
        /// non-null. Unlike the container classes, a null list is not carried over as null here.
        /// </summary>
        public SlaveUnitSettingInfo(SlaveUnitSettingInfo obj)
        {
            bCheck = obj.bCheck;
            iMasterIO = obj.iMasterIO;
            iStationNo = obj.iStationNo;
            iStationSubID = obj.iStationSubID;
            IPAddressList = new List<ushort>();
            foreach (ushort item in obj.IPAddressList)
            {
                IPAddressList.Add(item);
            }
            szLastDayTime = obj.szLastDayTime;
            ulFileSize = obj.ulFileSize;
            iListNo = obj.iListNo;
            szFileName = obj.szFileName;
        }
    }

    /// <summary>
    /// Container for slave-unit entries. DataList has no initializer, so it starts null.
    /// </summary>
    public class SlaveUnitSettingInfoList
    {
        public List<SlaveUnitSettingInfo> DataList;
        public SlaveUnitSettingInfoList()
        {
        }

        public SlaveUnitSettingInfoList(SlaveUnitSettingInfoList obj)
        {
            // A null source or null DataList leaves DataList null. Otherwise each entry is cloned
            // together with its IPAddressList, so edits to the copy do not reach the source.
            if (obj != null && obj.DataList != null)
            {
                DataList = new List<SlaveUnitSettingInfo>();
                foreach (SlaveUnitSettingInfo obj2 in obj.DataList)
                {
                    DataList.Add(new SlaveUnitSettingInfo(obj2));
                }
            }
        }
    }
}
