namespace ObbeVan.AfterShopFlowService
{
	using System;
	using System.CodeDom.Compiler;
	using System.ServiceModel;
	using System.Xml.Serialization;

	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[ServiceContract(Namespace = "http://ecommerce.resurs.com/v4", ConfigurationName = "AfterShopFlowService.AfterShopFlowWebService")]
	internal interface AfterShopFlowWebService
	{
		[OperationContract(Action = "", ReplyAction = "*")]
		[System.ServiceModel.FaultContractAttribute(typeof(ECommerceError), Action = "", Name = "ECommerceError", Namespace = "http://ecommerce.resurs.com/v4/msg/exception")]
		[XmlSerializerFormat(SupportFaults = true)]
		additionalDebitOfPaymentResponse additionalDebitOfPayment(additionalDebitOfPaymentRequest request);

		[OperationContract(Action = "", ReplyAction = "*")]
		[System.ServiceModel.FaultContractAttribute(typeof(ECommerceError), Action = "", Name = "ECommerceError", Namespace = "http://ecommerce.resurs.com/v4/msg/exception")]
		[XmlSerializerFormat(SupportFaults = true)]
		finalizePaymentResponse finalizePayment(finalizePaymentRequest request);

		[OperationContract(Action = "", ReplyAction = "*")]
		[System.ServiceModel.FaultContractAttribute(typeof(ECommerceError), Action = "", Name = "ECommerceError", Namespace = "http://ecommerce.resurs.com/v4/msg/exception")]
		[XmlSerializerFormat(SupportFaults = true)]
		annulPaymentResponse annulPayment(annulPaymentRequest request);

		[OperationContract(Action = "", ReplyAction = "*")]
		[System.ServiceModel.FaultContractAttribute(typeof(ECommerceError), Action = "", Name = "ECommerceError", Namespace = "http://ecommerce.resurs.com/v4/msg/exception")]
		[XmlSerializerFormat(SupportFaults = true)]
		creditPaymentResponse creditPayment(creditPaymentRequest request);

		[OperationContract(Action = "", ReplyAction = "*")]
		[System.ServiceModel.FaultContractAttribute(typeof(ECommerceError), Action = "", Name = "ECommerceError", Namespace = "http://ecommerce.resurs.com/v4/msg/exception")]
		[XmlSerializerFormat(SupportFaults = true)]
		addMetaDataResponse addMetaData(addMetaDataRequest request);

		[OperationContract(Action = "", ReplyAction = "*")]
		[System.ServiceModel.FaultContractAttribute(typeof(ECommerceError), Action = "", Name = "ECommerceError", Namespace = "http://ecommerce.resurs.com/v4/msg/exception")]
		[XmlSerializerFormat(SupportFaults = true)]
		getPaymentResponse getPayment(getPaymentRequest request);

		[OperationContract(Action = "", ReplyAction = "*")]
		[System.ServiceModel.FaultContractAttribute(typeof(ECommerceError), Action = "", Name = "ECommerceError", Namespace = "http://ecommerce.resurs.com/v4/msg/exception")]
		[XmlSerializerFormat(SupportFaults = true)]
		getPaymentDocumentResponse getPaymentDocument(getPaymentDocumentRequest request);

		[OperationContract(Action = "", ReplyAction = "*")]
		[System.ServiceModel.FaultContractAttribute(typeof(ECommerceError), Action = "", Name = "ECommerceError", Namespace = "http://ecommerce.resurs.com/v4/msg/exception")]
		[XmlSerializerFormat(SupportFaults = true)]
		getPaymentDocumentNamesResponse getPaymentDocumentNames(getPaymentDocumentNamesRequest request);

		[OperationContract(Action = "", ReplyAction = "*")]
		[System.ServiceModel.FaultContractAttribute(typeof(ECommerceError), Action = "", Name = "ECommerceError", Namespace = "http://ecommerce.resurs.com/v4/msg/exception")]
		[XmlSerializerFormat(SupportFaults = true)]
		calculateResultSizeResponse calculateResultSize(calculateResultSizeRequest request);

		[OperationContract(Action = "", ReplyAction = "*")]
		[System.ServiceModel.FaultContractAttribute(typeof(ECommerceError), Action = "", Name = "ECommerceError", Namespace = "http://ecommerce.resurs.com/v4/msg/exception")]
		[XmlSerializerFormat(SupportFaults = true)]
		findPaymentsResponse findPayments(findPaymentsRequest request);

		[OperationContract(Action = "", ReplyAction = "*")]
		[System.ServiceModel.FaultContractAttribute(typeof(ECommerceError), Action = "", Name = "ECommerceError", Namespace = "http://ecommerce.resurs.com/v4/msg/exception")]
		[XmlSerializerFormat(SupportFaults = true)]
		insertBonusPointsResponse insertBonusPoints(insertBonusPointsRequest request);

		[OperationContract(Action = "", ReplyAction = "*")]
		[System.ServiceModel.FaultContractAttribute(typeof(ECommerceError), Action = "", Name = "ECommerceError", Namespace = "http://ecommerce.resurs.com/v4/msg/exception")]
		[XmlSerializerFormat(SupportFaults = true)]
		withdrawBonusPointsResponse withdrawBonusPoints(withdrawBonusPointsRequest request);

		[OperationContract(Action = "", ReplyAction = "*")]
		[System.ServiceModel.FaultContractAttribute(typeof(ECommerceError), Action = "", Name = "ECommerceError", Namespace = "http://ecommerce.resurs.com/v4/msg/exception")]
		[XmlSerializerFormat(SupportFaults = true)]
		getCustomerBonusResponse getCustomerBonus(getCustomerBonusRequest request);
	}

	[GeneratedCode("System.Xml", "4.7.2634.0")]
	[Serializable]
	[XmlType(Namespace = "http://ecommerce.resurs.com/v4/types/aftershopflow")]
	public enum sortAlternative
	{
		PAYMENT_ID = 0,
		CUSTOMER_GOVERNMENT_ID = 1,
		CUSTOMER_NAME = 2,
		BOOKED_TIME = 3,
		MODIFIED_TIME = 4,
		FINALIZED_TIME = 5,
		AMOUNT = 6,
		BONUS_POINTS = 7
	}

	[GeneratedCode("System.Xml", "4.7.2634.0")]
	[Serializable]
	[XmlType(Namespace = "http://ecommerce.resurs.com/v4/types/aftershopflow")]
	public enum paymentDiffType
	{
		AUTHORIZE = 0,
		DEBIT = 1,
		CREDIT = 2,
		ANNUL = 3
	}

	[GeneratedCode("System.Xml", "4.7.2634.0")]
	[Serializable]
	[XmlType(Namespace = "http://ecommerce.resurs.com/v4/types/common")]
	public enum invoiceDeliveryTypeEnum
	{
		NONE = 0,
		EMAIL = 1,
		POSTAL = 2
	}

	[GeneratedCode("System.Xml", "4.7.2634.0")]
	[Serializable]
	[XmlType(Namespace = "http://ecommerce.resurs.com/v4/types/common")]
	public enum paymentMethodType
	{
		INVOICE = 0,
		REVOLVING_CREDIT = 1,
		CARD = 2,
		PAYMENT_PROVIDER = 3
	}

	[GeneratedCode("System.Xml", "4.7.2634.0")]
	[Serializable]
	[XmlType(Namespace = "http://ecommerce.resurs.com/v4/types/common")]
	public enum customerType
	{
		LEGAL = 0,
		NATURAL = 1
	}

	[GeneratedCode("System.Xml", "4.7.2634.0")]
	[Serializable]
	[XmlType(Namespace = "http://ecommerce.resurs.com/v4/types/common")]
	public enum paymentStatus
	{
		DEBITABLE = 0,
		CREDITABLE = 1,
		IS_DEBITED = 2,
		IS_CREDITED = 3,
		IS_ANNULLED = 4
	}

	[GeneratedCode("System.Xml", "4.7.2634.0")]
	[Serializable]
	[XmlType(Namespace = "http://ecommerce.resurs.com/v4/types/common")]
	public enum countryCode
	{
		SE = 0,
		NO = 1,
		DK = 2,
		FI = 3
	}
}
