/*
 * Invisible marker element that stores an anchor's name, href and target, plus a flag telling
 * opening from closing markers.
 */
using Widgets.Framework;

namespace Framework.Html
{
	internal class AnchorLink : VisualElement
	{
		private string _href;
		private string _target;
		private string _name;
		
		private bool _isStart;

		public AnchorLink()
		{
			// Hidden from the start, so PaintRegion draws nothing for it and HitTest never returns
			// it.
			SetVisible(false);
		}

		public string Href
		{
			// The getters for Href, Target and AnchorName return an empty string when the value
			// was never set or was set to null.
			get { return _href ?? string.Empty; }
		}
		public void SetHref(string value)
		{
			_href = value;
		}
		public string Target
		{
			get { return _target ?? string.Empty; }
		}
		public void SetTarget(string value)
		{
			_target = value;
		}
		public string AnchorName
		{
			get { return _name ?? string.Empty; }
		}
		public void SetAnchorName(string value)
		{
			_name = value;
		}
		public bool IsOpening
		{
			get { return _isStart; }
		}
		public void SetOpening(bool value)
		{
			_isStart = value;
		}
	}
}
