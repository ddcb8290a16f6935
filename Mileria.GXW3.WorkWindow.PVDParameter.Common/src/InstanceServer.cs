/*
 * Singleton that builds editor controls and data objects by class name, using creator delegates
 * obtained from InstanceCreator. Loaded assemblies are cached by DLL name and creator delegates by
 * class name, with editors and data objects kept in separate caches. A class is looked up by
 * reflection until one of its creators has produced an instance, and that creator is reused from
 * then on. A failed lookup or creation returns null and caches no creator.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed;
using System.IO;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{

    /// <summary>
    /// データ／エディタをインスタンス化するクラス
    /// </summary>
    public class InstanceServer : Singleton<InstanceServer>
    {
        /// <summary>
        /// アセンブリキャッシュ
        /// </summary>
        private Dictionary<string, Assembly> _asmCache = new Dictionary<string, Assembly>();

        /// <summary>
        /// ユーザコントロールのキャッシュ
        /// </summary>
        private Dictionary<string, Func<PVDEventTransfer, UserControl>> _editorCache = new Dictionary<string, Func<PVDEventTransfer, UserControl>>();

        /// <summary>
        /// データのキャッシュ
        /// </summary>
        private Dictionary<string, Func<PVDEventTransfer, object>> _itemCache = new Dictionary<string, Func<PVDEventTransfer, object>>();

        /// <summary>
        /// ユーザコントロールのインスタンスを生成する
        /// </summary>
        /// <param name="stPartsEditorInfo">エディタ情報</param>
        /// <param name="EventTransferInstance">PVDイベント</param> 
        /// <returns>ユーザーコントロールのインスタンスを生成する	GUID</returns>
        public UserControl Create(ST_PARTSEDITOR_INFO stPartsEditorInfo, PVDEventTransfer EventTransferInstance)
        {
            //キャッシュがあれば、生成デリゲートよりインスタンス生成
            Func<PVDEventTransfer, UserControl> creatorDelegate;
            // The cache key is the class name alone, so once a creator is cached it serves that
            // name even if a later request names another DLL.
            if (this._editorCache.TryGetValue(stPartsEditorInfo.szClassName, out creatorDelegate))
            {
                return creatorDelegate(EventTransferInstance);
            }

            // 生成デリゲートがない場合は、リフレクションでインスタンス生成
            Assembly asm;
            if (!this._asmCache.TryGetValue(stPartsEditorInfo.szDllName, out asm))
            {
                // The DLL name is appended to the startup path with no separator added, so it has
                // to supply any leading path separator itself.
                string path = Application.StartupPath + stPartsEditorInfo.szDllName;

                if (!File.Exists(path))
                {
                    return null;
                }

                asm = Assembly.LoadFrom(path);
                if (null == asm)
                {
                    return null;
                }

                // The assembly stays cached even if no control can be created from it.
                this._asmCache.Add(stPartsEditorInfo.szDllName, asm);
            }

            creatorDelegate = InstanceCreator.GetCreator<PVDEventTransfer, UserControl>(asm, stPartsEditorInfo.szClassName);
            if (creatorDelegate == null)
            {
                return null;
            }

            // The creator is cached only after it has produced a control, so a class whose creator
            // returned null is looked up again on the next call.
            UserControl uctrl = creatorDelegate(EventTransferInstance);
            if (uctrl != null)
            {
                // 生成デリゲートにキャッシュする
                this._editorCache.Add(stPartsEditorInfo.szClassName, creatorDelegate);
            }
            return uctrl;
        }

        /// <summary>
        /// テキストエディタのインスタンスを生成する
        /// </summary>
        /// <typeparam name="T">生成するインスタンスの型</typeparam>
        /// <param name="stItem">処理する正役</param>
        /// <param name="asm">リフレクション</param>
        /// <param name="EventTransferInstance">PVDイベント</param> 
        /// <returns>指定したクラスのインスタンスを生成する</returns>
        public T Create<T>(ST_ITEMINFO_CLASS stItem, Assembly asm, PVDEventTransfer EventTransferInstance) where T : class
        {
            //キャッシュがあれば、生成デリゲートよりインスタンス生成
            Func<PVDEventTransfer, object> creatorDelegate;
            if (this._itemCache.TryGetValue(stItem.szClassName, out creatorDelegate))
            {
                // A cached creator's result is cast with (T), which throws if it is not a T; the
                // first call below uses as and yields null instead.
                return (T)creatorDelegate(EventTransferInstance);
            }

            // 生成デリゲートがない場合は、リフレクションでインスタンス生成
            //─アセンブリ名で生成デリゲートを取得する
            creatorDelegate = InstanceCreator.GetCreator<PVDEventTransfer, object>(asm, stItem.szClassName);
            if (creatorDelegate == null)
            {
                return default(T);
            }

            T ret = creatorDelegate(EventTransferInstance) as T;
            if (ret != null)
            {
                // 生成デリゲートにキャッシュする
                this._itemCache.Add(stItem.szClassName, creatorDelegate);
            }
            return ret;
        }
    }
}
