/*
 * Message categories, numbered from 1, that IClassPPTerminal.GetLastMessage accepts.
 */
namespace RentaTia
{
	public enum CBKMessageType
	{
		LogToDisplay = 1,
		LogAsInfo = 2,
		LogAsStatus = 3,
		LogAsWarning = 4,
		LogAsError = 5,
		ResponseOnCommand = 6,
		LogToStatusRow = 7,
		ResponseOK = 8
	}
}
