using System;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.SystemInfo
{
    /// <summary>
    /// チャンネル管理クラス
    /// </summary>
    public interface IChannel : IElement
    {
        //コレクションを追加
        void Add(string key, string value);
        //コレクションを削除
        void Remove(string key);
        //コレクション設定されているかチェック、取得
        Tuple<string, bool> Find(string key);
    }
}
