using System;
using System.IO;
using Autodesk.REX.Common;

namespace REX.Common
{
	/// <summary>
	/// This class give functionality for control Robot application.
	/// </summary>
	public class REXRobotAccess : IREXExtensionAccess
	{
		REXApplication RexApplication = null;
		public bool UsingParameters = true;
		COMObject COMRobot = new COMObject();
		/// <summary>
		/// Constructor of class REXRobotAccess
		/// </summary>
		/// <param name="App">REXApplication instance</param>
		public REXRobotAccess(REXApplication App)
		{
			RexApplication = App;
		}
		/// <summary>
		/// Method for access extension initialize.
		/// Takes the interface language from the Robot application.
		/// </summary>
		public void Initialize()
		{
			// Only a Robot host supplies the interface language; other hosts keep the current
			// setting.
			if (RexApplication.Context2.Product.Type == REXInterfaceType.Robot)
			{
				// The RobotApplication getter may start a new Robot COM object when none is
				// connected.
				RobotOM.RobotApplication Robot = (RobotOM.RobotApplication)RobotApplication;
				if (Robot != null)
				{
					RexApplication.Context2.Control.Language = Robot.Preferences.GetLanguage(RobotOM.IRobotLanguage.I_L_INTERFACE);
					// The culture name is derived from the language just read, so the two stay
					// consistent.
					RexApplication.Context2.Control.CultureInfoName = Autodesk.Common.AResourcesControl.Manager.GetCultureInfoName((long)RexApplication.Context2.Control.Language);
				}
			}
		}
		/// <summary>
		/// Method create REXRobotAccess instance (POST REXApplication.Create() method)
		/// </summary>
		/// <returns></returns>
		public bool Create()
		{
			try
			{
				RexApplication.GetExtension();
			}
			catch (Exception ExceptVal)
			{
				Logging.Logger.ConfigureSource("");
				Logging.Logger.LogAtException(Logging.Logger.LogLevel.Fatal, "Error create REXRobotAccess!", ExceptVal);
				return false;
			};
			return true;
		}
		/// <summary>
		/// Method updates only extension (when calculation performed only in extension)
		/// </summary>
		public void Update()
		{
		}
		/// <summary>
		/// Method destroy REXRobotAccess instance (PRE REXApplication.Destroy() method)
		/// </summary>
		/// <returns></returns>
		public bool Destroy()
		{
			return true;
		}
		/// <summary>
		/// Connect to Robot application
		/// </summary>
		/// <returns>Returns False only when there are some error.</returns>
		public bool Connect()
		{
			// When Create fails, the error is logged and Connect returns false instead of
			// throwing.
			if (!(isConnected))
			{
				try
				{
					// As the RobotApplication property: an application handed in by the context is
					// adopted before a new one is created.
					if (COMRobot.Object == null)
						COMRobot.Object = RobotApplication;
				}
				catch (Exception ExceptVal)
				{
					Logging.Logger.ConfigureSource("");
					Logging.Logger.LogMessageException("Impossible to create object RobotApplication!", ExceptVal);
				}
			}
			return (COMRobot.Object != null);
		}
		/// <summary>
		/// Method for access extension event handler.
		/// Performed at startup program to transfer events to all extension.
		/// </summary>
		/// <param name="Ev">Event</param>
		/// <returns></returns>
		public bool Event(REXAccess.REXAccessEvent Ev)
		{
			return true;
		}
		/// <summary>
		/// Property for COM object Robot.Application
		/// </summary>
		public object RobotApplication
		{
			get
			{
				// A held object is returned first; a context "RobotApplication" entry is adopted
				// next, and only then is a new instance created.
				if (isConnected) return COMRobot.Object;
				Object Prop = null;
				if (RexApplication.ContextProduct2.Objects.TryGetValue("RobotApplication", out Prop))
				{
					COMRobot.Object = Prop;
					return COMRobot.Object;
				}
				// Always true here, so the final null return is not reached; a failure in Create
				// propagates to the caller.
				if (!isConnected)
				{
					COMRobot.Create("Robot.Application");
					return COMRobot.Object;
				}
				return null;
			}
		}
		bool isConnected { get { return (COMRobot.Object != null); } }
	}

	/// <summary>
	/// This class represents an container for serialization/deserialization.
	/// </summary>
	public class REXSerialization
	{
		/// <summary>
		/// maximum lenght of character string
		/// </summary>
		public const int SaveToStringLimit = 2147483646;
		
		/// <summary>
		/// Create BinaryReader class instance for reading from string
		/// </summary>
		/// <param name="FromString">Source string</param>
		/// <returns></returns>
		public static BinaryReader CreateBinaryReader(ref string[] FromString)
		{
			// string buffer
			MemoryStream inStream = null;
			long nChars = 0;
			// Find the number of chars we have
			for (int i = 0; i < FromString.Length; i++)
			{
				nChars += FromString[i].Length;
			}
			// add all chars to the list into the byte array
			System.Collections.Generic.List<char> ListChars = new System.Collections.Generic.List<char>();
			// All parts are joined in order before decoding, since one base64 text may span
			// several strings.
			for (int i = 0; i < FromString.Length; i++)
			{
				System.Collections.Generic.List<char> Arr = new System.Collections.Generic.List<char>(FromString[i]);
				ListChars.AddRange(Arr);
			}
			try
			{
				// Invalid base64 returns null rather than throwing.
				inStream = new MemoryStream(System.Convert.FromBase64CharArray(ListChars.ToArray(), 0, ListChars.Count));
			}
			catch
			{
				return null;
			}
			if (inStream == null) return null;
			BinaryReader Data = new BinaryReader(inStream);
			Data.BaseStream.Seek(0, SeekOrigin.Begin);
			return Data;
		}

		/// <summary>
		/// Create BinaryWriter class instance for holding binary data
		/// </summary>
		/// <returns></returns>
		public static BinaryWriter CreateBinaryWriter()
		{
			MemoryStream ascii = new MemoryStream();
			BinaryWriter Data = new BinaryWriter(ascii);
			return Data;
		}
		/// <summary>
		/// Save data to string
		/// </summary>
		/// <param name="ToString">Output string</param>
		/// <param name="ListData">Input dictionary data</param>
		/// <returns></returns>
		public static bool SaveToString(ref string[] ToString, ref System.Collections.Generic.Dictionary<int, string> ListData)
		{
			BinaryWriter Data = CreateBinaryWriter();
			if (ListData != null)
			{
				// The count comes first, then key and string pairs; null input writes a count of 0
				// and loads back as empty.
				Data.Write(ListData.Count);
				foreach (int Key in ListData.Keys)
				{
					Data.Write(Key);
					Data.Write(ListData[Key]);
				}
			}
			else
				Data.Write(0);
			bool Result = SaveToString(ref ToString, Data);
			Data.Close();
			return Result;
		}

		public static bool LoadFromString(ref string[] FromString, ref System.Collections.Generic.Dictionary<int, string> ListData)
		{
			if (ListData == null)
				ListData = new System.Collections.Generic.Dictionary<int, string>();
			BinaryReader Data = CreateBinaryReader(ref FromString);
			// Undecodable input still returns true and leaves the dictionary unchanged.
			if (Data == null) return true;
			int Count = Data.ReadInt32();
			for (int i = 0; i < Count; i++)
			{
				// Add throws on a key that is already in the dictionary passed in.
				ListData.Add(Data.ReadInt32(), Data.ReadString());
			}
			Data.Close();
			return true;
		}


		public static bool SaveToString(ref string[] ToString, ref System.Collections.Generic.List<int> ListData)
		{
			BinaryWriter Data = CreateBinaryWriter();
			if (ListData != null)
			{
				Data.Write(ListData.Count);
				for (int i = 0; i < ListData.Count; i++)
				{
					Data.Write(ListData[i]);
				}
			}
			else
				Data.Write(0);

			bool Result = SaveToString(ref ToString, Data);
			Data.Close();
			return Result;
		}

		public static bool LoadFromString(ref string[] FromString, ref System.Collections.Generic.List<int> ListData)
		{

			if (ListData == null)
				ListData = new System.Collections.Generic.List<int>();
			BinaryReader Data = CreateBinaryReader(ref FromString);
			if (Data == null) return true;
			// Same layout as the save: count, then that many 32-bit integers appended to the
			// existing list.
			int Count = Data.ReadInt32();
			for (int i = 0; i < Count; i++)
			{
				ListData.Add(Data.ReadInt32());
			}
			Data.Close();
			return true;
		}


		public static bool SaveToString(ref string[] ToString, BinaryWriter Data)
		{
			bool res = true;
			MemoryStream ascii = Data.BaseStream as MemoryStream;
			if (ascii == null) return false;

			System.Collections.Generic.List<string> _tmpStrings = new System.Collections.Generic.List<string>();
			if (res)
			{
				byte[] chars = ascii.ToArray();
				// Base64 needs 4 characters per 3 bytes, rounded up to a multiple of 4; e.g. 10
				// bytes give 13, padded to 16.
				long asciiLen = (long)(4.0 / 3.0 * chars.Length);
				if (asciiLen % 4 != 0) asciiLen += 4 - asciiLen % 4;
				char[] mychar = null;
				try
				{
					mychar = new char[asciiLen];
					System.Convert.ToBase64CharArray(chars, 0, chars.Length, mychar, 0);
				}
				catch
				{
					return false;
				}
				if (mychar == null) return false;
				// Cut the buffer 
				if (mychar.Length > SaveToStringLimit)
				{
					int ArrPos = 0;
					while (ArrPos + SaveToStringLimit < mychar.Length)
					{
						_tmpStrings.Add(new string(mychar, ArrPos, SaveToStringLimit));
						ArrPos += SaveToStringLimit;
					}
					if (ArrPos < mychar.Length)
						_tmpStrings.Add(new string(mychar, ArrPos, mychar.Length - ArrPos));
				}
				else
				{

					_tmpStrings.Add(new string(mychar));
				}
			}
			ToString = _tmpStrings.ToArray();
			return res;
		}

		public static bool LoadFromString(ref string[] FromString, ref BinaryReader Data)
		{
			bool res = true;
			// string buffer
			MemoryStream inStream = null;
			long nChars = 0;
			// Find the number of chars we have
			for (int i = 0; i < FromString.Length; i++)
			{
				nChars += FromString[i].Length;
			}
			// add all chars to the list into the byte array
			System.Collections.Generic.List<char> ListChars = new System.Collections.Generic.List<char>();
			for (int i = 0; i < FromString.Length; i++)
			{
				System.Collections.Generic.List<char> Arr = new System.Collections.Generic.List<char>(FromString[i]);
				ListChars.AddRange(Arr);
			}

			try
			{
				inStream = new MemoryStream(System.Convert.FromBase64CharArray(ListChars.ToArray(), 0, ListChars.Count));
			}
			catch
			{
				return false;
			}
			if (inStream == null) return false;
			Data = new BinaryReader(inStream);
			return res;
		}
	}
}
