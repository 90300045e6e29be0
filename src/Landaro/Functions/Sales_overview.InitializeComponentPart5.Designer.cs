namespace Landaro.Functions
{
    partial class Sales_overview
    {
        private void InitializeComponentPart5()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            // 
            // cbCostPriceFrom
            // 
            this.cbCostPriceFrom.Items.Add(0, "Linjer");
            this.cbCostPriceFrom.Items.Add(1, "Varekartotek");
            this.cbCostPriceFrom.AfterCloseUp += new System.EventHandler(this.cbCostPriceFrom_AfterCloseUp);
            // 
            // cbCheckVareTyper
            // 
            this.cbCheckVareTyper.CheckedChanged += new System.EventHandler(this.cbCheckVareTyper_CheckedChanged);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.label1);
            this.ultraGroupBox1.Controls.Add(this.label2);
            this.ultraGroupBox1.Controls.Add(this.label3);
            this.ultraGroupBox1.Controls.Add(this.label4);
            this.ultraGroupBox1.Controls.Add(this.label6);
            this.ultraGroupBox1.Controls.Add(this.label9);
            this.ultraGroupBox1.Controls.Add(this.label10);
            this.ultraGroupBox1.Controls.Add(this.label11);
            this.ultraGroupBox1.Controls.Add(this.label12);
            this.ultraGroupBox1.Controls.Add(this.label13);
            this.ultraGroupBox1.Controls.Add(this.label14);
            this.ultraGroupBox1.Controls.Add(this.label15);
            this.ultraGroupBox1.Controls.Add(this.label16);
            this.ultraGroupBox1.Controls.Add(this.label17);
            this.ultraGroupBox1.Controls.Add(this.label18);
            this.ultraGroupBox1.Controls.Add(this.label19);
            this.ultraGroupBox1.Controls.Add(this.tbKostPrisYdelse);
            this.ultraGroupBox1.Controls.Add(this.tbSalgsPrisYdelse);
            this.ultraGroupBox1.Controls.Add(this.tbDBYdelse);
            this.ultraGroupBox1.Controls.Add(this.tbDGYdelse);
            this.ultraGroupBox1.Controls.Add(this.tbKostPrisVare);
            this.ultraGroupBox1.Controls.Add(this.tbSalgsPrisVare);
            this.ultraGroupBox1.Controls.Add(this.tbDBVare);
            this.ultraGroupBox1.Controls.Add(this.tbDGVare);
            this.ultraGroupBox1.Controls.Add(this.tbKostPrisTotal);
            this.ultraGroupBox1.Controls.Add(this.tbSalgsPrisTotal);
            this.ultraGroupBox1.Controls.Add(this.tbDBTotal);
            this.ultraGroupBox1.Controls.Add(this.tbDGTotal);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox1.Size = new System.Drawing.Size(1243, 130);
            this.label1.Location = new System.Drawing.Point(10, 25);
            this.label1.Size = new System.Drawing.Size(110, 17);
            this.label1.Text = "Kost:";
            this.label6.Location = new System.Drawing.Point(130, 25);
            this.label6.Size = new System.Drawing.Size(55, 17);
            this.label6.Text = "Ydelser";
            this.tbKostPrisYdelse.Location = new System.Drawing.Point(190, 22);
            this.tbKostPrisYdelse.Size = new System.Drawing.Size(110, 20);
            this.label12.Location = new System.Drawing.Point(320, 25);
            this.label12.Size = new System.Drawing.Size(55, 17);
            this.label12.Text = "Varer";
            this.tbKostPrisVare.Location = new System.Drawing.Point(380, 22);
            this.tbKostPrisVare.Size = new System.Drawing.Size(110, 20);
            this.label16.Location = new System.Drawing.Point(510, 25);
            this.label16.Size = new System.Drawing.Size(55, 17);
            this.label16.Text = "Total";
            this.tbKostPrisTotal.Location = new System.Drawing.Point(570, 22);
            this.tbKostPrisTotal.Size = new System.Drawing.Size(110, 20);
            this.label2.Location = new System.Drawing.Point(10, 51);
            this.label2.Size = new System.Drawing.Size(110, 17);
            this.label2.Text = "Salg:";
            this.label9.Location = new System.Drawing.Point(130, 51);
            this.label9.Size = new System.Drawing.Size(55, 17);
            this.label9.Text = "Ydelser";
            this.tbSalgsPrisYdelse.Location = new System.Drawing.Point(190, 48);
            this.tbSalgsPrisYdelse.Size = new System.Drawing.Size(110, 20);
            this.label13.Location = new System.Drawing.Point(320, 51);
            this.label13.Size = new System.Drawing.Size(55, 17);
            this.label13.Text = "Varer";
            this.tbSalgsPrisVare.Location = new System.Drawing.Point(380, 48);
            this.tbSalgsPrisVare.Size = new System.Drawing.Size(110, 20);
            this.label17.Location = new System.Drawing.Point(510, 51);
            this.label17.Size = new System.Drawing.Size(55, 17);
            this.label17.Text = "Total";
            this.tbSalgsPrisTotal.Location = new System.Drawing.Point(570, 48);
            this.tbSalgsPrisTotal.Size = new System.Drawing.Size(110, 20);
            this.label3.Location = new System.Drawing.Point(10, 77);
            this.label3.Size = new System.Drawing.Size(110, 17);
            this.label3.Text = "Dækningsbidrag:";
            this.label10.Location = new System.Drawing.Point(130, 77);
            this.label10.Size = new System.Drawing.Size(55, 17);
            this.label10.Text = "Ydelser";
            this.tbDBYdelse.Location = new System.Drawing.Point(190, 74);
            this.tbDBYdelse.Size = new System.Drawing.Size(110, 20);
            this.label14.Location = new System.Drawing.Point(320, 77);
            this.label14.Size = new System.Drawing.Size(55, 17);
            this.label14.Text = "Varer";
            this.tbDBVare.Location = new System.Drawing.Point(380, 74);
            this.tbDBVare.Size = new System.Drawing.Size(110, 20);
            this.label18.Location = new System.Drawing.Point(510, 77);
            this.label18.Size = new System.Drawing.Size(55, 17);
            this.label18.Text = "Total";
            this.tbDBTotal.Location = new System.Drawing.Point(570, 74);
            this.tbDBTotal.Size = new System.Drawing.Size(110, 20);
            this.label4.Location = new System.Drawing.Point(10, 103);
            this.label4.Size = new System.Drawing.Size(110, 17);
            this.label4.Text = "Dækningsgrad:";
            this.label11.Location = new System.Drawing.Point(130, 103);
            this.label11.Size = new System.Drawing.Size(55, 17);
            this.label11.Text = "Ydelser";
            this.tbDGYdelse.Location = new System.Drawing.Point(190, 100);
            this.tbDGYdelse.Size = new System.Drawing.Size(110, 20);
            this.label15.Location = new System.Drawing.Point(320, 103);
            this.label15.Size = new System.Drawing.Size(55, 17);
            this.label15.Text = "Varer";
            this.tbDGVare.Location = new System.Drawing.Point(380, 100);
            this.tbDGVare.Size = new System.Drawing.Size(110, 20);
            this.label19.Location = new System.Drawing.Point(510, 103);
            this.label19.Size = new System.Drawing.Size(55, 17);
            this.label19.Text = "Total";
            this.tbDGTotal.Location = new System.Drawing.Point(570, 100);
            this.tbDGTotal.Size = new System.Drawing.Size(110, 20);
            // 
            // tc_sales_overview
            // 
            this.tc_sales_overview.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tc_sales_overview.Controls.Add(this.ultraTabPageControl1);
            this.tc_sales_overview.Controls.Add(this.ultraTabPageControl2);
            this.tc_sales_overview.Controls.Add(this.ultraTabPageControl3);
            this.tc_sales_overview.Controls.Add(this.ultraTabPageControl4);
            this.tc_sales_overview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_sales_overview.Name = "tc_sales_overview";
            this.tc_sales_overview.SharedControlsPage = this.ultraTabSharedControlsPage1;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Estimeret";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Realiseret";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Oversigt";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Linjer";
            this.tc_sales_overview.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            // 
            // Sales_overview_Fill_Panel
            // 
            this.Sales_overview_Fill_Panel.ClientArea.Controls.Add(this.tc_sales_overview);
            this.Sales_overview_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Sales_overview_Fill_Panel.Name = "Sales_overview_Fill_Panel";
            // 
            // sb_sales_overview
            // 
            this.sb_sales_overview.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sb_sales_overview.Name = "sb_sales_overview";
            // 
            // Sales_overview
            // 
            this.ClientSize = new System.Drawing.Size(1264, 681);
            this.Controls.Add(this.Sales_overview_Fill_Panel);
            this.Controls.Add(this.sb_sales_overview);
            this.Name = "Sales_overview";
            this.Text = "Dækningsbidrag";
            ((System.ComponentModel.ISupportInitialize)(this.pie_chart_e_sale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pie_chart_e_cost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_e_services)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_e_services_cost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_e_services_DB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_e_services_DG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_e_services_sale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bg_e_hours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_e_hours_cost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_e_hours_DB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_e_hours_DG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_e_hours_sale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_e_material)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_e_material_cost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_e_material_DB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_e_material_DG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_e_material_sale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_e_total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_e_total_cost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_e_total_DB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_e_total_DG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_e_total_sale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pie_chart_r_sale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.column_chart_r_sale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_r_services)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_r_services_cost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_r_services_DB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_r_services_DG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_r_services_sale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bg_r_hours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_r_hours_cost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_r_hours_DB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_r_hours_DG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_r_hours_sale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_f_material)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_r_material_cost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_r_material_DB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_r_material_DG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_r_material_sale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_r_total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_r_total_cost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_r_total_DB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_r_total_DG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_r_total_sale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_r_show_open)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_overview_list)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_group_description)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVarelinjer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbStamdata)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheckVareTyper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCostPriceFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBilagsDato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBilagsNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdresse2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdresse1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebitorNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tc_sales_overview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sb_sales_overview)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.flow_e_pnl_fill.ResumeLayout(false);
            this.flow_e_pnl_top.ResumeLayout(false);
            this.gb_e_services.ResumeLayout(false);
            this.bg_e_hours.ResumeLayout(false);
            this.gb_e_material.ResumeLayout(false);
            this.gb_e_total.ResumeLayout(false);
            this.ultraPanel4.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flow_r_pnl_top.ResumeLayout(false);
            this.gb_r_services.ResumeLayout(false);
            this.bg_r_hours.ResumeLayout(false);
            this.gb_f_material.ResumeLayout(false);
            this.gb_r_total.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.pnl_top.ClientArea.ResumeLayout(false);
            this.pnl_top.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.gbStamdata.ResumeLayout(false);
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.tc_sales_overview.ResumeLayout(false);
            this.Sales_overview_Fill_Panel.ClientArea.ResumeLayout(false);
            this.Sales_overview_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
