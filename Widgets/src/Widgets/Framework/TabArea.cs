using System;

namespace Widgets.Framework
{
	/// <summary>
	/// Tab area element (tab management)
	/// </summary>
	internal class TabArea : DockPanel
	{
		/// <summary>
		/// Initializes a new instance of the tab area element
		/// </summary>
		/// <param name="parent">Parent element</param>
		public TabArea(Context parent) : base(parent)
		{
			HorizontalStackPanel tabStrip = new HorizontalStackPanel();
			// The strip is docked on top and must be child 0; the body is child 1, as TabStrip and
			// TabBody read by position.
			this.AddElement(tabStrip, System.Windows.Forms.DockStyle.Top);

			HorizontalStackPanel tabBody = new HorizontalStackPanel();
			this.Children().Add(tabBody);
		}

		/// <summary>
		/// Initializes a new instance of the tab area element
		/// </summary>
		public TabArea() : this(null)
		{
		}

		/// <summary>
		/// Gets the tab management region
		/// </summary>
		public HorizontalStackPanel TabStrip()
		{
			return this.Children()[0] as HorizontalStackPanel;
		}

		/// <summary>
		/// Gets the content region
		/// </summary>
		public HorizontalStackPanel TabBody()
		{
			return this.Children()[1] as HorizontalStackPanel;
		}

		/// <summary>
		/// Gets the tab that is currently enabled
		/// </summary>
		public StyledElement SelectedTab()
		{
			foreach (VisualElement child in this.TabStrip().Children())
			{
				StyledElement tab = child as StyledElement;
				if (tab != null && tab.Checked())
				{
					return tab;
				}
			}
			return null;
		}

		/// <summary>
		/// Sets the tab to be activated
		/// </summary>
		public void SelectedTab(StyledElement tab)
		{
			if (tab != null)
			{
				if (!this.TabStrip().Children().Contains(tab))
				{
					throw new ArgumentException("Element is not a member of the TabArea.Children collection");
				}
				// Selection has no effect when tab is null; a tab outside the strip is rejected
				// with an exception.
				tab.IsOwnProcessForeground(true);
			}
		}

		/// <summary>
		/// Gets the stored tab collection
		/// </summary>
		public ElementList Tabs()
		{
			return this.TabStrip().Children();
		}

		/// <summary>
		/// Clears the elements stored in the tab management region
		/// </summary>
		public void ClearTabs()
		{
			this.TabStrip().Children().Clear();
			this.TabBody().Children().Clear();
		}

		/// <summary>
		/// Determines the tab whose content is contained in the specified element
		/// </summary>
		public StyledElement FindTab(VisualElement element)
		{
			foreach (VisualElement child in this.TabStrip().Children())
			{
				StyledElement tab = child as StyledElement;
				if (tab != null && element.ContainsElement(tab.GetStyle()))
				{
					return tab;
				}
			}
			return null;
		}

		/// <summary>
		/// Synchronizes the content region
		/// </summary>
		internal void SyncTabs()
		{
			ElementList contentChildren = TabBody().Children();
			foreach (VisualElement child in this.TabStrip().Children())
			{
				StyledElement tab = child as StyledElement;
				// Each tab's style element is used as its content page and is added to the body
				// once.
				if (tab != null && !contentChildren.Contains(tab.GetStyle()))
				{
					contentChildren.Add(tab.GetStyle());
				}
			}
			{
				StyledElement enabledTab = this.SelectedTab();
				foreach (VisualElement co in contentChildren)
				{
					// Only the selected tab's page stays visible; with no selected tab every page
					// is hidden.
					co.SetVisible(enabledTab != null && co == enabledTab.GetStyle());
				}
			}
		}

		/// <summary>
		/// Refreshes the tab management region
		/// </summary>
		protected virtual void OnRefresh()
		{
		}
	}
}
