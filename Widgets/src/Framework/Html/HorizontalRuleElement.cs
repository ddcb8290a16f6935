/*
 * Builds a horizontal rule as a centred StackPanel holding one child bar. By default the bar is
 * stretched over a shared bevel bitmap; tag attributes can change the bar's look, its height and
 * its alignment. Paint sizes the rule from its parent and then sizes the bar from the stored width
 * percentage. Both steps run only while a layout is pending.
 */
using System;
using System.Drawing;
using Widgets.Framework;

namespace Framework.Html
{
  internal class HorizontalRuleElement : StyledElement2
  {
    static private Bitmap m_rule;

    /// <summary>
    /// Draws the shared 6x6 bitmap once: ControlDark lines on the top and left edges and Control
    /// lines on the bottom and right, so the stretched bar shows a bevel.
    /// </summary>
    static HorizontalRuleElement()
    {
      int ruleSize = 5;
      m_rule = new Bitmap(ruleSize + 1, ruleSize + 1);
      using (Graphics g = Graphics.FromImage(m_rule))
      {
        g.FillRectangle(Brushes.Transparent, 0, 0, ruleSize + 1, ruleSize + 1);
        g.DrawLine(SystemPens.Control, 0, ruleSize, ruleSize, ruleSize);
        g.DrawLine(SystemPens.Control, ruleSize, ruleSize, ruleSize, 0);
        g.DrawLine(SystemPens.ControlDark, 0, ruleSize, 0, 0);
        g.DrawLine(SystemPens.ControlDark, 0, 0, ruleSize, 0);
      }
    }

        /// <summary>
        /// -1 means no percentage was given; Paint treats any value outside 0..100 as 100.
        /// </summary>
        private int _precent = -1;
        /// <summary>
        /// Construct an HR line.
        ///		Mandatory attributes: none!
        ///		Optional attributes:
        ///			Color
        ///			Size
        ///			NoShade
        ///			Width (%)
        ///			Align
        /// </summary>
    public HorizontalRuleElement(TagProcessor srcElement)
    {
      SetContext(HtmlConvert.CreateStyle());
      Context.VerticalAlignment = Alignment.Center;
      Context.HorizontalAlignment = Alignment.Center;

      BrushFactory ruleStyle = HtmlConvert.CreateStyle();
      ruleStyle.BackgroundImage = m_rule;
      ruleStyle.ImageAlignment = ImageAlignment2.Stretch;
      VisualElement rule = new VisualElement(ruleStyle);
      rule.SetHeight(2);
      Children.Add(rule);
      
      if (srcElement != null)
      {
        SetContext(srcElement.ApplyStyleSheets(Context, this, srcElement.TagName));
        
        // noshade swaps the bevel image for a flat Control fill; a later color attribute still
        // replaces that brush.
        if (srcElement.Attributes.Contains("noshade"))
        {
          ruleStyle.BackgroundImage = null;
          ruleStyle.BackBrush = SystemBrushes.Control;
        }

        string attrValue = srcElement.Attributes["color"] as string;
        if (attrValue != null && attrValue.Length > 0)
          ruleStyle.BackBrush = HtmlConvert.ParseBrush(attrValue);
        attrValue = srcElement.Attributes["size"] as string;
        if (attrValue != null && attrValue.Length > 0)
          rule.SetHeight(Math.Max(HtmlConvert.ParseInt(attrValue), 1));
        attrValue = srcElement.Attributes["width"] as string;
        // Only percentage widths are used, so "50%" stores 50 and a value like "300" is ignored.
        if (attrValue != null && attrValue.Length > 0 && attrValue.EndsWith("%"))
        {
          attrValue = attrValue.Substring(0, attrValue.Length - 1);
          _precent = HtmlConvert.ParseInt(attrValue);
        }
        attrValue = srcElement.Attributes["align"] as string;
        if (attrValue != null && attrValue.Length > 0)
        {
          object align = HtmlConvert.ParseAlign(attrValue);
          // When ParseAlign returns null, the current horizontal alignment is left unchanged.
          if (align != null) Context.HorizontalAlignment = (Alignment)align;
        }
      }
    }
    /// <summary>
    ///		Construct an HR line.
    ///		Mandatory attributes: none!
    ///		Optional attributes:
    ///			Color
    ///			Size
    ///			NoShade
    ///			Width (%)
    ///			Align
    /// </summary>
    public HorizontalRuleElement()
      : this(null)
    {
    }


    public override void Paint(Graphics graphics)
    {
      if (IsLayoutPending)
      {
        // ?use max width of parent
        int availableWidth = 10;
        // When the parent is absent, its width is exactly 1000000, or its content area has no
        // width, the rule falls back to 10 pixels wide.
        if (Parent != null && Parent.Width != 1000000)
        {
          Rectangle pwh = Parent.ClippedBounds;
          if (pwh.Width > 0)
            availableWidth = Parent.ClippedBounds.Width;
        }
        SetWidth(availableWidth);

        // apply width percentage first
        int prec = _precent;
        if (prec < 0 || prec > 100)
          prec = 100;
        // For example, a 400-pixel content area with 50 percent gives a 200-pixel bar, and with no
        // percentage the bar takes all 400.
        Children.GetElement(0).SetWidth(ClippedBounds.Width * prec / 100);

        // set height
        BrushFactory style = Context;
        // An explicit style height wins. Otherwise the height is the bar's height plus half the
        // content height plus vertical padding and spacing.
        SetHeight(style.Height >= 0
          ? style.Height
          : Children.GetElement(0).Height + BrushFactory.GetContentSize(this).Height / 2 + style.Padding.Vertical + style.Spacing.Vertical);
        base.Paint(graphics);
      }
    }

    /// <summary>
    /// Unlike the base version, this adds no spacing, border or padding.
    /// </summary>
    public override int OuterWidth
    {
      get { return BrushFactory.GetContentWidth(this); }
    }

    public override RenderMode Kind
    {
      get { return RenderMode.Horizontal | RenderMode.Vertical; }
    }
  }
}
