/*
 * A user message object whose constructor takes the text but neither stores nor shows it.
 */
namespace qffdmD0cKdYri7bx8fb
{
	internal class UserMessage
	{
		// ============================== PUBLIC ================================ 

		#region [ ===== PUBLIC FUNCTIONS ===== ]
		public UserMessage(string Message)
		{
		}
		#endregion
	}
}
