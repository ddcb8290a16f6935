/*
 * Holds a four-part version and orders two versions field by field. Any negative field is a
 * wildcard that the comparison skips. Build carries a release stage code, so a later stage sorts
 * higher. IsSupported uses Compare to test against an inclusive minimum and maximum.
 */
namespace Mileria.GXW3.AppEnvironment.Managed
{
	public class Version
	{
		/// <summary>
		/// This value, like any negative number, makes Compare skip that field on both sides.
		/// </summary>
		public const int AnyVersion = -1;

		// Type は T D

		public const int NONE = 0;
		/// <summary>
		/// Stage codes stored in Build, in rising order. Versioning.Parse maps the letters T, D, H
		/// and S to these codes and any other letter to RTM.
		/// </summary>
		public const int T = 20;
		public const int D = 40;
		public const int H = 60;
		public const int S = 80;
		public const int RTM = 100;

		private int _major;
		public  int  Major
		{
		    get { return _major; }
		}

		private int _minor;
		public int Minor
		{
		    get { return _minor; }
		}

		private int _build;
		public int Build
		{
		    get { return _build; }
		}

		private int _division;
		public int Division
		{
		    get { return _division; }
		}

		public Version()
		{
		}

		public Version(int major, int minor, int build, int division)
		{
			_major    = major;
			_minor    = minor;
			_build    = build;
			_division = division;
		}

		/// <summary>
		/// Overwrites all four fields in place, so Equals and GetHashCode results change
		/// afterwards.
		/// </summary>
		public void Assign(int major, int minor, int build, int division)
		{
			_major    = major;
			_minor    = minor;
			_build    = build;
			_division = division;
		}

		public override bool Equals(object obj)
		{
			if(null == obj)
			{
				return false;
			}
			Version v = obj as Version;
			if(null == v)
			{
				return false;
			}

			return (_major    == v._major)
				&& (_minor    == v._minor)
				&& (_build    == v._build)
				&& (_division == v._division);
		}

		public override int GetHashCode()
		{
			return _major.GetHashCode()
				 ^ _minor.GetHashCode()
				 ^ _build.GetHashCode()
				 ^ _division.GetHashCode();
		}

		public bool Equals(Version v)
		{
			if(null == v)
			{
				return false;
			}

			return (_major    == v._major)
				&& (_minor    == v._minor)
				&& (_build    == v._build)
				&& (_division == v._division);
		}

		public int Compare(Version rhs)
		{
			if((0 <= Major) && (0 <= rhs.Major))
			{
				if(Major < rhs.Major)
				{
					return -1;
				}
				else if(Major > rhs.Major)
				{
					return 1;
				}
			}
			if((0 <= Minor) && (0 <= rhs.Minor))
			{
				if(Minor < rhs.Minor)
				{
					return -1;
				}
				else if(Minor > rhs.Minor)
				{
					return 1;
				}
			}
			if((0 <= Build) && (0 <= rhs.Build))
			{
				if(Build < rhs.Build)
				{
					return -1;
				}
				else if(Build > rhs.Build)
				{
					return 1;
				}
			}
			if((0 <= Division) && (0 <= rhs.Division))
			{
				if(Division < rhs.Division)
				{
					return -1;
				}
				else if(Division > rhs.Division)
				{
					return 1;
				}
			}
			return 0;
		}

		/// <summary>
		/// True when minv &lt;= this &lt;= maxv under Compare, bounds included; wildcard fields in
		/// either bound match anything.
		/// </summary>
		public bool IsSupported(Version minv, Version maxv)
		{
			if(0 > Compare(minv))
			{
				return false;
			}
			if(0 < Compare(maxv))
			{
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			return Major.ToString()
				 + "."
				 + Minor.ToString()
				 + "."
				 + Build.ToString()
				 + "."
				 + Division.ToString();
		}
	}
}
