namespace Mileria.GXW3.WorkWindow.Parameter.SimulationDialog.Properties
{
	/// <summary>
	/// ローカライズされた文字列などを検索するためのリソース クラスです。
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode( "System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0" )]
	[System.Diagnostics.DebuggerNonUserCode]
	internal class Resources
	{
		private static System.Resources.ResourceManager resourceMan;

		private static System.Globalization.CultureInfo resourceCulture;

		internal Resources()
		{
		}

		/// <summary>
		/// このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if ( null == resourceMan )
				{
					System.Resources.ResourceManager temp = new System.Resources.ResourceManager( "Mileria.GXW3.WorkWindow.Parameter.SimulationDialog.Properties.Resources", typeof( Resources ).Assembly );
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		/// <summary>
		/// リソース検索に使用するカルチャです。
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		internal static System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}
	}
}
