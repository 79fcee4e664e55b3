namespace ObbeVan.AfterShopFlowService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2634.0")]
    [System.SerializableAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecommerce.resurs.com/v4/types/aftershopflow")]
    public class bonus : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string pointsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="nonNegativeInteger", Order=0)]
        public string points {
            get {
                return this.pointsField;
            }
            set {
                this.pointsField = value;
                this.RaisePropertyChanged("points");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class AfterShopFlowWebServiceClient : System.ServiceModel.ClientBase<AfterShopFlowWebService>, AfterShopFlowWebService {
        
        public AfterShopFlowWebServiceClient() {
        }
        
        public AfterShopFlowWebServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AfterShopFlowWebServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AfterShopFlowWebServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AfterShopFlowWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        additionalDebitOfPaymentResponse AfterShopFlowWebService.additionalDebitOfPayment(additionalDebitOfPaymentRequest request) {
            return base.Channel.additionalDebitOfPayment(request);
        }

        public void additionalDebitOfPayment(
                    string paymentId, 
                    ObbeVan.AfterShopFlowService.paymentSpec paymentSpec, 
                    string createdBy) {
            additionalDebitOfPaymentRequest inValue = new additionalDebitOfPaymentRequest();
            inValue.paymentId = paymentId;
            inValue.paymentSpec = paymentSpec;
            inValue.createdBy = createdBy;
            additionalDebitOfPaymentResponse retVal = ((AfterShopFlowWebService)(this)).additionalDebitOfPayment(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        finalizePaymentResponse AfterShopFlowWebService.finalizePayment(finalizePaymentRequest request) {
            return base.Channel.finalizePayment(request);
        }
        
        public void finalizePayment(
                    string paymentId, 
                    string preferredTransactionId, 
                    ObbeVan.AfterShopFlowService.paymentSpec partPaymentSpec, 
                    string createdBy, 
                    string orderId, 
                    System.Nullable<System.DateTime> orderDate, 
                    string invoiceId, 
                    System.Nullable<System.DateTime> invoiceDate, 
                    System.Nullable<ObbeVan.AfterShopFlowService.invoiceDeliveryTypeEnum> invoiceDeliveryType) {
            finalizePaymentRequest inValue = new finalizePaymentRequest();
            inValue.paymentId = paymentId;
            inValue.preferredTransactionId = preferredTransactionId;
            inValue.partPaymentSpec = partPaymentSpec;
            inValue.createdBy = createdBy;
            inValue.orderId = orderId;
            inValue.orderDate = orderDate;
            inValue.invoiceId = invoiceId;
            inValue.invoiceDate = invoiceDate;
            inValue.invoiceDeliveryType = invoiceDeliveryType;
            finalizePaymentResponse retVal = ((AfterShopFlowWebService)(this)).finalizePayment(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        annulPaymentResponse AfterShopFlowWebService.annulPayment(annulPaymentRequest request) {
            return base.Channel.annulPayment(request);
        }
        
        public void annulPayment(
                    string paymentId, 
                    ObbeVan.AfterShopFlowService.paymentSpec partPaymentSpec, 
                    string createdBy) {
            annulPaymentRequest inValue = new annulPaymentRequest();
            inValue.paymentId = paymentId;
            inValue.partPaymentSpec = partPaymentSpec;
            inValue.createdBy = createdBy;
            annulPaymentResponse retVal = ((AfterShopFlowWebService)(this)).annulPayment(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        creditPaymentResponse AfterShopFlowWebService.creditPayment(creditPaymentRequest request) {
            return base.Channel.creditPayment(request);
        }
        
        public void creditPayment(
                    string paymentId, 
                    string preferredTransactionId, 
                    ObbeVan.AfterShopFlowService.paymentSpec partPaymentSpec, 
                    string createdBy, 
                    string creditNoteId, 
                    System.Nullable<System.DateTime> creditNoteDate, 
                    System.Nullable<ObbeVan.AfterShopFlowService.invoiceDeliveryTypeEnum> invoiceDeliveryType) {
            creditPaymentRequest inValue = new creditPaymentRequest();
            inValue.paymentId = paymentId;
            inValue.preferredTransactionId = preferredTransactionId;
            inValue.partPaymentSpec = partPaymentSpec;
            inValue.createdBy = createdBy;
            inValue.creditNoteId = creditNoteId;
            inValue.creditNoteDate = creditNoteDate;
            inValue.invoiceDeliveryType = invoiceDeliveryType;
            creditPaymentResponse retVal = ((AfterShopFlowWebService)(this)).creditPayment(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        addMetaDataResponse AfterShopFlowWebService.addMetaData(addMetaDataRequest request) {
            return base.Channel.addMetaData(request);
        }
        
        public void addMetaData(string paymentId, string key, string value) {
            addMetaDataRequest inValue = new addMetaDataRequest();
            inValue.paymentId = paymentId;
            inValue.key = key;
            inValue.value = value;
            addMetaDataResponse retVal = ((AfterShopFlowWebService)(this)).addMetaData(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        getPaymentResponse AfterShopFlowWebService.getPayment(getPaymentRequest request) {
            return base.Channel.getPayment(request);
        }
        
        public ObbeVan.AfterShopFlowService.payment getPayment(string paymentId) {
            getPaymentRequest inValue = new getPaymentRequest();
            inValue.paymentId = paymentId;
            getPaymentResponse retVal = ((AfterShopFlowWebService)(this)).getPayment(inValue);
            return retVal.@return;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        getPaymentDocumentResponse AfterShopFlowWebService.getPaymentDocument(getPaymentDocumentRequest request) {
            return base.Channel.getPaymentDocument(request);
        }
        
        public ObbeVan.AfterShopFlowService.pdf getPaymentDocument(string paymentId, string documentName) {
            getPaymentDocumentRequest inValue = new getPaymentDocumentRequest();
            inValue.paymentId = paymentId;
            inValue.documentName = documentName;
            getPaymentDocumentResponse retVal = ((AfterShopFlowWebService)(this)).getPaymentDocument(inValue);
            return retVal.@return;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        getPaymentDocumentNamesResponse AfterShopFlowWebService.getPaymentDocumentNames(getPaymentDocumentNamesRequest request) {
            return base.Channel.getPaymentDocumentNames(request);
        }
        
        public string[] getPaymentDocumentNames(string paymentId) {
            getPaymentDocumentNamesRequest inValue = new getPaymentDocumentNamesRequest();
            inValue.paymentId = paymentId;
            getPaymentDocumentNamesResponse retVal = ((AfterShopFlowWebService)(this)).getPaymentDocumentNames(inValue);
            return retVal.@return;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        calculateResultSizeResponse AfterShopFlowWebService.calculateResultSize(calculateResultSizeRequest request) {
            return base.Channel.calculateResultSize(request);
        }
        
        public int calculateResultSize(ObbeVan.AfterShopFlowService.searchCriteria searchCriteria) {
            calculateResultSizeRequest inValue = new calculateResultSizeRequest();
            inValue.searchCriteria = searchCriteria;
            calculateResultSizeResponse retVal = ((AfterShopFlowWebService)(this)).calculateResultSize(inValue);
            return retVal.@return;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        findPaymentsResponse AfterShopFlowWebService.findPayments(findPaymentsRequest request) {
            return base.Channel.findPayments(request);
        }
        
        public ObbeVan.AfterShopFlowService.basicPayment[] findPayments(
                    ObbeVan.AfterShopFlowService.searchCriteria searchCriteria, 
                    System.Nullable<ulong> pageNumber, 
                    System.Nullable<ulong> itemsPerPage, 
                    ObbeVan.AfterShopFlowService.sortOrder sortBy) {
            findPaymentsRequest inValue = new findPaymentsRequest();
            inValue.searchCriteria = searchCriteria;
            inValue.pageNumber = pageNumber;
            inValue.itemsPerPage = itemsPerPage;
            inValue.sortBy = sortBy;
            findPaymentsResponse retVal = ((AfterShopFlowWebService)(this)).findPayments(inValue);
            return retVal.@return;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        insertBonusPointsResponse AfterShopFlowWebService.insertBonusPoints(insertBonusPointsRequest request) {
            return base.Channel.insertBonusPoints(request);
        }
        
        public void insertBonusPoints(
                    string governmentId, 
                    ObbeVan.AfterShopFlowService.customerType customerType, 
                    string bonusPoints, 
                    System.DateTime expirationDate) {
            insertBonusPointsRequest inValue = new insertBonusPointsRequest();
            inValue.governmentId = governmentId;
            inValue.customerType = customerType;
            inValue.bonusPoints = bonusPoints;
            inValue.expirationDate = expirationDate;
            insertBonusPointsResponse retVal = ((AfterShopFlowWebService)(this)).insertBonusPoints(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        withdrawBonusPointsResponse AfterShopFlowWebService.withdrawBonusPoints(withdrawBonusPointsRequest request) {
            return base.Channel.withdrawBonusPoints(request);
        }
        
        public void withdrawBonusPoints(
                    string governmentId, 
                    ObbeVan.AfterShopFlowService.customerType customerType, 
                    string bonusPoints) {
            withdrawBonusPointsRequest inValue = new withdrawBonusPointsRequest();
            inValue.governmentId = governmentId;
            inValue.customerType = customerType;
            inValue.bonusPoints = bonusPoints;
            withdrawBonusPointsResponse retVal = ((AfterShopFlowWebService)(this)).withdrawBonusPoints(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        getCustomerBonusResponse AfterShopFlowWebService.getCustomerBonus(getCustomerBonusRequest request) {
            return base.Channel.getCustomerBonus(request);
        }
        
        public ObbeVan.AfterShopFlowService.bonus getCustomerBonus(string governmentId, ObbeVan.AfterShopFlowService.customerType customerType) {
            getCustomerBonusRequest inValue = new getCustomerBonusRequest();
            inValue.governmentId = governmentId;
            inValue.customerType = customerType;
            getCustomerBonusResponse retVal = ((AfterShopFlowWebService)(this)).getCustomerBonus(inValue);
            return retVal.@return;
        }
    }
}
