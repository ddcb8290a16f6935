/*
 * Subscribes to one memory dump element's Created signals and relays file-open requests from it to
 * OpeningMemoryDumpFileHandler. The id constructor looks up the element, connects a slot that
 * routes signals to OnUpdateMemoryDump, and keeps the slot so Dispose can disconnect it. When a
 * signal carries the OpeningMemoryDumpFile key, the element's pending file path goes to the
 * handler and is then cleared. Saving detail-screen information does nothing and reports success.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.MemoryDump;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    public class MemoryDumpController : OfflineController
    {
        public int MemoryDumpPaneNo { get { return ActivePaneNo; } }

        /// <summary>
        /// The cast succeeds when DataAdapter is the MemoryDumpDataAdapter passed by the id
        /// constructor; any other adapter type throws InvalidCastException.
        /// </summary>
        public MemoryDumpDataAdapter MemoryDumpDataAdapter { get { return (MemoryDumpDataAdapter)DataAdapter; } }

        /// <summary>
        /// MemoryDumpファイル読込要求
        /// </summary>
        public Action<string> OpeningMemoryDumpFileHandler = c => { };

        /// <summary>
        /// No slot is created here, so Dispose finds m_memoryDumpSlot null and skips the
        /// disconnect.
        /// </summary>
        public MemoryDumpController()
        { }

        public MemoryDumpController(ulong id)
            : base(id, new MemoryDumpDataAdapter(id))
        {
            // The provider is only used to find the element, and the using block disposes it after
            // connecting.
            using (EntityProvider objProvider = new EntityProvider())
            {
                IMemoryDump memoryDump = (IMemoryDump)objProvider.FindElement(id);
                // Created signals, with no bubbling, are routed to OnUpdateMemoryDump.
                ISlot slot = this.m_signalHandler.CreateSlot(new CallBack(this.OnUpdateMemoryDump), Events.Created, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling);
                this.m_memoryDumpSlot = new ElementSlotItem();
                this.m_memoryDumpSlot.Element = memoryDump;
                // The id returned by Connect is kept with the element so that Disconnect in
                // Dispose can detach this slot.
                this.m_memoryDumpSlot.SlotId = memoryDump.Connect(slot);
            }
        }


        ~MemoryDumpController()
        {
            // With false, the slot disconnect is skipped and m_bDisposed stays unset, so only
            // base.Dispose(false) runs.
            Dispose(false);
        }

        /// <summary>
        /// 詳細画面情報を保存する
        /// </summary>
        public override bool SaveMemoryEditorInfo()
        {
            //具象のメモリビューは実装しない
            return true;
        }


        /// <summary>
        /// Memory Dumpの更新を受信し処理する。
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        protected bool OnUpdateMemoryDump(IElement e, SignalArgs args)
        {
            // Signals without this key are ignored but still answered with true.
            if (args.ContainsKey("OpeningMemoryDumpFile"))
            {
                IMemoryDump memoryDump = (IMemoryDump)e;
                OpeningMemoryDumpFileHandler(memoryDump.GetOpeningMemoryDumpFile());
                // The stored path is reset to empty only after the handler has received it.
                memoryDump.SetOpeningMemoryDumpFile(String.Empty);
            }

            return true;
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The flag is set only in the disposing branch, so repeated Dispose(true) calls
            // disconnect once, while base.Dispose runs on every call.
            if (m_bDisposed == false)
            {
                if (disposing)
                {
                    if (this.m_memoryDumpSlot != null)
                    {
                        this.m_memoryDumpSlot.Disconnect();
                        this.m_memoryDumpSlot = null;
                    }
                    m_bDisposed = true;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントローラ廃棄フラグ
        /// </summary>
        private bool m_bDisposed = false;

		/// <summary>
        /// MemoryDump接続スロット
        /// </summary>
        private ElementSlotItem m_memoryDumpSlot;


    }///クラス定義　終わり
}
