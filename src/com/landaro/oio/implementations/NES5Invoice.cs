/*
 * Builds an OIOUBL profile 5 invoice as an XmlDocument by filling in the hooks of NES5Document.
 * AddNameSpaces fills the ns table, which CreateHeader reads to declare every prefix on the
 * Invoice root. CreateBody then appends the header elements, and CreateLine appends one
 * InvoiceLine per call. Each value comes from data.GetValueByName under a fixed field name. Empty
 * strings, or amounts that are not above zero, leave their optional elements out.
 */
using System;
using System.Xml;
using com.landaro.oio.interfaces;

//Model: OIO_UBL_2.02\OIO_UBL_EXAMPLES\PROFILE5_NES\INVOICE\INVOICE\1\INVOICE\1_FAKTURA_UDEN_RABATTER_NES.XML signed
namespace com.landaro.oio.implementations
{
    /// <summary>
    /// http://www.oioubl.info/Dokumentation/OIO%20XML%20Documentation/OIO_UBL_Examples/OIO_UBL_23_PROF_NES_OP_IN_TE/Index.htm
    /// </summary>
    public class NES5Invoice : NES5Document
    {
        // Constructor for export
        public NES5Invoice(string invoiceNo, string userName, IPaymentMeans payments, int documentType) 
            : base(new DataInvoice(invoiceNo, userName, payments, documentType), new RulesImpl()){ }

        // Constructor for import
        public NES5Invoice(IDataDocument d, IRules r) : base(d, r) { }

        /// <summary>
        /// Written as the first body element, so every invoice built here states UBL version 2.0.
        /// </summary>
        public override string UBLVersionID
        {
            get { return "2.0"; }
        }

        /// <summary>
        /// Emitted as cbc:CustomizationID right after UBLVersionID in CreateBody.
        /// </summary>
        public override string UBLCustomizationID
        {
            get { return "OIOUBL-2.02"; }
        }

        /// <summary>
        /// CreateBody writes this as cbc:ProfileID and gives it fixed schemeAgencyID and schemeID
        /// attributes.
        /// </summary>
        public override string ProfileID
        {
            get { return "urn:www.nesubl.eu:profiles:profile5:ver2.0"; }
        }

        #region Create Header (XML Document)

        /// <summary>
        /// Adds the XML declaration and the Invoice root, which sits in the default namespace
        /// registered under the empty prefix. The prefixes are declared once on the root so the cac
        /// and cbc child elements can use them.
        /// </summary>
        protected override void CreateHeader()
        {
            // Create the xml declaration.
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);

            // Create the root element.
            root = doc.CreateElement(string.Empty, "Invoice", ns.LookupNamespace(String.Empty));
            // The xmlns values are looked up in ns, so AddNameSpaces must already have filled it
            // when this runs.
            root.SetAttribute("xmlns:cac", ns.LookupNamespace("cac"));
            root.SetAttribute("xmlns:cbc", ns.LookupNamespace("cbc"));
            root.SetAttribute("xmlns:ccts", ns.LookupNamespace("ccts"));
            root.SetAttribute("xmlns:sdt", ns.LookupNamespace("sdt"));
            root.SetAttribute("xmlns:udt", ns.LookupNamespace("udt"));
            root.SetAttribute("xmlns:ext", ns.LookupNamespace("ext"));
            root.SetAttribute("xmlns:xsi", ns.LookupNamespace("xsi"));
            // Passing the xsi namespace URI makes this xsi:schemaLocation. Its value is the
            // "namespace file" pair stored under the schemaLocation key, which serves only as a
            // lookup entry and not as a real prefix.
            root.SetAttribute("schemaLocation", ns.LookupNamespace("xsi"), ns.LookupNamespace("schemaLocation"));

            // The declaration is appended before the root because an XML declaration must be the
            // document's first node.
            doc.AppendChild(xmldecl);
            doc.AppendChild(root);
        }

        #endregion

        #region Create Body (XML Document)

        /// <summary>
        /// Appends the header elements to root in the sequence the UBL Invoice schema expects, so
        /// moving any call changes the element order the schema checks. Fields such as
        /// AccountingCost and the delivery date are skipped when their source value is an empty
        /// string.
        /// </summary>
        protected override void CreateBody()
        {
            // Mandatory Attributes
            CreateElement("cbc", "UBLVersionID", UBLVersionID);
            CreateElement("cbc", "CustomizationID", UBLCustomizationID);
            XmlElement profileID = CreateElement("cbc", "ProfileID", ProfileID);
            CreateAttribute(profileID, "schemeAgencyID", "320");
            CreateAttribute(profileID, "schemeID", "urn:oioubl:id:profileid-1.2");

            //Invoice No.
            CreateElement("cbc", "ID", data.GetValueByName("BilagsNr"));

            // Mandatory Attribute
            CreateElement("cbc", "CopyIndicator", "false");

            // There is always one and only one unique number 
            // to identify the entire transaction set.
            CreateElement("cbc", "UUID", Guid.NewGuid().ToString());

            //Invoice date
            CreateElement("cbc", "IssueDate", data.GetValueByName("BilagsDato"));

            // Mandatory Attributes
            XmlElement invType = CreateElement("cbc", "InvoiceTypeCode", "380");
            CreateAttribute(invType, "listAgencyID", "320");
            CreateAttribute(invType, "listID", "urn:oioubl:codelist:invoicetypecode-1.1");

            // Can exist multiple times.
            CreateNotes();

            //Document currency code e.g.
            CreateElement("cbc", "DocumentCurrencyCode", data.GetValueByName("Valuta"));

            //Accounting cost e.g. "5720", NULL allowed
			if (!data.GetValueByName("FinansStreng").Equals(""))
				CreateElement("cbc", "AccountingCost", data.GetValueByName("FinansStreng"));

			// Generate the optional order reference
            CreateOrderReference();

			// The party blocks must follow the order reference and come before Delivery and
			// PaymentMeans in the output.
			CreateAccountingSupplierParty();

			CreateAccountingCustomerParty();

			//Delivery date e.g. 2010-08-23
			CreateDeliveryDate();

			// PaymentMeans and PaymentTerms both walk the same data.PaymentMeans list. All
			// PaymentMeans elements come first, then one PaymentTerms per means, linked back to it
			// by the same ID.
			CreatePaymentMeans();

			CreatePaymentTerms();

			// The counter starts at 0 and goes into CreateHeaderAllowance, whose result is passed
			// on to CreateHeaderCharge. This keeps the header allowance and charge numbering in
			// one sequence.
			int xmlLineNr = CreateHeaderAllowance(0);

			//Header charges e.g. 15.00 DKK.
			xmlLineNr = CreateHeaderCharge(xmlLineNr);

			//Header moms = 6451.25 DKK
			CreateTaxTotal(root, data.GetValueByName("Moms"), data.GetValueByName("Momspligtigt"), data.GetValueByName("MomsPct"));

			//Punktafgift
			double punktafgift = Double.Parse(data.GetValueByName("Punktafgift"), OIOFormatting.GetCulture);

			// Punktafgift must hold a number in the OIOFormatting culture, because an empty or
			// non-numeric value makes Double.Parse throw. A second TaxTotal for the excise duty is
			// added only when the value is above 0, so 0 or a negative amount adds nothing.
			if (punktafgift > 0)
				CreateTaxTotalForExciseOnElectricalProducts(root, data.GetValueByName("Punktafgift"));

			// Generate the mandatory monetary totals
			CreateLegalMonetaryTotals();
		}

		/// <summary>
		/// Builds one InvoiceLine from the line fields that data currently holds. The elements go
		/// in this order: ID, quantity, amount, an optional discount and charge, the tax totals,
		/// Item, and last Price.
		/// </summary>
		protected override void CreateLine()
		{
			XmlElement xmlLine = CreateElement("cac", "InvoiceLine", "");

			CreateElement(xmlLine, "cbc", "ID", data.GetValueByName("LinieNr"));

			XmlElement lineQty = CreateElement(xmlLine, "cbc", "InvoicedQuantity", data.GetValueByName("LinieAntal"));
			// The unit code is fixed to "EA" whatever the line's quantity describes.
			CreateAttribute(lineQty, "unitCode", "EA");

			XmlElement lineAmountElement = CreateElement(xmlLine, "cbc", "LineExtensionAmount", data.GetValueByName("LinieBelob"));
			// currencyAbbreviation comes from the base class and is used for every currencyID on
			// the line.
			CreateAttribute(lineAmountElement, "currencyID", currencyAbbreviation);

			// Any positive LinieRabat becomes an allowance, marked by ChargeIndicator false. For
			// example, "25.00" gives Amount 25.00 and BaseAmount 25.00 with multiplier 1.
			double lineDiscount = Double.Parse(data.GetValueByName("LinieRabat"), OIOFormatting.GetCulture);
			if (lineDiscount > 0)
			{
				XmlElement xmlLineDiscount = CreateElement(xmlLine, "cac", "AllowanceCharge", "");

				CreateElement(xmlLineDiscount, "cbc", "ID", "1");
				CreateElement(xmlLineDiscount, "cbc", "ChargeIndicator", "false");
				CreateElement(xmlLineDiscount, "cbc", "AllowanceChargeReason", "linierabat");
				CreateElement(xmlLineDiscount, "cbc", "MultiplierFactorNumeric", "1");
				CreateElement(xmlLineDiscount, "cbc", "SequenceNumeric", "1");

				// lineAmountElement is reused to hold each amount element just long enough to add
				// its currencyID.
				lineAmountElement = CreateElement(xmlLineDiscount, "cbc", "Amount", data.GetValueByName("LinieRabat"));
				CreateAttribute(lineAmountElement, "currencyID", currencyAbbreviation);

				lineAmountElement = CreateElement(xmlLineDiscount, "cbc", "BaseAmount", data.GetValueByName("LinieRabat"));
				CreateAttribute(lineAmountElement, "currencyID", currencyAbbreviation);

				// The discount is taxed at the line's own VAT rate, LinieMomsPct.
				TaxCategory(xmlLineDiscount, data.GetValueByName("LinieMomsPct"));
			}

			// Works like the discount block, but ChargeIndicator is true and the amounts come from
			// LinieGebyr.
			double lineCharge = Double.Parse(data.GetValueByName("LinieGebyr"), OIOFormatting.GetCulture);
			if (lineCharge > 0)
			{
				XmlElement xmlLineCharge = CreateElement(xmlLine, "cac", "AllowanceCharge", "");

				CreateElement(xmlLineCharge, "cbc", "ID", "1");
				CreateElement(xmlLineCharge, "cbc", "ChargeIndicator", "true");
				CreateElement(xmlLineCharge, "cbc", "AllowanceChargeReason", "liniegebyr");
				CreateElement(xmlLineCharge, "cbc", "MultiplierFactorNumeric", "1");
				CreateElement(xmlLineCharge, "cbc", "SequenceNumeric", "1");

				lineAmountElement = CreateElement(xmlLineCharge, "cbc", "Amount", data.GetValueByName("LinieGebyr"));
				CreateAttribute(lineAmountElement, "currencyID", currencyAbbreviation);

				lineAmountElement = CreateElement(xmlLineCharge, "cbc", "BaseAmount", data.GetValueByName("LinieGebyr"));
				CreateAttribute(lineAmountElement, "currencyID", currencyAbbreviation);

				TaxCategory(xmlLineCharge, data.GetValueByName("LinieMomsPct"));
			}

			// Uses the same helper as the header TaxTotal, with the line element as parent and the
			// line's VAT, its VAT-free total and its rate.
			CreateTaxTotal(xmlLine, data.GetValueByName("LinieMoms"), data.GetValueByName("LinieTotalExMoms"), data.GetValueByName("LinieMomsPct"));

			// The per-line excise total must also parse in the OIOFormatting culture, and it adds
			// an excise TaxTotal only when it is above 0.
			double lineExcise = Double.Parse(data.GetValueByName("LinieAfgiftPrEnhedIalt"), OIOFormatting.GetCulture);

			if (lineExcise > 0)
				CreateTaxTotalForExciseOnElectricalProducts(xmlLine, data.GetValueByName("LinieAfgiftPrEnhedIalt"));

			// Item has to follow the tax totals, and Price comes after Item as the last element of
			// the line.
			XmlElement xmlLineItem = CreateElement(xmlLine, "cac", "Item", "");

			CreateElement(xmlLineItem, "cbc", "Description", data.GetValueByName("LinieBeskrivelse"));
			CreateElement(xmlLineItem, "cbc", "Name", data.GetValueByName("VareNavn"));

			// The seller's item number is wrapped in its own SellersItemIdentification aggregate.
			XmlElement xmlProductFreeText = CreateElement(xmlLineItem, "cac", "SellersItemIdentification", "");
			CreateElement(xmlProductFreeText, "cbc", "ID", data.GetValueByName("SælgersVareNr"));

			XmlElement xmlPrice = CreateElement(xmlLine, "cac", "Price", "");

			// Holds the unit price, while LineExtensionAmount above holds the line total.
			lineAmountElement = CreateElement(xmlPrice, "cbc", "PriceAmount", data.GetValueByName("LinieEnhedsPris"));

			CreateAttribute(lineAmountElement, "currencyID", currencyAbbreviation);
		}

		/// <summary>
		/// Adds a Delivery element only when LeveringsDato is non-empty.
		/// </summary>
		private void CreateDeliveryDate()
		{
			//Date must be in the format: YYYY-MM-DD, e.g. 2010-08-31
			if (!data.GetValueByName("LeveringsDato").Equals(""))
			{
				XmlElement xmlDelivery = CreateElement("cac", "Delivery", "");
				CreateElement(xmlDelivery, "cbc", "ActualDeliveryDate", data.GetValueByName("LeveringsDato"));
			}
		}

		/// <summary>
		/// Adds one PaymentTerms per payment means, and sets both ID and PaymentMeansID to pay.ID
		/// to link the term to its means. The note and amount are document-level values, so two
		/// means with IDs 1 and 2 give two terms with the same Amount.
		/// </summary>
		private void CreatePaymentTerms()
		{
			foreach (IPayment pay in data.PaymentMeans)
			{
				XmlElement xmlPaymentTerm = CreateElement("cac", "PaymentTerms", "");

				CreateElement(xmlPaymentTerm, "cbc", "ID", pay.ID.ToString());
				CreateElement(xmlPaymentTerm, "cbc", "PaymentMeansID", pay.ID.ToString());
				CreateElement(xmlPaymentTerm, "cbc", "Note", data.GetValueByName("BetalingsBetingelseTekst"));

				XmlElement payTermsAmount = CreateElement(xmlPaymentTerm, "cbc", "Amount", data.GetValueByName("ForfaldenBeløb"));
				CreateAttribute(payTermsAmount, "currencyID", currencyAbbreviation);
			}
		}

		/// <summary>
		/// Adds one PaymentMeans element per entry in data.PaymentMeans. Its optional children
		/// depend on pm.Code, pm.CardType, pm.GetChannel() and several document fields.
		/// </summary>
		private void CreatePaymentMeans()
		{
			foreach (IPayment pm in data.PaymentMeans)
			{
				XmlElement xmlPaymentMeans = CreateElement("cac", "PaymentMeans", "");

				//Payment method no, e.g. 1, 2 ..
				CreateElement(xmlPaymentMeans, "cbc", "ID", pm.ID.ToString());

				//Payment means code
				//1 The mandatory indication that the instruction following a direct debit 
				//2 The mandatory indication that the instruction following a credit transfer	
				//3 Dedicated card network
				//42 Mandatory indication that the instruction following is a payment to a bank account
				//71 Return document
				//73 Credit document
				//75 Credit card scheme
				//93 OCR payment within documentation
				CreateElement(xmlPaymentMeans, "cbc", "PaymentMeansCode", pm.Code);

				//e.g. 2010-08-23
				CreateElement(xmlPaymentMeans, "cbc", "PaymentDueDate", data.GetValueByName("BetalingsDato"));

				// PaymentChannelCode is written only when the payment means returns a non-empty
				// channel.
				if (!pm.GetChannel().Equals(""))
				{
					XmlElement xmlPaymentChannel = CreateElement(xmlPaymentMeans, "cbc", "PaymentChannelCode", pm.GetChannel());
					CreateAttribute(xmlPaymentChannel, "listAgencyID", "320");
					CreateAttribute(xmlPaymentChannel, "listID", "urn:oioubl:codelist:paymentchannelcode-1.1");
				}

				// For example, BetalingsID 1234566 with an empty CardType gives InstructionID
				// RF1234566, and with CardType 71 it gives 1234566.
				String paymentID = data.GetValueByName("BetalingsID");

				if (!paymentID.Equals(""))
				{
					//Payment liste e.g Run 1234566, added "RF" as preffix.
					if (pm.CardType.Equals(""))
						CreateElement(xmlPaymentMeans, "cbc", "InstructionID", "RF" + paymentID);

					else
						//Payment liste e.g Run 1234566, do not add "RF" as preffix.
						CreateElement(xmlPaymentMeans, "cbc", "InstructionID", paymentID);
				}

				//Only used here: Payment means code = 01(Credit card payment)/73(Credit clearance)/75(Retained payment) 
				if ((pm.CardType.Equals("01")
					|| pm.CardType.Equals("73")
					|| pm.CardType.Equals("75"))
					&& !data.GetValueByName("AdviseringLang").Equals(""))
				{
					// Needs both one of the three card types above and a non-empty AdviseringLang.
					CreateElement(xmlPaymentMeans, "cbc", "InstructionNote", data.GetValueByName("AdviseringLang"));
				}

				// Any non-empty card type is also written as PaymentID with fixed scheme
				// attributes.
				if (pm.CardType != "")
				{
					XmlElement payType = CreateElement(xmlPaymentMeans, "cbc", "PaymentID", pm.CardType);
					CreateAttribute(payType, "schemeAgencyID", "320");
					CreateAttribute(payType, "schemeID", "urn:oioubl:id:paymentid-1.1");
				}

				//"Customer No." mention card type as mandatory.
				if (pm.CardType.Equals("71")
					|| pm.CardType.Equals("73")
					|| pm.CardType.Equals("75"))
				{
					// The creditor account ID comes from BetalingsKreditorID and is added only for
					// card types 71, 73 and 75.
					XmlElement creditAccount = CreateElement(xmlPaymentMeans, "cac", "CreditAccount", "");
					CreateElement(creditAccount, "cbc", "AccountID", data.GetValueByName("BetalingsKreditorID"));
				}

				//Remitter payment number, e.g. Nets The Credit card no.
				//This information is mandatory for payments made by credit card
				if (!pm.Code.Equals("93"))
				{
					// Every code except 93 gets a payee account built from betalingskontonr.
					XmlElement xmlFinancialAccount = CreateElement(xmlPaymentMeans, "cac", "PayeeFinancialAccount", "");

					CreateElement(xmlFinancialAccount, "cbc", "ID", data.GetValueByName("betalingskontonr"));

					// Only code 42 adds the optional PaymentNote and the branch registration
					// number. Code 2, for example, gets just the account ID.
					if (pm.Code.Equals("42"))
					{
						if (!data.GetValueByName("AdviseringKort").Equals(""))
						{
							CreateElement(xmlFinancialAccount, "cbc", "PaymentNote", data.GetValueByName("AdviseringKort"));
						}

						XmlElement financialInstitution = CreateElement(xmlFinancialAccount, "cac", "FinancialInstitutionBranch", "");

						CreateElement(financialInstitution, "cbc", "ID", data.GetValueByName("betalingsregnr"));
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Registers the namespace URIs that CreateHeader looks up. The empty prefix is the Invoice
		/// default namespace, and the schemaLocation key holds the attribute value written on the
		/// root.
		/// </summary>
		protected override void AddNameSpaces()
		{
			ns.AddNamespace(string.Empty, "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
			ns.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
			ns.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
			ns.AddNamespace("ccts", "urn:oasis:names:specification:ubl:schema:xsd:CoreComponentParameters-2");
			ns.AddNamespace("sdt", "urn:oasis:names:specification:ubl:schema:xsd:SpecializedDatatypes-2");
			ns.AddNamespace("udt", "urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2");
			ns.AddNamespace("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
			ns.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
			ns.AddNamespace("schemaLocation", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2 UBL-Invoice-2.0.xsd");
		}
	}
}
