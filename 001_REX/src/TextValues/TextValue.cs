/*
 * Wraps a mutable string whose equality operators treat two values as equal when the shorter one
 * is the leading part of the longer. The copy constructor clones another instance's value, and
 * Reset clears the value back to an empty string.
 */
namespace TextValues
{
	internal class TextValue
	{
		#region Constructors
		
		public TextValue()
		{
			value = "";
		}
		
		public TextValue(TextValue Family)
		{
			value = Family.GetValue();
		}
		
		#endregion

		#region Methods (TextValue)

		/// <summary>
		/// Comparison
		/// </summary>
		public static bool operator ==(TextValue a, TextValue b)
		{
			// Two nulls compare equal and a single null gives false. With two instances, "col"
			// equals "column" but "cola" does not.
			if(((object)a!=null)&&((object)b!=null)&&
				(!IsPrefixMatch(a.GetValue(),b.GetValue())))
				return false;
			
			if(((object)a==null)&&((object)b!=null))
				return false;
			if(((object)a!=null)&&((object)b==null))
				return false;
			
			return true;
		}
		
		/// <summary>
		/// Comparison
		/// </summary>
		public static bool operator !=(TextValue a, TextValue b)
		{
			// Negates ==, so the same prefix rule and null handling apply.
			if(a==b)
				return false;
			else
				return true;
		}
		

		/// <summary>
		/// Compares two strings
		/// </summary>
		private static bool IsPrefixMatch(string a, string b)
		{
			// Cuts the longer string down to the shorter one's length and compares the two
			// ordinally.
			int lena = a.Length;
			int lenb = b.Length;
			
			if(lena<=lenb)
			{
				string temp = b.Substring(0, lena);
				if(temp==a)
					return true;
			}
			else
			{
				if(lena>lenb)
				{
					string temp = a.Substring(0, lenb);
					if(temp==b)
						return true;
				}
			}
			
			return false;
		}

		public string GetValue() { return value; }

		public void SetValue(string a) { value = a; }

		public virtual void Reset()
		{
			value = "";
		}
		#endregion

		#region Fields

		private string value;

		#endregion
	}
}
