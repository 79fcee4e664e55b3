/*
 * Wraps a SOAP after-shop client that looks up, debits, annuls and credits card or invoice
 * payments for one store. ConfigureResursBank fills static connection settings, and
 * SetupAPIConnection builds Client from them. StartNewSession then loads the amount, VAT rate,
 * receipt reference and spec lines for one transaction. Setting PaymentID fetches the payment that
 * FinalizePayment and CreditRecieptRows act on. FinalizePayment, CreditRecieptRows, FindPayments
 * and TestResursBankConnection report failures through LastErrorMessage, StatusMessage and the
 * NotifyMessage event. GetAndFinalizePayment and AnnulPayment let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using ObbeVan.AfterShopFlowService;

namespace ObbeVan
{
    class ResursBank
    {
        /// <summary>
        /// These settings are static, so a ConfigureResursBank call on any instance changes the
        /// endpoint and credentials used by every instance.
        /// </summary>
        private static string _serviceUrl;
        private static string _serviceWsdl;
        private static string _userName;
        private static string _password;
        private static string _storeId;

        /// <summary>
        /// Stays null until SetupAPIConnection succeeds. The PaymentID setter and every payment
        /// operation call through it.
        /// </summary>
        public  AfterShopFlowWebServiceClient Client;
        
        /// <summary>
        /// Built by StartNewSession from the store id and receipt reference, and sent as the
        /// creator on every finalize, annul and credit call.
        /// </summary>
        private string _createdBy;

        
        /// <summary>
        /// Holds the caller's own list from StartNewSession, not a copy, so the in-place negation
        /// in CreditRecieptRows is visible to the caller too.
        /// </summary>
        private List<specLine> _specLines;

        private decimal _totalAmount;
        /// <summary>
        /// Set by IsOrderComplete to the payment limit minus the sum already debited.
        /// </summary>
        private decimal _restOrderAmount;
        /// <summary>
        /// A percentage, so 25 means 25 percent, as used in FinalizeWithSum.
        /// </summary>
        private double _vat;
        public string ReceiptReference;
        public string DefaultPaymentID;
        private string _paymentID;
        public payment Payment;
        
        public string UserInfo
        {
            get { return _userName + " " + _storeId; }
        }

        public string UserName
        {
            get { return _userName; }
        }

        public decimal TotalAmountToPay
        {
            get { return _totalAmount; }
            set { _totalAmount = value; }
        }

        public string Currency { get; set; }

        public string PaymentID
        {
            get { return _paymentID; }
            // Clears Payment before the lookup, so a failed or skipped lookup leaves Payment null
            // and FinalizePayment then returns false. An empty id makes no service call.
            set
            {
                _paymentID = value;
                Payment = null;
                if (_paymentID.Length > 0)
                {
                    try
                    {
                        Payment = Client.getPayment(_paymentID);
                    }
                    catch (Exception exception)
                    {
                        Payment = null;
                        OnNotifyException("Client.getPayment ", exception);
                        // Runs after OnNotifyException, so this text replaces the message that
                        // call stored in LastErrorMessage.
                        LastErrorMessage = string.Format("PaymentID {0} NOT FOUND see log for more details", _paymentID);
                    }
                }
            }
        }

        public event NotifyExceptionMessageEventHandler NotifyMessage;

        /// <summary>
        /// Plain status updates reach the same event as errors, with a null exception.
        /// </summary>
        protected virtual void OnNotifyMessage(string message)
        {
            if (NotifyMessage != null)
                NotifyMessage(message, null);
        }

        /// <summary>
        /// Stores the message as LastErrorMessage before raising the event. Callers that set their
        /// own LastErrorMessage afterwards overwrite it.
        /// </summary>
        public void OnNotifyException(string message, Exception exception)
        {
            LastErrorMessage = message;
            if (NotifyMessage != null)
                NotifyMessage(message, exception);
        }

        private string _statusMessage = "";

        public string StatusMessage
        {
            get { return _statusMessage; }
            set
            {
                // Raises NotifyMessage on every assignment, even when the text does not change.
                _statusMessage = value;
                OnNotifyMessage(_statusMessage);
            }
        }

        public string ResponseSaldoReceiptTxt = "";

        /// <summary>
        /// Each call appends the text on a new line and also pushes it out as a status message.
        /// FindPayments clears the accumulated text.
        /// </summary>
        public void AddResponseSaldoReceiptTxt(string aText)
        {
            StatusMessage = aText;
            ResponseSaldoReceiptTxt += string.Format("\n{0}", aText);
        }

        public string LastErrorMessage { get; set; }

        /// <summary>
        /// Sends a GET to the WSDL URL with a hand-built Basic header and returns true only when
        /// the status is OK. HttpWebRequest.GetResponse throws WebException for error statuses, so
        /// those end in the catch block rather than in the non-OK branch.
        /// </summary>
        public bool TestResursBankConnection()
        {
            try
            {
                var myReq = (HttpWebRequest) WebRequest.Create(_serviceWsdl);

                // Joins user and password as "user:password", encodes the bytes as ISO-8859-1 and
                // then as Base64, as the Basic scheme expects.
                var authorization = Convert.ToBase64String(
                    Encoding.GetEncoding("ISO-8859-1").GetBytes(_userName + ":" + _password));

                myReq.Headers.Add("Authorization", "Basic " + authorization);
                var myResp = (HttpWebResponse) myReq.GetResponse();

                string myInfoText = "TestResursBankConnection";
                if (myResp.StatusCode != HttpStatusCode.OK)
                {
                    myInfoText += string.Format("FAIL {0} Message {1} \n", myResp.StatusCode,
                                                myResp.StatusDescription);
                    if (myResp.Headers != null)
                    {
                        myInfoText += "\n  Header";
                        // Writes every value of every response header into the status text on its
                        // own indented line.
                        for (int i = 0; i < myResp.Headers.Keys.Count; i++)
                        {
                            for (int y = 0; y < myResp.Headers.GetValues(i).Length; y++)
                                myInfoText += string.Format("\n  {0}: {1}", myResp.Headers.Keys[i],
                                                            myResp.Headers.GetValues(i)[y]);
                        }
                    }
                    else
                        myInfoText += "\n  NO HTTP Header found in response!\n";

                    StatusMessage = myInfoText;
                    return false;
                }
                myInfoText += string.Format(" -- {0} Message {1} \n", myResp.StatusCode,
                                            myResp.StatusDescription);
                StatusMessage = myInfoText;
                myResp.Close();
            }
            catch (Exception exception)
            {
                OnNotifyException("*** FAIL *** TestResursBankConnection ", exception);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Needs all five keys. A missing key throws KeyNotFoundException, which is rethrown, and
        /// fields assigned before that key keep their new values.
        /// </summary>
        public void ConfigureResursBank(Dictionary<string, string> WSConfig)
        {
            try
            {
                _serviceUrl = WSConfig["serviceUrl"];
                _serviceWsdl = WSConfig["wsdlUrl"];
                _userName = WSConfig["userName"];
                _password = WSConfig["passWord"];
                _storeId = WSConfig["storeId"];
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Must run after ConfigureResursBank. With no service URL, new Uri throws, the error is
        /// reported, and Client keeps its previous value.
        /// </summary>
        public void SetupAPIConnection()
        {
            try
            {
                var endpointAddress = new EndpointAddress(new Uri(_serviceUrl));

                var basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.TransportCredentialOnly);
                basicHttpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
                basicHttpBinding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
                basicHttpBinding.Security.Transport.Realm = string.Empty;
                // Replaces the TransportCredentialOnly mode from the constructor, so the final
                // binding uses transport security and the endpoint must use https.
                basicHttpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
                basicHttpBinding.Name = "AfterShopFlowWebServiceImplPortBinding";
                // Raises the 64,000,000-byte limits so large responses, such as long findPayments
                // results, fit. In buffered mode, MaxBufferSize must match MaxReceivedMessageSize.
                basicHttpBinding.MaxBufferPoolSize = 64000000;
                basicHttpBinding.MaxBufferSize = 64000000;
                basicHttpBinding.MaxReceivedMessageSize = 64000000;
                Client = new AfterShopFlowWebServiceClient(basicHttpBinding, endpointAddress);

                Client.ClientCredentials.UserName.UserName = _userName;
                Client.ClientCredentials.UserName.Password = _password;
            }
            catch (Exception err)
            {
                OnNotifyException("*** FAIL *** SetupAPIConnection ", err);
            }
        }

        /// <summary>
        /// Returns false when no payment is loaded, when the order is already fully debited, or
        /// when a call fails. If the spec lines sum to more than the amount to pay, it debits only
        /// that amount as one summary line. For example, lines totalling 500 with _totalAmount 200
        /// debit 200. Otherwise the receipt lines are sent unchanged. Needs StartNewSession first,
        /// or the Sum on a null list throws and the method returns false.
        /// </summary>
        public bool FinalizePayment()
        {
            
                try
                {
                    if (Payment == null)
                        return false; 
                    var totalSpecAmount = _specLines.Sum(x => x.totalAmount);
                    if (IsOrderComplete())
                    {
                        LastErrorMessage = string.Format("PaymentID {0} order is already fully paid ({1}) !", PaymentID,
                                                         _restOrderAmount.ToString("N2"));
                        return false;
                    }
                    if (totalSpecAmount > _totalAmount)
                    {
                        FinalizeWithSum();
                    }
                    else
                    {
                        FinalizeRecieptRows();
                    }
                }
                catch (Exception exception)
                {
                    // Clears the loaded payment on failure, so PaymentID must be set again before
                    // a retry.
                    Payment = null;
                    OnNotifyException("FinalizePayment ", exception);
                    LastErrorMessage = string.Format("PaymentID {0} Payment Failed see log for more details {1}", PaymentID,
                        exception.Message);
                    return false;
                }
            
            
            return true;
        }

        /// <summary>
        /// Sums the spec totals of DEBIT diffs against the payment limit. For example, a limit of
        /// 1000 with debits of 400 and 600 gives a rest of 0 and returns true. It also returns true
        /// when debits exceed the limit. As a side effect it sets _restOrderAmount and publishes a
        /// status line.
        /// </summary>
        private bool IsOrderComplete()
        {
            _restOrderAmount = 0;
            var paymentLimit = Payment.limit;

            var debitList = Payment.paymentDiffs.Where(x => x.type == paymentDiffType.DEBIT);
            var debitSum = debitList.Aggregate(0m, (acc, x) => acc + x.paymentSpec.totalAmount);
            _restOrderAmount = paymentLimit - debitSum;

            string s = string.Format("PaymentID {0} order limit {1} ", PaymentID,
                                       paymentLimit.ToString("N2"));

            // The order amount, paid sum and rest appear in the status text only when each differs
            // from the plain case.
            if (Payment.totalAmount != paymentLimit)
            {
                s += string.Format(" order amount {0}", Payment.totalAmount.ToString("N2"));
            }
            if (debitSum != 0)
            {
                s += string.Format(" paid {0}", debitSum.ToString("N2"));
            }
            if (_restOrderAmount != paymentLimit)
            {
                s += string.Format(" rest {0}", _restOrderAmount.ToString("N2"));
            }
            StatusMessage = s;
            if (paymentLimit > debitSum)
            {
                return false;
            }
            return true;
        }

        public void FinalizeRecieptRows()
        {
            try
            {
                paymentSpec paymentSpec = GetPaymentSpec();
                // Invoice payments get the debit id PaymentID plus "-1", for example "123-1".
                // Other payment types send null.
                string debitId = Payment.paymentMethodType == paymentMethodType.INVOICE
                    ? PaymentID + "-1"
                    : null;

                Client.finalizePayment(PaymentID,
                                       ReceiptReference,
                                       paymentSpec,
                                       _createdBy,
                                       null,
                                       null,
                                       debitId,
                                       null,
                                       null);
                
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void FinalizeWithSum()
        {
            try
            {
                // Takes the VAT out of a gross amount as amount minus amount divided by (1 +
                // vat/100). At 25 percent, 125 gives 125 - 100 = 25 VAT and 100 net.
                var vatAmount = _totalAmount - _totalAmount/((100m + (decimal) _vat)/100m);

               
                // One line with quantity 1 carries the whole amount, so its unit net price equals
                // the net total.
                var specLine = new specLine

                {
                    id = "1",
                    artNo = "-1",
                    description = "Delbetalning",
                    quantity = 1m,
                    unitMeasure = "st",
                    totalAmount = _totalAmount,
                    totalVatAmount = vatAmount,
                    unitAmountWithoutVat = _totalAmount - vatAmount,
                    vatPct = (decimal) _vat
                };

                var paymentSpec = new paymentSpec
                {
                    
                    totalAmount = _totalAmount,
                    totalVatAmount = vatAmount,
                    totalVatAmountSpecified = true,
                    specLines = new[] {specLine}
                };

                string debitId = Payment.paymentMethodType == paymentMethodType.INVOICE
                    ? PaymentID + "-1"
                    : null;

                Client.finalizePayment(PaymentID,
                                       ReceiptReference,
                                       paymentSpec,
                                       _createdBy,
                                       null,
                                       null,
                                       debitId,
                                       null,
                                       null);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Makes no service call. It only waits two seconds, then throws if fakeError is set, so
        /// callers can test success and failure paths.
        /// </summary>
        public void FakePay(bool fakeError = false)
        {
            if (fakeError)
            {
                System.Threading.Thread.Sleep(2000);
                throw new Exception("Something went wrong!");
            }
            try
            {
                System.Threading.Thread.Sleep(2000);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Uses the given payment or fetches one by PaymentID, then debits it with the spec of its
        /// first payment diff. It uses "payment-&lt;id&gt;" as the receipt reference and
        /// "Order-&lt;id&gt;" as the order id. Exceptions, including one from a payment with no
        /// diffs, reach the caller.
        /// </summary>
        public void GetAndFinalizePayment(payment selectedPayment = null)
        {
            try
            {
                selectedPayment = selectedPayment ?? Client.getPayment(PaymentID);
                AddResponseSaldoReceiptTxt(string.Format("DEBIT Payment {0}", selectedPayment.id));
                 string debitId = selectedPayment.paymentMethodType == paymentMethodType.INVOICE
                    ? selectedPayment.id + "-1"
                    : null;
                Client.finalizePayment(selectedPayment.id,
                                       "payment-" + selectedPayment.id,
                                       selectedPayment.paymentDiffs.FirstOrDefault().paymentSpec,
                                       _createdBy,
                                       "Order-" + selectedPayment.id,
                                       null,
                                       debitId,
                                       null,
                                       null);
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Like GetAndFinalizePayment, it annuls with the first diff's spec and lets any exception
        /// reach the caller.
        /// </summary>
        public void AnnulPayment(payment selectedPayment = null)
        {
            try
            {
                selectedPayment = selectedPayment ?? Client.getPayment(PaymentID);
                AddResponseSaldoReceiptTxt(string.Format("ANNUL of payment {0}",selectedPayment.id));
                Client.annulPayment(selectedPayment.id,
                                    selectedPayment.paymentDiffs.FirstOrDefault().paymentSpec,
                                    _createdBy);  
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Negates total, VAT and unit amounts on the shared spec lines in place. A second call
        /// flips them back to positive. The spec header total still comes from _totalAmount, which
        /// StartNewSession stores as non-negative.
        /// </summary>
        public bool CreditRecieptRows()
        {
            
                try
                {
                    foreach (var specLine in _specLines)
                    {
                        specLine.totalAmount *= -1;
                        specLine.totalVatAmount *= -1;
                        specLine.unitAmountWithoutVat *= -1;
                    }

                    paymentSpec paymentSpec = GetPaymentSpec();

                    // Invoice credits get a credit note id of PaymentID, a dash and
                    // ReceiptReference, for example "123-R45". Other payment types send null.
                    string creditNoteId = Payment.paymentMethodType == paymentMethodType.INVOICE
                    ? PaymentID + "-" + ReceiptReference
                    : null;

                    Client.creditPayment(PaymentID,
                                        ReceiptReference,
                                        paymentSpec,
                                        _createdBy,
                                        creditNoteId, 
                                        null, 
                                        null);

                }
                catch (Exception exception)
                {
                    Payment = null;
                    OnNotifyException("CreditPayment ", exception);
                    LastErrorMessage = string.Format("PaymentID {0} Crefit Of Payment Failed see log for more details {1}", PaymentID,
                        exception.Message);
                    return false;
                }
            return true;
        }

        /// <summary>
        /// The header total is _totalAmount, not the sum of the lines, while the header VAT is the
        /// sum of the lines' VAT. The array is new, but its line objects are the same ones held in
        /// _specLines.
        /// </summary>
        private paymentSpec GetPaymentSpec()
        {
            var vatAmount = _specLines.Sum(x => x.totalVatAmount);
            var paymentSpec = new paymentSpec
            {

                specLines = _specLines.ToArray(),
                totalAmount = _totalAmount,
                totalVatAmount = vatAmount,
                totalVatAmountSpecified = true

            };
            return paymentSpec;
        }

       
        /// <summary>
        /// Resets the error and receipt text, then searches in ascending order of payment id. Never
        /// returns null: a null result or a failure yields an empty array, with the reason in
        /// LastErrorMessage.
        /// </summary>
        public basicPayment[] FindPayments()
        {
            try
            {
                LastErrorMessage = "";
                ResponseSaldoReceiptTxt = "";

                var criteria = new searchCriteria

                {
                    statusSet = new paymentStatus[1]
                };
                // Filters on the storeId metadata only when a store id is configured. Otherwise
                // the search has no store filter.
                if (!string.IsNullOrEmpty(_storeId))
                {
                    criteria.withMetaData = new withMetaData
                    {
                        withMetaDataKey = "storeId",
                        withMetaDataValue = _storeId
                    };
                }

                var sort = new sortOrder {ascending = true, sortColumns = new sortAlternative[1]};
                sort.sortColumns[0] = sortAlternative.PAYMENT_ID;

                var findPayments = Client.findPayments(criteria, null, null, sort);
                if (findPayments == null)
                {
                    findPayments = new basicPayment[0];
                    LastErrorMessage = "NO ORDER FOUND (null)";
                }
                return findPayments;
            }
            catch (Exception exception)
            {
                OnNotifyException("**** Client.findPayments ", exception);
                LastErrorMessage = exception.Message;
                return new basicPayment[0];
            }
        }

        /// <summary>
        /// Starts a new transaction but leaves PaymentID and Payment from the previous one in
        /// place.
        /// </summary>
        public void StartNewSession(double amount, double vat, string currency, string receiptReference, int isReversal,
                                    List<specLine> specLines)
        {
            try
            {
                 LastErrorMessage = "";
                // Stores the absolute amount, so -150.0 becomes 150. Converting a double too large
                // for decimal throws OverflowException, which is rethrown.
                _totalAmount = amount < 0 ? (decimal)amount * -1.0m : (decimal)amount;
                _vat = vat;
                Currency = currency;
                ReceiptReference = receiptReference;
                _specLines = specLines;
                // With store "12" and receipt "R7", this gives "PCKassa 12-R7".
                _createdBy = string.Format("PCKassa {0}-{1}", _storeId, ReceiptReference);
                
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
    
}
