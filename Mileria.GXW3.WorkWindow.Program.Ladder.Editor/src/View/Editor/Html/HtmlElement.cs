/*
 * Models a tree of HTML elements and writes it out as markup text. An element is built with a
 * name, then filled through AddAttribute, AddChild and the public Contents and HasNewLine fields;
 * AddChild also points each child back at its parent through Parent. ToString(int) walks the tree
 * recursively, passing indentLevel plus one to each child, and HtmlEncodes attribute values and
 * text contents but not tag or attribute names. HasNewLine on each element decides whether it is
 * written on its own tab-indented lines or inline with its neighbours. GetAttribute and
 * HasTagClass read the attribute list back, and DeleteElement empties a whole subtree.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Web;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html {
	internal class HtmlElement {
		public bool HasNewLine;
		public string Contents;
		public List<Attribute> AttributeList;
		public string Name {
			get;
			private set;
		}

		/// <summary>親要素</summary>
		public HtmlElement Parent;
		/// <summary>子要素</summary>
		public List<HtmlElement> ChildList;
		public bool m_bShuhen;

		public HtmlElement( string name, Attribute attribute )
			: this( name ) {
			this.AddAttribute( attribute );
		}

		public HtmlElement( string name ) {
			this.Name = name;
			this.ChildList = new List<HtmlElement>();
			this.AttributeList = new List<Attribute>();
		}

		/// <summary>
		/// A null element is returned unchanged and the list is not touched. Otherwise the child's
		/// Parent is overwritten, so an element added to a second parent stays listed under the
		/// first one as well.
		/// </summary>
		public HtmlElement AddChild( HtmlElement element ) {
			if ( element != null ) {
				if ( this.ChildList == null ) {
					return null;
				}
				element.Parent = this;
				this.ChildList.Add( element );
			}
			return element;
		}

		/// <summary>
		/// HtmlElementの情報を全て削除
		/// </summary>
		public bool DeleteElement() {
			try{
				if( this.ChildList != null ) {
					foreach(HtmlElement element in this.ChildList) {
						element.DeleteElement();
					}
					this.ChildList.Clear();

				}
				if( this.AttributeList != null) {
					this.AttributeList.Clear();

				}
				
				return true;
			}
			catch {
				return false;
			}
		}

		public Attribute AddAttribute( Attribute attribute ) {
			if ( attribute != null ) {
				if ( this.AttributeList == null ) {
					return null;
				}
				this.AttributeList.Add( attribute );
			}
			return attribute;
		}

		public String ToString( int indentLevel ) {
			StringBuilder sb = new StringBuilder();

			if ( HasNewLine ) {
				sb.Append( GenerateIndent( indentLevel ) );
			}

			if ( !String.IsNullOrEmpty( Name ) ) {
				sb.AppendFormat( "<{0}", Name );
			}

			// All non-empty class values are merged into one class attribute, which is written
			// first; for example, class values "a" and "b" become class="a b", and the Substring
			// drops the trailing space.
			if ( AttributeList != null ) {
				string className = string.Empty;
				foreach ( Attribute attr in AttributeList ) {
					if ( !String.IsNullOrEmpty( attr.Name ) && !String.IsNullOrEmpty( attr.Value ) && attr.Name == "class" ) {
						className += HttpUtility.HtmlEncode( attr.Value ) + " ";
					}
				}
				if ( className != string.Empty ) {
					string writeClassName = className.Substring( 0, className.Length - 1 );
					sb.AppendFormat( " class=\"{0}\"", writeClassName );
				}
				// The remaining attributes follow in list order. Any attribute with an empty name
				// or value is dropped, and only the value is encoded.
				foreach ( Attribute attr in AttributeList ) {
					if ( !String.IsNullOrEmpty( attr.Name ) && !String.IsNullOrEmpty( attr.Value ) && attr.Name != "class" ) {
						sb.AppendFormat( " {0}=\"{1}\"", attr.Name, HttpUtility.HtmlEncode( attr.Value ) );
					}
				}
			}

			sb.Append( ">" );

			if ( HasNewLine ) {
				sb.Append( "\r\n" );
			}
			if ( !String.IsNullOrEmpty( Contents ) ) {
				if ( HasNewLine ) {
					sb.Append( GenerateIndent( indentLevel ) );
					sb.Append( HttpUtility.HtmlEncode( Contents ) );
					sb.Append( "\r\n" );
				}else{
					sb.Append( HttpUtility.HtmlEncode( Contents ) );
				}
			}
			if ( ChildList != null ) {
				foreach ( HtmlElement element in ChildList ) {
					// An inline child inside a block parent gets its own indented line one level
					// deeper. A block child indents itself, and inline children under an inline
					// parent run together on one line.
					if ( HasNewLine && !element.HasNewLine ) {
						sb.Append( GenerateIndent( indentLevel + 1 ) );
						sb.Append( element.ToString( indentLevel + 1 ) );
						sb.Append( "\r\n" );
					} else {
						sb.Append( element.ToString( indentLevel + 1 ) );
					}

				}
			}
			// An img element is written as a void element, with no closing tag.
			if ( Name != "img" ) {
				if ( HasNewLine ) {
					sb.Append( GenerateIndent( indentLevel ) );
					sb.AppendFormat( "</{0}>", Name );
					sb.Append( "\r\n" );
				} else {
					sb.AppendFormat( "</{0}>", Name );
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Returns one tab per level, so level 2 gives two tabs; zero or a negative level gives an
		/// empty string.
		/// </summary>
		private string GenerateIndent( int indentLevel ) {
			string indent = string.Empty;
			for ( int i = 0; i < indentLevel; i++ ) {
				indent += "\t";
			}
			return indent;
		}
		/// <summary>
		/// Returns the value of the first attribute whose name matches, or an empty string when
		/// none does, so a missing attribute and an empty value look the same.
		/// </summary>
		public String GetAttribute( string key ) {
			foreach ( Attribute att in AttributeList ) {
				if ( key == att.Name ) {
					return att.Value;
				}

			}
			return "";
		}
		/// <summary>
		/// Compares whole values only, so an attribute holding "a b" does not match "a"; when there
		/// are several class attributes, each one is checked.
		/// </summary>
		public bool HasTagClass( string className ) {
			foreach ( Attribute att in AttributeList ) {
				if ( "class" == att.Name && className == att.Value ) {
					return true;
				}
			}
			return false;
		}

	}


}
