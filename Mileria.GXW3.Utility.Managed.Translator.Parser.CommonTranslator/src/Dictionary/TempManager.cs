/*
 * Hands out temporary variable labels named TMP{n}, numbered upward from 1, and recycles freed
 * labels. Until Reset, every numbered label stays in allocTemp. A busy label sits in one TempScope
 * and keeps a link to the shared freeTemp list it returns to. OpenScoop pushes the current scope
 * and starts a new one. CloseScope frees the labels still in that scope and pops the outer one, so
 * the two calls must be paired. Lock takes a label out of its scope so a close no longer frees it,
 * and Free, by label or by number, returns it for reuse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataType = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType;
using Label = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Label;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary
{
  /// <summary>
  /// 一時変数ラベル管理クラス
  /// </summary>
  public class TempManager
	{

    /// <summary>
    /// 内部的にどの関数が確保したかを区別する為のProgramlabelの拡張クラス
    /// </summary>
    public class TempLabel : Label
    {
      /// <summary>
      /// 所属するスコープ設定
      /// </summary>
      TempScope scope = null;
      /// <summary>
      /// 所属済みのフリー状態リスト
      /// </summary>
      TempList freeTemp = null;

      /// <summary>
      /// ビット配列？？
      /// </summary>
      public bool isBitArray = false;

      /// <summary>
      /// デフォルトコンストラクタ
      /// </summary>
      public TempLabel()
      {
      }

      /// <summary>
      /// 設定したスコープに所属しビジー状態であることを設定
      /// </summary>
      /// <param name="scope">所属予定のスコープ</param>
      /// <param name="freeTemp">開放時に移すフリー状態リスト</param>
      public void SetBusy(TempScope scope, TempList freeTemp)
      {

        // Leaving the old scope first keeps a label in at most one scope; TempScope.CreateTempBase
        // relies on this when it moves a fresh label into itself.
        if (this.scope != null) {
          // スコープオブジェクトスにー設定済みのとき
          this.scope.Remove(this);
        }

        this.scope = scope;
        this.freeTemp = freeTemp;
        this.scope.Add(this);

      }

      /// <summary>
      /// ロック状態に変更し、所属スコープ情報から除去
      /// </summary>
      /// <returns>ロックに成功したかどうか</returns>
      public bool Lock()
      {

        if (this.scope == null) {
          // そもそもスコープと未所属の状態で呼ばれた場合何かがおかしい
          return false;
        }

        // Only the scope link is cut and freeTemp is kept, so CloseScope no longer frees a locked
        // label, but Free(Label) or Free(int) still can.
        this.scope.Remove(this);
        this.scope = null;

        return true;
      }

      /// <summary>
      /// フリー状態に変更し、所属スコープ情報から除去し、対象一時変数名をフリー状態一覧に移す
      /// </summary>
      /// <returns>開放に成功したかどうか</returns>
      public bool Free()
      {

        // The link is null after an earlier Free and for CreateCaseTemp labels, so a second Free
        // returns false instead of adding a duplicate to the free list.
        if (this.freeTemp == null) {
          // 何かがおかしい
          return false;
        }

        if (this.scope != null) {
          this.scope.Remove(this);
        }
        this.scope = null;

        this.freeTemp.Add(this);
        this.freeTemp = null;

        return true;
      }

      public int GetTempId()
      {
        // Works for labels whose Id is an IntId, as every label built by CreateTemp here is; any
        // other Id makes the as-cast null and the read throws.
        return (this.Id as Mileria.GXW3.Domain.Managed.Lang.IntId).Num;
      }

      /// <summary>
      /// True for labels made by CreatePermanentTemp; reuse matches on attribute, so permanent and
      /// ordinary temps never share a label.
      /// </summary>
      public bool IsPermanentTemp() {
        return Attribute == LabelAttribute.RETAIN;
      }
    }


    /// <summary>
    /// TempLabel 配列クラス
    /// </summary>
    public class TempList : List<TempLabel>
		{
      public TempList() {}
		}


    /// <summary>
    /// スコープ毎の一時変数ラベル確保管理クラス
    /// #ここで確保したラベルは、スコープ自身に格納される
    /// </summary>
    public class TempScope : TempList, ITempScope
		{
      /// <summary>
      /// ラベル管理クラス情報
      /// </summary>
      public TempManager manager;

      private TempLabel CreateTempBase(DataType type, LabelAttribute attr)
      {
        // CloseScope clears manager on the closing scope, so creating through a held scope after
        // it closed returns null.
        if (this.manager == null) {
          return null;
        }

        TempLabel temp = this.manager.CreateTempBase(type, attr);
        // The manager has just placed the label in its current scope; this second SetBusy moves it
        // here, so it is freed when this scope closes, not the current one.
        temp.SetBusy(this, this.manager.freeTemp);

        return temp;
      }

      public Label CreateTemp(DataType type)
      {
        return CreateTempBase(type, LabelAttribute.NON);
      }

      public Label CreatePermanentTemp(DataType type)
      {
        return CreateTempBase(type, LabelAttribute.RETAIN);
      }

    }

    /// <summary>
    /// TempScope配列クラス
    /// </summary>
    public class TempScopeStack : Stack<TempScope>
		{
      public TempScopeStack() {}
		}


    /// <summary>
    /// 一時変数の非開放性を目的とし、所属スコープが所有する一時変数スコープを隠ぺいする
    /// </summary>
    public interface ITempScope {
      Label CreateTemp(DataType type);
      Label CreatePermanentTemp(DataType type);
    }

    /// <summary>
    /// 一時変数のアドレス
    /// </summary>
    int tempAddress = 1;

    /// <summary>
    /// 確保済みの一時変数一覧
    /// </summary>
    TempList allocTemp;

    /// <summary>
    /// 変数確保はしているが処理が終了したもの（再利用される一時変数）
    /// </summary>
    TempList freeTemp;

    /// <summary>
    /// 階層化されているブロック情報
    /// </summary>
    TempScopeStack scopeStack;

    /// <summary>
    /// 現在のスコープ情報
    /// </summary>
    TempScope currentScope;


    /// <summary>
    /// デフォルトコンストラクタ
    /// </summary>
    public TempManager()
    {
      allocTemp = new TempList();
      freeTemp = new TempList();
      scopeStack = new TempScopeStack();
      // A root scope exists from the start, so temps can be created and freed before any
      // OpenScoop.
      currentScope = new TempScope();
      currentScope.manager = this;
    }


		/// <summary>
		/// 一時変数属性情報を初期化
		/// </summary>
		public void Reset()
    {
      // Numbering restarts at 1; the current scope object is kept but emptied, and any pending
      // outer scopes are dropped with the stack.
      this.tempAddress = 1;
			this.allocTemp.Clear();
			this.freeTemp.Clear();
			this.scopeStack.Clear();
			this.currentScope.Clear();
		}


		/// <summary>
		/// 一時変数ラベルを作成
		/// </summary>
		/// <param name="id">一時変数名のアドレス番号</param>
		/// <param name="name">一時変数名</param>
		/// <param name="type">一時変数データ形式</param>
		/// <param name="attr">一時変数属性</param>
		/// <returns>作成した一時変数ラベル</returns>
		private TempLabel CreateTemp(int id, string name, DataType type, LabelAttribute attr)
		{
			return new TempLabel() {
				Id = new IntId(id),
				Name = name,
				Type = type,
				Class = LabelClass.VAR_TEMP,
        Attribute = attr
      };
		}


    /// <summary>
    /// 一時変数ラベルをフリー状態リストから作成する（作成できない場合は指定したadr番号で作成する）
    /// </summary>
    /// <param name="type">データ形式情報</param>
    /// <param name="attr">一時変数属性</param>
    /// <returns>作成した一時変数</returns>
    TempLabel CreateTempBase(DataType type, LabelAttribute attr)
		{
			// Reuse needs the very same DataType instance, compared by reference, and the same
			// attribute, and Find takes the earliest freed match. Example: two CreateTemp(t) calls
			// give TMP{1} and TMP{2}, CloseScope frees them in that order, and the next
			// CreateTemp(t) gets TMP{1} back while tempAddress stays 3.
			TempLabel label = this.freeTemp.Find(p => object.ReferenceEquals(p.Type, type) && p.Attribute == attr);
      
      if ( label != null) {
        // フリー状態リストに格納済みのとき
        freeTemp.Remove(label);
      }
      else {
        // 新規に作成
        string tempName = "TMP{" + this.tempAddress.ToString() + "}";
        label = CreateTemp(this.tempAddress, tempName, type, attr);
        // The counter only grows until Reset, so a new label never takes the number of an existing
        // one.
        this.tempAddress++;

        // LockTemp(int), Free(int) and GetDefinition search this list; reused labels are already
        // in it and are not added again.
        this.allocTemp.Add(label);
      }

      // スコープ情報に所属を設定
      label.SetBusy(this.currentScope, this.freeTemp);

      return label;
    }


    /// <summary>
    /// 一時変数ラベルを生成する。
    /// </summary>
    /// <param name="type">データ形式情報</param>
    /// <returns>作成した一時変数</returns>
    public Label CreateTemp(DataType type)
    {
      return CreateTempBase(type, LabelAttribute.NON);
    }


    /// <summary>
    /// 一時変数ラベルを生成する(永続化が必要な変数)。
    /// </summary>
    /// <param name="type">データ形式情報</param>
    /// <returns>作成した一時変数</returns>
    public Label CreatePermanentTemp(DataType type)
    {
      return CreateTempBase(type, LabelAttribute.RETAIN);
    }

    /// <summary>
    /// CASE文用の一時変数を確保する
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public Label CreateCaseTemp(DataType type)
    {
      // Number 0 and a fixed name keep this label outside numbering, allocTemp, scopes and the
      // free list: each call makes a new label, and Lock or Free on it returns false.
      return CreateTemp( 0, "#TMP_CASE", type, LabelAttribute.NON);
    }

    /// <summary>
    /// 一時変数スコープを開始する
    /// </summary>
    public void OpenScoop()
    {
      // The outer scope's labels stay busy while the inner scope is open.
      this.scopeStack.Push(this.currentScope);
      this.currentScope = new TempScope();
      this.currentScope.manager = this;
    }


    /// <summary>
    /// 一時変数スコープを終了し、一時変数を開放する
    /// </summary>
    public void CloseScope()
    {

      // Labels still in the closing scope return to freeTemp; locked labels have already left it
      // and stay busy.
      Free();

      // Stack.Pop throws InvalidOperationException when no OpenScoop is pending, so an unmatched
      // CloseScope fails here after the frees.
      TempScope closeScope = this.scopeStack.Pop();

      if (closeScope != null)
      {
        // currentScope is still the closing scope here; clearing its manager makes later creates
        // through a held ITempScope return null.
        this.currentScope.manager = null;
        this.currentScope = closeScope;
      }

    }


    /// <summary>
    /// 現在のスコープ情報を取得する
    /// </summary>
    /// <returns>要求時最新のスコープ情報</returns>
    public ITempScope GetCurrentScope()
    {
      // The returned scope keeps receiving the labels it creates even after newer scopes are
      // opened.
      return this.currentScope;
    }


    /// <summary>
    /// 現在のスコープに所属する一時変数を開放する
    /// </summary>
    public void Free()
    {
      while (this.currentScope.Count > 0)
      {
        // Each Free removes the label from this scope, so the count drops by one per pass and the
        // loop ends.
        this.currentScope.First().Free();
      }
    }


    /// <summary>
    /// 指定した一時変数をロック状態に変更する
    /// </summary>
    /// <param name="temp">対象の一時変数</param>
    /// <returns>ロックに成功したかどうか</returns>
    public bool LockTemp(Label temp)
    {
      TempLabel tempLabel = temp as TempLabel;

      if (tempLabel == null)
      {
        return false;
      }

      return tempLabel.Lock();
    }


    /// <summary>
    /// 指定したアドレスを持つ一時変数をロック状態に変更する
    /// </summary>
    /// <param name="tempId">対象の一時変数のアドレス</param>
    /// <returns>ロックに成功したかどうか</returns>
    public bool LockTemp(int tempId)
    {
      // Only labels in allocTemp are found, so number 0 and numbers never issued return false.
      TempLabel temp = this.allocTemp.Find(p => p.GetTempId() == tempId);

      if (temp == null)
      {
        return false;
      }

      return temp.Lock();
    }


    /// <summary>
    /// 指定した一時変数を開放する
    /// </summary>
    /// <param name="temp">対象となる一時変数</param>
    /// <returns>開放に成功したかどうか</returns>
    public bool Free(Label temp)
    {
      TempLabel tempLabel = temp as TempLabel;

      if (tempLabel == null)
      {
        return false;
      }

      return tempLabel.Free();
    }


    /// <summary>
    /// 指定したアドレスを持つ一時変数を開放する
    /// </summary>
    /// <param name="tempId">対象となる一時変数のアドレス</param>
    /// <returns>開放に成功したかどうか</returns>
    public bool Free(int tempId)
    {
      // allocTemp also holds labels that are already free; freeing one of those returns false
      // because its free-list link was cleared.
      TempLabel temp = this.allocTemp.Find(p => p.GetTempId() == tempId);

      if (temp == null)
      {
        return false;
      }

      return temp.Free();
    }

    /// <summary>
    /// Returns the manager's own allocTemp list, busy and free labels in numbering order; changes
    /// made through it change the manager.
    /// </summary>
    public List<TempLabel> GetDefinition() {
      return allocTemp;
    }
  }
}
