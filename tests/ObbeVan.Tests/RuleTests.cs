using System.Linq;
using RentaTia;
using Xunit;

namespace ObbeVan.Tests
{
    /// <summary>
    /// The rules and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests : TillTest
    {
        [Fact]
        public void OpenReportsMistakesAndStillOpensWithoutTheBank()
        {
            // A Resurs with no callback registered can't open and returns NOT_DEFINED (−7).
            Assert.Equal((int)RegisterPPTerminalReturnValues.NOT_DEFINED, new Resurs().RegisterTerminal("COM1", 0, 0, Settings()));
            // A null device string returns −4 and logs why.
            Assert.Equal(-4, Terminal.RegisterTerminal(null, 0, 0, Settings()));
            Assert.Equal("*** DeviceString not registered ***", Terminal.GetLastMessage(CBKMessageType.LogAsError));
            // Null settings return TERMINAL_FAIL_OPEN (−6). The terminal stays closed, as the −2
            // below shows.
            Assert.Equal((int)RegisterPPTerminalReturnValues.TERMINAL_FAIL_OPEN, Terminal.RegisterTerminal("COM1", 0, 0, null));
            Assert.Equal(PPTerminalCodes.COMMAND_FAILED_NO_CONNECTION, Terminal.ExecuteCommand((int)RentaTia.ExecuteCommand.TerminalIsIntestMode));

            // A wrong password still opens: the connection test fails with a warning, and the
            // opening response reports success.
            Assert.Equal(PPTerminalCodes.RSSuccess, Terminal.RegisterTerminal("COM1", 0, 0, Settings().Replace(Password, "fel")));

            WaitFor(m => m.Type == CBKMessageType.LogAsWarning && m.Text == "Can't currently connect to Resurs Bank");
            Assert.Equal(PPTerminalCodes.RSSuccess, WaitForResponse().ResponseStatus);
        }

        [Fact]
        public void SettingsThatAreNotNumbersFallBackToDefaults()
        {
            // Non-numeric values and an entry with two '=' don't stop the opening. The settings
            // report shows the defaults used in their place.
            Terminal.RegisterTerminal("COM1", 0, 0, Settings("PaymentSolutionIndex=x;StoreReciept=x;Loglevel=x;Bad=1=2"));

            string settings = WaitFor(m => m.Type == CBKMessageType.LogAsStatus && m.Text.StartsWith("Settings")).Text;
            Assert.Contains("UserName: " + User, settings);
            // The defaults are index 1, log level Normal, and the store receipt on.
            Assert.Contains("PaymentSolutionIndex: 1", settings);
            Assert.Contains("Loglevel: Normal", settings);
            Assert.Contains("StoreReciept: True", settings);
            Assert.Equal(1, Terminal.ExecuteCommand((int)RentaTia.ExecuteCommand.GetPaymentSolutionIndex));
        }

        [Fact]
        public void RowsAboveTheAmountAreDebitedAsOnePartPayment()
        {
            Open("StoreReciept=0");
            Row("K1", 1000, 1);

            // A row of 1000 paid with 400 is debited as one Delbetalning line of 400 in place of
            // the row. Its VAT is 400 − 400 / 1.25 = 80, leaving 320 without VAT.
            PP_MessageStruct sale = PayWith(400, "K1", "RB-1001");

            Assert.Equal(PPTerminalCodes.RSSuccess, sale.ResponseStatus);
            // StoreReciept=0 leaves the store receipt empty.
            Assert.True(string.IsNullOrEmpty(sale.ResponseStoreReceiptTxt));
            var spec = Diffs("RB-1001", "DEBIT").Single().Element("paymentSpec");
            var line = spec.Elements("specLines").Single();
            Assert.Equal("Delbetalning", (string)line.Element("description"));
            Assert.Equal(400m, (decimal)line.Element("totalAmount"));
            Assert.Equal(80m, (decimal)line.Element("totalVatAmount"));
            Assert.Equal(320m, (decimal)line.Element("unitAmountWithoutVat"));
            Assert.Equal(80m, (decimal)spec.Element("totalVatAmount"));
        }

        [Fact]
        public void SaleMistakesEndWithAFailedResponse()
        {
            Open();
            Row("K1", 600, 1);
            // Answering when no prompt is open returns COMMAND_FAILED_WRONG_PLACE (−3).
            Assert.Equal((int)SendResponseReturnValues.COMMAND_FAILED_WRONG_PLACE, Terminal.SendResponseOnDialogCommand("RB-1001"));

            PP_MessageStruct unknown = PayWith(600, "K1", "RB-9999");
            Assert.Equal(PPTerminalCodes.RSError, unknown.ResponseStatus);
            Assert.Equal("PaymentID RB-9999 NOT FOUND see log for more details", unknown.ResponseMessage);
            Messages.Clear();
            // RB-1003 is already fully paid, RB-1002 has only 500 left against the 600 asked, and
            // an empty answer aborts the debit.
            Assert.StartsWith("PaymentID RB-1003 order is already fully paid", PayWith(600, "K1", "RB-1003").ResponseMessage);
            Messages.Clear();
            Assert.Contains("600.00 is more than is left to debit (500.00)", PayWith(600, "K1", "RB-1002").ResponseMessage);
            Messages.Clear();
            Assert.Equal("Debitering avbruten", PayWith(600, "K1", "").ResponseMessage);

            // RB-1002 got no debit and RB-1003 still has only one, so none of the refused sales
            // was recorded.
            Assert.Empty(Diffs("RB-1002", "DEBIT"));
            Assert.Single(Diffs("RB-1003", "DEBIT"));
        }

        [Fact]
        public void RefundMistakesEndWithAFailedResponse()
        {
            Open();
            Row("K2", 100, 1);

            // An empty order reference aborts the refund.
            Assert.Equal("Kreditering avbruten", PayWith(-100, "K2", "").ResponseMessage);
            Messages.Clear();
            Assert.Equal("PaymentID RB-9999 NOT FOUND see log for more details", PayWith(-100, "K2", "RB-9999").ResponseMessage);
            Messages.Clear();
            PP_MessageStruct refused = PayWith(-100, "K2", "RB-1001");
            Assert.Equal(PPTerminalCodes.RSError, refused.ResponseStatus);
            // RB-1001 has no debit, so it can't be credited.
            Assert.Contains("Payment RB-1001 is not debited and can't be credited", refused.ResponseMessage);
            Assert.Empty(Diffs("RB-1001", "CREDIT"));
        }

        [Fact]
        public void AnnulRefusedByTheBankGivesItsReason()
        {
            Open();
            // A balance job is run and closed first, so the annul below comes after one.
            Pay(0, "K3");
            Click(WaitForWindow(), null, "Stäng");
            WaitForResponse();
            Messages.Clear();
            Terminal.ExecuteCommand((int)RentaTia.ExecuteCommand.AnnulPayment);
            WaitForPrompt("Ange Resurs Bank Referens");

            Terminal.SendResponseOnDialogCommand("RB-1003");

            PP_MessageStruct refused = WaitForResponse();
            Assert.Equal(PPTerminalCodes.RSError, refused.ResponseStatus);
            // The annul of a debited payment is refused with a message pointing to a credit
            // instead.
            Assert.Equal("Payment RB-1003 is debited and can't be annulled: credit it instead", refused.ResponseMessage);
            Assert.Empty(Diffs("RB-1003", "ANNUL"));
        }
    }
}
