using System.Runtime.InteropServices;

namespace RentaTia
{
	/// <summary>
	/// The COM event interface of the terminal class. The fixed Guid identifies it to COM; no
	/// events are raised, so it has no members.
	/// </summary>
	[Guid("10441277-E58B-45E5-B411-9FFC2232B722")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IClassPPTerminalEvents
	{
	}
}
