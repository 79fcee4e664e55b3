/*
 * Terminal interface with a fixed COM interface identifier, in which every member except
 * GetLastMessage returns an int. GetLastMessage returns the text for a given CBKMessageType. A
 * response callback can be registered either as a NativeResponseCallback delegate or as an int
 * pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RentaTia
{
	/// <summary>
	/// The Guid fixes the interface identity that COM clients bind to, so changing it breaks
	/// existing registrations.
	/// </summary>
	[Guid("D1D55219-C1FB-49FE-AF17-49916A3E2739")]
	public interface IClassPPTerminal
	{
		int CloseTerminal();

		int GetVersionNumber();

		int MakeSettle(string Account);

		int RegisterTerminal(string sComInterFace, int iComParam, int callbackPointer, string sAdditionalSettings);

		int StartMakePayment(double Amount, double Vat, double Cashback, string Currency, int CurrencyCode, string ReceiptReference, string Cashier, int IsReversal, string Account);

		int TryCancelMakePayment();

		int TryStopOngoingProcessAtTimeOut();

		int SendResponseOnDialogCommand(string sCommand);

		int ExecuteCommand(int iCommand);

		int ExecuteCommandWithParam(int iCommand, string sAdditionalParameters);

		int RegisterCommandCallBack(NativeResponseCallback CommandCallBack);

		int RegisterNativeCallBack(int callbackPointer);

		string GetLastMessage(CBKMessageType iMessageType);

		int AddRecieptRow(string cReceiptReference, double cAmountToPay, double cQuantity, int cVaruGrupp, double cVATpercent, string cArticleGroup, string cVarukod, string cArticleText, string cArticleNo, string cBarcode, string cValidationKey, double cDiscountValue, int cDiscountQuantity);
	}
}
