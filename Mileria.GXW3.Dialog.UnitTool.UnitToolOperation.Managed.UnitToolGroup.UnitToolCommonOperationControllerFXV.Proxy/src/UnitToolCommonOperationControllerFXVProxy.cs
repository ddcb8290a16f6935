namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationControllerFXV
{
	#region using

	using System;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	#endregion

	/// <summary>
	/// UnitToolCommonOperationControllerFXV クラスに対する、マネージ クラスプロキシです。
	/// </summary>
	public partial class UnitToolCommonOperationControllerFXVProxy : IUnitToolCommonOperationControllerFXV, IDisposable
	{
		#region Class member variables

        private unsafe global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup.UnitToolCommonOperationControllerFXV.IUnitToolCommonOperationControllerFXV*	m_lpcNative;	// UC層公開クラスポインター
        private unsafe IntPtr					                m_hModule;											    // DLLハンドル
		private int																m_lDNaviFunctionGroupID;								// DNaviファンクショングループID
		private int																m_lDNaviFunctionCnctID;								// DNaviファンクションコネクションID
		private Int32															m_lErrorCode;											// エラーコード

		#endregion

		#region Method

		/// <summary>
		/// 初期化を行います。
		/// </summary>
		private void Initialize()
		{
			// Initialization reuses Clear, so a new instance starts in the same state a disposed
			// one is left in.
			Clear();
		}

		/// <summary>
		/// DLLが生成されているかを返す 
		/// </summary>
		/// <returns>DLLが生成されているか</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool IsCreateModule()
		{
			bool blResult = false;

            // The module counts as loaded whenever the handle is non-zero, and no other field is
            // checked.
            if( false == m_hModule.Equals(IntPtr.Zero) )
			{
				blResult = true;
			}

			return blResult;
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		[HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose( [MarshalAsAttribute(UnmanagedType.U1)] bool disposing )
		{
			// Both branches run the same Clear, so explicit disposal and finalizer-time cleanup
			// reset the same state.
			if( disposing )
			{
				// Clear
				Clear();
			}
			else	// デストラクタで呼ばれた際
			{
				// Clear
				Clear();
			}
		}

		#region IDisposable メンバ

		/// <summary>
		/// <see cref="Dispose(System.Boolean)"/> メソッドを引数 disposing に <c>true</c> を指定して呼ぶ。
		/// </summary>
		public void Dispose()
		{
			this.Dispose( true );
			// Called only after Dispose(true) has finished, so finalization is skipped only once
			// cleanup has run.
			GC.SuppressFinalize( this );
		}

		#endregion

		#endregion
	}
}
