/*
 * Terminal command codes with explicit, non-contiguous values from 700 to 1007, in the int form
 * taken by the iCommand parameter of IClassPPTerminal's ExecuteCommand methods.
 */
namespace RentaTia
{
	public enum ExecuteCommand
	{
		InitializeParameters = 700,
		SoftwareUpdateRequest = 701,
		GetSalesLocationsRequest = 702,
		TerminalIsIntestMode = 888,
		GetPaymentSolutionIndex = 889,
		StartSession = 900,
		EndSession = 901,
		ReversalLastTransaction = 997,
		GetLastTransaction = 998,
		GenerateExtendedSettleReport = 999,
		ActivateManualPANEntry = 1000,
		ChangeSettings = 1001,
		AnnulPayment = 1005,
		CreditPayment = 1006,
		FindPayments = 1007
	}
}
