/*
 * Run states, from no connection through terminal opening to payment, annul and credit.
 */
namespace ObbeVan
{
	public enum RunStatusType
	{
		NoConnection = 0,
		RequestOpenTerminal = 1,
		TerminalOpen = 2,
		RequestAdminCommand = 3,
		RequestClickAndCollectReference = 4,
		RequestConfirmation = 5,
		PayInProgress = 6,
		AnnulPayment = 7,
		CreditPayment = 8
	}
}
