/*
 * Callback that receives a command number and a pointer plus a size for the response data.
 */
namespace RentaTia
{
	public delegate int NativeResponseCallback(int intCommand, System.IntPtr PtrResponseCommand, int intSizeResponseCommand);
}
