/*
 * Declares a class whose only member is a constructor that takes a message string.
 */
namespace Messages
{
	internal class MessageHolder
	{
		public MessageHolder(string Message)
		{
		}
	}
}
