/*
 * Builds part of the settings form's finance and sales tabs by setting positions, texts, grid
 * dropdown styling and event handlers on the form's controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro_DAL;
using Landaro.Parameters;

namespace Landaro.Functions
{
    public partial class landaro_settings_form : Form
    {
        #region InitializeComponent
        /// <summary>
        /// Layout is suspended and BeginInit called before any property is set, so the property
        /// changes do not each trigger a relayout.
        /// </summary>
        private void InitializeComponentPart2()
        {
            Infragistics.Win.Appearance appearance203 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();

            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox23)).BeginInit();
            ultraGroupBox23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(wo_date_start_calc_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(wo_duration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(wo_end_time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(wo_start_time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox24)).BeginInit();
            ultraGroupBox24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cb_set_new_line_date_from_head)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_wo_set_new_line_date_from_line_over)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_wo_set_mobile_at_create)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_calc_distribution_DB_DG_From)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gb_arbejdsordre)).BeginInit();
            gb_arbejdsordre.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cb_wo_titel_to_text2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_wo_txt_service_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_wo_service_product)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_wo_assembly_service_lines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_wo_prompt_assembly_lines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_wo_prompt_files)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_wo_prompt_no_1_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_wo_prompt_description)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_)).BeginInit();
            cbx_WO_.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_dimensions_tab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_dimensions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_linetype_tab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_linedate_tab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_price_tab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_price)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_discount_tab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_discount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_description_tab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_description)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_quantity_tab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_quantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_art_id_tab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_art_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_location_tab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_location)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_note_tab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_unit_tab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_note)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_unit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_list_price_tab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_cost_price_tab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_avance_tab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_list_price)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_cost_price)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbx_WO_avance)).BeginInit();
            ultraTabPageControl22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox29)).BeginInit();
            ultraGroupBox29.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox33)).BeginInit();
            ultraGroupBox33.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox34)).BeginInit();
            ultraGroupBox34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox35)).BeginInit();
            ultraGroupBox35.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox32)).BeginInit();
            ultraGroupBox32.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox27)).BeginInit();
            ultraGroupBox27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cb_wo_reeft_send_status_less_than_or_equal_to)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_wo_reeft_item_non_active)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_wo_reeft_detail_logging_enable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_wo_reeft_logging_enable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_wo_reeft_send_edi_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_wo_reeft_pulje_job_user)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_wo_reeft_pulje_job_user_text)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_wo_reeft_edi_line_is_locked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbLandaro2ReeftResponsibleWhenOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbLandaro2ReeftAlwaysResponsible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbLandaro2ReeftUpdateMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbLandaro2ReeftUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox31)).BeginInit();
            ultraGroupBox31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tb_wo_reeft_default_debitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_reeft_to_landaro_create_user)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbReeft2LandaroComment)).BeginInit();
            ultraTabPageControl17.SuspendLayout();
            ultraPanel8.ClientArea.SuspendLayout();
            ultraPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox7)).BeginInit();
            ultraTabPageControl18.SuspendLayout();
            ultraPanel9.ClientArea.SuspendLayout();
            ultraPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox8)).BeginInit();
            ultraGroupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gb_pos_settings)).BeginInit();
            gb_pos_settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cb_wait_to_book_invoice_with_daily_cash_statements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_calc_discount_to_procent)).BeginInit();
            ultraTabPageControl19.SuspendLayout();
            ultraPanel10.ClientArea.SuspendLayout();
            ultraPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox11)).BeginInit();
            ultraGroupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox15)).BeginInit();
            ultraTabPageControl20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox9)).BeginInit();
            ultraGroupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gbMailSMTP)).BeginInit();
            gbMailSMTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox14)).BeginInit();
            ultraGroupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tbPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbSmtpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbServerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbDisableChunking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_Auth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_SSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox13)).BeginInit();
            ultraGroupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tb_outlook_parth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_sender_mail_password)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_mail_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_sender_mail_adress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gb_mailservice_crm)).BeginInit();
            gb_mailservice_crm.SuspendLayout();
            ultraTabPageControl9.SuspendLayout();
            ultraPanel2.ClientArea.SuspendLayout();
            ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gb_generelt_settings)).BeginInit();
            gb_generelt_settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox48)).BeginInit();
            ultraGroupBox48.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cb_use_user_info)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox45)).BeginInit();
            ultraGroupBox45.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cb_mailservice_on_startup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox39)).BeginInit();
            ultraGroupBox39.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tb_use_decimals_purch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox12)).BeginInit();
            ultraGroupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tb_use_decimals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox25)).BeginInit();
            ultraGroupBox25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cb_landaro_auto_update)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gb_f5_search)).BeginInit();
            gb_f5_search.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cb_searchtext_method)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_single_search_field)).BeginInit();
            ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tabFinance)).BeginInit();
            tabFinance.SuspendLayout();
            ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tabSales)).BeginInit();
            tabSales.SuspendLayout();
            ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tabBay)).BeginInit();
            tabBay.SuspendLayout();
            ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tabLager)).BeginInit();
            tabLager.SuspendLayout();
            ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tabWorkorder)).BeginInit();
            tabWorkorder.SuspendLayout();
            ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tabProject)).BeginInit();
            tabProject.SuspendLayout();
            ultraTabPageControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tabDallelix)).BeginInit();
            tabDallelix.SuspendLayout();
            ultraTabPageControl12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tabCRM)).BeginInit();
            tabCRM.SuspendLayout();
            ultraTabPageControl24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tabMPS)).BeginInit();
            tabMPS.SuspendLayout();
            ultraTabPageControl25.SuspendLayout();
            ultraPanel11.ClientArea.SuspendLayout();
            ultraPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox51)).BeginInit();
            ultraGroupBox51.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox52)).BeginInit();
            ultraGroupBox52.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cb_own_serie_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_own_batch_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_create_serie_batch_by_create)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_create_own_serie_batch)).BeginInit();
            ultraTabPageControl2.SuspendLayout();
            ultraPanel1.ClientArea.SuspendLayout();
            ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tabGenerelt)).BeginInit();
            tabGenerelt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraToolbarsManager1)).BeginInit();
            landaro_settings_form_Fill_Panel.ClientArea.SuspendLayout();
            landaro_settings_form_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(mcTab)).BeginInit();
            mcTab.SuspendLayout();
            panelLeft.ClientArea.SuspendLayout();
            panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraExplorerBarLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // label179
            // 
            this.label179.AutoSize = true;
            this.label179.Location = new System.Drawing.Point(19, 37);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(115, 13);
            this.label179.TabIndex = 703;
            this.label179.Text = "Standard momsfri kode";
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.ultraPanel3);
            this.ultraTabPageControl10.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(1138, 756);
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.AutoScroll = true;
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel3.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(1138, 756);
            this.ultraPanel3.TabIndex = 563;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraGroupBox50);
            this.ultraGroupBox1.Controls.Add(this.ultraGroupBox17);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1138, 756);
            this.ultraGroupBox1.TabIndex = 562;
            this.ultraGroupBox1.Text = "Finans/Generelt";
            // 
            // ultraGroupBox50
            // 
            this.ultraGroupBox50.Controls.Add(this.cb_finance_default_tax_code);
            this.ultraGroupBox50.Controls.Add(this.label179);
            this.ultraGroupBox50.Location = new System.Drawing.Point(328, 22);
            this.ultraGroupBox50.Name = "ultraGroupBox50";
            this.ultraGroupBox50.Size = new System.Drawing.Size(316, 110);
            this.ultraGroupBox50.TabIndex = 703;
            this.ultraGroupBox50.Text = "Moms";
            // 
            // cb_finance_default_tax_code
            // 
            appearance203.BackColor = System.Drawing.SystemColors.Window;
            appearance203.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_finance_default_tax_code.DisplayLayout.Appearance = appearance203;
            this.cb_finance_default_tax_code.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_finance_default_tax_code.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance43.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance43.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance43.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_finance_default_tax_code.DisplayLayout.GroupByBox.Appearance = appearance43;
            appearance44.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_finance_default_tax_code.DisplayLayout.GroupByBox.BandLabelAppearance = appearance44;
            this.cb_finance_default_tax_code.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance45.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance45.BackColor2 = System.Drawing.SystemColors.Control;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance45.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_finance_default_tax_code.DisplayLayout.GroupByBox.PromptAppearance = appearance45;
            this.cb_finance_default_tax_code.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_finance_default_tax_code.DisplayLayout.MaxRowScrollRegions = 1;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            appearance46.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_finance_default_tax_code.DisplayLayout.Override.ActiveCellAppearance = appearance46;
            appearance47.BackColor = System.Drawing.SystemColors.Highlight;
            appearance47.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_finance_default_tax_code.DisplayLayout.Override.ActiveRowAppearance = appearance47;
            this.cb_finance_default_tax_code.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_finance_default_tax_code.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            this.cb_finance_default_tax_code.DisplayLayout.Override.CardAreaAppearance = appearance48;
            appearance49.BorderColor = System.Drawing.Color.Silver;
            appearance49.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_finance_default_tax_code.DisplayLayout.Override.CellAppearance = appearance49;
            this.cb_finance_default_tax_code.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cb_finance_default_tax_code.DisplayLayout.Override.CellPadding = 0;
            appearance50.BackColor = System.Drawing.SystemColors.Control;
            appearance50.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance50.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance50.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_finance_default_tax_code.DisplayLayout.Override.GroupByRowAppearance = appearance50;
            appearance51.TextHAlignAsString = "Left";
            this.cb_finance_default_tax_code.DisplayLayout.Override.HeaderAppearance = appearance51;
            this.cb_finance_default_tax_code.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cb_finance_default_tax_code.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.BorderColor = System.Drawing.Color.Silver;
            this.cb_finance_default_tax_code.DisplayLayout.Override.RowAppearance = appearance52;
            this.cb_finance_default_tax_code.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance53.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_finance_default_tax_code.DisplayLayout.Override.TemplateAddRowAppearance = appearance53;
            this.cb_finance_default_tax_code.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_finance_default_tax_code.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_finance_default_tax_code.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_finance_default_tax_code.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_finance_default_tax_code.Location = new System.Drawing.Point(140, 33);
            this.cb_finance_default_tax_code.Name = "cb_finance_default_tax_code";
            this.cb_finance_default_tax_code.Size = new System.Drawing.Size(151, 22);
            this.cb_finance_default_tax_code.TabIndex = 705;
            this.cb_finance_default_tax_code.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_finance_default_tax_code_InitializeLayout);
            // 
            // ultraGroupBox17
            // 
            this.ultraGroupBox17.Controls.Add(this.label93);
            this.ultraGroupBox17.Controls.Add(this.label19);
            this.ultraGroupBox17.Controls.Add(this.label92);
            this.ultraGroupBox17.Controls.Add(this.tb_max_amount_to_round);
            this.ultraGroupBox17.Location = new System.Drawing.Point(6, 22);
            this.ultraGroupBox17.Name = "ultraGroupBox17";
            this.ultraGroupBox17.Size = new System.Drawing.Size(316, 110);
            this.ultraGroupBox17.TabIndex = 700;
            this.ultraGroupBox17.Text = "Opsætning";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(16, 70);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(267, 13);
            this.label93.TabIndex = 1033;
            this.label93.Text = "For andre valuta, tjek opsætning under valuta kartotek.";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(16, 57);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(268, 13);
            this.label19.TabIndex = 1032;
            this.label19.Text = "Bemærk: Beløbet tastes i +, men gælder for både + og -";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(16, 37);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(178, 13);
            this.label92.TabIndex = 1031;
            this.label92.Text = "Beløb max. afrunding regional valuta";
            // 
            // tb_max_amount_to_round
            // 
            appearance54.BackColor = System.Drawing.Color.White;
            this.tb_max_amount_to_round.Appearance = appearance54;
            this.tb_max_amount_to_round.BackColor = System.Drawing.Color.White;
            this.tb_max_amount_to_round.Location = new System.Drawing.Point(206, 33);
            this.tb_max_amount_to_round.MaskInput = "{double:9.2}";
            this.tb_max_amount_to_round.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_max_amount_to_round.Name = "tb_max_amount_to_round";
            this.tb_max_amount_to_round.Nullable = true;
            this.tb_max_amount_to_round.NullText = "0";
            this.tb_max_amount_to_round.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_max_amount_to_round.PromptChar = ' ';
            this.tb_max_amount_to_round.Size = new System.Drawing.Size(77, 21);
            this.tb_max_amount_to_round.TabIndex = 1030;
            this.tb_max_amount_to_round.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tb_max_amount_to_round.UseAppStyling = false;
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl11.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size(1138, 756);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ultraGroupBox18);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(1138, 756);
            this.ultraGroupBox2.TabIndex = 563;
            this.ultraGroupBox2.Text = "Finans/Bank opsætning";
            // 
            // ultraGroupBox18
            // 
            this.ultraGroupBox18.Location = new System.Drawing.Point(6, 22);
            this.ultraGroupBox18.Name = "ultraGroupBox18";
            this.ultraGroupBox18.Size = new System.Drawing.Size(818, 134);
            this.ultraGroupBox18.TabIndex = 700;
            this.ultraGroupBox18.Text = "Opsætning";
            // 
            // ultraTabPageControl13
            // 
            this.ultraTabPageControl13.Controls.Add(this.ultraPanel4);
            this.ultraTabPageControl13.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl13.Name = "ultraTabPageControl13";
            this.ultraTabPageControl13.Size = new System.Drawing.Size(1138, 756);
            // 
            // ultraPanel4
            // 
            this.ultraPanel4.AutoScroll = true;
            // 
            // ultraPanel4.ClientArea
            // 
            this.ultraPanel4.ClientArea.Controls.Add(this.ultraGroupBox3);
            this.ultraPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel4.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(1138, 756);
            this.ultraPanel4.TabIndex = 563;
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.ultraGroupBox46);
            this.ultraGroupBox3.Controls.Add(this.ultraGroupBox40);
            this.ultraGroupBox3.Controls.Add(this.ultraGroupBox22);
            this.ultraGroupBox3.Controls.Add(this.ultraGroupBox20);
            this.ultraGroupBox3.Controls.Add(this.ultraGroupBox16);
            this.ultraGroupBox3.Controls.Add(this.ultraGroupBox10);
            this.ultraGroupBox3.Controls.Add(this.gb_lines);
            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(1138, 756);
            this.ultraGroupBox3.TabIndex = 562;
            this.ultraGroupBox3.Text = "Salg/Generelt";
            // 
            // ultraGroupBox46
            // 
            this.ultraGroupBox46.Controls.Add(this.cb_sales_upd_sales_prices_before_book);
            this.ultraGroupBox46.Controls.Add(this.label166);
            this.ultraGroupBox46.Controls.Add(this.cb_sales_upd_list_prices_before_book);
            this.ultraGroupBox46.Controls.Add(this.label165);
            this.ultraGroupBox46.Controls.Add(this.cb_sales_upd_cost_prices_before_book);
            this.ultraGroupBox46.Controls.Add(this.label164);
            this.ultraGroupBox46.Controls.Add(this.cb_sales_auto_upd_line_prices_before_book);
            this.ultraGroupBox46.Controls.Add(this.label155);
            this.ultraGroupBox46.Controls.Add(this.cb_sales_opt_upd_line_prices_before_book);
            this.ultraGroupBox46.Controls.Add(this.label154);
            this.ultraGroupBox46.Location = new System.Drawing.Point(613, 22);
            this.ultraGroupBox46.Name = "ultraGroupBox46";
            this.ultraGroupBox46.Size = new System.Drawing.Size(263, 148);
            this.ultraGroupBox46.TabIndex = 708;
            this.ultraGroupBox46.Text = "Opdater linje priser";
            // 
            // cb_sales_upd_sales_prices_before_book
            // 
            this.cb_sales_upd_sales_prices_before_book.Enabled = false;
            this.cb_sales_upd_sales_prices_before_book.Location = new System.Drawing.Point(240, 128);
            this.cb_sales_upd_sales_prices_before_book.Name = "cb_sales_upd_sales_prices_before_book";
            this.cb_sales_upd_sales_prices_before_book.Size = new System.Drawing.Size(17, 20);
            this.cb_sales_upd_sales_prices_before_book.TabIndex = 709;
            // 
            // label166
            // 
            this.label166.AutoSize = true;
            this.label166.Location = new System.Drawing.Point(6, 131);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(103, 13);
            this.label166.TabIndex = 708;
            this.label166.Text = "Opdatere salgspriser";
            // 
            // cb_sales_upd_list_prices_before_book
            // 
            this.cb_sales_upd_list_prices_before_book.Enabled = false;
            this.cb_sales_upd_list_prices_before_book.Location = new System.Drawing.Point(240, 102);
            this.cb_sales_upd_list_prices_before_book.Name = "cb_sales_upd_list_prices_before_book";
            this.cb_sales_upd_list_prices_before_book.Size = new System.Drawing.Size(17, 20);
            this.cb_sales_upd_list_prices_before_book.TabIndex = 707;
            // 
            // label165
            // 
            this.label165.AutoSize = true;
            this.label165.Location = new System.Drawing.Point(6, 105);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(97, 13);
            this.label165.TabIndex = 706;
            this.label165.Text = "Opdatere listepriser";
            // 
            // cb_sales_upd_cost_prices_before_book
            // 
            this.cb_sales_upd_cost_prices_before_book.Enabled = false;
            this.cb_sales_upd_cost_prices_before_book.Location = new System.Drawing.Point(240, 77);
            this.cb_sales_upd_cost_prices_before_book.Name = "cb_sales_upd_cost_prices_before_book";
            this.cb_sales_upd_cost_prices_before_book.Size = new System.Drawing.Size(17, 20);
            this.cb_sales_upd_cost_prices_before_book.TabIndex = 705;
            // 
            // label164
            // 
            this.label164.AutoSize = true;
            this.label164.Location = new System.Drawing.Point(6, 80);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(99, 13);
            this.label164.TabIndex = 704;
            this.label164.Text = "Opdatere kostpriser";
            // 
            // cb_sales_auto_upd_line_prices_before_book
            // 
            this.cb_sales_auto_upd_line_prices_before_book.Enabled = false;
            this.cb_sales_auto_upd_line_prices_before_book.Location = new System.Drawing.Point(240, 51);
            this.cb_sales_auto_upd_line_prices_before_book.Name = "cb_sales_auto_upd_line_prices_before_book";
            this.cb_sales_auto_upd_line_prices_before_book.Size = new System.Drawing.Size(17, 20);
            this.cb_sales_auto_upd_line_prices_before_book.TabIndex = 703;
            // 
            // label155
            // 
            this.label155.AutoSize = true;
            this.label155.Location = new System.Drawing.Point(6, 54);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(218, 13);
            this.label155.TabIndex = 702;
            this.label155.Text = "Automatisk opdatere linje priser før bogføring.";
            // 
            // cb_sales_opt_upd_line_prices_before_book
            // 
            this.cb_sales_opt_upd_line_prices_before_book.Location = new System.Drawing.Point(240, 27);
            this.cb_sales_opt_upd_line_prices_before_book.Name = "cb_sales_opt_upd_line_prices_before_book";
            this.cb_sales_opt_upd_line_prices_before_book.Size = new System.Drawing.Size(17, 20);
            this.cb_sales_opt_upd_line_prices_before_book.TabIndex = 701;
            this.cb_sales_opt_upd_line_prices_before_book.CheckedChanged += new System.EventHandler(this.cb_sales_opt_upd_line_prices_before_book_CheckedChanged);
            // 
            // label154
            // 
            this.label154.AutoSize = true;
            this.label154.Location = new System.Drawing.Point(6, 30);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(236, 13);
            this.label154.TabIndex = 700;
            this.label154.Text = "Mulighed for at opdatere linje priser før bogføring.";
            // 
            // ultraGroupBox40
            // 
            this.ultraGroupBox40.Controls.Add(this.label160);
            this.ultraGroupBox40.Controls.Add(this.cb_sales_line_splitte_closed_at_startup);
            this.ultraGroupBox40.Controls.Add(this.label153);
            this.ultraGroupBox40.Controls.Add(this.cb_sales_ctrl_n_pop_up_automatic_other_line);
            this.ultraGroupBox40.Controls.Add(this.label152);
            this.ultraGroupBox40.Controls.Add(this.cb_sales_ctrl_n_pop_up_automatic_text_line);
            this.ultraGroupBox40.Location = new System.Drawing.Point(6, 467);
            this.ultraGroupBox40.Name = "ultraGroupBox40";
            this.ultraGroupBox40.Size = new System.Drawing.Size(263, 107);
            this.ultraGroupBox40.TabIndex = 707;
            this.ultraGroupBox40.Text = "Notat (Ctrl+N) automatisk popup";
            // 
            // label160
            // 
            this.label160.AutoSize = true;
            this.label160.Location = new System.Drawing.Point(12, 77);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(162, 13);
            this.label160.TabIndex = 1064;
            this.label160.Text = "Linje bundtotal skjult ved opstart.";
            // 
            // cb_sales_line_splitte_closed_at_startup
            // 
            this.cb_sales_line_splitte_closed_at_startup.AutoSize = true;
            this.cb_sales_line_splitte_closed_at_startup.Location = new System.Drawing.Point(231, 77);
            this.cb_sales_line_splitte_closed_at_startup.Name = "cb_sales_line_splitte_closed_at_startup";
            this.cb_sales_line_splitte_closed_at_startup.Size = new System.Drawing.Size(14, 13);
            this.cb_sales_line_splitte_closed_at_startup.TabIndex = 1063;
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Location = new System.Drawing.Point(12, 47);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(199, 13);
            this.label153.TabIndex = 1062;
            this.label153.Text = "Vare og Finans -linjer (Automatisk popup)";
            // 
            // cb_sales_ctrl_n_pop_up_automatic_other_line
            // 
            this.cb_sales_ctrl_n_pop_up_automatic_other_line.AutoSize = true;
            this.cb_sales_ctrl_n_pop_up_automatic_other_line.Location = new System.Drawing.Point(231, 49);
            this.cb_sales_ctrl_n_pop_up_automatic_other_line.Name = "cb_sales_ctrl_n_pop_up_automatic_other_line";
            this.cb_sales_ctrl_n_pop_up_automatic_other_line.Size = new System.Drawing.Size(14, 13);
            this.cb_sales_ctrl_n_pop_up_automatic_other_line.TabIndex = 1061;
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Location = new System.Drawing.Point(12, 30);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(161, 13);
            this.label152.TabIndex = 1060;
            this.label152.Text = "Tekst -linjer - (Automatisk popup)";
            // 
            // cb_sales_ctrl_n_pop_up_automatic_text_line
            // 
            this.cb_sales_ctrl_n_pop_up_automatic_text_line.AutoSize = true;
            this.cb_sales_ctrl_n_pop_up_automatic_text_line.Location = new System.Drawing.Point(231, 30);
            this.cb_sales_ctrl_n_pop_up_automatic_text_line.Name = "cb_sales_ctrl_n_pop_up_automatic_text_line";
            this.cb_sales_ctrl_n_pop_up_automatic_text_line.Size = new System.Drawing.Size(14, 13);
            this.cb_sales_ctrl_n_pop_up_automatic_text_line.TabIndex = 1059;
            // 
            // ultraGroupBox22
            // 
            this.ultraGroupBox22.Controls.Add(this.label146);
            this.ultraGroupBox22.Controls.Add(this.cb_sales_check_for_dimension_by_end);
            this.ultraGroupBox22.Location = new System.Drawing.Point(6, 399);
            this.ultraGroupBox22.Name = "ultraGroupBox22";
            this.ultraGroupBox22.Size = new System.Drawing.Size(263, 62);
            this.ultraGroupBox22.TabIndex = 706;
            this.ultraGroupBox22.Text = "Check";
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.Location = new System.Drawing.Point(12, 30);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(188, 13);
            this.label146.TabIndex = 1060;
            this.label146.Text = "Bogfør ikke uden dimension er angivet";
            // 
            // cb_sales_check_for_dimension_by_end
            // 
            this.cb_sales_check_for_dimension_by_end.AutoSize = true;
            this.cb_sales_check_for_dimension_by_end.Location = new System.Drawing.Point(231, 30);
            this.cb_sales_check_for_dimension_by_end.Name = "cb_sales_check_for_dimension_by_end";
            this.cb_sales_check_for_dimension_by_end.Size = new System.Drawing.Size(14, 13);
            this.cb_sales_check_for_dimension_by_end.TabIndex = 1059;
            // 
            // ultraGroupBox20
            // 
            this.ultraGroupBox20.Controls.Add(this.cb_sales_invoice_to_outlook);
            this.ultraGroupBox20.Controls.Add(this.label168);
            this.ultraGroupBox20.Controls.Add(this.cb_prompt_invoice_after_done);
            this.ultraGroupBox20.Controls.Add(this.label158);
            this.ultraGroupBox20.Controls.Add(this.cb_sales_color_field_itemtype_partlist);
            this.ultraGroupBox20.Controls.Add(this.lColorPartList);
            this.ultraGroupBox20.Controls.Add(this.cb_sales_book_line_discount_separately);
            this.ultraGroupBox20.Controls.Add(this.label18);
            this.ultraGroupBox20.Location = new System.Drawing.Point(6, 256);
            this.ultraGroupBox20.Name = "ultraGroupBox20";
            this.ultraGroupBox20.Size = new System.Drawing.Size(263, 137);
            this.ultraGroupBox20.TabIndex = 698;
            this.ultraGroupBox20.Text = "Salgsfaktura";
            // 
            // cb_sales_invoice_to_outlook
            // 
            this.cb_sales_invoice_to_outlook.Location = new System.Drawing.Point(153, 111);
            this.cb_sales_invoice_to_outlook.Name = "cb_sales_invoice_to_outlook";
            this.cb_sales_invoice_to_outlook.Size = new System.Drawing.Size(17, 20);
            this.cb_sales_invoice_to_outlook.TabIndex = 701;
            // 
            // label168
            // 
            this.label168.AutoSize = true;
            this.label168.Location = new System.Drawing.Point(6, 114);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(132, 13);
            this.label168.TabIndex = 700;
            this.label168.Text = "Faktura til outlook prompt?";
            // 
            // cb_prompt_invoice_after_done
            // 
            this.cb_prompt_invoice_after_done.Location = new System.Drawing.Point(153, 84);
            this.cb_prompt_invoice_after_done.Name = "cb_prompt_invoice_after_done";
            this.cb_prompt_invoice_after_done.Size = new System.Drawing.Size(17, 20);
            this.cb_prompt_invoice_after_done.TabIndex = 699;
            // 
            // label158
            // 
            this.label158.AutoSize = true;
            this.label158.Location = new System.Drawing.Point(6, 87);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(128, 13);
            this.label158.TabIndex = 698;
            this.label158.Text = "Vis faktura udført prompt?";
            // 
            // cb_sales_color_field_itemtype_partlist
            // 
            this.cb_sales_color_field_itemtype_partlist.Location = new System.Drawing.Point(153, 56);
            this.cb_sales_color_field_itemtype_partlist.Name = "cb_sales_color_field_itemtype_partlist";
            this.cb_sales_color_field_itemtype_partlist.Size = new System.Drawing.Size(17, 20);
            this.cb_sales_color_field_itemtype_partlist.TabIndex = 697;
            // 
            // lColorPartList
            // 
            this.lColorPartList.AutoSize = true;
            this.lColorPartList.Location = new System.Drawing.Point(6, 60);
            this.lColorPartList.Name = "lColorPartList";
            this.lColorPartList.Size = new System.Drawing.Size(141, 13);
            this.lColorPartList.TabIndex = 696;
            this.lColorPartList.Text = "Farve på varetype [Stykliste]";
            // 
            // cb_sales_book_line_discount_separately
            // 
            this.cb_sales_book_line_discount_separately.Location = new System.Drawing.Point(153, 30);
            this.cb_sales_book_line_discount_separately.Name = "cb_sales_book_line_discount_separately";
            this.cb_sales_book_line_discount_separately.Size = new System.Drawing.Size(17, 20);
            this.cb_sales_book_line_discount_separately.TabIndex = 695;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 33);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(124, 13);
            this.label18.TabIndex = 694;
            this.label18.Text = "Bogfør linjerabat seperat:";
            // 
            // ultraGroupBox16
            // 
            this.ultraGroupBox16.Controls.Add(this.cb_detail_diff_item_no);
            this.ultraGroupBox16.Controls.Add(this.label6);
            this.ultraGroupBox16.Controls.Add(this.label9);
            this.ultraGroupBox16.Controls.Add(this.cb_detail_print_item_no);
            this.ultraGroupBox16.Controls.Add(this.label7);
            this.ultraGroupBox16.Controls.Add(this.label8);
            this.ultraGroupBox16.Location = new System.Drawing.Point(6, 22);
            this.ultraGroupBox16.Name = "ultraGroupBox16";
            this.ultraGroupBox16.Size = new System.Drawing.Size(263, 130);
            this.ultraGroupBox16.TabIndex = 697;
            this.ultraGroupBox16.Text = "Enkelt linje faktura (Konto til bogføring)";
            // 
            // cb_detail_diff_item_no
            // 
            appearance55.BackColor = System.Drawing.Color.White;
            this.cb_detail_diff_item_no.Appearance = appearance55;
            this.cb_detail_diff_item_no.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cb_detail_diff_item_no.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance56.BackColor = System.Drawing.SystemColors.Window;
            appearance56.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_detail_diff_item_no.DisplayLayout.Appearance = appearance56;
            this.cb_detail_diff_item_no.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_detail_diff_item_no.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance57.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance57.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance57.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance57.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_detail_diff_item_no.DisplayLayout.GroupByBox.Appearance = appearance57;
            appearance58.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_detail_diff_item_no.DisplayLayout.GroupByBox.BandLabelAppearance = appearance58;
            this.cb_detail_diff_item_no.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance59.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance59.BackColor2 = System.Drawing.SystemColors.Control;
            appearance59.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance59.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_detail_diff_item_no.DisplayLayout.GroupByBox.PromptAppearance = appearance59;
            this.cb_detail_diff_item_no.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_detail_diff_item_no.DisplayLayout.MaxRowScrollRegions = 1;
            appearance60.BackColor = System.Drawing.SystemColors.Window;
            appearance60.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_detail_diff_item_no.DisplayLayout.Override.ActiveCellAppearance = appearance60;
            appearance61.BackColor = System.Drawing.SystemColors.Highlight;
            appearance61.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_detail_diff_item_no.DisplayLayout.Override.ActiveRowAppearance = appearance61;
            this.cb_detail_diff_item_no.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_detail_diff_item_no.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance62.BackColor = System.Drawing.SystemColors.Window;
            this.cb_detail_diff_item_no.DisplayLayout.Override.CardAreaAppearance = appearance62;
            appearance63.BorderColor = System.Drawing.Color.Silver;
            appearance63.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_detail_diff_item_no.DisplayLayout.Override.CellAppearance = appearance63;
            this.cb_detail_diff_item_no.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cb_detail_diff_item_no.DisplayLayout.Override.CellPadding = 0;
            appearance64.BackColor = System.Drawing.SystemColors.Control;
            appearance64.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance64.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance64.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance64.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_detail_diff_item_no.DisplayLayout.Override.GroupByRowAppearance = appearance64;
            appearance65.TextHAlignAsString = "Left";
            this.cb_detail_diff_item_no.DisplayLayout.Override.HeaderAppearance = appearance65;
            this.cb_detail_diff_item_no.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cb_detail_diff_item_no.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance66.BackColor = System.Drawing.SystemColors.Window;
            appearance66.BorderColor = System.Drawing.Color.Silver;
            this.cb_detail_diff_item_no.DisplayLayout.Override.RowAppearance = appearance66;
            this.cb_detail_diff_item_no.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance67.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_detail_diff_item_no.DisplayLayout.Override.TemplateAddRowAppearance = appearance67;
            this.cb_detail_diff_item_no.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_detail_diff_item_no.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_detail_diff_item_no.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
        }
        #endregion
    }
}
