/*
 * Parameter record with a type, a name, an id and any object. The type-only constructor names it
 * after its enum member, so Buffer3 gives "Buffer3".
 */
namespace REX.Common
{
	public class REXParameter
	{
		public enum ParameterState
		{
			Missing=0,
			Ok=1,
			Copied=2,
			Other=3
		}
		public enum ParameterType
		{
			Parameters		= 0,
			Extension		= 1,
			Id				= 2,
			Group			= 3,
			New				= 4,
			Data			= 5,
			Data1			= 6,
			Data2			= 7,
			Data3			= 8,
			Data4			= 9,
			Position		= 10,
			Extensions		= 11,
			Buffer			= 12,
			Buffer1			= 13,
			Buffer2			= 14,
			Buffer3			= 15,
			Buffer4			= 16,
			Buffer5			= 17,
			Buffer6			= 18,
			Buffer7			= 19,
			Buffer8			= 20,
			Buffer9			= 21,
			Tag				= 22,
			ViewId			= 23
		}
		/// <summary>
		/// ParameterType has five Data members (Data to Data4) and ten Buffer members (Buffer to
		/// Buffer9).
		/// </summary>
		public const int MaxData = 5;
		public const int MaxBuffer = 10;
		
		public System.Guid Id;
		public string Name;
		public ParameterType Type;
		public object Object;

        public REXParameter(ParameterType Type)
		{
			this.Type = Type;
			this.Name = Type.ToString();
		}
		/// <summary>
		/// Type stays at its default, Parameters (0).
		/// </summary>
		public REXParameter(System.Guid Id, string Name)
		{
			this.Id = Id;
			this.Name = Name;
		}
	}
}
