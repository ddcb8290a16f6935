/*
 * Event data carrying a Procedure.Result and a list of extra values copied from the constructor's
 * params array.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Recording.UserInterfaceLayer.Helper.ProgressForms.Engine;

namespace Recording.UserInterfaceLayer.Helper.ProgressForms.Events
{
	public class PhaseEventArgs : EventArgs
	{
		/// <summary>
		/// UserState配列
		/// </summary>
		public List<object> Parameter { get; } = new List<object>();

		public PhaseEventArgs(Procedure.Result result, params object[] param)
		{
			this.Result = result;
			// Passing an explicit null array makes AddRange throw.
			this.Parameter.AddRange(param);
		}
		public Procedure.Result Result { get; set; }
	}
}
