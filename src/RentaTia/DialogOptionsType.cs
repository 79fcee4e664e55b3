/*
 * Dialog response kinds, with implicit values 0 through 4.
 */
namespace RentaTia
{
	public enum DialogOptionsType
	{
		NoResponseRequired,
		ResponseOneParameter,
		ResponseConfirmation,
		ResponseSelectOption,
		ResponseTextEntry
	}
}
