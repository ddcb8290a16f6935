/*
 * Models one unit's camera event-trigger settings: the unit's identity fields plus a list of
 * per-camera entries, each with a registration flag, address, notification mode, comment and a
 * trigger flag. In CameraEventTriggerData and CameraInfo, only IsTrigger and the contents of
 * CameraInfoList can change after construction; IsTrigger changes through ChangeIsTrigger. The
 * copy constructors copy down to each CameraInfo, so a copy can have its triggers flipped or reset
 * through RestoreDefault without touching the source. CameraReceiveTargetData is a separate unit
 * and camera pair with a freely settable receive flag.
 */
using System.Collections.Generic;

namespace Recording.BusinessLogicLayer.ModelData.Setting.CameraEventTrigger
{
    internal class CameraEventTriggerData
    {
        /// <summary>
        /// イベント通知
        /// </summary>
        public enum EventNotificationType
        {
            /// <summary>
            /// Disable is pinned to 0, so a default-initialised EventNotificationType reads as
            /// Disable; MotionDetection follows as 1.
            /// </summary>
            Disable = 0,
            MotionDetection,
        }

        /// <summary>
        /// ユニット番号
        /// </summary>
        public int UnitNo { get; private set; }

        /// <summary>
        /// 固有コード
        /// </summary>
        public uint InherentCode { get; private set; }

        /// <summary>
        /// ユニット名称
        /// </summary>
        public string UnitName { get; private set; }

        /// <summary>
        /// スロット番号
        /// </summary>
        public ushort SlotNo { get; private set; }

        /// <summary>
        /// IO番号
        /// </summary>
        public uint IONumber { get; private set; }

        /// <summary>
        /// マスタユニットか
        /// </summary>
        public bool IsMasterUnit { get; private set; }

        /// <summary>
        /// カメラ情報リスト
        /// </summary>
        public List<CameraInfo> CameraInfoList { get; private set; }

        public class CameraInfo
        {
            /// <summary>
            /// トリガー起動初期値
            /// </summary>
            public const bool IsTriggerDefault = false;

            /// <summary>
            /// カメラ番号
            /// </summary>
            public int CameraNo { get; private set; }

            /// <summary>
            /// 登録有無
            /// </summary>
            public bool Enabled { get; private set; }

            /// <summary>
            /// IPアドレス
            /// </summary>
            public string IpAddress { get; private set; }

            /// <summary>
            /// イベント通知
            /// </summary>
            public EventNotificationType EventNotification { get; private set; }

            /// <summary>
            /// イベントコメント
            /// </summary>
            public string EventComment { get; private set; }

            /// <summary>
            /// トリガー起動
            /// </summary>
            public bool IsTrigger { get; private set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="cameraNo"></param>
            /// <param name="enabeld"></param>
            /// <param name="ipAddress"></param>
            /// <param name="eventNotification"></param>
            /// <param name="eventComment"></param>
            public CameraInfo(int cameraNo, bool enabeld, string ipAddress, EventNotificationType eventNotification, string eventComment)
            {
                // IsTrigger starts false here whatever values the other arguments carry; only
                // ChangeIsTrigger or the copy constructor give it another value.
                this.CameraNo = cameraNo;
                this.Enabled = enabeld;
                this.IpAddress = ipAddress;
                this.EventNotification = eventNotification;
                this.EventComment = eventComment;
                this.IsTrigger = false;
            }

            /// <summary>
            /// Builds a placeholder for an unregistered camera number: disabled, notifications off,
            /// and empty strings rather than null for the address and comment.
            /// </summary>
            public CameraInfo(int cameraNo)
            {
                this.CameraNo = cameraNo;
                this.Enabled = false;
                this.IpAddress = "";
                this.EventNotification = CameraEventTriggerData.EventNotificationType.Disable;
                this.EventComment = "";
                this.IsTrigger = false;
            }


            /// <summary>
            /// Copies every field including IsTrigger, so a copied entry keeps its current trigger
            /// state instead of starting at false as the other two constructors do.
            /// </summary>
            public CameraInfo(CameraInfo source)
            {
                this.CameraNo = source.CameraNo;
                this.Enabled = source.Enabled;
                this.IpAddress = source.IpAddress;
                this.EventNotification = source.EventNotification;
                this.EventComment = source.EventComment;
                this.IsTrigger = source.IsTrigger;
            }

            /// <summary>
            /// トリガー起動
            /// </summary>
            /// <param name="isTrigger"></param>
            public void ChangeIsTrigger(bool isTrigger)
            {
                this.IsTrigger = isTrigger;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="unitNo"></param>
        /// <param name="inherentCode"></param>
        /// <param name="unitName"></param>
        /// <param name="slotNo"></param>
        /// <param name="ioNumber"></param>
        /// <param name="isMasterUnit"></param>
        public CameraEventTriggerData(int unitNo, uint inherentCode, string unitName, ushort slotNo, uint ioNumber, bool isMasterUnit)
        {
            this.UnitNo = unitNo;
            this.InherentCode = inherentCode;
            this.UnitName = unitName;
            this.SlotNo = slotNo;
            this.IONumber = ioNumber;
            this.IsMasterUnit = isMasterUnit;
            // The camera list starts empty; callers fill it through CameraInfoList after
            // construction.
            this.CameraInfoList = new List<CameraInfo>();
        }

        public CameraEventTriggerData(CameraEventTriggerData source)
        {
            this.UnitNo = source.UnitNo;
            this.InherentCode = source.InherentCode;
            this.UnitName = source.UnitName;
            this.SlotNo = source.SlotNo;
            this.IONumber = source.IONumber;
            this.IsMasterUnit = source.IsMasterUnit;
            this.CameraInfoList = new List<CameraInfo>();
            // Each entry is copied through the CameraInfo copy constructor, so trigger changes on
            // either object's entries stay separate; an empty source list yields an empty list.
            foreach(var cameraInfo in source.CameraInfoList)
            {
                var c = new CameraInfo(cameraInfo);
                this.CameraInfoList.Add(c);
            }
        }

        /// <summary>
        /// Resets only the trigger flags of the current entries; unit fields, camera registrations
        /// and the list length are left as they are.
        /// </summary>
        public void RestoreDefault()
        {
            foreach(var cameraInfo in CameraInfoList)
            {
                cameraInfo.ChangeIsTrigger(false);
            }
        }

        public class CameraReceiveTargetData
        {
            /// <summary>
            /// ユニット番号
            /// </summary>
            public int UnitNo { get; private set; }

            /// <summary>
            /// カメラ番号
            /// </summary>
            public int CameraNo { get; private set; }

            /// <summary>
            /// 受信対象
            /// </summary>
            public bool ReceiveTarget { get; set; }


            /// <summary>
            /// ReceiveTarget is not set here, so a new instance starts with it false until a caller
            /// assigns it.
            /// </summary>
            public CameraReceiveTargetData(int unitNo, int cameraNo)
            {
                this.UnitNo = unitNo;
                this.CameraNo = cameraNo;
            }
        }
    }
}
