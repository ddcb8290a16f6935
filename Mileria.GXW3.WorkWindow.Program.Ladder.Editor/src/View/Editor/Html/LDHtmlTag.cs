/*
 * Describes HTML elements as Tag objects that hold an element name, an attribute list and optional
 * members of the dev* types. Each subclass fixes the element name, and most add a class attribute
 * or set one or two of the dev* members. The dev* members start as null and are set only by the
 * subclass constructors that take them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html
{
	#region  Tags
	internal class Tag
	{
		/// <summary>
		/// Null when the parameterless constructor is used.
		/// </summary>
		public string Name;
		/// <summary>
		/// Stores the list reference it is given, so a list passed to the constructor is shared
		/// with the caller, not copied.
		/// </summary>
		public List<Attribute> Attribute;
		public devClass DelDevClass;
		public devTitle DelTitle;
		public devComment DelComment;
		public devContents DelContents;
		public devLabel DelLabel;
		public devDevice DelDevice;
		public devIsDevice DelIsDevice;

		public Tag()
			: this(null, new List<Attribute>())
		{
		}

		public Tag(string name)
			: this(name, new List<Attribute>())
		{
		}

		/// <summary>
		/// Every other constructor passes through this one, so Attribute is never null after
		/// construction.
		/// </summary>
		public Tag(string name, List<Attribute> property)
		{
			this.Attribute = property;
			Name = name;
		}
	}

	internal class tagPre : Tag
	{
		public tagPre()
			: base("pre")
		{
		}
	}

	internal class tagCode : Tag
	{
		public tagCode()
			: base("code")
		{
		}
	}

	internal class tagTd : Tag
	{
		public tagTd(string className)
			: base("td", new List<Attribute>() { new Attribute("class", className) })
		{
		}
	}

	internal class tagDiv : Tag
	{
		public tagDiv(string className)
			: base("div", new List<Attribute>() { new Attribute("class", className) })
		{
		}
	}

	internal class tagImg : Tag
	{
		public tagImg(string imgName)
			: base("img")
		{
			// Replaces the empty list created by the base constructor. Both src and alt are set to
			// imgName.
			this.Attribute = new List<Attribute>();
			this.Attribute.Add(new Attribute("src", imgName));
			this.Attribute.Add(new Attribute("alt", imgName));
		}
	}

	internal class tagDivDev : Tag
	{
		/// <summary>
		/// This form adds no class attribute; the tag carries only DelDevClass and DelTitle.
		/// </summary>
		public tagDivDev(devClass delClass, devTitle delTitle)
			: base("div")
		{
			this.DelDevClass = delClass;
			this.DelTitle = delTitle;
		}

		public tagDivDev(string className)
			: base("div", new List<Attribute>() { new Attribute("class", className) })
		{
		}

		public tagDivDev(string className, devTitle delTitle)
			: base("div", new List<Attribute>() { new Attribute("class", className) })
		{
			this.DelTitle = delTitle;
		}
	}

	internal class tagDevice : Tag
	{
		public tagDevice(devDevice delDevice)
			: base("div")
		{
			DelDevice = delDevice;
		}
	}
	internal class tagLabel : Tag
	{
		public tagLabel(devLabel delLabel)
			: base("div")
		{
			DelLabel = delLabel;
		}
	}

	internal class tagSpanTag : Tag
	{
		public tagSpanTag(string className)
			: base("span", new List<Attribute>() { new Attribute("class", className) })
		{
		}
	}

	internal class tagContents : Tag
	{
		/// <summary>
		/// The element name here is "dummy"; the tag carries only DelContents.
		/// </summary>
		public tagContents(devContents delContents)
			: base("dummy")
		{
			DelContents = delContents;
		}
	}

	internal class tagComment : Tag
	{
		public tagComment(string className, devComment del)
			: base("div")
		{
			// Adds the class attribute to the empty list that the base constructor created, then
			// stores the comment member.
			this.Attribute.Add(new Attribute("class", className));
			DelComment = del;
		}
	}
	#endregion
}
