/*
 * Value element that stores its text as Id, returns it as its value, and renders vertically only
 * when that text ends with a newline.
 */
using System;

namespace Widgets.Framework
{
	/// <summary>
	/// Value element that holds a text.
	/// </summary>
	internal class IdentifiedNode:ValueElement
	{
		
		private string id = String.Empty;
		public IdentifiedNode(Context memory, string text)
		{
			this.SetContext(memory);
			this.LoadBitmap(text);
		}
		
		public IdentifiedNode(Context memory):this(memory,null)
		{}
		
		public IdentifiedNode(string text):this(null,text)
		{}
		
		public IdentifiedNode():this(null,null)
		{}

		public string Id
		{
			get
			{
				return this.id;
			}
		}
		/// <summary>
		/// Null becomes empty, and only a real change triggers work: a layout request for
		/// fixed-size elements, otherwise an invalidate when visible.
		/// </summary>
		public new void LoadBitmap(string text)
		{
			if(text == null)
				text = String.Empty;
			if(this.id != text)
			{
				this.id = text;
				if(this.HasFixedSize)
				{
					this.RequestLayout();
				}
				else if(this.AreAllVisible)
				{
					this.Invalidate();
				}
			}
		}

		public override Object GetValue()
		{
			return this.id;
		}

		public override RenderMode Kind
		{
			get
			{
				if(!Id.EndsWith("\n"))
					return RenderMode.None;
				return RenderMode.Vertical;
			}
		}

	}
}
