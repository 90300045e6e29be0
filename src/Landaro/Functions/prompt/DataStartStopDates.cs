using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.XPath;
using Infragistics.Win;
using Infragistics.Win.Misc;

using Landaro.Utilities;
using static Landaro.Utilities.Enities.inven_class;
using Landaro.Parameters;
using DB_LANDARODataContext = Landaro.DAL.LinqCreatedSql.DB_LANDARODataContext;
using Customtype = Landaro.Utilities.NormalFunction.Customertype;
using SupplierType = Landaro.Utilities.NormalFunction.Suppliertype;
using DataWarehouseType = Landaro.Utilities.NormalFunction.DataWarehousetype;
using LandaroSubsidiary_type = Landaro.Utilities.NormalFunction.Subsidiary_type;
using RegistryFunction = Landaro.Utilities.RegistryFunction;
using EditFucntion = Landaro.Utilities.EditFucntion;
using NormalFunction = Landaro.Utilities.NormalFunction;
using Zip = Landaro.Utilities.Zip;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Functions.prompt
{
    #region Class to declare quarter and month periods
    /// <summary>
    /// Class to hold data about quarters and months with start and stop dates
    /// </summary>
    public class DataStartStopDates
    {
        #region Quarters for current year

        #region First Quarter
        /// <summary>
        /// First Quarter start datatime object
        /// </summary>
        public DateTime Quarter1_start { get; set; }
        /// <summary>
        /// First Quarter end datatime object
        /// </summary>
        public DateTime Quarter1_end { get; set; }
        /// <summary>
        /// First Quarter text object
        /// </summary>
        public string Quarter1_text { get; set; }
        /// <summary>
        /// First Quarter text the year before object
        /// </summary>
        public string Quarter1_text_YearBefore { get; set; }
        #endregion

        #region Second Quarter
        /// <summary>
        /// Second Quarter start datatime object
        /// </summary>
        public DateTime Quarter2_start { get; set; }
        /// <summary>
        /// Second Quarter end datatime object
        /// </summary>
        public DateTime Quarter2_end { get; set; }
        /// <summary>
        /// Second Quarter text object
        /// </summary>
        public string Quarter2_text { get; set; }
        /// <summary>
        /// Second Quarter text the year before object
        /// </summary>
        public string Quarter2_text_YearBefore { get; set; }
        #endregion

        #region Third Quarter
        /// <summary>
        /// Third Quarter start datatime object
        /// </summary>
        public DateTime Quarter3_start { get; set; }
        /// <summary>
        /// Third Quarter end datatime object
        /// </summary>
        public DateTime Quarter3_end { get; set; }
        /// <summary>
        /// Third Quarter text object
        /// </summary>
        public string Quarter3_text { get; set; }
        /// <summary>
        /// Third Quarter text the year before object
        /// </summary>
        public string Quarter3_text_YearBefore { get; set; }
        #endregion

        #region Fourth Quarter
        /// <summary>
        /// Fourth Quarter start datatime object
        /// </summary>
        public DateTime Quarter4_start { get; set; }
        /// <summary>
        /// Fourth Quarter end datatime object
        /// </summary>
        public DateTime Quarter4_end { get; set; }
        /// <summary>
        /// Fourth Quarter text object
        /// </summary>
        public string Quarter4_text { get; set; }
        /// <summary>
        /// Fourth Quarter text the year before object
        /// </summary>
        public string Quarter4_text_YearBefore { get; set; }
        #endregion

        #endregion

        #region Months for current year

        #region January
        /// <summary>
        /// January start datatime object
        /// </summary>
        public DateTime Month1_start { get; set; }
        /// <summary>
        /// January end datatime object
        /// </summary>
        public DateTime Month1_end { get; set; }
        /// <summary>
        /// January text object
        /// </summary>
        public string Month1_text { get; set; }
        /// <summary>
        /// January text the year before object
        /// </summary>
        public string Month1_text_YearBefore { get; set; }
        #endregion

        #region February
        /// <summary>
        /// February start datatime object
        /// </summary>
        public DateTime Month2_start { get; set; }
        /// <summary>
        /// February end datatime object
        /// </summary>
        public DateTime Month2_end { get; set; }
        /// <summary>
        /// February text object
        /// </summary>
        public string Month2_text { get; set; }
        /// <summary>
        /// February text the year before object
        /// </summary>
        public string Month2_text_YearBefore { get; set; }
        #endregion

        #region March
        /// <summary>
        /// March start datatime object
        /// </summary>
        public DateTime Month3_start { get; set; }
        /// <summary>
        /// March end datatime object
        /// </summary>
        public DateTime Month3_end { get; set; }
        /// <summary>
        /// March text object
        /// </summary>
        public string Month3_text { get; set; }
        /// <summary>
        /// March text the year before object
        /// </summary>
        public string Month3_text_YearBefore { get; set; }
        #endregion

        #region April
        /// <summary>
        /// April start datatime object
        /// </summary>
        public DateTime Month4_start { get; set; }
        /// <summary>
        /// April end datatime object
        /// </summary>
        public DateTime Month4_end { get; set; }
        /// <summary>
        /// April text object
        /// </summary>
        public string Month4_text { get; set; }
        /// <summary>
        /// April text the year before object
        /// </summary>
        public string Month4_text_YearBefore { get; set; }
        #endregion

        #region May
        /// <summary>
        /// May start datatime object
        /// </summary>
        public DateTime Month5_start { get; set; }
        /// <summary>
        /// May end datatime object
        /// </summary>
        public DateTime Month5_end { get; set; }
        /// <summary>
        /// May text object
        /// </summary>
        public string Month5_text { get; set; }
        /// <summary>
        /// May text the year before object
        /// </summary>
        public string Month5_text_YearBefore { get; set; }
        #endregion

        #region June
        /// <summary>
        /// June start datatime object
        /// </summary>
        public DateTime Month6_start { get; set; }
        /// <summary>
        /// June end datatime object
        /// </summary>
        public DateTime Month6_end { get; set; }
        /// <summary>
        /// June text object
        /// </summary>
        public string Month6_text { get; set; }
        /// <summary>
        /// June text the year before object
        /// </summary>
        public string Month6_text_YearBefore { get; set; }
        #endregion

        #region July
        /// <summary>
        /// July start datatime object
        /// </summary>
        public DateTime Month7_start { get; set; }
        /// <summary>
        /// July end datatime object
        /// </summary>
        public DateTime Month7_end { get; set; }
        /// <summary>
        /// July text object
        /// </summary>
        public string Month7_text { get; set; }
        /// <summary>
        /// July text the year before object
        /// </summary>
        public string Month7_text_YearBefore { get; set; }
        #endregion

        #region August
        /// <summary>
        /// August start datatime object
        /// </summary>
        public DateTime Month8_start { get; set; }
        /// <summary>
        /// August end datatime object
        /// </summary>
        public DateTime Month8_end { get; set; }
        /// <summary>
        /// August text object
        /// </summary>
        public string Month8_text { get; set; }
        /// <summary>
        /// August text the year before object
        /// </summary>
        public string Month8_text_YearBefore { get; set; }
        #endregion

        #region September
        /// <summary>
        /// September start datatime object
        /// </summary>
        public DateTime Month9_start { get; set; }
        /// <summary>
        /// September end datatime object
        /// </summary>
        public DateTime Month9_end { get; set; }
        /// <summary>
        /// September text object
        /// </summary>
        public string Month9_text { get; set; }
        /// <summary>
        /// September text the year before object
        /// </summary>
        public string Month9_text_YearBefore { get; set; }
        #endregion

        #region October
        /// <summary>
        /// October start datatime object
        /// </summary>
        public DateTime Month10_start { get; set; }
        /// <summary>
        /// October end datatime object
        /// </summary>
        public DateTime Month10_end { get; set; }
        /// <summary>
        /// October text object
        /// </summary>
        public string Month10_text { get; set; }
        /// <summary>
        /// October text the year before object
        /// </summary>
        public string Month10_text_YearBefore { get; set; }
        #endregion

        #region November
        /// <summary>
        /// November start datatime object
        /// </summary>
        public DateTime Month11_start { get; set; }
        /// <summary>
        /// November end datatime object
        /// </summary>
        public DateTime Month11_end { get; set; }
        /// <summary>
        /// November text object
        /// </summary>
        public string Month11_text { get; set; }
        /// <summary>
        /// November text the year before object
        /// </summary>
        public string Month11_text_YearBefore { get; set; }
        #endregion

        #region December
        /// <summary>
        /// December start datatime object
        /// </summary>
        public DateTime Month12_start { get; set; }
        /// <summary>
        /// December end datatime object
        /// </summary>
        public DateTime Month12_end { get; set; }
        /// <summary>
        /// December text object
        /// </summary>
        public string Month12_text { get; set; }
        /// <summary>
        /// December text the year before object
        /// </summary>
        public string Month12_text_YearBefore { get; set; }
        #endregion

        #endregion

        /// <summary>
        /// Start of the fiscal year (GlobalVar.FromYear)
        /// </summary>
        public DateTime start_of_year { get; set; }
        /// <summary>
        /// End of the fiscal year (GlobalVar.ToYear)
        /// </summary>
        public DateTime end_of_year { get; set; }
    }
    #endregion
}
