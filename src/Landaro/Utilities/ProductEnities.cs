using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// These is the entities used in the product data module.
/// Some entities are used in the product inquiry window for perfomance.
/// </summary>
namespace Landaro.Utilities
{
    /// <summary>
    /// The product holders are nested in this outer class, so other code names them through it, for
    /// example ProductEnities.product_F5_search. The outer class itself has no members.
    /// </summary>
    public class ProductEnities
    {
        public class components_structure { }
        public class Billof_material_datatables { }
        /// <summary>
        /// This entiies is used in F5 Search and simple sales price list.
        /// </summary>
        public class product_F5_search {

            /// <summary>
            /// No.
            /// </summary>
            public string VareNr { get; set; }
            /// <summary>
            /// Name
            /// </summary>
            public string Navn { get; set; }
            /// <summary>
            /// Quick No.
            /// </summary>
            public string QuickNr { get; set; }
            /// <summary>
            /// Barcode
            /// </summary>
            public string Barcode { get; set; }
            /// <summary>
            /// Inventory Qty.
            /// </summary>
            public decimal Inventory { get; set; }
            /// <summary>
            /// Unit Cost ($)
            /// </summary>
            public decimal StdKost { get; set; }
            /// <summary>
            /// Unit Price ($)
            /// </summary>
            public decimal StdSalg { get; set; }
            /// <summary>
            /// Discount Percentage
            /// </summary>
            public decimal StdKostDiscount { get; set; }
            /// <summary>
            /// Search content
            /// </summary>
            public string Search_content { get; set; }
            /// <summary>
            /// Display name 2
            /// </summary>
            public string name_02 { get; set; }
            /// <summary>
            /// Posting Group
            /// </summary>
            public int Gruppe { get; set; }
            /// <summary>
            /// Reg.Based on
            /// </summary>
            public int VareType { get; set; }
            /// <summary>
            /// Location Code
            /// </summary>
            public int LagerKode { get; set; }
            /// <summary>
            /// Search Name
            /// </summary>
            public string VareMrk { get; set; }
            /// <summary>
            /// Last Direct Cost
            /// </summary>
            public decimal Sidstekost { get; set; }
            /// <summary>
            /// Avail. Inventory
            /// </summary>
            public decimal available_inventory { get; set; }
        }

        /// <summary>
        /// This entiies is used in product inquiry window.
        /// </summary>
        public class product_small_list
        {

            /// <summary>
            /// No.
            /// </summary>
            public string VareNr { get; set; }
            /// <summary>
            /// Name
            /// </summary>
            public string Navn { get; set; }
            /// <summary>
            /// Description
            /// </summary>
            public string Beskrivelse { get; set; }
            /// <summary>
            /// Quick No.
            /// </summary>
            public string QuickNr { get; set; }
            /// <summary>
            /// Barcode
            /// </summary>
            public string Barcode { get; set; }
            /// <summary>
            /// Inventory Qty.
            /// </summary>
            public decimal Inventory { get; set; }
            /// <summary>
            /// Inventory Value
            /// </summary>
            public decimal inventory_value { get; set; }
            /// <summary>
            /// Buying Unit
            /// </summary>
            public string Enhedkøb { get; set; }
            /// <summary>
            /// Selling Unit
            /// </summary>
            public string Enhedsalg { get; set; }
            /// <summary>
            /// Unit Cost ($)
            /// </summary>
            public decimal StdKost { get; set; }
            /// <summary>
            /// Unit Price ($)
            /// </summary>
            public decimal StdSalg { get; set; }
            /// <summary>
            /// Gross Profit %
            /// </summary>
            public decimal StdAvance { get; set; }
            /// <summary>
            /// Discount Percentage
            /// </summary>
            public decimal StdKostDiscount { get; set; }
            /// <summary>
            /// Search content
            /// </summary>
            public string Search_content { get; set; }
            /// <summary>
            /// Display name 2
            /// </summary>
            public string name_02 { get; set; }
            /// <summary>
            /// Posting Group
            /// </summary>
            public int Gruppe { get; set; }
            /// <summary>
            /// Reg.Based on
            /// </summary>
            public int VareType { get; set; }
            /// <summary>
            /// Main Supplier
            /// </summary>
            public string LevNr { get; set; }
            /// <summary>
            /// Location Code
            /// </summary>
            public int Lagerkode { get; set; }
            /// <summary>
            /// Search Name
            /// </summary>
            public string VareMrk { get; set; }
            /// <summary>
            /// Last Direct Cost
            /// </summary>
            public decimal Sidstekost { get; set; }
        }

        /// <summary>
        /// This entiies is used in various app list or webshop app.
        /// </summary>
        public class product_mobilapp
        {
            /// <summary>
            /// An unset id is 0.
            /// </summary>
            public int id { get; set; }
            /// <summary>
            /// No.
            /// </summary>
            public string VareNr { get; set; }
            /// <summary>
            /// Name
            /// </summary>
            public string Navn { get; set; }
            /// <summary>
            /// Description
            /// </summary>
            public string Beskrivelse { get; set; }
            /// <summary>
            /// Quick No.
            /// </summary>
            public string QuickNr { get; set; }
            /// <summary>
            /// Barcode
            /// </summary>
            public string Barcode { get; set; }
            /// <summary>
            /// Selling Unit
            /// </summary>
            public string Enhedsalg { get; set; }
            /// <summary>
            /// Unit Cost ($)
            /// </summary>
            public decimal? StdKost { get; set; } = 0.00m;
            /// <summary>
            /// Unit Price ($)
            /// </summary>
            public decimal? StdSalg { get; set; } = 0.00m;
            /// <summary>
            /// Discount Percentage
            /// </summary>
            public decimal? StdKostDiscount { get; set; } = 0.00m;
            /// <summary>
            /// Blocked or Active
            /// </summary>
            public bool? is_active { get; set; } = false;
            /// <summary>
            /// Show on webshop app etc
            /// </summary>
            public int? show_on_mobilapp { get; set; } = 0;
            /// <summary>
            /// webshop_id - don't use much
            /// </summary>
            public string mobil_id { get; set; } = "";
        }

        /// <summary>
        /// This entiies is used in various spesial static product list window etc.
        /// Qunatity base data of the item.
        /// </summary>
        public class product_static_list
        {
            /// <summary>
            /// An unset id is 0.
            /// </summary>
            public int id { get; set; }

            /// <summary>
            /// An unset company is 0.
            /// </summary>
            public int Company { get; set; }
            /// <summary>
            /// No.
            /// </summary>
            public string VareNr { get; set; }
            public string prod_no { get => VareNr; set => VareNr = value; }
            public string ProductNo { get => VareNr; set => VareNr = value; }
            /// <summary>
            /// Product No. (Sortby)
            /// </summary>
            public string ProductNoSortBy { get; set; }
            /// <summary>
            /// Name
            /// </summary>
            public string Navn { get; set; }
            /// <summary>
            /// Description
            /// </summary>
            public string Beskrivelse { get; set; }
            /// <summary>
            /// Quick No.
            /// </summary>
            public string QuickNr { get; set; }
            /// <summary>
            /// Barcode
            /// </summary>
            public string Barcode { get; set; }
            /// <summary>
            /// Inventory Qty.
            /// </summary>
            public decimal? inventory { get; set; }
            /// <summary>
            /// Reserved
            /// </summary>
            public decimal reserved { get; set; }
            /// <summary>
            /// Ordered
            /// </summary>
            public decimal ordered { get; set; }
            /// <summary>
            /// Delivered
            /// </summary>
            public decimal delivered { get; set; }
            /// <summary>
            /// Received
            /// </summary>
            public decimal received { get; set; }
            /// <summary>
            /// sales order lines open to send
            /// </summary>
            public decimal sales_line { get; set; }
            /// <summary>
            /// purchase order lines open to receive
            /// </summary>
            public decimal purch_line { get; set; }
            /// <summary>
            /// Non-nullable, so it defaults to 0 when not loaded.
            /// </summary>
            public decimal sales_work_line { get; set; }
            /// <summary>
            /// Non-nullable, so it defaults to 0 when not loaded.
            /// </summary>
            public decimal sales_project_line { get; set; }
            /// <summary>
            /// Inventory Value
            /// </summary>
            public decimal? inventory_value { get; set; }
            /// <summary>
            /// Non-nullable value, 0 when unset, whereas inventory_value in this class is nullable.
            /// </summary>
            public decimal delivered_value { get; set; }
            /// <summary>
            /// Non-nullable value, 0 when unset.
            /// </summary>
            public decimal received_value { get; set; }
            /// <summary>
            /// Buying Unit
            /// </summary>
            public string Enhedkøb { get; set; }
            /// <summary>
            /// Selling Unit
            /// </summary>
            public string Enhedsalg { get; set; }
            /// <summary>
            /// Unit Cost ($)
            /// </summary>
            public decimal? StdKost { get; set; }
            /// <summary>
            /// Unit Price ($)
            /// </summary>
            public decimal? StdSalg { get; set; }
            /// <summary>
            /// Gross Profit %
            /// </summary>
            public decimal? StdAvance { get; set; }
            /// <summary>
            /// Discount Percentage
            /// </summary>
            public decimal? StdKostDiscount { get; set; }
            /// <summary>
            /// Costing method, set default: FIFO
            /// </summary>
            public int? KostPrisModel { get; set; }
            /// <summary>
            /// Display name 2
            /// </summary>
            public string name_02 { get; set; }
            /// <summary>
            /// Posting Group
            /// </summary>
            public int? Gruppe { get; set; }
            /// <summary>
            /// Posting Group name
            /// </summary>
            public string GruppeNavn { get; set; }
            /// <summary>
            /// Reg.Based on: Inventory / Non Inventory
            /// </summary>
            public int? VareType { get; set; }
            public int? ProductType { get => VareType; set => VareType = value; }
            /// <summary>
            /// Main Supplier (Vendor No.)
            /// </summary>
            public string LevNr { get; set; }
            /// <summary>
            /// Location Code
            /// </summary>
            public int? Lagerkode { get; set; }
            /// <summary>
            /// Search Name
            /// </summary>
            public string VareMrk { get; set; }
            /// <summary>
            /// Last Direct Cost
            /// </summary>
            public decimal? Sidstekost { get; set; }
            /// <summary>
            /// Nullable and separate from inventory. The two properties are not tied to each other
            /// in this class.
            /// </summary>
            public decimal? Beholdning { get; set; }
            /// <summary>
            /// Avance grp
            /// </summary>
            public int? AvanceGroupId { get; set; }
            /// <summary>
            /// Nullable group id. Null means no discount group. full_product holds it as a plain
            /// int.
            /// </summary>
            public int? DiscountGroupId { get; set; }
            /// <summary>
            /// Blocked or Active
            /// </summary>
            public bool? is_active { get; set; }
            /// <summary>
            /// Show on webshop app etc
            /// </summary>
            public int? show_on_mobilapp { get; set; }
            /// <summary>
            /// mobil_id - don't use much
            /// </summary>
            public string mobil_id { get; set; }
            /// <summary>
            /// Nullable int, not bool. Callers compare the value rather than testing it as true or
            /// false.
            /// </summary>
            public int? show_in_webshop { get; set; }
            /// <summary>
            /// Nullable int flag, as above.
            /// </summary>
            public int? show_in_POS { get; set; }
            /// <summary>
            /// Nullable int flag, as above.
            /// </summary>
            public int? reg_calculate_this_item { get; set; }
            /// <summary>
            /// Nullable position id.
            /// </summary>
            public int? InvenPosition_id { get; set; }

            /// <summary>
            /// Text code. Lagerkode is a separate int property.
            /// </summary>
            public string Lokation { get; set; }
            /// <summary>
            /// Non-nullable int code, 0 when unset.
            /// </summary>
            public int Salgsmomskode { get; set; }
            /// <summary>
            /// Non-nullable int code, 0 when unset.
            /// </summary>
            public int Kobsmomskode { get; set; }
            /// <summary>
            /// Nullable quantity.
            /// </summary>
            public decimal? mps_line { get; set; }
            /// <summary>
            /// Nullable quantity.
            /// </summary>
            public decimal? mps_consumption { get; set; }
            /// <summary>
            /// Text code. Null when unset.
            /// </summary>
            public string ToldPosition { get; set; }
            /// <summary>
            /// Held as a string, not a number. Code that computes with it must parse it, while
            /// GrossWeightPerUnit is already a decimal.
            /// </summary>
            public string VaegtPrEnhed { get; set; }
            /// <summary>
            /// Exclude from adding surcharge %, Default = false
            /// </summary>
            public bool? ExcludeSurchargeWO { get; set; }

            /// <summary>
            /// Exclude from calculation of profit, Default = false
            /// </summary>
            public bool? ExcludeCalcLineProfitWO { get; set; }

            /// <summary>
            /// A list of ints here, while product_inventory holds Categories as a string. It has no
            /// initializer, so it is null until assigned.
            /// </summary>
            public List<int> Categories { get; set; }


            /// <summary>
            /// Nullable here, so null means no creation date. full_product uses a plain DateTime
            /// for the same field.
            /// </summary>
            public System.DateTime? c_date { get; set; }
            /// <summary>
            /// Nullable creator id. Null means none was set.
            /// </summary>
            public int? c_by { get; set; }
            /// <summary>
            /// Nullable modification date. It stays null until assigned.
            /// </summary>
            public System.DateTime? m_date { get; set; }
            /// <summary>
            /// Nullable modifier id.
            /// </summary>
            public int? m_by { get; set; }

            /// <summary>
            /// Nullable here, but a plain int in full_product.
            /// </summary>
            public int? BatchKode { get; set; }
            /// <summary>
            /// Nullable here, but a plain int in full_product.
            /// </summary>
            public int? SerieNrKode { get; set; }

            /// <summary>
            /// Free text. Null when unset.
            /// </summary>
            public string entrie { get; set; }

            /// <summary>
            /// Nullable. Null means not calculated, which is distinct from zero stock.
            /// </summary>
            public decimal? available_inventory { get; set; }
            /// <summary>
            /// Nullable quantity. Null means not loaded.
            /// </summary>
            public decimal? purchase_order_qty { get; set; }


            /// <summary>
            /// Ten separate supplier slots. Null means the slot is unused.
            /// </summary>
            public string supplier_no1 { get; set; }
            public string supplier_no2 { get; set; }
            public string supplier_no3 { get; set; }
            public string supplier_no4 { get; set; }
            public string supplier_no5 { get; set; }
            public string supplier_no6 { get; set; }
            public string supplier_no7 { get; set; }
            public string supplier_no8 { get; set; }
            public string supplier_no9 { get; set; }
            public string supplier_no10 { get; set; }

            /// <summary>
            /// Text. Null when unset.
            /// </summary>
            public string Transportmaade { get; set; }
            /// <summary>
            /// Nullable decimal here. full_product holds the same property as a non-nullable
            /// decimal.
            /// </summary>
            public decimal? GrossWeightPerUnit { get; set; }

            /// <summary>
            /// Oprindelsesland
            /// </summary>
            public string CountryOfOrigin { get; set; }
            /// <summary>
            /// Webshop id
            /// </summary>
            public string api_id { get; set; }
            /// <summary>
            /// Subsidy
            /// </summary>
            public decimal? costprice_subsidy { get; set; }
            /// <summary>
            /// Nullable cost component. Null is distinct from zero.
            /// </summary>
            public decimal? costprice_costs { get; set; }           //overhead_costs
            /// <summary>
            /// Nullable cost component, like costprice_costs.
            /// </summary>
            public decimal? costprice_freight { get; set; }         //indirect_costs

            /// <summary>
            /// Calculated work hours (x)
            /// </summary>
            public bool calculated_work_hours_active { get; set; }
            /// <summary>
            /// Calculated work hours %
            /// </summary>
            public decimal calculated_work_hours_pct { get; set; }

            /// <summary>
            /// A folder name only. Null when unset.
            /// </summary>
            public string doc_folder_name { get; set; }

            /// <summary>
            /// 0 = Normal List Product standard
            /// 1 = BOM (Bill of Materials)
            /// </summary>
            public int product_sub_type { get; set; }

            /// <summary>
            /// A plain bool, so false unless set.
            /// </summary>
            public bool VisPopupBem { get; set; }
            /// <summary>
            /// Text that goes with VisPopupBem. It may be null.
            /// </summary>
            public string PopupBem { get; set; }

            /// <summary>
            /// Non-nullable, so 0 when unset.
            /// </summary>
            public decimal excise_tax { get; set; }
            /// <summary>
            /// Nullable here. Null means no purchase date, whereas full_product stores this as a
            /// plain DateTime.
            /// </summary>
            public DateTime? Sidstekobsdato { get; set; }
            /// <summary>
            /// Nullable here. Null means no sales date.
            /// </summary>
            public DateTime? Sidstesalgsdato { get; set; }

            /// <summary>
            /// An int, not a bool, so callers compare the number.
            /// </summary>
            public int negativ_sale_POS { get; set; }
            /// <summary>
            /// Non-nullable, so this is false unless set.
            /// </summary>
            public bool Imported { get; set; }
        }

        /// <summary>
        /// This entiies is used in product mange window for Full Band Master - Product getting one product.
        /// </summary>
        public class full_product
        {
            /// <summary>
            /// An unset id is 0.
            /// </summary>
            public int id { get; set; }
            /// <summary>
            /// An unset company is 0.
            /// </summary>
            public int Company { get; set; }
            /// <summary>
            /// No.
            /// </summary>
            public string VareNr { get; set; }
            /// <summary>
            /// A plain int here, so an unset group is 0. product_inventory starts Gruppe at -1 and
            /// product_static_list allows null.
            /// </summary>
            public int Gruppe { get; set; }
            /// <summary>
            /// Name
            /// </summary>
            public string Navn { get; set; }
            /// <summary>
            /// Buying Unit
            /// </summary>
            public string Enhedkøb { get; set; }
            /// <summary>
            /// Selling Unit
            /// </summary>
            public string Enhedsalg { get; set; }
            /// <summary>
            /// Non-nullable decimal, 0 when unset.
            /// </summary>
            public decimal Kollikøb { get; set; }
            /// <summary>
            /// Non-nullable decimal, 0 when unset.
            /// </summary>
            public decimal Kollisalg { get; set; }
            /// <summary>
            /// Selling factor
            /// </summary>
            public decimal Faktorsalg { get; set; }
            /// <summary>
            /// Buying factor
            /// </summary>
            public decimal Faktorkøb { get; set; }
            /// <summary>
            /// Non-nullable, so an unset value is 0. DisponibelBeholdning is a separate property
            /// and is not linked to this one.
            /// </summary>
            public decimal available_inventory { get; set; }
            /// <summary>
            /// Costing method
            /// </summary>
            public int Kostmetode { get; set; }
            /// <summary>
            /// Calculate Profit
            /// </summary>
            public bool Avanceberegn { get; set; }
            /// <summary>
            /// Non-nullable here. The same property is nullable in product_static_list and
            /// product_inventory.
            /// </summary>
            public decimal StdKost { get; set; }
            /// <summary>
            /// Unit Price
            /// </summary>
            public decimal StdSalg { get; set; }
            /// <summary>
            /// Gross Profit (%)
            /// </summary>
            public decimal StdAvance { get; set; }
            /// <summary>
            /// Last Net Unit Cost
            /// </summary>
            public decimal Sidstekost { get; set; }
            /// <summary>
            /// A plain decimal here, so an unset value is 0.
            /// </summary>
            public decimal Beholdning { get; set; }
            /// <summary>
            /// Reorder Point
            /// </summary>
            public decimal Minimum { get; set; }
            /// <summary>
            /// Max. Inventory
            /// </summary>
            public decimal Maximum { get; set; }
            /// <summary>
            /// Barcode
            /// </summary>
            public string Barcode { get; set; }
            /// <summary>
            /// Barcode for the package/unit (BarcodeKolli)
            /// </summary>
            public string BarcodeKolli { get; set; }
            /// <summary>
            /// Date Last Modified
            /// </summary>
            public DateTime Rettet { get; set; }
            /// <summary>
            /// Search Name
            /// </summary>
            public string VareMrk { get; set; }
            /// <summary>
            /// Main Supplier (Vendor No.)
            /// </summary>
            public string LevNr { get; set; }
            /// <summary>
            /// Recalculate line
            /// </summary>
            public bool DoRecalc { get; set; }
            /// <summary>
            /// Location Code
            /// </summary>
            public string Lokation { get; set; }
            /// <summary>
            /// Non-nullable int code, 0 when unset.
            /// </summary>
            public int Salgsmomskode { get; set; }
            /// <summary>
            /// Non-nullable int code, 0 when unset.
            /// </summary>
            public int Kobsmomskode { get; set; }
            /// <summary>
            /// Last Direct Cost Date
            /// </summary>
            public DateTime Sidstekobsdato { get; set; }
            /// <summary>
            /// Last Date Order Modified
            /// </summary>
            public DateTime Sidstesalgsdato { get; set; }
            /// <summary>
            /// Intrastat No.
            /// </summary>
            public string ToldPosition { get; set; }
            /// <summary>
            /// Additional Number of Units
            /// </summary>
            public decimal SupplerendeEnheder { get; set; }
            /// <summary>
            /// Net weight
            /// </summary>
            public string VaegtPrEnhed { get; set; }
            /// <summary>
            /// Notes
            /// </summary>
            public string Bemaerkninger { get; set; }
            /// <summary>
            /// Shipment Method
            /// </summary>
            public string Transportmaade { get; set; }
            /// <summary>
            /// Blocked
            /// </summary>
            public bool Slettemarkeret { get; set; }
            /// <summary>
            /// Popup reminder (VisPopupBem)
            /// </summary>
            public bool VisPopupBem { get; set; }
            /// <summary>
            /// The text that goes with VisPopupBem. It may be null.
            /// </summary>
            public string PopupBem { get; set; }
            /// <summary>
            /// Serial number mandatory
            /// </summary>
            public int SerieNrKode { get; set; }
            /// <summary>
            /// Batch number mandatory
            /// </summary>
            public int BatchKode { get; set; }
            /// <summary>
            /// Count qty
            /// </summary>
            public decimal OptaltAntal { get; set; }
            /// <summary>
            /// Count date
            /// </summary>
            public DateTime OptaltDato { get; set; }
            /// <summary>
            /// Text 1
            /// </summary>
            public string Tekst0 { get; set; }
            /// <summary>
            /// Tekst1 to Tekst9 hold no summary. Tekst0 carries the "Text 1" summary.
            /// </summary>
            public string Tekst1 { get; set; }
            public string Tekst2 { get; set; }
            /// <summary>
            /// Tekst4 is declared before Tekst3. Anything that relies on declaration order rather
            /// than on names will see them in that order, so keep this in mind when reordering or
            /// mapping by position.
            /// </summary>
            public string Tekst4 { get; set; }
            /// <summary>
            /// Tekst3 follows Tekst4 here. Match it by its name, not by where it is declared.
            /// </summary>
            public string Tekst3 { get; set; }
            public string Tekst5 { get; set; }
            public string Tekst6 { get; set; }
            public string Tekst7 { get; set; }
            public string Tekst8 { get; set; }
            public string Tekst9 { get; set; }
            /// <summary>
            /// Number 1
            /// </summary>
            public decimal Num0 { get; set; }
            /// <summary>
            /// Num1 to Num9 default to 0.
            /// </summary>
            public decimal Num1 { get; set; }
            public decimal Num2 { get; set; }
            public decimal Num3 { get; set; }
            public decimal Num4 { get; set; }
            public decimal Num5 { get; set; }
            public decimal Num6 { get; set; }
            public decimal Num7 { get; set; }
            public decimal Num8 { get; set; }
            public decimal Num9 { get; set; }
            /// <summary>
            /// Date 1
            /// </summary>
            public DateTime Date0 { get; set; }
            /// <summary>
            /// A plain DateTime, so an unset date reads as DateTime.MinValue. Treat that value as
            /// "no date".
            /// </summary>
            public DateTime Date1 { get; set; }
            /// <summary>
            /// Unset reads as DateTime.MinValue.
            /// </summary>
            public DateTime Date2 { get; set; }
            /// <summary>
            /// Unset reads as DateTime.MinValue.
            /// </summary>
            public DateTime Date3 { get; set; }
            /// <summary>
            /// Unset reads as DateTime.MinValue.
            /// </summary>
            public DateTime Date4 { get; set; }
            /// <summary>
            /// Unset reads as DateTime.MinValue.
            /// </summary>
            public DateTime Date5 { get; set; }
            /// <summary>
            /// Unset reads as DateTime.MinValue.
            /// </summary>
            public DateTime Date6 { get; set; }
            /// <summary>
            /// Unset reads as DateTime.MinValue.
            /// </summary>
            public DateTime Date7 { get; set; }
            /// <summary>
            /// Unset reads as DateTime.MinValue.
            /// </summary>
            public DateTime Date8 { get; set; }
            /// <summary>
            /// Unset reads as DateTime.MinValue.
            /// </summary>
            public DateTime Date9 { get; set; }

            /// <summary>
            /// Non-nullable, so 0 when unset.
            /// </summary>
            public decimal Iordre_Køb { get; set; }
            /// <summary>
            /// Non-nullable, so 0 when unset.
            /// </summary>
            public decimal Modtaget_Køb { get; set; }

            /// <summary>
            /// On order / all FYRs
            /// </summary>
            public decimal Iordre_Salg { get; set; }
            /// <summary>
            /// reserved
            /// </summary>
            public decimal Reserveret_Salg { get; set; }
            /// <summary>
            /// Delivered / all FYRs
            /// </summary>
            public decimal Udleveret_Salg { get; set; }
            /// <summary>
            /// Available inventory
            /// </summary>
            public decimal DisponibelBeholdning { get; set; }
            /// <summary>
            /// Description
            /// </summary>
            public string Beskrivelse { get; set; }
            /// <summary>
            /// Quick No.
            /// </summary>
            public string QuickNr { get; set; }
            /// <summary>
            /// Costing method, set default: FIFO
            /// </summary>
            public int KostPrisModel { get; set; }

            /// <summary>
            /// A plain int, so "no group" shows as 0 here, not null.
            /// </summary>
            public int DiscountGroupId { get; set; }

            /// <summary>
            /// Discount Percentage
            /// </summary>
            public decimal StdKostDiscount { get; set; }

            /// <summary>
            /// Non-nullable, so 0 when unset.
            /// </summary>
            public decimal excise_tax { get; set; }
            /// <summary>
            /// Avance grp
            /// </summary>
            public int AvanceGroupId { get; set; }
            /// Is Item for POS?
            public int show_in_POS { get; set; }
            /// Is Item for webshop?
            public int show_in_webshop { get; set; }
            /// Is Item for this kontorsystem mobilapp shop?
            public int show_on_mobilapp { get; set; }
            /// <summary>
            /// An int, not a bool, so callers compare the number.
            /// </summary>
            public int negativ_sale_POS { get; set; }
            /// <summary>
            /// mobil_id - don't use much
            /// </summary>
            public string mobil_id { get; set; }
            /// <summary>
            /// This DateTime is not nullable, so an unset value is DateTime.MinValue rather than
            /// null. product_static_list uses DateTime? for the same field.
            /// </summary>
            public System.DateTime c_date { get; set; }
            /// <summary>
            /// Not nullable, so an unset creator is 0.
            /// </summary>
            public int c_by { get; set; }
            /// <summary>
            /// An unset modification date is DateTime.MinValue.
            /// </summary>
            public System.DateTime m_date { get; set; }
            /// <summary>
            /// Not nullable, so an unset modifier is 0.
            /// </summary>
            public int m_by { get; set; }
            /// <summary>
            /// The quantity and value fields from here on are non-nullable and read 0 when unset.
            /// product_inventory uses nullable versions of the same fields.
            /// </summary>
            public decimal inventory { get; set; }
            public decimal reserved { get; set; }
            public decimal ordered { get; set; }
            public decimal delivered { get; set; }
            public decimal received { get; set; }
            public decimal sales_line { get; set; }
            public decimal purch_line { get; set; }
            public decimal sales_work_line { get; set; }
            public decimal sales_project_line { get; set; }
            public decimal inventory_value { get; set; }
            public decimal delivered_value { get; set; }
            public decimal received_value { get; set; }
            /// <summary>
            /// The first five supplier slots are declared here. Slots 6 to 10 appear further down,
            /// after note.
            /// </summary>
            public string supplier_no1 { get; set; }
            public string supplier_no2 { get; set; }
            public string supplier_no3 { get; set; }
            public string supplier_no4 { get; set; }
            public string supplier_no5 { get; set; }
            /// <summary>
            /// Non-nullable, so 0 when unset. product_static_list uses a nullable version.
            /// </summary>
            public int InvenPosition_id { get; set; }

            /// <summary>
            /// Non-nullable, so 0 when unset.
            /// </summary>
            public decimal purchase_order_qty { get; set; }
            /// <summary>
            /// This is explicitly 0 on a new instance. 0 is also the int default, so the
            /// initializer changes nothing at runtime.
            /// </summary>
            public int item_statistics_id { get; set; } = 0;

            /// <summary>
            /// 0 = standard/default, 1 = null calculate, 2 = fee
            /// </summary>
            public int reg_calculate_this_item { get; set; }

            /// <summary>
            /// BMP Notes
            /// </summary>
            public string note { get; set; }

            /// <summary>
            /// Slots 6 to 10 continue the series that starts at supplier_no1.
            /// </summary>
            public string supplier_no6 { get; set; }
            public string supplier_no7 { get; set; }
            public string supplier_no8 { get; set; }
            public string supplier_no9 { get; set; }
            public string supplier_no10 { get; set; }
            /// <summary>
            /// Webshop id
            /// </summary>
            public string webshop_id { get; set; }
            /// <summary>
            /// Need to be updated?
            /// </summary>
            public bool webshop_needs_upd { get; set; }
            /// <summary>
            /// Display name 2
            /// </summary>
            public string name_02 { get; set; }
            /// <summary>
            /// Use this as an template for am production number
            /// </summary>
            public int use_for_template { get; set; }
            /// <summary>
            /// Using recipe for this production.
            /// </summary>
            public int own_production { get; set; }
            /// <summary>
            /// BMP Entrie
            /// </summary>
            public string entrie { get; set; }
            /// <summary>
            /// Nullable quantity.
            /// </summary>
            public decimal? mps_line { get; set; }
            /// <summary>
            /// Nullable quantity.
            /// </summary>
            public decimal? mps_consumption { get; set; }
            /// <summary>
            /// The nullable int starts at 0 on a new instance, so it is null only when a caller or
            /// mapper assigns null explicitly.
            /// </summary>
            public int? Lagerkode { get; set; } = 0;

            /// <summary>
            /// VareType likewise starts at 0 rather than null, unlike the same property in
            /// product_static_list, which has no initializer.
            /// </summary>
            public int? VareType { get; set; } = 0;

            /// <summary>
            /// A new full_product reports is_active as false, not null. An unset instance therefore
            /// reads as not active.
            /// </summary>
            public bool? is_active { get; set; } = false;
            /// <summary>
            /// Non-nullable, so false unless set.
            /// </summary>
            public bool ShowPopupRemarkPurch { get; set; }
            /// <summary>
            /// Text that goes with ShowPopupRemarkPurch. It may be null.
            /// </summary>
            public string RemarkPurch { get; set; }
            /// <summary>
            /// Non-nullable, so an unset weight is 0.
            /// </summary>
            public decimal GrossWeightPerUnit { get; set; }

        }

        /// <summary>
        /// This entiies is used in the product inventory list.
        /// </summary>
        public class product_inventory
        {
            /// <summary>
            /// No.
            /// </summary>
            public string VareNr { get; set; }
            /// <summary>
            /// Name
            /// </summary>
            public string Navn { get; set; }
            /// <summary>
            /// Description
            /// </summary>
            public string Beskrivelse { get; set; }
            /// <summary>
            /// Buying Unit
            /// </summary>
            public string Enhedkøb { get; set; }
            /// <summary>
            /// Selling Unit
            /// </summary>
            public string Enhedsalg { get; set; }
            /// <summary>
            /// Unit Cost ($)
            /// </summary>
            public decimal? StdKost { get; set; }
            /// <summary>
            /// Unit Price ($)
            /// </summary>
            public decimal? StdSalg { get; set; }
            /// <summary>
            /// Quick No.
            /// </summary>
            public string QuickNr { get; set; }
            /// <summary>
            /// Barcode
            /// </summary>
            public string Barcode { get; set; }
            /// <summary>
            /// Search Name
            /// </summary>
            public string VareMrk { get; set; }
            /// <summary>
            /// Main Supplier (Vendor No.)
            /// </summary>
            public string LevNr { get; set; }
            /// <summary>
            /// Location Code
            /// </summary>
            public string Lokation { get; set; }
            /// <summary>
            /// Posting Group
            /// </summary>
            public int Gruppe { get; set; } = -1;
            /// <summary>
            /// Location Code
            /// </summary>
            public int? Lagerkode { get; set; }
            /// <summary>
            /// Reg.Based on
            /// </summary>
            public int? VareType { get; set; }

            /// <summary>
            /// Costing method, set default: FIFO
            /// </summary>
            public int? KostPrisModel { get; set; }
            /// <summary>
            /// Discount Percentage
            /// </summary>
            public decimal? StdKostDiscount { get; set; }
            /// <summary>
            /// Blocked or Active?
            /// </summary>
            public bool? is_active { get; set; }
            /// <summary>
            /// The quantities in this class are all nullable. Null means not loaded, which is
            /// distinct from zero, so sum them with care.
            /// </summary>
            public decimal? reserved { get; set; }
            public decimal? ordered { get; set; }
            public decimal? delivered { get; set; }
            public decimal? received { get; set; }
            /// <summary>
            /// Nullable open quantity on sales lines.
            /// </summary>
            public decimal? sales_line { get; set; }
            /// <summary>
            /// Nullable open quantity on purchase lines.
            /// </summary>
            public decimal? purch_line { get; set; }
            public decimal? sales_work_line { get; set; }
            public decimal? sales_project_line { get; set; }
            /// <summary>
            /// Nullable value. Null is not the same as zero.
            /// </summary>
            public decimal? inventory_value { get; set; }
            public decimal? delivered_value { get; set; }
            public decimal? received_value { get; set; }
            /// <summary>
            /// 0 = standard/default, 1 = null calculate, 2 = fee
            /// </summary>
            public int? reg_calculate_this_item { get; set; }
            /// <summary>
            /// Display name 2
            /// </summary>
            public string name_02 { get; set; }

            /// <summary>
            /// category id by |
            /// This only way to join to group the query.
            /// </summary>
            public string Categories { get; set; }
            /// <summary>
            /// Inventory Qty.
            /// </summary>
            public decimal? inventory { get; set; }
            /// <summary>
            /// Nullable, and kept apart from inventory, so a missing available quantity stays
            /// distinct from zero.
            /// </summary>
            public decimal? available { get; set; }

            /// <summary>
            /// LineType starts as an empty string, so string operations on a fresh instance do not
            /// meet null.
            /// </summary>
            public string LineType { get; set; } = "";
            /// <summary>
            /// This starts at 0.00m instead of null. Sums over unset lines count it as zero, unlike
            /// the uninitialized nullable quantities above.
            /// </summary>
            public decimal? CostAvailableValue { get; set; } = 0.00m;
            /// <summary>
            /// This defaults to 0.00m, so an unset average cost reads as zero rather than as
            /// missing.
            /// </summary>
            public decimal? AvgCostPrice { get; set; } = 0.00m;
            /// <summary>
            /// This defaults to 0.00m, like the other average-cost values.
            /// </summary>
            public decimal? AvgCostInventoryValue { get; set; } = 0.00m;
            /// <summary>
            /// This defaults to 0.00m, like the other average-cost values.
            /// </summary>
            public decimal? AvgCostAvailableValue { get; set; } = 0.00m;

        }
  
    }
}
