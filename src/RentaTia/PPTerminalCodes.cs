namespace RentaTia
{
	/// <summary>
	/// Return values and dialog request numbers shared with the host. Success is 1 and every
	/// failure is a distinct negative number.
	/// </summary>
	public static class PPTerminalCodes
	{
		public const int RSSuccess = 1;
		public const int RSError = -1;
		public const int COMMAND_FAILED_NO_CONNECTION = -2;

		public const int RSAnnulReference = 10;
		public const int RSPin = 11;
		public const int RSReceiptReference = 12;
		public const int RSOkOrCancel = 13;
		public const int RSConfirmation = 14;
	}
}
