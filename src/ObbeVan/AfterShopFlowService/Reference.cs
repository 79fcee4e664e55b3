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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2634.0")]
    [System.SerializableAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecommerce.resurs.com/v4/types/aftershopflow")]
    public class payment : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idField;
        
        private decimal totalAmountField;
        
        private decimal limitField;
        
        private paymentDiff[] paymentDiffsField;
        
        private paymentMethodType paymentMethodTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public decimal totalAmount {
            get {
                return this.totalAmountField;
            }
            set {
                this.totalAmountField = value;
                this.RaisePropertyChanged("totalAmount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public decimal limit {
            get {
                return this.limitField;
            }
            set {
                this.limitField = value;
                this.RaisePropertyChanged("limit");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("paymentDiffs", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public paymentDiff[] paymentDiffs {
            get {
                return this.paymentDiffsField;
            }
            set {
                this.paymentDiffsField = value;
                this.RaisePropertyChanged("paymentDiffs");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public paymentMethodType paymentMethodType {
            get {
                return this.paymentMethodTypeField;
            }
            set {
                this.paymentMethodTypeField = value;
                this.RaisePropertyChanged("paymentMethodType");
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
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2634.0")]
    [System.SerializableAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecommerce.resurs.com/v4/types/aftershopflow")]
    public class paymentDiff : object, System.ComponentModel.INotifyPropertyChanged {
        
        private paymentDiffType typeField;
        
        private paymentSpec paymentSpecField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public paymentDiffType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public paymentSpec paymentSpec {
            get {
                return this.paymentSpecField;
            }
            set {
                this.paymentSpecField = value;
                this.RaisePropertyChanged("paymentSpec");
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
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2634.0")]
    [System.SerializableAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecommerce.resurs.com/v4/types/common")]
    public class paymentSpec : object, System.ComponentModel.INotifyPropertyChanged {
        
        private specLine[] specLinesField;
        
        private decimal totalAmountField;
        
        private decimal totalVatAmountField;
        
        private bool totalVatAmountFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("specLines", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public specLine[] specLines {
            get {
                return this.specLinesField;
            }
            set {
                this.specLinesField = value;
                this.RaisePropertyChanged("specLines");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public decimal totalAmount {
            get {
                return this.totalAmountField;
            }
            set {
                this.totalAmountField = value;
                this.RaisePropertyChanged("totalAmount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public decimal totalVatAmount {
            get {
                return this.totalVatAmountField;
            }
            set {
                this.totalVatAmountField = value;
                this.RaisePropertyChanged("totalVatAmount");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalVatAmountSpecified {
            get {
                return this.totalVatAmountFieldSpecified;
            }
            set {
                this.totalVatAmountFieldSpecified = value;
                this.RaisePropertyChanged("totalVatAmountSpecified");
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
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2634.0")]
    [System.SerializableAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecommerce.resurs.com/v4/types/common")]
    public class specLine : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idField;
        
        private string artNoField;
        
        private string descriptionField;
        
        private decimal quantityField;
        
        private string unitMeasureField;
        
        private decimal unitAmountWithoutVatField;
        
        private decimal vatPctField;
        
        private decimal totalVatAmountField;
        
        private decimal totalAmountField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string artNo {
            get {
                return this.artNoField;
            }
            set {
                this.artNoField = value;
                this.RaisePropertyChanged("artNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public decimal quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
                this.RaisePropertyChanged("quantity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string unitMeasure {
            get {
                return this.unitMeasureField;
            }
            set {
                this.unitMeasureField = value;
                this.RaisePropertyChanged("unitMeasure");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public decimal unitAmountWithoutVat {
            get {
                return this.unitAmountWithoutVatField;
            }
            set {
                this.unitAmountWithoutVatField = value;
                this.RaisePropertyChanged("unitAmountWithoutVat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public decimal vatPct {
            get {
                return this.vatPctField;
            }
            set {
                this.vatPctField = value;
                this.RaisePropertyChanged("vatPct");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public decimal totalVatAmount {
            get {
                return this.totalVatAmountField;
            }
            set {
                this.totalVatAmountField = value;
                this.RaisePropertyChanged("totalVatAmount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public decimal totalAmount {
            get {
                return this.totalAmountField;
            }
            set {
                this.totalAmountField = value;
                this.RaisePropertyChanged("totalAmount");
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
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2634.0")]
    [System.SerializableAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecommerce.resurs.com/v4/types/aftershopflow")]
    public class basicPayment : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string paymentIdField;
        
        private string fullNameField;
        
        private decimal totalAmountField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string paymentId {
            get {
                return this.paymentIdField;
            }
            set {
                this.paymentIdField = value;
                this.RaisePropertyChanged("paymentId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
                this.RaisePropertyChanged("fullName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public decimal totalAmount {
            get {
                return this.totalAmountField;
            }
            set {
                this.totalAmountField = value;
                this.RaisePropertyChanged("totalAmount");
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
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2634.0")]
    [System.SerializableAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecommerce.resurs.com/v4/types/aftershopflow")]
    public class searchCriteria : object, System.ComponentModel.INotifyPropertyChanged {
        
        private withMetaData withMetaDataField;
        
        private paymentStatus[] statusSetField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public withMetaData withMetaData {
            get {
                return this.withMetaDataField;
            }
            set {
                this.withMetaDataField = value;
                this.RaisePropertyChanged("withMetaData");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("statusSet", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public paymentStatus[] statusSet {
            get {
                return this.statusSetField;
            }
            set {
                this.statusSetField = value;
                this.RaisePropertyChanged("statusSet");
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
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2634.0")]
    [System.SerializableAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecommerce.resurs.com/v4/types/aftershopflow")]
    public class withMetaData : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string withMetaDataKeyField;
        
        private string withMetaDataValueField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string withMetaDataKey {
            get {
                return this.withMetaDataKeyField;
            }
            set {
                this.withMetaDataKeyField = value;
                this.RaisePropertyChanged("withMetaDataKey");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string withMetaDataValue {
            get {
                return this.withMetaDataValueField;
            }
            set {
                this.withMetaDataValueField = value;
                this.RaisePropertyChanged("withMetaDataValue");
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
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2634.0")]
    [System.SerializableAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecommerce.resurs.com/v4/types/aftershopflow")]
    public class sortOrder : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool ascendingField;
        
        private sortAlternative[] sortColumnsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public bool ascending {
            get {
                return this.ascendingField;
            }
            set {
                this.ascendingField = value;
                this.RaisePropertyChanged("ascending");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sortColumns", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public sortAlternative[] sortColumns {
            get {
                return this.sortColumnsField;
            }
            set {
                this.sortColumnsField = value;
                this.RaisePropertyChanged("sortColumns");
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
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2634.0")]
    [System.SerializableAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecommerce.resurs.com/v4/types/aftershopflow")]
    public class pdf : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2634.0")]
    [System.SerializableAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/exception")]
    public class ECommerceError : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="additionalDebitOfPayment", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class additionalDebitOfPaymentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paymentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ObbeVan.AfterShopFlowService.paymentSpec paymentSpec;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string createdBy;
        
        public additionalDebitOfPaymentRequest() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="additionalDebitOfPaymentResponse", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class additionalDebitOfPaymentResponse {
        
        public additionalDebitOfPaymentResponse() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="finalizePayment", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class finalizePaymentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paymentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string preferredTransactionId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ObbeVan.AfterShopFlowService.paymentSpec partPaymentSpec;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string createdBy;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string orderId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<System.DateTime> orderDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string invoiceId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<System.DateTime> invoiceDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=8)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<ObbeVan.AfterShopFlowService.invoiceDeliveryTypeEnum> invoiceDeliveryType;
        
        public finalizePaymentRequest() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="finalizePaymentResponse", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class finalizePaymentResponse {
        
        public finalizePaymentResponse() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="annulPayment", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class annulPaymentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paymentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ObbeVan.AfterShopFlowService.paymentSpec partPaymentSpec;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string createdBy;
        
        public annulPaymentRequest() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="annulPaymentResponse", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class annulPaymentResponse {
        
        public annulPaymentResponse() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="creditPayment", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class creditPaymentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paymentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string preferredTransactionId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ObbeVan.AfterShopFlowService.paymentSpec partPaymentSpec;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string createdBy;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string creditNoteId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<System.DateTime> creditNoteDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<ObbeVan.AfterShopFlowService.invoiceDeliveryTypeEnum> invoiceDeliveryType;
        
        public creditPaymentRequest() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="creditPaymentResponse", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class creditPaymentResponse {
        
        public creditPaymentResponse() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="addMetaData", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class addMetaDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paymentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string key;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string value;
        
        public addMetaDataRequest() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="addMetaDataResponse", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class addMetaDataResponse {
        
        public addMetaDataResponse() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getPayment", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class getPaymentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paymentId;
        
        public getPaymentRequest() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getPaymentResponse", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class getPaymentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ObbeVan.AfterShopFlowService.payment @return;
        
        public getPaymentResponse() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getPaymentDocument", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class getPaymentDocumentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paymentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string documentName;
        
        public getPaymentDocumentRequest() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getPaymentDocumentResponse", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class getPaymentDocumentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ObbeVan.AfterShopFlowService.pdf @return;
        
        public getPaymentDocumentResponse() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getPaymentDocumentNames", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class getPaymentDocumentNamesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paymentId;
        
        public getPaymentDocumentNamesRequest() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getPaymentDocumentNamesResponse", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class getPaymentDocumentNamesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] @return;
        
        public getPaymentDocumentNamesResponse() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="calculateResultSize", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class calculateResultSizeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ObbeVan.AfterShopFlowService.searchCriteria searchCriteria;
        
        public calculateResultSizeRequest() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="calculateResultSizeResponse", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class calculateResultSizeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int @return;
        
        public calculateResultSizeResponse() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findPayments", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class findPaymentsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ObbeVan.AfterShopFlowService.searchCriteria searchCriteria;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<ulong> pageNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<ulong> itemsPerPage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ObbeVan.AfterShopFlowService.sortOrder sortBy;
        
        public findPaymentsRequest() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findPaymentsResponse", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class findPaymentsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ObbeVan.AfterShopFlowService.basicPayment[] @return;
        
        public findPaymentsResponse() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="insertBonusPoints", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class insertBonusPointsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string governmentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ObbeVan.AfterShopFlowService.customerType customerType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="nonNegativeInteger")]
        public string bonusPoints;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime expirationDate;
        
        public insertBonusPointsRequest() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="insertBonusPointsResponse", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class insertBonusPointsResponse {
        
        public insertBonusPointsResponse() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="withdrawBonusPoints", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class withdrawBonusPointsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string governmentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ObbeVan.AfterShopFlowService.customerType customerType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="nonNegativeInteger")]
        public string bonusPoints;
        
        public withdrawBonusPointsRequest() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="withdrawBonusPointsResponse", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class withdrawBonusPointsResponse {
        
        public withdrawBonusPointsResponse() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getCustomerBonus", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class getCustomerBonusRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string governmentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ObbeVan.AfterShopFlowService.customerType customerType;
        
        public getCustomerBonusRequest() {
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getCustomerBonusResponse", WrapperNamespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", IsWrapped=true)]
    internal partial class getCustomerBonusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecommerce.resurs.com/v4/msg/aftershopflow", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ObbeVan.AfterShopFlowService.bonus @return;
        
        public getCustomerBonusResponse() {
        }
    }
}
