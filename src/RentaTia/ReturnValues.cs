namespace RentaTia
{
	/// <summary>
	/// Values are returned as raw integers to the host. A name shared by several enums has the same
	/// value in each, and no failure shares its value with another.
	/// </summary>
	public enum RegisterPPTerminalReturnValues
	{
		TERMINAL_FAIL_OPEN = -6,
		NOT_DEFINED = -7
	}

	public enum PPTerminalReturnValues
	{
		NOT_SUPPORTED = -8
	}

	public enum TerminalIsInTestModeReturnValues
	{
		NO = 0,
		YES = 1
	}

	public enum SendResponseReturnValues
	{
		COMMAND_FAILED_WRONG_PLACE = -3,
		WRONG_ANSWER = -9
	}

	public enum AddReciepRowReturnValues
	{
		COMMAND_FAILED_WRONG_PLACE = -3,
		BAD_INPUT_PARAMS = -5
	}

	public enum MakePaymentReturnValues
	{
		COMMAND_FAILED_WRONG_PLACE = -3,
		BAD_INPUT_PARAMS = -5
	}

	public enum CancelReturnValues
	{
		FAIL = -11
	}

	public enum TryStopReturnValues
	{
		STOP_NOT_OK_AND_NO_NEED_TO_CONTINUE = -12
	}

	public enum MakeSettlementReturnValues
	{
		COMMAND_FAILED_WRONG_PLACE = -3
	}

	/// <summary>
	/// Success must equal PPTerminalCodes.RSSuccess, which HandleResponse compares it with.
	/// </summary>
	public enum ResponseStatusType
	{
		Incomplete = PPTerminalCodes.RSError,
		Success = PPTerminalCodes.RSSuccess
	}

	/// <summary>
	/// Each value is the PPTerminalCodes request number of the same prompt.
	/// </summary>
	public enum DialogTextType
	{
		AnnulReference = PPTerminalCodes.RSAnnulReference
	}
}
