using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RentaTia;
using Xunit;

namespace ObbeVan.Tests
{
    /// <summary>
    /// One test a job, through Resurs as the till calls it, against the bank's stand-in.
    /// </summary>
    public class JobTests : TillTest
    {
        [Fact]
        public void OpenTerminalReportsSettingsAndOpens()
        {
            // The settings add PaymentSolutionIndex=2. The opening result comes afterwards through
            // the callback, which WaitForResponse waits for.
            Assert.Equal(PPTerminalCodes.RSSuccess, Terminal.RegisterTerminal("COM1", 0, 0, Settings("PaymentSolutionIndex=2")));

            PP_MessageStruct opened = WaitForResponse();
            Assert.Equal(PPTerminalCodes.RSSuccess, opened.ResponseStatus);
            Assert.Equal("Mode ResursTerminalOpen", opened.ResponseMessage);
            // The settings report is logged as status and includes the store id 4711, which
            // Settings always passes.
            Assert.Contains("StoreId: 4711", WaitFor(m => m.Type == CBKMessageType.LogAsStatus && m.Text.StartsWith("Settings")).Text);
            Assert.Contains("TestResursBankConnection -- OK", WaitFor(m => m.Type == CBKMessageType.LogAsInfo).Text);
            // While opening, exactly these two display texts are expected, in this order: the
            // request, then the open state.
            string[] display = Messages.Where(m => m.Type == CBKMessageType.LogToDisplay).Select(m => m.Text).ToArray();
            Assert.Equal(new[] { "RequestOpenTerminal", "TerminalOpen" }, display);
        }

        [Fact]
        public void ReceiptRowsBecomeTheSpecLinesOfThePayment()
        {
            Open();
            // The K0 row is added but never paid, so its 999 must not appear among the K1 spec
            // lines below.
            Assert.Equal(PPTerminalCodes.RSSuccess, Row("K0", 999, 1));
            Row("K1", 125, 2, "Mössa");
            Row("K1", 250, 1, "Jacka");

            Assert.Equal(PPTerminalCodes.RSSuccess, PayWith(500, "K1", "RB-1001").ResponseStatus);

            var lines = Diffs("RB-1001", "DEBIT").Single().Descendants("specLines").ToArray();
            Assert.Equal(new[] { "Mössa", "Jacka" }, lines.Select(l => (string)l.Element("description")));
            // With the 25% VAT that Row passes, Mössa at 125 × 2 gives total 250, unit without VAT
            // 125 / 1.25 = 100, and VAT 250 − 200 = 50. Jacka at 250 × 1 gives 250, 200 and 50.
            Assert.Equal(new[] { 100m, 200m }, lines.Select(l => (decimal)l.Element("unitAmountWithoutVat")));
            Assert.Equal(new[] { 50m, 50m }, lines.Select(l => (decimal)l.Element("totalVatAmount")));
            Assert.Equal(new[] { 250m, 250m }, lines.Select(l => (decimal)l.Element("totalAmount")));
            // The payment spec's VAT is the sum of the line VATs: 50 + 50 = 100.
            Assert.Equal(100m, (decimal)Diffs("RB-1001", "DEBIT").Single().Element("paymentSpec").Element("totalVatAmount"));
        }

        [Fact]
        public void ZeroRowWithTheBankUserGivesThePaymentReference()
        {
            Open();
            // A zero-amount row for K1 carries the payment id as its text, plus a validation key.
            // With it, paying K1 goes straight to checking RB-1002 without asking for a reference.
            Row("K1", 0, 1, "RB-1002", "PCK-KASSA-1");
            Row("K1", 500, 1);

            Assert.Equal(PPTerminalCodes.RSSuccess, Pay(500, "K1"));

            Assert.Equal(PPTerminalCodes.RSSuccess, WaitForResponse().ResponseStatus);
            WaitForPrompt("Kontrollerar order RB-1002");
            Assert.DoesNotContain(Messages, m => m.Text == "Ange Resurs Bank Referens");
            Assert.Single(Diffs("RB-1002", "DEBIT"));

            // The zero row belonged to K1 only: paying K2 asks for a reference again, and RB-1002
            // still has its single debit.
            Row("K2", 50, 1);
            Pay(50, "K2");
            WaitForPrompt("Ange Resurs Bank Referens");
            Assert.Single(Diffs("RB-1002", "DEBIT"));
        }

        [Fact]
        public void SaleDebitsThePaymentAndAnswersWithReceipts()
        {
            // StoreReciept=1 makes the response carry a store receipt as well as the customer's.
            Open("StoreReciept=1");
            Row("K1", 300, 1);

            Assert.Equal(PPTerminalCodes.RSSuccess, Pay(300, "K1"));
            Received prompt = WaitForPrompt("Ange Resurs Bank Referens");
            Assert.Equal(DialogOptionsType.ResponseTextEntry, prompt.OptionsType);
            // The answer is padded with spaces, yet the sale succeeds on RB-1001. The reference
            // expected below keeps one trailing space.
            Terminal.SendResponseOnDialogCommand(" RB-1001 ");
            PP_MessageStruct sale = WaitForResponse();

            Assert.Equal(PPTerminalCodes.RSSuccess, sale.ResponseStatus);
            Assert.Equal(300, sale.ResponseAmount);
            Assert.Equal("ResursCC-RB-1001 ", sale.ResponseReference);
            Assert.Equal(CardType.ResursCC, sale.ResponseCardType);
            Assert.Contains("ID              RB-1001 - K1", sale.ResponseCustReceiptTxt);
            Assert.Contains("Betalning       300.00 SEK", sale.ResponseCustReceiptTxt);
            // The store receipt begins with the whole customer receipt, then adds the signature
            // line and the store-copy footer.
            Assert.StartsWith(sale.ResponseCustReceiptTxt, sale.ResponseStoreReceiptTxt);
            Assert.Contains("SIGNATUR", sale.ResponseStoreReceiptTxt);
            Assert.EndsWith("BUTIKENS EXEMPLAR\nSPARA KVITTOT", sale.ResponseStoreReceiptTxt);
            // On the bank side there is one DEBIT diff, whose spec total is the 300 paid.
            Assert.Equal(300m, (decimal)Diffs("RB-1001", "DEBIT").Single().Element("paymentSpec").Element("totalAmount"));
        }

        [Fact]
        public void RefundCreditsTheRowsTurnedNegative()
        {
            Open();
            Row("K2", 100, 1, "Halsduk");

            // A negative amount makes this a refund, so PayWith answers the order-reference prompt
            // instead.
            PP_MessageStruct refund = PayWith(-100, "K2", "RB-1003");

            Assert.Equal(PPTerminalCodes.RSSuccess, refund.ResponseStatus);
            Assert.Equal(-100, refund.ResponseAmount);
            Assert.Contains("Kreditering     100.00 SEK", refund.ResponseCustReceiptTxt);
            // The rows are turned negative: the 100 row becomes −100, with VAT −(100 − 100 / 1.25)
            // = −20.
            var credit = Diffs("RB-1003", "CREDIT").Single().Element("paymentSpec");
            Assert.Equal(-100m, (decimal)credit.Element("specLines").Element("totalAmount"));
            Assert.Equal(-20m, (decimal)credit.Element("specLines").Element("totalVatAmount"));

            // The second part tries the credit command on a payment debited just before.
            Messages.Clear();
            Row("K4", 100, 1);
            Assert.Equal(PPTerminalCodes.RSSuccess, PayWith(100, "K4", "RB-1002").ResponseStatus);
            Messages.Clear();
            // The command prompts for an order reference itself. Crediting RB-1002 after its debit
            // of 100 answers with −100.
            Assert.Equal(PPTerminalCodes.RSSuccess, Terminal.ExecuteCommand((int)RentaTia.ExecuteCommand.CreditPayment));
            WaitForPrompt("Ange Resurs Bank Orderreferens");
            Terminal.SendResponseOnDialogCommand("RB-1002");
            Assert.Equal(-100, WaitForResponse().ResponseAmount);
            Assert.Single(Diffs("RB-1002", "CREDIT"));
        }

        [Fact]
        public void AnnulCommandAnnulsTheOrder()
        {
            Open();

            // An annul starts from a command rather than a payment and prompts for the reference.
            // That prompt is also what GetLastMessage returns for LogToDisplay.
            Assert.Equal(PPTerminalCodes.RSSuccess, Terminal.ExecuteCommand((int)RentaTia.ExecuteCommand.AnnulPayment));
            WaitForPrompt("Ange Resurs Bank Referens");
            Assert.Equal("Ange Resurs Bank Referens", Terminal.GetLastMessage(CBKMessageType.LogToDisplay));
            Terminal.SendResponseOnDialogCommand("RB-1002");

            Assert.Equal(PPTerminalCodes.RSSuccess, WaitForResponse().ResponseStatus);
            Assert.Single(Diffs("RB-1002", "ANNUL"));
        }

        [Fact]
        public void BalanceWindowDebitsAndAnnulsAndSendsWhatWasDone()
        {
            Open();
            // Amount 0 starts the balance job, which opens the payment window listing RB-1001 and
            // RB-1002 from the stub's store.
            Assert.Equal(PPTerminalCodes.RSSuccess, Pay(0, "K3"));
            Form window = WaitForWindow();
            Assert.Equal(new[] { "RB-1001", "RB-1002" }, Listed(window));

            // While the window is open, rows, payments and settlement are all refused with
            // COMMAND_FAILED_WRONG_PLACE (−3).
            Assert.Equal((int)AddReciepRowReturnValues.COMMAND_FAILED_WRONG_PLACE, Row("K3", 10, 1));
            Assert.Equal((int)MakePaymentReturnValues.COMMAND_FAILED_WRONG_PLACE, Pay(10, "K3"));
            Assert.Equal((int)MakeSettlementReturnValues.COMMAND_FAILED_WRONG_PLACE, Terminal.MakeSettle(""));

            // Each action reads the list again, so a debited or annulled payment drops out of it.
            Click(window, "RB-1002", "Debitera");
            Assert.Equal(new[] { "RB-1001" }, Listed(window));
            Click(window, "RB-1001", "Annullera");
            Assert.Empty(Listed(window));
            // Closing the window is what sends the balance response.
            Click(window, null, "Stäng");

            PP_MessageStruct balance = WaitForResponse();
            Assert.Equal(PPTerminalCodes.RSSuccess, balance.ResponseStatus);
            // The message is the user and the store id. The receipt text holds one line per
            // action, each led by a newline, in the order the actions were done.
            Assert.Equal("kassa 4711", balance.ResponseMessage);
            Assert.Equal("\nDEBIT Payment RB-1002\nANNUL of payment RB-1001", balance.ResponseCustReceiptTxt);
            Assert.Single(Diffs("RB-1002", "DEBIT"));
            Assert.Single(Diffs("RB-1001", "ANNUL"));
        }

        [Fact]
        public void QueriesAnswerFromTheSettings()
        {
            // Before opening, queries fail with COMMAND_FAILED_NO_CONNECTION (−2).
            Assert.Equal(PPTerminalCodes.COMMAND_FAILED_NO_CONNECTION, Terminal.ExecuteCommand((int)RentaTia.ExecuteCommand.TerminalIsIntestMode));
            Open("PaymentSolutionIndex=2");

            // After opening with index 2, the test-mode query answers NO (0) and the index command
            // answers 2 despite the parameter "x".
            Assert.Equal((int)TerminalIsInTestModeReturnValues.NO, Terminal.ExecuteCommand((int)RentaTia.ExecuteCommand.TerminalIsIntestMode));
            Assert.Equal(2, Terminal.ExecuteCommandWithParam((int)RentaTia.ExecuteCommand.GetPaymentSolutionIndex, "x"));
            Assert.Equal(1, Terminal.GetVersionNumber());
            Assert.Equal("TerminalOpen", Terminal.GetLastMessage(CBKMessageType.LogToDisplay));
            // Unknown command number 999 returns NOT_SUPPORTED (−8) and puts its number in the
            // error text.
            Assert.Equal((int)PPTerminalReturnValues.NOT_SUPPORTED, Terminal.ExecuteCommand(999));
            Assert.Equal("COMMAND NOT 999 SUPPORTED", Terminal.GetLastMessage(CBKMessageType.LogAsError));
        }

        [Fact]
        public void CancelAndTimeOutEndAWaitingSale()
        {
            Open();
            // With no sale in progress, cancelling returns CancelReturnValues.FAIL (−11).
            Assert.Equal((int)CancelReturnValues.FAIL, Terminal.TryCancelMakePayment());

            Pay(100, "K1");
            WaitForPrompt("Ange Resurs Bank Referens");
            // While the reference prompt waits, cancelling succeeds. The sale then ends with a
            // response naming the step and the user's cancel.
            Assert.Equal(PPTerminalCodes.RSSuccess, Terminal.TryCancelMakePayment());
            Assert.Equal("RequestClickAndCollectReference Avbruten av användare ", WaitForResponse().ResponseMessage);

            Messages.Clear();
            Pay(100, "K1");
            WaitForPrompt("Ange Resurs Bank Referens");
            // Stopping at time-out also returns success, but the response that ends the sale has
            // status RSError and a time-out text.
            Assert.Equal(PPTerminalCodes.RSSuccess, Terminal.TryStopOngoingProcessAtTimeOut());
            PP_MessageStruct stopped = WaitForResponse();
            Assert.Equal(PPTerminalCodes.RSError, stopped.ResponseStatus);
            Assert.Equal("Avbruten av timeout RequestClickAndCollectReference", stopped.ResponseMessage);
        }

        [Fact]
        public void CancelClosesTheBalanceWindow()
        {
            Open();
            Pay(0, "K3");
            Form window = WaitForWindow();

            // Cancelling the balance job still sends its response (user and store id) and logs the
            // cancel. The window then closes, which WaitUntil polls for because no callback
            // reports it.
            Assert.Equal(PPTerminalCodes.RSSuccess, Terminal.TryCancelMakePayment());

            Assert.Equal("kassa 4711", WaitForResponse().ResponseMessage);
            WaitFor(m => m.Text == "PayInProgress Avbruten av användare ");
            WaitUntil(() => !window.Visible, "The payment window did not close");
        }

        [Fact]
        public void SettleIsNotSupported()
        {
            // Settle fails with −2 before opening. After opening it fails with NOT_SUPPORTED (−8)
            // and logs the open state with it.
            Assert.Equal(PPTerminalCodes.COMMAND_FAILED_NO_CONNECTION, Terminal.MakeSettle(""));
            Open();

            Assert.Equal((int)PPTerminalReturnValues.NOT_SUPPORTED, Terminal.MakeSettle(""));
            Assert.Equal("NOT SUPPORTED TerminalOpen", Terminal.GetLastMessage(CBKMessageType.LogAsError));
        }

        [Fact]
        public void CloseEndsTheConnectionUntilRegisteredAgain()
        {
            Open();

            // CloseTerminal returns 1 and confirms with a "Terminal Closed" message.
            Assert.Equal(1, Terminal.CloseTerminal());

            WaitFor(m => m.Text == "Terminal Closed");
            // After close, payments fail with −2 and the error log says the terminal is not open.
            Assert.Equal(PPTerminalCodes.COMMAND_FAILED_NO_CONNECTION, Pay(100, "K1"));
            Assert.Equal("Terminal Is Not Open", Terminal.GetLastMessage(CBKMessageType.LogAsError));
            // The callback is registered again before reopening; after that, queries work as after
            // a first open.
            RegisterCallback();
            Open();
            Assert.Equal((int)TerminalIsInTestModeReturnValues.NO, Terminal.ExecuteCommand((int)RentaTia.ExecuteCommand.TerminalIsIntestMode));
        }

        [Fact]
        public void CallbackCarriesTextSizesAndDialogOptions()
        {
            Open();
            Pay(100, "K1");

            Received prompt = WaitForPrompt("Ange Resurs Bank Referens");
            // Sizes are character counts, so each size equals its string's Length.
            Assert.Equal(prompt.Text.Length, prompt.TextSize);
            Assert.Equal("Ange Resurs Bank Referens", prompt.Options);
            Assert.Equal(prompt.Options.Length, prompt.OptionsSize);
            // A prompt carries no message struct, so its size is 0. The response below carries
            // one, whose size is Marshal.SizeOf of the struct.
            Assert.Equal(0, prompt.MessageSize);
            Terminal.SendResponseOnDialogCommand("RB-1001");
            Received response = WaitFor(m => m.Type == CBKMessageType.ResponseOnCommand);
            Assert.Equal(Marshal.SizeOf(typeof(PP_MessageStruct)), response.MessageSize);
            Assert.Equal(DialogOptionsType.NoResponseRequired, response.OptionsType);
            Assert.Equal(0, response.OptionsSize);
        }

        [Fact]
        public void NegativeHostAnswerIsSentAgainUpToFiveTimes()
        {
            // Here the host refuses every callback. The stop attempt without an open terminal
            // returns −12, and its NoConnection message is sent 6 times: the first try and 5 more.
            HostAnswer = () => -1;
            Assert.Equal((int)TryStopReturnValues.STOP_NOT_OK_AND_NO_NEED_TO_CONTINUE, Terminal.TryStopOngoingProcessAtTimeOut());
            Assert.Equal(6, Messages.Count(m => m.Text == "*** Stop Ongoing Process NoConnection"));

            Messages.Clear();
            int answers = 0;
            // The first and second answers are −1 (1 < 3, 2 < 3) and the third is 1 (3 < 3 fails).
            // So the message is sent 3 times and then accepted.
            HostAnswer = () => ++answers < 3 ? -1 : 1;
            Terminal.TryStopOngoingProcessAtTimeOut();
            Assert.Equal(3, Messages.Count);
        }

        [Theory]
        [InlineData(1, 1)]
        [InlineData(3, 0)]
        public void ResponsesAreLoggedBelowNormal(int logLevel, int files)
        {
            // A new directory is used each run, so leftover files can't be counted.
            string logPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // Log level 1 writes the response to a file; level 3 writes none.
            Open("Loglevel=" + logLevel + ";LogPath=" + logPath);
            Row("K1", 200, 1);

            PayWith(200, "K1", "RB-1001");

            // Files are named after the till reference. A directory that was never made counts as
            // no files.
            string[] written = Directory.Exists(logPath) ? Directory.GetFiles(logPath, "K1_*.xml") : new string[0];
            Assert.Equal(files, written.Length);
            if (files > 0)
                Assert.Equal(200, Zalnovio.Serialization.DeSerializeXmlFromFile<PP_MessageStruct>(written[0]).ResponseAmount);
        }
    }
}
