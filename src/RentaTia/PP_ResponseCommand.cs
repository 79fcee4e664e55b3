using System;
using System.Runtime.InteropServices;

namespace RentaTia
{
	/// <summary>
	/// What the host receives with every callback. The strings are BSTRs and the sizes are counts
	/// of UTF-16 characters; the message struct pointer is zero unless the message is a
	/// ResponseOnCommand. Pack = 1 must match the native layout byte for byte.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
	public struct PP_ResponseCommand
	{
		public int ResponseCommand;

		public IntPtr PtrResponseString;

		public int SizeResponseString;

		public IntPtr PtrMessageStruct;

		public int SizeMessageStruct;

		public IntPtr PtrDialogOptionsParameterString;

		public DialogOptionsType DialogOptions;

		public int SizeDialogOptionsParameter;
	}
}
