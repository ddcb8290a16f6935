namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
	using System;
	using Mileria.GXW3.Domain.Managed.Grid;
	using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
	using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;

    /// <summary>
	/// Implemented ViewCell class for Element cell.
	/// This class has two sub class:<br/>
	/// 1.CommandViewCell cell,<br/>
	/// 2.ArgumentViewCell cell.
    /// ElementCell用ViewCellクラスを実現する。 
    /// </summary>
	[Serializable]
	public abstract class ElementViewCell : ViewCell
	{
        /// <summary>
        /// Get or set the CircuitElement model value.
        /// Ciruitモデルを取得または設定します。
        /// </summary>
		private Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.CircuitElement element;

        /// <summary>
        /// Get or set the number of argument of CircuitElement.
        /// 引数数を取得または設定します。
        /// </summary>
        /// <value>arugument count</value>
		public int ArgNumber { get; set; }

        /// <summary>
        /// Get arugment of CircuitElement. 
        /// Ciruit引数を取得します。
        /// </summary>
        /// <value>CircuitElement arguments</value>
		public CircuitElementArg Arg
		{
			// Arg indexes Args with ArgNumber as it stands; for an argument cell ArgNumber is one
			// above its offset.
			get { return Element.Args[ArgNumber]; }
		}

        /// <summary>
        /// Get or set the CircuitElement model value.
        /// Ciruitモデルを取得または設定します。
        /// </summary>
        /// <value>circuit element</value>
		public CircuitElement Element
		{
			get { return element; }
			set
			{
				// Any operator other than "a", "b" or "c" switches the renderer to the command
				// key; a derived constructor that sets its own key afterwards overrides this.
				if (!value.IsOperatorType("a") && !value.IsOperatorType("b") && !value.IsOperatorType("c"))
				{
					RendererKey = LadderViewCellCommon.ViewCellKey.CommandCellKey;
				}				
				// The renderer key is chosen before the element is stored, and a null value throws
				// before either happens.
				element = value;
			}			
		}
        /// <summary>
        /// Initializes a new instance of the <see cref="ElementViewCell" /> class. 
        /// ElementViewCell クラスの新しいインスタンスを初期化する
        /// </summary>
        /// <param name="element">Ciruit要素、一つの回路を表す</param>
        /// <param name="argNumber">回路引数数</param>
		public ElementViewCell(CircuitElement element, int argNumber)
		{
			// Element is assigned through its setter so the renderer key rule runs at construction
			// too.
			Element = element;
			ArgNumber = argNumber;
		}
	}
}
