// Domain\Entity\Entity_ThirdParty\Models\purchase_materials_model.cs
namespace Landaro.ThirdParty
{
    /// <summary>
    /// Purchase invoice header data, identified by requisition_number.
    /// </summary>
    public class purchase_invoice_header
    {
        
        /// <summary>
        /// Scan-Id used in description
        /// </summary>
        public string scan_id { get; set; } = "";
        /// <summary>
        /// The requisition number the user enters ("Rekvisition NUMMER")
        /// </summary>
        public string requisition_number { get; set; } = "";
        /// <summary>
        /// Invoice voucher type («Bilagstype»).
        /// </summary>
        public string BilagsType { get; set; } = "";
        /// <summary>
        /// Section (department) Invoice is allocated to
        /// </summary>
        public string SECVR { get; set; } = "";
        /// <summary>
        /// Currency (DKK etc.)
        /// </summary>
        public string Valuta { get; set; } = "";
        /// <summary>
        /// Invoice Recipient
        /// </summary>
        public string FakKundeGruppe { get; set; } = "";
        /// <summary>
        /// Invoice Recipient
        /// </summary>
        public string FakKundeNr { get; set; } = "";
        /// <summary>
        /// Invoice Recipient
        /// </summary>
        public string FakKundeNavn { get; set; } = "";
        /// <summary>
        /// Invoice Recipient
        /// </summary>
        public string FakKundeAtt { get; set; } = "";
        /// <summary>
        /// Invoice Recipient
        /// </summary>
        public string FakKundeAdr1 { get; set; } = "";
        /// <summary>
        /// Invoice Recipient
        /// </summary>
        public string FakKundeAdr2 { get; set; } = "";
        /// <summary>
        /// Invoice Recipient
        /// </summary>
        public string FakKundePostNr { get; set; } = "";
        /// <summary>
        /// Invoice Recipient
        /// </summary>
        public string FakKundeBy { get; set; } = "";
        /// <summary>
        /// Invoice Recipient
        /// </summary>
        public string FakKundeLand { get; set; } = "";
        /// <summary>
        /// Our order number (purchase order ref).
        /// </summary>
        public string OrdreReference { get; set; } = "";
        /// <summary>
        /// Order reference
        /// </summary>
        public string Alfa1 { get; set; } = "";
        /// <summary>
        /// Employee (user id) that added the invoice
        /// </summary>
        public string added_from { get; set; } = "";
        /// <summary>
        /// Invoice date (bilagsdato)
        /// </summary>
        public string BilagsDato { get; set; } = "";
        /// <summary>
        /// Due date (forfaldsdato)
        /// </summary>
        public string ForfaldsDato { get; set; } = "";
        /// <summary>
        /// Supplier delivery date (leverandørleveringsdato).
        /// </summary>
        public string LevDato { get; set; } = "";
        /// <summary>
        /// Creditor's voucher no. (krediotorbilagsnr)
        /// </summary>
        public string KreBilagsNr { get; set; } = "";
        /// <summary>
        /// Reference in customer (our) system (ref i vores kundes system).
        /// </summary>
        public string KundeReference { get; set; } = "";
        /// <summary>
        /// Bank (name of the bank)
        /// </summary>
        public string BankNavn { get; set; } = "";
        /// <summary>
        /// Bank Registration No
        /// </summary>
        public string BankRegNr { get; set; } = "";
        /// <summary>
        /// Bank account no.
        /// </summary>
        public string BankKontoNr { get; set; } = "";
        /// <summary>
        /// IBAN
        /// </summary>
        public string BankIBAN { get; set; } = "";
        /// <summary>
        /// SWIFT code
        /// </summary>
        public string BankSWITFT { get; set; } = "";
        /// <summary>
        /// Whether the bank OCR line is display on the received invoice 
        /// </summary>
        public bool DanOCRLinje { get; set; } = false;
        /// <summary>
        /// Bank OCR type
        /// </summary>
        public string BankOcrArtId { get; set; } = "";
        /// <summary>
        /// Bank OCR
        /// </summary>
        public string FIK_ID { get; set; } = "";
        /// <summary>
        /// Bank Creditor No
        /// </summary>
        public string BankCreditorNoOCR { get; set; } = "";
        /// <summary>
        /// VAT rate (as percentage)
        /// </summary>
        public decimal MomsPct { get; set; } = 0.00m;
        /// <summary>
        /// VAT code (momskode)
        /// </summary>
        public int Momskode { get; set; } = 0;
        /// <summary>
        /// VAT-taxable amount (momspligtigt) — excl. VAT. Stored as decimal string.
        /// </summary>
        public string Momspligtigt { get; set; } = "0";
        /// <summary>
        /// VAT amount (moms). Stored as decimal string.
        /// </summary>
        public string Moms { get; set; } = "0";
        /// <summary>
        /// Tax code (avgift).
        /// </summary>
        public int tax_code { get; set; } = 0;
        /// <summary>
        /// Subtotal (subtotal) — invoice amount ex VAT. Stored as decimal string.
        /// </summary>
        public string Subtotal { get; set; } = "0";
        /// <summary>
        /// Grand total (ialt) — invoice amount INCL. VAT. Stored as decimal string.
        /// </summary>
        public string Ialt { get; set; } = "0";

        
    }
}
