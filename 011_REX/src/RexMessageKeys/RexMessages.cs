using Autodesk.REX.Common;

namespace RexMessageKeys
{
	/// <summary>
	/// Resource keys of common messages.
	/// </summary>

	static class RexMessages
	{
		/// <summary>
		/// RSAProtectionFail
		/// </summary>

		public const string RsaProtectionFailId = "REXRSAProtectionFail";

		/// <summary>
		/// MainContextBadVersion
		/// </summary>

		public const string MainContextBadVersionId = "REXMainContextBadVersion";

		/// <summary>
		/// MainContextNotSupported
		/// </summary>

		public const string MainContextNotSupportedId = "REXMainContextNotSupported";

		/// <summary>
		/// Progress
		/// </summary>

		public const string ProgressLoadId = "REXProgressLoad";

		/// <summary>
		/// ParametersBinding
		/// </summary>

		public const string ParametersBindingId = "REXParametersBinding";

		/// <summary>
		/// MessageNewerExtensionData
		/// </summary>

		public const string MessageNewerExtensionDataId = "REXMessageNewerExtensionData";

		/// <summary>
		/// Low
		/// </summary>

		public const string LevelLowId = "REXLevelLow";

		/// <summary>
		/// Hi
		/// </summary>

		public const string LevelHighId = "REXLevelHi";

		/// <summary>
		/// Free
		/// </summary>

		public const string LevelFreeId = "REXLevelFree";

		/// <summary>
		/// Initialization
		/// </summary>

		public const string InitializationId = "REXInitialization";

		/// <summary>
		/// FileFilter
		/// </summary>

		public const string FileFilterId = "REXFileFilter";

		/// <summary>
		/// ErrorFileFilter
		/// </summary>

		public const string ErrorFileFilterId = "REXErrorFileFilter";

		/// <summary>
		/// The constants hold resource keys, not display text; GetText resolves them.
		/// </summary>
		static RexMessages() { }

		/// <summary>
		/// get text from resource
		/// </summary>
		/// <param name="sys"></param>
		/// <param name="resName"></param>
		/// <returns></returns>

		public static string GetText(
			IREXSystem sys
			, string resName
		) {

			// Keys are looked up in the extension's resource set; sys must be non-null.
			string text = sys.Resources.Text(resName);

			return text;
		}
	}
}
