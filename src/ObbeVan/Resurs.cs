/*
 * Adapts a Resurs Bank payment service to a COM-visible payment-terminal interface, so a host
 * register can annul, refund, finalize and look up Resurs payments as if it were talking to a card
 * terminal. RegisterTerminal must run first: it builds the timer, hooks the host callback, reads
 * the settings string into the bank client and moves _RunStatus to TerminalOpen. Calls such as
 * StartMakePayment, ExecuteCommand and SendResponseOnDialogCommand only record input, set
 * _RunStatus and arm a short timer. _timer_Elapsed then runs on a thread-pool thread and uses that
 * status to choose between bank calls and operator prompts. Every finished operation goes through
 * HandleResponse, which returns the state to TerminalOpen, builds the receipt text and sends the
 * result through the callback handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RentaTia;
using System.ServiceModel;
using ObbeVan.AfterShopFlowService;
using System.Windows.Forms;
using System.Timers;

namespace ObbeVan
{
    /// <summary>
    /// Exposes the class to COM under a fixed GUID with no generated class interface, so COM
    /// clients reach it through IClassPPTerminal and receive events through IClassPPTerminalEvents.
    /// </summary>
    [System.Runtime.InteropServices.Guid("5F388B6A-D259-40D6-8AD3-021B9FC9E87D")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces(typeof(IClassPPTerminalEvents))]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class Resurs : IClassPPTerminal, IDisposable  
    {
        /// <summary>
        /// Only the numbers matter here: a Loglevel setting is cast straight to this enum, and
        /// SaveTransactionLogs writes XML only below Normal (3). Detailed and Warning share the
        /// value 1, so a parsed 1 equals both.
        /// </summary>
        enum ModeLogLevel {
            Normal = 3,
            Detailed = 1,
            Debug = 2,
            Warning = 1,
            NoLogging = 5,
        };

        /// <summary>
        /// Keys recognised in the settings string by ParseSettingRow, also used as labels in the
        /// settings log.
        /// </summary>
        const string CLogPath = "LogPath";
        const string CLoglevel = "Loglevel";
        const string CUseStoreReciept = "StoreReciept";
        const string CPaymentSolutionIndex = "PaymentSolutionIndex";

        /// <summary>
        /// Bank client shared by every operation; between calls it carries the current receipt
        /// reference, the payment ID, the default payment ID and the looked-up payment.
        /// </summary>
        private ResursBank _rb = new ResursBank();
        /// <summary>
        /// Receipt rows for the current receipt reference; the list is cleared whenever the
        /// reference changes and is handed to the bank session by StartMakePayment.
        /// </summary>
        List<specLine> SpecLines = new List<specLine>();
        /// <summary>
        /// Created by RegisterTerminal and disposed by CloseTerminal; setting an interval and
        /// enabling it is how deferred work reaches _timer_Elapsed.
        /// </summary>
        private System.Timers.Timer timer = null;
        /// <summary>
        /// Drives both the argument checks and the timer dispatch. The code compares states with
        /// &lt;, &lt;= and &gt;=, relying on NoConnection and RequestOpenTerminal ordering below
        /// TerminalOpen and the working states ordering above it.
        /// </summary>
        private RunStatusType _RunStatus = RunStatusType.NoConnection;
        /// <summary>
        /// Set per payment from the amount: ShowSaldo for a zero amount (balance lookup) and
        /// MakeRefund for a negative one; HandleResponse reads both to choose the receipt text.
        /// </summary>
        private bool ShowSaldo { get; set; }
        private bool MakeRefund { get; set; }

        /// <summary>
        /// Passed to ConfigureResursBank. Settings rows with a config-prefixed key overwrite or add
        /// entries, and values persist across registrations because the dictionary is never reset.
        /// </summary>
        private Dictionary<string, string> WSConfig = new Dictionary<string, string>()
        {
            {"serviceUrl", string.Empty },
            {"wsdlUrl", string.Empty },
            {"userName", string.Empty },
            {"passWord", string.Empty },
            {"storeId", string.Empty }
        };

        /// <summary>
        /// Replaced by the device string given to RegisterTerminal and shown in the settings log.
        /// </summary>
        private string _urlConnection = @"https://test.resurs.com/ecommerce-test/ws/V4/AfterShopFlowService";
        private string _logPath = "";
        private ModeLogLevel _logLevel = ModeLogLevel.Normal;

        private bool _UseStoreReciept = false;
        private bool _isInTestmode = false;
        /// <summary>
        /// Returned by the GetPaymentSolutionIndex command; it stays 1 unless the settings string
        /// gives a number.
        /// </summary>
        private int PaymentSolutionIndex = 1;
        /// <summary>
        /// Created in Initilize and shared with _CallbackHandle; SetupTerminalResponse fills it
        /// before each operator prompt.
        /// </summary>
        DialogOptionsMethods _DialogOptions = null;

        /// <summary>
        /// Holds the host callback and does all logging and response sending for this class.
        /// </summary>
        CallbackHandle _CallbackHandle = new CallbackHandle();
        /// <summary>
        /// Kept in a field so TryCancelMakePayment can close a balance form that is still open.
        /// </summary>
        ObbeVan.Common.FormFindPayments _findPaymentsForm = null;

        public Resurs()
        {
        }
        /// <summary>
        /// Runs on each registration, so every RegisterTerminal call gets a fresh options object
        /// that the callback handle also sees.
        /// </summary>
        void Initilize()
        {
            _DialogOptions = new DialogOptionsMethods();
            _CallbackHandle.DialogOptions = _DialogOptions;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the managed path does work; the finalizer passes false, so nothing is released from
        /// it. Setting timer to null lets a later RegisterTerminal build a new one.
        /// </summary>
        protected virtual void Dispose(bool isItSafeToAlsoFreeManagedResources)
        {
            if (isItSafeToAlsoFreeManagedResources)
            {
                if (timer != null)
                {
                    timer.Dispose();
                    GC.SuppressFinalize(timer);
                    timer = null;
                }
                _CallbackHandle.Dispose();
            }
        }
        ~Resurs()
        {
            Dispose(false);
        }
        public int GetVersionNumber()
        {
            return 1;
        }

        private string m_ErrorMessage = "Not connected";
        private string m_LastResponseMessage = "";

        /// <summary>
        /// LogToDisplay returns the last display text kept by the callback handle; any other
        /// message type returns the current error message.
        /// </summary>
        public String GetLastMessage(CBKMessageType iMessageType)
        {
            if (iMessageType == CBKMessageType.LogToDisplay)
                return LastDisplayMessage;
            return m_ErrorMessage;
        }
        /// <summary>
        /// Returns NOT_DEFINED when no callback is registered, -4 for a null device string,
        /// TERMINAL_FAIL_OPEN when the settings or the bank setup throw, and RSSuccess otherwise.
        /// </summary>
        public int RegisterTerminal(string sComInterFace, int iComParam, int callbackPointer, string sAdditionalSettings)
        {
            ErrorMessage = "";
            // Re-registering an open terminal with a new callback closes it first; that disposes
            // the timer, which the next step then rebuilds.
            if (_RunStatus >= RunStatusType.TerminalOpen && callbackPointer != 0)
            {
                CloseTerminal();
            }
            if (timer == null)
            {
                // Starts disabled at 2000 ms; every user of the timer sets its own interval before
                // enabling it.
                timer = new System.Timers.Timer(2000);
                timer.Elapsed += new ElapsedEventHandler(_timer_Elapsed);
                timer.Enabled = false;
            }

            // A zero pointer keeps whatever callback is already registered, for example one given
            // through RegisterCommandCallBack.
            if (callbackPointer != 0)
            {
                RegisterNativeCallBack(callbackPointer);
            }
            Initilize();
            if (_CallbackHandle.IsNull())
            {
                ErrorMessage = "*** Callback not registered ***";
                _CallbackHandle.LogAsWarning(ErrorMessage);
                return (int)(RegisterPPTerminalReturnValues.NOT_DEFINED);
            }

            // Removing before adding keeps exactly one subscription when RegisterTerminal is
            // called more than once, so bank messages are not logged twice.
            _rb.NotifyMessage -= new NotifyExceptionMessageEventHandler(IncommingNotifyMessage);
            _rb.NotifyMessage += new NotifyExceptionMessageEventHandler(IncommingNotifyMessage);

            if (sComInterFace == null)
            {
                ErrorMessage = "*** DeviceString not registered ***";
                _CallbackHandle.LogAsWarning(ErrorMessage);
                return -4;
            }
            _urlConnection = sComInterFace;

            _isInTestmode = false;
            try
            {
                // A null settings string makes the Split call throw, which lands in the catch
                // below and returns TERMINAL_FAIL_OPEN.
                SetupAdditionalSettings(sAdditionalSettings);
                _RunStatus = RunStatusType.RequestOpenTerminal;
                _CallbackHandle.LogAsDisplayInfo(_RunStatus.ToString());

                // Called with success, so the status moves to TerminalOpen and the host is sent an
                // open response before this method returns.
                HandleOpenTerminalResponse(PPTerminalCodes.RSSuccess);
                
                _CallbackHandle.LogAsDisplayInfo(_RunStatus.ToString());

            }
            catch (Exception e)
            {
                _RunStatus = RunStatusType.NoConnection;
                ErrorMessage = "*** FAIL TO OPEN *** Exception Register Terminal " + e.Message;
                _CallbackHandle.LogAsWarning(ErrorMessage);
                return (int)(RegisterPPTerminalReturnValues.TERMINAL_FAIL_OPEN);
            }
            if (_RunStatus == RunStatusType.RequestOpenTerminal)
            {
                _CallbackHandle.LogAsDisplayInfo("Wait For Register Terminal Response");
            }
            return PPTerminalCodes.RSSuccess;
        }
        /// <summary>
        /// The test-mode and solution-index queries return their own values. Annul, refund and
        /// show payment return success once their work has started; other numbers are
        /// NOT_SUPPORTED with the error message set.
        /// </summary>
        public int ExecuteCommand(int iCommand)
        {
            // Test mode needs an open terminal; the annul, credit and find commands below do not
            // check the connection.
            if (iCommand == (int)(RentaTia.ExecuteCommand.TerminalIsIntestMode))
            {
                if (!IsTerminalOpen)
                    return PPTerminalCodes.COMMAND_FAILED_NO_CONNECTION;
                if (_isInTestmode)
                    return (int)(TerminalIsInTestModeReturnValues.YES);
                return (int)(TerminalIsInTestModeReturnValues.NO);
            }
            if (iCommand == (int)(RentaTia.ExecuteCommand.GetPaymentSolutionIndex))
                return PaymentSolutionIndex;

            // Annulment only prompts here. The reference typed by the operator comes back through
            // SendResponseOnDialogCommand, which arms the timer to run the annulment.
            if (iCommand == (int)(RentaTia.ExecuteCommand.AnnulPayment))
            {
                try
                {
                    ShowSaldo = false;
                    // The DialogTextType value is matched against PPTerminalCodes.RSAnnulReference
                    // in SetupTerminalResponse, so the two must agree for the text-entry prompt to
                    // be chosen.
                    string displayText = SetupTerminalResponse((int)(DialogTextType.AnnulReference));
                    _CallbackHandle.LogAsDisplayInfo("Ange Resurs Bank Referens", displayText);
                    _RunStatus = RunStatusType.AnnulPayment;
                }
                catch (Exception e)
                {
                    ErrorMessage = e.Message;
                    _CallbackHandle.LogAsInfo(ErrorMessage);
                }
                return PPTerminalCodes.RSSuccess;
            } 
            else if (iCommand == (int)(RentaTia.ExecuteCommand.CreditPayment))
            {
                try
                {
                    // MakeRefund is set so that HandleResponse negates the amount and writes
                    // refund receipt lines; the prompt sets the status to CreditPayment.
                    ShowSaldo = false;
                    MakeRefund = true;
                    RequestRefundReference();
                }
                catch (Exception e)
                {
                    ErrorMessage = e.Message;
                    _CallbackHandle.LogAsInfo(ErrorMessage);
                }
                return PPTerminalCodes.RSSuccess;
            } else if (iCommand == (int)(RentaTia.ExecuteCommand.FindPayments))
            {
                // Runs synchronously: ShowPayment shows a modal form, so this call does not return
                // until the form closes.
                ShowPayment();
                return PPTerminalCodes.RSSuccess;
            }
            ErrorMessage = "COMMAND NOT " + iCommand + " SUPPORTED";

            return (int)(PPTerminalReturnValues.NOT_SUPPORTED);
        }

        /// <summary>
        /// Handler for the bank client's NotifyMessage event: messages without an exception are
        /// logged as info, and those with one are logged as warnings with the exception attached.
        /// </summary>
        private void IncommingNotifyMessage(string message, Exception exception)
        {
            if (exception == null)
            {
                _CallbackHandle.LogAsInfo(message);
            }
            else
            {
                _CallbackHandle.LogAsWarning(message, exception);
            }
        }
        /// <summary>
        /// Errors while loading are logged and stored as the error message but not rethrown, so
        /// callers carry on as if the form had closed.
        /// </summary>
        private void ShowPayment()
        {
            try
            {
                _CallbackHandle.LogAsDisplayInfo("Kontrollerar Resurs Bank Referenser ");

                basicPayment[] payments = _rb.FindPayments();

                // Shown TopMost and modal, so it stays above the host window and blocks the
                // calling thread, which on the balance path is the timer thread.
                _findPaymentsForm = new ObbeVan.Common.FormFindPayments(payments, _rb);
                _findPaymentsForm.TopMost = true;

                _findPaymentsForm.ShowDialog();
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                _CallbackHandle.LogAsWarning("FAILED LOAD PAYMENTS", e);
            }
        }

        /// <summary>
        /// TryCancelMakePayment runs on a host thread, so the close is posted with BeginInvoke to
        /// the thread that owns the form.
        /// </summary>
        private void OnCloseShowPayment(object sender, EventArgs e)
        {
            _findPaymentsForm.BeginInvoke(new MethodInvoker(CloseShowPayment));
        }

        /// <summary>
        /// Checked again on the form's thread because the form may have closed between posting and
        /// running.
        /// </summary>
        private void CloseShowPayment()
        {
            if (_findPaymentsForm != null && !_findPaymentsForm.IsDisposed)
            {
                _findPaymentsForm.Close();

            }
        }

        /// <summary>
        /// The extra parameters are ignored; the command runs exactly as in ExecuteCommand.
        /// </summary>
        public int ExecuteCommandWithParam(int iCommand, string sAdditionalParameters)
        {
            return ExecuteCommand(iCommand);
        }
        /// <summary>
        /// Any result other than RSSuccess sends a failure response with the current error message
        /// and drops the status to NoConnection.
        /// </summary>
        private void HandleOpenTerminalResponse(int iResult)
        {
            PP_MessageStruct msgData = new PP_MessageStruct();
            msgData.ResponseMessage = "";
            if (iResult == PPTerminalCodes.RSSuccess)
            {
                _RunStatus = RunStatusType.TerminalOpen;
                msgData.ResponseStatus = PPTerminalCodes.RSSuccess;
                msgData.ResponseMessage = "Mode Resurs" + _RunStatus.ToString();
                _CallbackHandle.LogAsStatus("Connection         = " + _logPath + "\n");
                if (_isInTestmode)
                    _CallbackHandle.LogAsWarning("**** TERMINAL HOST IN TEST MODE **** HostIpAddress");
                _CallbackHandle.SendResponseMessage(msgData.ResponseMessage, msgData);
            }
            else
            {
                msgData.ResponseStatus = PPTerminalCodes.RSError;
                msgData.ResponseMessage = string.Format("*** FAIL To Open Terminal *** \tError: {0} - {1}", iResult, ErrorMessage);
                _CallbackHandle.SendResponseMessage(msgData.ResponseMessage, msgData);
                _RunStatus = RunStatusType.NoConnection;
            }
        }

        private void SetupAdditionalSettings(string sAdditionalSettings)
        {
            // Rows are split on semicolon, comma or tab, then on '='; only rows with exactly one
            // '=' are used. For example, "Loglevel=1;config.userName=abc,StoreReciept=0" gives
            // three rows, while "a=b=c" splits into three parts and is skipped, so a value cannot
            // contain '='.
            string[] rows = sAdditionalSettings.Split(new char[] { ';', ',', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string row in rows)
            {
                string[] keyValue = row.Split(new char[] { '=' });
                if (keyValue.Count() == 2)
                    ParseSettingRow(keyValue[0], keyValue[1]);
            }

            // Bank setup runs only after all rows are parsed, because ConfigureResursBank reads
            // WSConfig as filled above.
            try
            {
                _rb.ConfigureResursBank(WSConfig);
                if (_rb.TestResursBankConnection())
                {
                    _rb.SetupAPIConnection();
                }
                else
                {
                    ErrorMessage = "Can't currently connect to Resurs Bank";
                    _CallbackHandle.LogAsWarning(ErrorMessage);
                    _rb.SetupAPIConnection(); // Get a connection anyway. It might be that the testconnection to Resurs Banks servers failed, while the other connections did.
                }
            }
            catch (Exception)
            {
                ErrorMessage = "Something went wrong with the settings setup";
                // Rethrown so RegisterTerminal returns TERMINAL_FAIL_OPEN; its catch replaces this
                // message with its own.
                throw;
            }
            // An empty path falls back to a Logs folder under the current directory. A trailing
            // backslash is added because SaveTransactionLogs appends the file name directly.
            if (_logPath == "")
                _logPath = Environment.CurrentDirectory + @"\Logs\";
            if (!_logPath.EndsWith(@"\"))
                _logPath += @"\";

            // Logs the effective settings once per registration; of the WSConfig entries, only
            // userName and storeId are included.
            string valueNames = "Settings \n";
            valueNames += string.Format("  {0} Version {1} \n", GetType().Assembly.GetName().Name, GetType().Assembly.GetName().Version);
            valueNames += string.Format("  {0}: {1} \n", "Connection", _urlConnection);
            valueNames += string.Format("  {0}: {1} \n", "UserName", WSConfig["userName"]);
            valueNames += string.Format("  {0}: {1} \n", "StoreId", WSConfig["storeId"]);
            valueNames += string.Format("  {0}: {1} \n", CPaymentSolutionIndex, PaymentSolutionIndex.ToString());
            valueNames += string.Format("  {0}: {1} \n", CLoglevel, _logLevel.ToString());
            valueNames += string.Format("  {0}: {1} \n", CLogPath, _logPath);
            valueNames += string.Format("  {0}: {1} \n", CUseStoreReciept, _UseStoreReciept.ToString());
            _CallbackHandle.LogAsStatus(valueNames);
        }

        /// <summary>
        /// Keys are matched with String.CompareTo, which is case-sensitive, so "loglevel" does not
        /// match Loglevel. Empty values leave the four named settings unchanged.
        /// </summary>
        private void ParseSettingRow(string key, string value)
        {
            if (key.CompareTo(CLogPath) == 0 && value.Length > 0)
            {
                _logPath = value;
            }
            else if (key.CompareTo(CLoglevel) == 0 && value.Length > 0)
            {
                // A non-numeric value falls back to Normal. Any number is cast as it is, so 0 or a
                // negative value also turns on the XML logs.
                int iLog = (int)(ModeLogLevel.Normal);
                if (!int.TryParse(value, out iLog))
                    iLog = (int)(ModeLogLevel.Normal);
                _logLevel = (ModeLogLevel)(iLog);
            }
            else if (key.CompareTo(CPaymentSolutionIndex) == 0 && value.Length > 0)
            {
                int iSolutionIndex = 1;
                if (!int.TryParse(value, out iSolutionIndex))
                    iSolutionIndex = 1;
                PaymentSolutionIndex = iSolutionIndex;
            }
            else if (key.CompareTo(CUseStoreReciept) == 0 && value.Length > 0)
            {
                // Only a parsed 1 turns store receipts on. "1" and an unparsable value such as
                // "yes" both give true, while "0" or "2" give false.
                int iStoreReciept = 1;
                if (!int.TryParse(value, out iStoreReciept))
                    iStoreReciept = 1;
                _UseStoreReciept = (iStoreReciept == 1);
            }
            // Checked separately from the chain above. The first seven characters are dropped, so
            // "config.storeId=42" sets WSConfig["storeId"] to "42", and an unknown name after the
            // prefix adds a new entry.
            if (key.IndexOf("config") > -1)
            {
                string nodotKey = key.Substring("config.".Length, key.Length - "config.".Length);
                WSConfig[nodotKey] = value;
            }
        }

        /// <summary>
        /// Rows are refused while a payment is in progress. Amounts and quantities are converted
        /// from double to decimal for AddSpecLine, which also switches the row list to the new
        /// receipt reference.
        /// </summary>
        public int AddRecieptRow(string cReceiptReference, double cAmountToPay, double cQuantity, int cVaruGrupp, double cVATpercent, string cArticleGroup, string cVarukod, string cArticleText, string cArticleNo, string cBarcode, string cValidationKey, double cDiscountValue, int cDiscountQuantity)
        {
            if (!IsTerminalOpen) return PPTerminalCodes.COMMAND_FAILED_NO_CONNECTION;
            if (_RunStatus == RunStatusType.PayInProgress)
            {
                ErrorMessage = "FAIL " + _RunStatus.ToString();
                return (int)(AddReciepRowReturnValues.COMMAND_FAILED_WRONG_PLACE);
            }
            if (_CallbackHandle.IsNull())
            {
                ErrorMessage = "Callback not registered";
                return (int)(AddReciepRowReturnValues.BAD_INPUT_PARAMS);
            }

            // A new receipt reference starts a new sale, so the default reference stored for an
            // earlier receipt is dropped.
            if (_rb.ReceiptReference != cReceiptReference)
                _rb.DefaultPaymentID = "";
            // Both strings are upper-cased before the comparison, so the bank user name matches in
            // any letter case.
            string upperValidationKey = cValidationKey.ToUpper();
            if (cAmountToPay == 0 && upperValidationKey.Contains(_rb.UserName.ToUpper()))
            {
                // Request for show payment and cValidationKey contains Resurs BankUser name
                _CallbackHandle.LogAsInfo("Resurs CC Referens " + cArticleText);
                // Stored as the default payment ID, so the timer path looks this payment up
                // directly instead of prompting the operator.
                _rb.DefaultPaymentID = cArticleText;
            }
            AddSpecLine(cReceiptReference, (decimal)cAmountToPay, (decimal)cQuantity, cVaruGrupp, (decimal)cVATpercent, cArticleGroup, cVarukod, cArticleText, cArticleNo);
            return PPTerminalCodes.RSSuccess;
        }

        /// <summary>
        /// Rows must be added under the same receipt reference first: a different reference here
        /// clears both the rows and the default payment ID before the session starts.
        /// </summary>
        public int StartMakePayment(double Amount, double Vat, double Cashback, string Currency, int CurrencyCode, string ReceiptReference, string Cashier, int IsReversal, string Account)
        {
            if (!IsTerminalOpen) return PPTerminalCodes.COMMAND_FAILED_NO_CONNECTION;
            if (_RunStatus == RunStatusType.PayInProgress)
            {
                ErrorMessage = "FAIL " + _RunStatus.ToString();
                return (int)(MakePaymentReturnValues.COMMAND_FAILED_WRONG_PLACE);
            }
            if (_CallbackHandle.IsNull())
            {
                ErrorMessage = "Callback not registered";
                return (int)(MakePaymentReturnValues.BAD_INPUT_PARAMS);
            }
            if (_rb.ReceiptReference != ReceiptReference)
            {
                _rb.ReceiptReference = ReceiptReference;
                _rb.DefaultPaymentID = "";
                SpecLines.Clear();
            }

            // Starts the bank session with the current rows before the timer fires.
            _rb.StartNewSession(Amount, Vat, Currency, ReceiptReference, IsReversal, SpecLines);

            // A zero amount means a balance lookup and a negative one a refund; for example, -250
            // gives MakeRefund true and ShowSaldo false.
            ShowSaldo = (Amount == 0);
            MakeRefund = (Amount < 0);



            try
            {
                // Arms the timer for about 50 ms; _timer_Elapsed then chooses between the balance
                // form, a direct lookup and an operator prompt.
                NextRunStatusOnTimer = RunStatusType.PayInProgress;
            }
            catch (Exception e)
            {
                _RunStatus = RunStatusType.TerminalOpen;
                ErrorMessage = "*** FAIL TO Make Payment *** Exception: " + e.Message;
                _CallbackHandle.LogAsInfo(ErrorMessage);
                return -4;
            }
            return PPTerminalCodes.RSSuccess;
        }

        /// <summary>
        /// Sets the status to CreditPayment and prompts for an order reference; the reply arrives
        /// at SendResponseOnDialogCommand.
        /// </summary>
        private void RequestRefundReference()
        {
            _RunStatus = RunStatusType.CreditPayment;
            string displayText = SetupTerminalResponse((int)(DialogTextType.AnnulReference));
            _CallbackHandle.LogAsDisplayInfo("Ange Resurs Bank Orderreferens", displayText);
        }
        /// <summary>
        /// Runs on the timer thread after a payment has been looked up. A false result from
        /// CreditRecieptRows, or an exception, sends a failure carrying the bank's or the
        /// exception's message.
        /// </summary>
        private void ResponseRefundReference()
        {
            try
            {
                if (!_rb.CreditRecieptRows())
                {
                    ErrorMessage = _rb.LastErrorMessage;
                    HandleResponse(false);
                    return;
                } else
                {
                    HandleResponse(true);
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                HandleResponse(false);
            }
        }

        /// <summary>
        /// Works like the refund prompt, but sets the status to RequestClickAndCollectReference so
        /// that the reply leads to FinalizePayment.
        /// </summary>
        private void RequestCCReference()
        {
            _RunStatus = RunStatusType.RequestClickAndCollectReference;
            string displayText = SetupTerminalResponse((int)(DialogTextType.AnnulReference));
            _CallbackHandle.LogAsDisplayInfo("Ange Resurs Bank Referens", displayText);
        }
        /// <summary>
        /// Finalizes the looked-up payment; success and failure both go through HandleResponse,
        /// which ends the operation.
        /// </summary>
        private void ResponseCCReference()
        {
            try
            {
                if (!_rb.FinalizePayment())
                {
                    ErrorMessage = _rb.LastErrorMessage;
                    HandleResponse(false);
                    return;
                } else
                {
                    HandleResponse(true);
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                HandleResponse(false);
            }
        }

        /// <summary>
        /// Fills the shared dialog options for one prompt and returns the prompt text. Reference,
        /// PIN and receipt-reference requests become free text entry. When there is exactly one
        /// option, as for RSOkOrCancel, its prompt is returned as a one-parameter answer. An
        /// unknown number leaves NoResponseRequired and an empty text.
        /// </summary>
        private string SetupTerminalResponse(int RequestNumber)
        {
            string responseText = "";
            // Reset first so that options from an earlier prompt never carry over.
            _DialogOptions.DialogOptions = DialogOptionsType.NoResponseRequired;
            _DialogOptions.MyDialogOptions.Clear();
            if (RequestNumber == PPTerminalCodes.RSAnnulReference || RequestNumber == PPTerminalCodes.RSPin || RequestNumber == PPTerminalCodes.RSReceiptReference)
            {
                if (RequestNumber == PPTerminalCodes.RSAnnulReference)
                    responseText = "Ange Resurs Bank Referens";
                else if (RequestNumber == PPTerminalCodes.RSPin)
                    responseText = "Ange Presentkortets Pinkod";
                else if (RequestNumber == PPTerminalCodes.RSReceiptReference)
                    responseText = "Ange kvittoreferens";
                else
                    responseText = "ERROR";
                _DialogOptions.DialogOptions = DialogOptionsType.ResponseTextEntry;
            }
            else if (RequestNumber == PPTerminalCodes.RSOkOrCancel)
            {
                _DialogOptions.AddSelectionOption("0", "Ok");
            }
            else if (RequestNumber == PPTerminalCodes.RSConfirmation)
            {
                _DialogOptions.AddSelectionOption("0", "TAG EJ UT");
                _DialogOptions.AddSelectionOption("1", "BEKRÄFTA");
            }
            if (_DialogOptions.MyDialogOptions.Count == 0)
                return responseText;
            if (_DialogOptions.MyDialogOptions.Count == 1)
            {
                ClassTerminalResponse ctr = _DialogOptions.MyDialogOptions[0];
                responseText = ctr.Prompt;
                _DialogOptions.DialogOptions = DialogOptionsType.ResponseOneParameter;
                return responseText;
            }

            if (RequestNumber == PPTerminalCodes.RSOkOrCancel)
            {
                responseText = "Confirmation";
                _DialogOptions.DialogOptions = DialogOptionsType.ResponseConfirmation;
                return responseText;
            }

            // Several options are encoded as prompt=key pairs, each ending in a semicolon, so
            // RSConfirmation yields "TAG EJ UT=0;BEKRÄFTA=1;".
            for (int n = 0; n < _DialogOptions.MyDialogOptions.Count; n++)
            {
                ClassTerminalResponse ctr = _DialogOptions.MyDialogOptions[n];
                responseText += ctr.Prompt + "=" + ctr.KeyValue + ";";
            }
            _DialogOptions.DialogOptions = DialogOptionsType.ResponseSelectOption;
            return responseText;

        }

        /// <summary>
        /// Cancelling is accepted in every state after TerminalOpen. In a balance session with the
        /// payment form open, the form is closed and its closing sends the response.
        /// </summary>
        public int TryCancelMakePayment()
        {
            if (!IsTerminalOpen) return PPTerminalCodes.COMMAND_FAILED_NO_CONNECTION;
            // Only working states above TerminalOpen can be cancelled; an idle open terminal gets
            // FAIL.
            if (_RunStatus <= RunStatusType.TerminalOpen)
            {
                ErrorMessage = "FAIL NOT " + _RunStatus.ToString();
                return (int)(CancelReturnValues.FAIL);
            }

            try
            {
                if (ShowSaldo)
                {
                    // Close Form
                    if (_findPaymentsForm != null && !_findPaymentsForm.IsDisposed)
                    {
                        _CallbackHandle.LogAsInfo(_RunStatus.ToString() + " Avbruten av användare ");
                        // Passing null event args is fine here because OnCloseShowPayment does not
                        // read them.
                        OnCloseShowPayment(this, null);

                    }
                    else
                        HandleResponse(false);
                }
                else
                {
                    ErrorMessage = _RunStatus.ToString() + " Avbruten av användare ";
                    HandleResponse(false);
                }
            }
            catch (Exception e)
            {
                _CallbackHandle.LogAsInfo("*** FAIL CancelRequest " + e.Message);
                return -10;
            }

            return PPTerminalCodes.RSSuccess;
        }
        /// <summary>
        /// Called by the host on timeout. NoConnection reports that nothing can be stopped, a
        /// pending open drops to NoConnection, and a working state ends with a failure response. An
        /// idle open terminal just returns success.
        /// </summary>
        public int TryStopOngoingProcessAtTimeOut()
        {
            // Stop terminal process
            _CallbackHandle.LogAsInfo("*** Stop Ongoing Process " + _RunStatus.ToString());

            if (_RunStatus == RunStatusType.NoConnection)
                return (int)(TryStopReturnValues.STOP_NOT_OK_AND_NO_NEED_TO_CONTINUE);
            if (_RunStatus == RunStatusType.RequestOpenTerminal)
            {
                _RunStatus = RunStatusType.NoConnection;
            }
            else if (_RunStatus > RunStatusType.TerminalOpen)
            {
                ErrorMessage = "Avbruten av timeout " + _RunStatus.ToString();
                // The status is reset before HandleResponse, which sets TerminalOpen again itself.
                // A failure while responding is only logged, and success is still returned.
                _RunStatus = RunStatusType.TerminalOpen;
                try
                {
                    HandleResponse(false);
                }
                catch (Exception e)
                {
                    _CallbackHandle.LogAsInfo("*** FAIL CancelRequest " + e.Message);
                }
            }
            return PPTerminalCodes.RSSuccess;
        }
        /// <summary>
        /// Settlement is not offered: an idle terminal gets NOT_SUPPORTED and a busy one gets
        /// COMMAND_FAILED_WRONG_PLACE.
        /// </summary>
        public int MakeSettle(string Account)
        {
            if (!IsTerminalOpen) return PPTerminalCodes.COMMAND_FAILED_NO_CONNECTION;
            if (_RunStatus != RunStatusType.TerminalOpen)
            {
                ErrorMessage = "FAIL " + _RunStatus.ToString() + " IN PROCESS";
                return (int)(MakeSettlementReturnValues.COMMAND_FAILED_WRONG_PLACE);
            }

            ErrorMessage = "NOT SUPPORTED " + _RunStatus.ToString();
            return (int)(PPTerminalReturnValues.NOT_SUPPORTED);
        }

        /// <summary>
        /// Also disposes this object's timer and callback handle, so a later RegisterTerminal must
        /// build the timer again. Until then, status NoConnection makes every call that checks
        /// IsTerminalOpen fail with no connection.
        /// </summary>
        public int CloseTerminal()
        {
            _CallbackHandle.LogAsInfo("Terminal Closed");
            _RunStatus = RunStatusType.NoConnection;
            try
            {
            }
            catch (Exception e)
            {
                _CallbackHandle.LogAsWarning("CloseTerminal \n " + e.Message);
            }
            Dispose();

            return PPTerminalCodes.RSSuccess;
        }

        /// <summary>
        /// Both registrations go to the callback handle, whose IsNull check is relied on by
        /// RegisterTerminal and by the receipt and payment calls.
        /// </summary>
        public int RegisterCommandCallBack(NativeResponseCallback CommandCallBack)
        {
            return _CallbackHandle.RegisterCommandCallBack(CommandCallBack);
        }
        public int RegisterNativeCallBack(int callbackPointer)
        {
            return _CallbackHandle.RegisterNativeCallBack(callbackPointer);
        }
        /// <summary>
        /// Routes an operator's typed reply according to the current status. Spaces are removed, so
        /// " 12 34 " becomes payment ID "1234", and an empty reply cancels with a failure response.
        /// </summary>
        public int SendResponseOnDialogCommand(string sCommand)
        {
            if (!IsTerminalOpen) return PPTerminalCodes.COMMAND_FAILED_NO_CONNECTION;

            if (_RunStatus == RunStatusType.AnnulPayment)
            {
                if (!String.IsNullOrEmpty(sCommand))
                {
                    _rb.PaymentID = sCommand.Trim().Replace(" ", "");
                    // Annulment is not armed through NextRunStatusOnTimer: the status stays
                    // AnnulPayment and the timer fires after 200 ms. This branch then falls
                    // through to the log line below.
                    timer.Interval = 200;
                    timer.Enabled = true;
                }
                else
                {
                    ErrorMessage = "Annullering avbruten";
                    HandleResponse(false);
                }
            }
            else if (_RunStatus == RunStatusType.RequestClickAndCollectReference || _RunStatus == RunStatusType.PayInProgress)
            {
                if (!String.IsNullOrEmpty(sCommand))
                {
                    _rb.PaymentID = sCommand.Trim().Replace(" ", "");
                    // Reading Payment after setting PaymentID is how the lookup is checked. A null
                    // result is reported with the bank's last error message, and the operation
                    // ends here.
                    if (_rb.Payment == null)
                    {
                        ErrorMessage = _rb.LastErrorMessage;
                        HandleResponse(false);
                        return PPTerminalCodes.RSSuccess;
                    }
                    // A reply received in PayInProgress is also routed to finalization by
                    // switching to RequestClickAndCollectReference.
                    NextRunStatusOnTimer = RunStatusType.RequestClickAndCollectReference;
                }
                else
                {
                    ErrorMessage = "Debitering avbruten";
                    HandleResponse(false);
                }
                return PPTerminalCodes.RSSuccess;
            }
            else if (_RunStatus == RunStatusType.CreditPayment)
            {
                if (!String.IsNullOrEmpty(sCommand))
                {
                    _rb.PaymentID = sCommand.Trim().Replace(" ", "");
                    if (_rb.Payment == null)
                    {
                        ErrorMessage = _rb.LastErrorMessage;
                        HandleResponse(false);
                        return PPTerminalCodes.RSSuccess;
                    }
                    // Re-arms the timer with CreditPayment so that it runs CreditRecieptRows on
                    // the looked-up payment.
                    NextRunStatusOnTimer = RunStatusType.CreditPayment;
                }
                else
                {
                    ErrorMessage = "Kreditering avbruten";
                    HandleResponse(false);
                }
                return PPTerminalCodes.RSSuccess;
            }
            else
            {
                if (_RunStatus != RunStatusType.PayInProgress)
                {
                    ErrorMessage = "FAIL NOT " + _RunStatus.ToString();
                    return (int)(SendResponseReturnValues.COMMAND_FAILED_WRONG_PLACE);
                }
            }

            try
            {
                _CallbackHandle.LogAsInfo("ANSWER ON COMMAND '" + sCommand + "'");
            }
            catch (Exception e)
            {
                _RunStatus = RunStatusType.TerminalOpen;
                ErrorMessage = "*** FAIL TO Send DialogResponse *** Exception: " + e.Message;
                _CallbackHandle.LogAsInfo(ErrorMessage);
                return (int)(SendResponseReturnValues.WRONG_ANSWER);
            }
            return PPTerminalCodes.RSSuccess;
        }

        /// <summary>
        /// Runs on a thread-pool thread. The timer is disabled first, so each arming produces a
        /// single run even though the timer auto-resets.
        /// </summary>
        void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            timer.Enabled = false;

            if (_RunStatus == RunStatusType.AnnulPayment)
            {
                try
                {
                    // Annuls the payment whose ID was set by SendResponseOnDialogCommand.
                    _rb.AnnulPayment(null);
                    HandleResponse(true);
                }
                catch (Exception error)
                {
                    ErrorMessage = error.Message;
                    HandleResponse(false);
                }
            }
            else if (_RunStatus == RunStatusType.CreditPayment)
            {
                ResponseRefundReference();
            } else if (_RunStatus == RunStatusType.RequestClickAndCollectReference)
            {
                ResponseCCReference();
            }
            else if (_RunStatus == RunStatusType.PayInProgress)
            {
                // A balance lookup shows the payment form and blocks until it closes.
                // HandleResponse(false) then produces a successful balance response because
                // ShowSaldo is set.
                if (ShowSaldo)
                {
                    ShowPayment();
                    HandleResponse(false);
                }
                else if (!String.IsNullOrEmpty(_rb.DefaultPaymentID))
                {
                    // THE REFERENCE FROM 'KORTET'
                    _CallbackHandle.LogAsDisplayInfo(String.Format("Kontrollerar order {0}", _rb.DefaultPaymentID));

                    // A reference taken from a receipt row skips the prompt; the payment is looked
                    // up and then refunded or finalized at once.
                    _rb.PaymentID = _rb.DefaultPaymentID;
                    if (_rb.Payment == null)
                    {
                        ErrorMessage = _rb.LastErrorMessage;
                        HandleResponse(false);
                        return;
                    }

                    if (MakeRefund)
                    {
                        ResponseRefundReference();
                    }
                    else
                    {
                        ResponseCCReference();
                    }
                }
                else
                {
                    // With no stored reference the operator is prompted, and the reply comes back
                    // in through SendResponseOnDialogCommand.
                    if (MakeRefund)
                    {
                        RequestRefundReference(); 
                    }
                    else
                    {
                        // THE REFERENCE FROM 'KORTET'
                        RequestCCReference(); 

                    }
                }
            }
        }

        /// <summary>
        /// Setting this arms the timer for 50 ms and then stores the status that _timer_Elapsed
        /// will act on; reading it just returns the status.
        /// </summary>
        private RunStatusType NextRunStatusOnTimer
        {
            get { return _RunStatus; }
            set
            {
                timer.Interval = 50;
                timer.Enabled = true;
                _RunStatus = value;
            }
        }

        /// <summary>
        /// Besides returning false, this sets the error message, so callers that return
        /// COMMAND_FAILED_NO_CONNECTION leave "Terminal Is Not Open" for GetLastMessage.
        /// </summary>
        private bool IsTerminalOpen
        {
            get
            {
                if (_RunStatus >= RunStatusType.TerminalOpen)
                    return true;
                ErrorMessage = "Terminal Is Not Open";
                return false;
            }
        }

        private string ErrorMessage
        {
            get { return m_ErrorMessage; }
            set { m_ErrorMessage = value; }
        }

        /// <summary>
        /// Read from the callback handle, which keeps the text of the last display log.
        /// </summary>
        public string LastDisplayMessage
        {
            get { return _CallbackHandle.LastDisplayMessage; }
        }
        private string LastResponseMessage
        {
            get { return m_LastResponseMessage; }
            set { m_LastResponseMessage = value; }
        }

        /// <summary>
        /// A failure response carries status Incomplete and the current error message, so callers
        /// must set ErrorMessage before calling HandleResponse(false).
        /// </summary>
        private PP_MessageStruct InitNewResponseMessage(bool ResponseOK = true)
        {
            PP_MessageStruct msgData = new PP_MessageStruct();
            msgData.ResponseMessage = " ";
            msgData.ResponseStatus = (int)ResponseStatusType.Success;
            if (!ResponseOK)
            {
                msgData.ResponseStatus = (int)ResponseStatusType.Incomplete;
                msgData.ResponseMessage = ErrorMessage;
            }
            return msgData;

        }

        /// <summary>
        /// Appends the ID and amount lines to the customer receipt. PadTitle pads labels to 15
        /// characters so the values line up, and the amount uses N2 in the current culture, for
        /// example 1234.5 shown as 1,234.50 under an English culture.
        /// </summary>
        void HandleSaleResponseContent(ref RentaTia.PP_MessageStruct msgData)
        {
            msgData.ResponseCustReceiptTxt += string.Format("\n{0} {1} - {2}", PadTitle("ID"), _rb.PaymentID, _rb.ReceiptReference);
            msgData.ResponseCustReceiptTxt += string.Format("\n{0} {1} {2}", PadTitle("Betalning"), _rb.TotalAmountToPay.ToString("N2"), _rb.Currency);

        }

        /// <summary>
        /// Writes the same lines as a sale, labelled Kreditering instead of Betalning.
        /// </summary>
        void HandleRefundResponseContent(ref RentaTia.PP_MessageStruct msgData)
        {
            msgData.ResponseCustReceiptTxt += string.Format("\n{0} {1} - {2}", PadTitle("ID"), _rb.PaymentID, _rb.ReceiptReference);
            msgData.ResponseCustReceiptTxt += string.Format("\n{0} {1} {2}", PadTitle("Kreditering"), _rb.TotalAmountToPay.ToString("N2"), _rb.Currency);
        }

        /// <summary>
        /// Ends every operation. The status goes back to TerminalOpen first, so the next command is
        /// accepted even if building the message fails; any exception is logged and no response is
        /// sent.
        /// </summary>
        void HandleResponse(bool ResponseOK)
        {
            try
            {
                _RunStatus = RunStatusType.TerminalOpen;

                RentaTia.PP_MessageStruct msgData = InitNewResponseMessage(ResponseOK);
                bool AddReceiptFromStore = false;
                // This compares ResponseStatusType.Success against PPTerminalCodes.RSSuccess, so the success
                // branch depends on the two values being equal.
                if (msgData.ResponseStatus == PPTerminalCodes.RSSuccess)
                {
                    // ResponseReference is the card type and the payment ID joined by a dash, with
                    // a trailing space; it is also stored on the bank client as its status
                    // message.
                    msgData.ResponseCardType = CardType.ResursCC;
                    msgData.ResponseAID = string.Format("{0} - {1}", _rb.PaymentID, msgData.ResponseCardType);
                    msgData.ResponseAmount = (double)_rb.TotalAmountToPay;
                    msgData.ResponseReference = string.Format("{0}-{1} ", msgData.ResponseCardType, _rb.PaymentID);
                    _rb.StatusMessage = msgData.ResponseReference;

                    // Balance answers use the bank's saldo receipt and never get a store copy.
                    if (ShowSaldo)
                    {
                        msgData.ResponseCustReceiptTxt = _rb.ResponseSaldoReceiptTxt;
                        AddReceiptFromStore = false;
                    } else if (MakeRefund)
                    {
                        // Refunds report a negative amount: a total of 250 is sent as -250.
                        msgData.ResponseAmount = -1 * msgData.ResponseAmount;
                        HandleRefundResponseContent(ref msgData);
                        AddReceiptFromStore = _UseStoreReciept;
                    }
                    else
                    {
                        HandleSaleResponseContent(ref msgData);
                        AddReceiptFromStore = _UseStoreReciept;
                    } 

                    msgData.ResponseCustReceiptTxt += "\n \n ";


                    // The store copy repeats the customer text and adds signature and ID lines,
                    // each drawn as 32 underscores.
                    if (AddReceiptFromStore)
                    {
                        msgData.ResponseStoreReceiptTxt = msgData.ResponseCustReceiptTxt;
                        msgData.ResponseStoreReceiptTxt += "\n\n";
                        msgData.ResponseStoreReceiptTxt += "SIGNATUR\n\n";

                        string signRow = (new string('_', 32));
                        msgData.ResponseStoreReceiptTxt += signRow + "\n";
                        msgData.ResponseStoreReceiptTxt += "ID\n";
                        msgData.ResponseStoreReceiptTxt += "\n";
                        msgData.ResponseStoreReceiptTxt += signRow  + "\n";

                        msgData.ResponseStoreReceiptTxt += "UNDERSKRIFT\n";
                        msgData.ResponseStoreReceiptTxt += "\n";
                        msgData.ResponseStoreReceiptTxt += "BUTIKENS EXEMPLAR\nSPARA KVITTOT";
                    }
                } else
                {
                    // A failed balance session still ends as success. The message is set to one
                    // space, so the length test passes and the saldo receipt, user info and a zero
                    // amount are filled in.
                    if (ShowSaldo)
                    {
                        msgData.ResponseMessage = " "; 
                        msgData.ResponseStatus = (int)ResponseStatusType.Success;
                        
                        if (msgData.ResponseMessage.Length < 5)
                        {
                            msgData.ResponseStatus = (int)ResponseStatusType.Success;

                            msgData.ResponseCustReceiptTxt = _rb.ResponseSaldoReceiptTxt;
                            msgData.ResponseMessage = _rb.UserInfo;
                            msgData.ResponseCardType = "Resurs";
                            msgData.ResponseAID = "";
                            msgData.ResponseAmount = 0;
                        }
                    }

                }
                // The XML log is written before the response is sent.
                SaveTransactionLogs(msgData);
                _CallbackHandle.SendResponseMessage(msgData.ResponseMessage, msgData);

            }
            catch (Exception e)
            {
                _CallbackHandle.LogAsWarning("### HandleResponse Exception " + e.Message, e);
            }

        }
        /// <summary>
        /// Below Normal each response is written as an XML file under LogPath, named from the
        /// receipt reference and the time.
        /// </summary>
        public void SaveTransactionLogs(PP_MessageStruct msgData)
        {
            // Normal, or any higher value, turns this logging off.
            if (_logLevel >= ModeLogLevel.Normal)
                return;
            System.IO.Directory.CreateDirectory(_logPath);
            // The file name is built from the log path, the receipt reference and a timestamp down
            // to milliseconds, as in <LogPath>R1_yyyyMMdd_HHmmssfff.xml. CreateDirectory does
            // nothing when the folder already exists.
            Zalnovio.Serialization.SerializeToXmlFile(string.Format("{0}{1}_{2:yyyyMMdd_HHmmssfff}.xml", _logPath, _rb.ReceiptReference, DateTime.Now), msgData);
        }
        /// <summary>
        /// Pads on the right, so "ID" becomes two letters followed by 13 spaces; a longer title is
        /// returned unchanged.
        /// </summary>
        private string PadTitle(string headertitle, int count = 15)
        {
            return headertitle.PadRight(count);

        }

        /// <summary>
        /// Builds value repeated count times, so ("ab", 3) gives "ababab"; the builder's capacity
        /// is sized to the result.
        /// </summary>
        string Repeat(string value, int count)
        {
            return new StringBuilder(value.Length * count).Insert(0, value, count).ToString();
        }

        /// <summary>
        /// Switches the row list when the receipt reference changes, so rows from different
        /// receipts never mix.
        /// </summary>
        private void AddSpecLine(string cReceiptReference, decimal cAmountToPay, decimal cQuantity, int cVaruGrupp, decimal cVatPercent, string cArticleGroup, string cVarukod, string cArticleText, string cArticleNo)
        {
            if (_rb.ReceiptReference != cReceiptReference)
            {
                _rb.ReceiptReference = cReceiptReference;
                SpecLines.Clear();
            }
            // The price is treated as VAT-inclusive: at 25% VAT vatDiv is 1.25, so a price of 125
            // gives 100 without VAT and 25 VAT. unitAmountWithoutVat is per unit, while the VAT
            // and totalAmount are for the whole quantity.
            decimal vatDiv = (100 + cVatPercent)/new decimal(100);
            // Each row's id is its position as text, starting at "0". artNo falls back from
            // article number to article text to product code, then to "-". With quantity 2, price
            // 125 and 25% VAT, totalAmount is 250 and totalVatAmount is 50.
            specLine sl = new specLine()
            {
                id = SpecLines.Count.ToString(),
                artNo = !String.IsNullOrEmpty(cArticleNo) ? cArticleNo : (!String.IsNullOrEmpty(cArticleText) ? cArticleText : (!String.IsNullOrEmpty(cVarukod) ? cVarukod : "-")),
                description = !String.IsNullOrEmpty(cArticleText) ? cArticleText : "",
                quantity = cQuantity,
                unitMeasure = "st",
                totalAmount = cAmountToPay * cQuantity,
                totalVatAmount = (cAmountToPay - cAmountToPay/vatDiv) * cQuantity,
                unitAmountWithoutVat = cAmountToPay / vatDiv,
                vatPct = cVatPercent
            };
            SpecLines.Add(sl);
        }

    }
}
