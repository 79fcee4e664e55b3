/*
 * Fixed-size response record marshalled as Unicode with one-byte packing, so each field's offset
 * follows directly from the declared sizes before it.
 */
using System.Runtime.InteropServices;

namespace RentaTia
{
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
	public struct PP_MessageStruct
	{
		public int ResponseStatus;

		/// <summary>
		/// ByValTStr with SizeConst 256 inlines 256 UTF-16 chars, which is 512 bytes, so
		/// ResponseAmount starts at offset 4 + 512 = 516. Longer text is truncated.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string ResponseMessage;

		public double ResponseAmount;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string ResponseReference;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string ResponseCustReceiptTxt;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string ResponseStoreReceiptTxt;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string ResponseCardType;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string ResponseAID;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string DiscountResponse;

		public int DiscountIndex;

		public int DiscountQuantity;

		/// <summary>
		/// A bool field marshals by default as a 4-byte Win32 BOOL.
		/// </summary>
		public bool ResponseConfirmSignature;
	}
}
