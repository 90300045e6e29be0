using System;
using System.Windows.Forms;
using System.Drawing;
using Landaro.Utilities;
using Landaro.DAL;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.Misc;
using GlobalCacheAll;
using GlobalFormLib;
using LicensLib;
using MenuToolLib;
using ToolLib;

namespace Landaro.Functions
{
    partial class Sales_overview
    {
        private void InitializeComponentPart2()
        {
            Infragistics.UltraChart.Resources.Appearance.GradientEffect gradientEffect1 = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();
            Infragistics.UltraChart.Resources.Appearance.View3DAppearance view3DAppearance1 = new Infragistics.UltraChart.Resources.Appearance.View3DAppearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            // 
            // pie_chart_e_cost
            // 
            this.pie_chart_e_cost.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.pie_chart_e_cost.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.pie_chart_e_cost.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.pie_chart_e_cost.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.pie_chart_e_cost.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.pie_chart_e_cost.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.pie_chart_e_cost.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.pie_chart_e_cost.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.pie_chart_e_cost.Axis.Z.Labels.SeriesLabels.Visible = true;
            this.pie_chart_e_cost.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.pie_chart_e_cost.Axis.Z.Labels.Visible = false;
            this.pie_chart_e_cost.Axis.Z.LineThickness = 1;
            this.pie_chart_e_cost.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.pie_chart_e_cost.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.pie_chart_e_cost.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.pie_chart_e_cost.Axis.Z.MajorGridLines.Visible = true;
            this.pie_chart_e_cost.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.pie_chart_e_cost.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.pie_chart_e_cost.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.pie_chart_e_cost.Axis.Z.MinorGridLines.Visible = false;
            this.pie_chart_e_cost.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.pie_chart_e_cost.Axis.Z.Visible = false;
            this.pie_chart_e_cost.Axis.Z2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.pie_chart_e_cost.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
            this.pie_chart_e_cost.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.pie_chart_e_cost.Axis.Z2.Labels.ItemFormatString = "";
            this.pie_chart_e_cost.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.pie_chart_e_cost.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.pie_chart_e_cost.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.pie_chart_e_cost.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.pie_chart_e_cost.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.pie_chart_e_cost.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.pie_chart_e_cost.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.pie_chart_e_cost.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.pie_chart_e_cost.Axis.Z2.Labels.SeriesLabels.Visible = true;
            this.pie_chart_e_cost.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.pie_chart_e_cost.Axis.Z2.Labels.Visible = false;
            this.pie_chart_e_cost.Axis.Z2.LineThickness = 1;
            this.pie_chart_e_cost.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.pie_chart_e_cost.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.pie_chart_e_cost.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.pie_chart_e_cost.Axis.Z2.MajorGridLines.Visible = true;
            this.pie_chart_e_cost.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.pie_chart_e_cost.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.pie_chart_e_cost.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.pie_chart_e_cost.Axis.Z2.MinorGridLines.Visible = false;
            this.pie_chart_e_cost.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.pie_chart_e_cost.Axis.Z2.Visible = false;
            this.pie_chart_e_cost.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pie_chart_e_cost.ColorModel.AlphaLevel = ((byte)(255));
            this.pie_chart_e_cost.ColorModel.ColorBegin = System.Drawing.Color.Pink;
            this.pie_chart_e_cost.ColorModel.ColorEnd = System.Drawing.Color.DarkRed;
            this.pie_chart_e_cost.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.LinearRange;
            this.pie_chart_e_cost.Effects.Effects.Add(gradientEffect1);
            this.pie_chart_e_cost.Legend.BackgroundColor = System.Drawing.Color.Transparent;
            this.pie_chart_e_cost.Legend.BorderThickness = 0;
            this.pie_chart_e_cost.Legend.DataAssociation = Infragistics.UltraChart.Shared.Styles.ChartTypeData.Y;
            this.pie_chart_e_cost.Legend.Visible = true;
            this.pie_chart_e_cost.Location = new System.Drawing.Point(622, 13);
            this.pie_chart_e_cost.Name = "pie_chart_e_cost";
            this.pie_chart_e_cost.Size = new System.Drawing.Size(603, 325);
            this.pie_chart_e_cost.TabIndex = 565;
            this.pie_chart_e_cost.TitleTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.pie_chart_e_cost.TitleTop.Text = "Kostpris fordeling i %";
            this.pie_chart_e_cost.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
            this.pie_chart_e_cost.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
            view3DAppearance1.Perspective = 0F;
            view3DAppearance1.Scale = 100F;
            view3DAppearance1.XRotation = 45F;
            view3DAppearance1.YRotation = 0F;
            this.pie_chart_e_cost.Transform3D = view3DAppearance1;
            // 
            // flow_e_pnl_top
            // 
            this.flow_e_pnl_top.Controls.Add(this.gb_e_services);
            this.flow_e_pnl_top.Controls.Add(this.bg_e_hours);
            this.flow_e_pnl_top.Controls.Add(this.gb_e_material);
            this.flow_e_pnl_top.Controls.Add(this.gb_e_total);
            this.flow_e_pnl_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.flow_e_pnl_top.Location = new System.Drawing.Point(0, 30);
            this.flow_e_pnl_top.Name = "flow_e_pnl_top";
            this.flow_e_pnl_top.Size = new System.Drawing.Size(1243, 358);
            this.flow_e_pnl_top.TabIndex = 567;
            // 
            // gb_e_services
            // 
            this.gb_e_services.Controls.Add(this.tbx_e_services_cost);
            this.gb_e_services.Controls.Add(this.tbx_e_services_DB);
            this.gb_e_services.Controls.Add(this.tbx_e_services_DG);
            this.gb_e_services.Controls.Add(this.tbx_e_services_sale);
            this.gb_e_services.Controls.Add(this.label30);
            this.gb_e_services.Controls.Add(this.label32);
            this.gb_e_services.Controls.Add(this.label38);
            this.gb_e_services.Controls.Add(this.label34);
            this.gb_e_services.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_e_services.Location = new System.Drawing.Point(10, 3);
            this.gb_e_services.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.gb_e_services.Name = "gb_e_services";
            this.gb_e_services.Size = new System.Drawing.Size(300, 345);
            this.gb_e_services.TabIndex = 561;
            this.gb_e_services.Text = "Ydelser";
            this.gb_e_services.UseAppStyling = false;
            // 
            // tbx_e_services_cost
            // 
            this.tbx_e_services_cost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.DarkRed;
            appearance1.ForeColorDisabled = System.Drawing.Color.DarkRed;
            this.tbx_e_services_cost.Appearance = appearance1;
            this.tbx_e_services_cost.BackColor = System.Drawing.Color.White;
            this.tbx_e_services_cost.Enabled = false;
            this.tbx_e_services_cost.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_e_services_cost.Location = new System.Drawing.Point(20, 133);
            this.tbx_e_services_cost.MaskInput = "{double:-9.2} DKK";
            this.tbx_e_services_cost.Name = "tbx_e_services_cost";
            this.tbx_e_services_cost.Nullable = true;
            this.tbx_e_services_cost.NullText = "0";
            this.tbx_e_services_cost.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbx_e_services_cost.PromptChar = ' ';
            this.tbx_e_services_cost.Size = new System.Drawing.Size(260, 31);
            this.tbx_e_services_cost.TabIndex = 1043;
            this.tbx_e_services_cost.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_e_services_cost.UseAppStyling = false;
            // 
            // tbx_e_services_DB
            // 
            this.tbx_e_services_DB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.Black;
            appearance2.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_e_services_DB.Appearance = appearance2;
            this.tbx_e_services_DB.BackColor = System.Drawing.Color.White;
            this.tbx_e_services_DB.Enabled = false;
            this.tbx_e_services_DB.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_e_services_DB.Location = new System.Drawing.Point(20, 209);
            this.tbx_e_services_DB.MaskInput = "{double:-9.2} DKK";
            this.tbx_e_services_DB.Name = "tbx_e_services_DB";
            this.tbx_e_services_DB.Nullable = true;
            this.tbx_e_services_DB.NullText = "0";
            this.tbx_e_services_DB.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbx_e_services_DB.PromptChar = ' ';
            this.tbx_e_services_DB.Size = new System.Drawing.Size(260, 31);
            this.tbx_e_services_DB.TabIndex = 1042;
            this.tbx_e_services_DB.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_e_services_DB.UseAppStyling = false;
            // 
            // tbx_e_services_DG
            // 
            this.tbx_e_services_DG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.Black;
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_e_services_DG.Appearance = appearance3;
            this.tbx_e_services_DG.BackColor = System.Drawing.Color.White;
            this.tbx_e_services_DG.Enabled = false;
            this.tbx_e_services_DG.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_e_services_DG.Location = new System.Drawing.Point(20, 285);
            this.tbx_e_services_DG.MaskInput = "{double:-9.2} %";
            this.tbx_e_services_DG.Name = "tbx_e_services_DG";
            this.tbx_e_services_DG.Nullable = true;
            this.tbx_e_services_DG.NullText = "0";
            this.tbx_e_services_DG.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbx_e_services_DG.PromptChar = ' ';
            this.tbx_e_services_DG.Size = new System.Drawing.Size(260, 31);
            this.tbx_e_services_DG.TabIndex = 1041;
            this.tbx_e_services_DG.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_e_services_DG.UseAppStyling = false;
            // 
            // tbx_e_services_sale
            // 
            this.tbx_e_services_sale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.ForeColor = System.Drawing.Color.DarkGreen;
            appearance4.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbx_e_services_sale.Appearance = appearance4;
            this.tbx_e_services_sale.BackColor = System.Drawing.Color.White;
            this.tbx_e_services_sale.Enabled = false;
            this.tbx_e_services_sale.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_e_services_sale.Location = new System.Drawing.Point(20, 57);
            this.tbx_e_services_sale.MaskInput = "{double:-9.2} DKK";
            this.tbx_e_services_sale.Name = "tbx_e_services_sale";
            this.tbx_e_services_sale.Nullable = true;
            this.tbx_e_services_sale.NullText = "0";
            this.tbx_e_services_sale.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbx_e_services_sale.PromptChar = ' ';
            this.tbx_e_services_sale.Size = new System.Drawing.Size(260, 31);
            this.tbx_e_services_sale.TabIndex = 1040;
            this.tbx_e_services_sale.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_e_services_sale.UseAppStyling = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(15, 258);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(138, 24);
            this.label30.TabIndex = 583;
            this.label30.Text = "Dækningsgrad:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(15, 182);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(153, 24);
            this.label32.TabIndex = 581;
            this.label32.Text = "Dækningsbidrag:";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Location = new System.Drawing.Point(15, 106);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(51, 24);
            this.label38.TabIndex = 579;
            this.label38.Text = "Kost:";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.Location = new System.Drawing.Point(15, 30);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(52, 24);
            this.label34.TabIndex = 17;
            this.label34.Text = "Salg:";
            // 
            // bg_e_hours
            // 
            this.bg_e_hours.Controls.Add(this.tbx_e_hours_cost);
            this.bg_e_hours.Controls.Add(this.tbx_e_hours_DB);
            this.bg_e_hours.Controls.Add(this.tbx_e_hours_DG);
            this.bg_e_hours.Controls.Add(this.tbx_e_hours_sale);
            this.bg_e_hours.Controls.Add(this.label27);
            this.bg_e_hours.Controls.Add(this.label39);
            this.bg_e_hours.Controls.Add(this.label40);
            this.bg_e_hours.Controls.Add(this.label41);
            this.bg_e_hours.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bg_e_hours.Location = new System.Drawing.Point(316, 3);
            this.bg_e_hours.Name = "bg_e_hours";
            this.bg_e_hours.Size = new System.Drawing.Size(300, 345);
            this.bg_e_hours.TabIndex = 562;
            this.bg_e_hours.Text = "Timer";
            this.bg_e_hours.UseAppStyling = false;
            // 
            // tbx_e_hours_cost
            // 
            this.tbx_e_hours_cost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.ForeColor = System.Drawing.Color.DarkRed;
            appearance5.ForeColorDisabled = System.Drawing.Color.DarkRed;
            this.tbx_e_hours_cost.Appearance = appearance5;
            this.tbx_e_hours_cost.BackColor = System.Drawing.Color.White;
            this.tbx_e_hours_cost.Enabled = false;
            this.tbx_e_hours_cost.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_e_hours_cost.Location = new System.Drawing.Point(20, 133);
            this.tbx_e_hours_cost.MaskInput = "{double:-9.2} DKK";
            this.tbx_e_hours_cost.Name = "tbx_e_hours_cost";
            this.tbx_e_hours_cost.Nullable = true;
            this.tbx_e_hours_cost.NullText = "0";
            this.tbx_e_hours_cost.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbx_e_hours_cost.PromptChar = ' ';
            this.tbx_e_hours_cost.Size = new System.Drawing.Size(260, 31);
            this.tbx_e_hours_cost.TabIndex = 1047;
            this.tbx_e_hours_cost.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_e_hours_cost.UseAppStyling = false;
            // 
            // tbx_e_hours_DB
            // 
            this.tbx_e_hours_DB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.ForeColor = System.Drawing.Color.Black;
            appearance6.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_e_hours_DB.Appearance = appearance6;
            this.tbx_e_hours_DB.BackColor = System.Drawing.Color.White;
            this.tbx_e_hours_DB.Enabled = false;
            this.tbx_e_hours_DB.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_e_hours_DB.Location = new System.Drawing.Point(20, 209);
            this.tbx_e_hours_DB.MaskInput = "{double:-9.2} DKK";
            this.tbx_e_hours_DB.Name = "tbx_e_hours_DB";
            this.tbx_e_hours_DB.Nullable = true;
            this.tbx_e_hours_DB.NullText = "0";
            this.tbx_e_hours_DB.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbx_e_hours_DB.PromptChar = ' ';
            this.tbx_e_hours_DB.Size = new System.Drawing.Size(260, 31);
            this.tbx_e_hours_DB.TabIndex = 1046;
            this.tbx_e_hours_DB.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_e_hours_DB.UseAppStyling = false;
            // 
            // tbx_e_hours_DG
            // 
            this.tbx_e_hours_DG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.ForeColor = System.Drawing.Color.Black;
            appearance7.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_e_hours_DG.Appearance = appearance7;
            this.tbx_e_hours_DG.BackColor = System.Drawing.Color.White;
            this.tbx_e_hours_DG.Enabled = false;
            this.tbx_e_hours_DG.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_e_hours_DG.Location = new System.Drawing.Point(20, 285);
            this.tbx_e_hours_DG.MaskInput = "{double:-9.2} %";
            this.tbx_e_hours_DG.Name = "tbx_e_hours_DG";
            this.tbx_e_hours_DG.Nullable = true;
            this.tbx_e_hours_DG.NullText = "0";
            this.tbx_e_hours_DG.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbx_e_hours_DG.PromptChar = ' ';
            this.tbx_e_hours_DG.Size = new System.Drawing.Size(260, 31);
            this.tbx_e_hours_DG.TabIndex = 1045;
            this.tbx_e_hours_DG.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_e_hours_DG.UseAppStyling = false;
            // 
            // tbx_e_hours_sale
            // 
            this.tbx_e_hours_sale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.ForeColor = System.Drawing.Color.DarkGreen;
            appearance8.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbx_e_hours_sale.Appearance = appearance8;
            this.tbx_e_hours_sale.BackColor = System.Drawing.Color.White;
            this.tbx_e_hours_sale.Enabled = false;
            this.tbx_e_hours_sale.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_e_hours_sale.Location = new System.Drawing.Point(20, 57);
            this.tbx_e_hours_sale.MaskInput = "{double:-9.2} DKK";
            this.tbx_e_hours_sale.Name = "tbx_e_hours_sale";
            this.tbx_e_hours_sale.Nullable = true;
            this.tbx_e_hours_sale.NullText = "0";
            this.tbx_e_hours_sale.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbx_e_hours_sale.PromptChar = ' ';
            this.tbx_e_hours_sale.Size = new System.Drawing.Size(260, 31);
            this.tbx_e_hours_sale.TabIndex = 1044;
            this.tbx_e_hours_sale.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_e_hours_sale.UseAppStyling = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(15, 258);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(138, 24);
            this.label27.TabIndex = 591;
            this.label27.Text = "Dækningsgrad:";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.ForeColor = System.Drawing.Color.Black;
            this.label39.Location = new System.Drawing.Point(15, 182);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(153, 24);
            this.label39.TabIndex = 589;
            this.label39.Text = "Dækningsbidrag:";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.ForeColor = System.Drawing.Color.Black;
            this.label40.Location = new System.Drawing.Point(15, 106);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(51, 24);
            this.label40.TabIndex = 587;
            this.label40.Text = "Kost:";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.ForeColor = System.Drawing.Color.Black;
            this.label41.Location = new System.Drawing.Point(15, 30);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(52, 24);
            this.label41.TabIndex = 585;
            this.label41.Text = "Salg:";
            // 
            // gb_e_material
            // 
            this.gb_e_material.Controls.Add(this.tbx_e_material_cost);
            this.gb_e_material.Controls.Add(this.tbx_e_material_DB);
            this.gb_e_material.Controls.Add(this.tbx_e_material_DG);
            this.gb_e_material.Controls.Add(this.tbx_e_material_sale);
            this.gb_e_material.Controls.Add(this.label42);
            this.gb_e_material.Controls.Add(this.label43);
            this.gb_e_material.Controls.Add(this.label44);
            this.gb_e_material.Controls.Add(this.label45);
            this.gb_e_material.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_e_material.Location = new System.Drawing.Point(622, 3);
            this.gb_e_material.Name = "gb_e_material";
            this.gb_e_material.Size = new System.Drawing.Size(300, 345);
            this.gb_e_material.TabIndex = 563;
            this.gb_e_material.Text = "Vare";
            this.gb_e_material.UseAppStyling = false;
            // 
            // tbx_e_material_cost
            // 
            this.tbx_e_material_cost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.ForeColor = System.Drawing.Color.DarkRed;
            appearance9.ForeColorDisabled = System.Drawing.Color.DarkRed;
            this.tbx_e_material_cost.Appearance = appearance9;
            this.tbx_e_material_cost.BackColor = System.Drawing.Color.White;
            this.tbx_e_material_cost.Enabled = false;
            this.tbx_e_material_cost.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_e_material_cost.Location = new System.Drawing.Point(20, 133);
            this.tbx_e_material_cost.MaskInput = "{double:-9.2} DKK";
            this.tbx_e_material_cost.Name = "tbx_e_material_cost";
            this.tbx_e_material_cost.Nullable = true;
            this.tbx_e_material_cost.NullText = "0";
            this.tbx_e_material_cost.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbx_e_material_cost.PromptChar = ' ';
            this.tbx_e_material_cost.Size = new System.Drawing.Size(260, 31);
            this.tbx_e_material_cost.TabIndex = 1051;
            this.tbx_e_material_cost.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_e_material_cost.UseAppStyling = false;
            // 
            // tbx_e_material_DB
            // 
            this.tbx_e_material_DB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.ForeColor = System.Drawing.Color.Black;
            appearance10.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_e_material_DB.Appearance = appearance10;
            this.tbx_e_material_DB.BackColor = System.Drawing.Color.White;
            this.tbx_e_material_DB.Enabled = false;
            this.tbx_e_material_DB.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_e_material_DB.Location = new System.Drawing.Point(20, 209);
            this.tbx_e_material_DB.MaskInput = "{double:-9.2} DKK";
            this.tbx_e_material_DB.Name = "tbx_e_material_DB";
            this.tbx_e_material_DB.Nullable = true;
            this.tbx_e_material_DB.NullText = "0";
            this.tbx_e_material_DB.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbx_e_material_DB.PromptChar = ' ';
            this.tbx_e_material_DB.Size = new System.Drawing.Size(260, 31);
            this.tbx_e_material_DB.TabIndex = 1050;
            this.tbx_e_material_DB.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_e_material_DB.UseAppStyling = false;
            // 
            // tbx_e_material_DG
            // 
            this.tbx_e_material_DG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.ForeColor = System.Drawing.Color.Black;
            appearance11.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_e_material_DG.Appearance = appearance11;
            this.tbx_e_material_DG.BackColor = System.Drawing.Color.White;
            this.tbx_e_material_DG.Enabled = false;
            this.tbx_e_material_DG.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_e_material_DG.Location = new System.Drawing.Point(20, 285);
            this.tbx_e_material_DG.MaskInput = "{double:-9.2} %";
            this.tbx_e_material_DG.Name = "tbx_e_material_DG";
            this.tbx_e_material_DG.Nullable = true;
            this.tbx_e_material_DG.NullText = "0";
            this.tbx_e_material_DG.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbx_e_material_DG.PromptChar = ' ';
            this.tbx_e_material_DG.Size = new System.Drawing.Size(260, 31);
            this.tbx_e_material_DG.TabIndex = 1049;
            this.tbx_e_material_DG.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_e_material_DG.UseAppStyling = false;
            // 
            // tbx_e_material_sale
            // 
            this.tbx_e_material_sale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.ForeColor = System.Drawing.Color.DarkGreen;
            appearance12.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbx_e_material_sale.Appearance = appearance12;
            this.tbx_e_material_sale.BackColor = System.Drawing.Color.White;
            this.tbx_e_material_sale.Enabled = false;
            this.tbx_e_material_sale.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_e_material_sale.Location = new System.Drawing.Point(20, 57);
            this.tbx_e_material_sale.MaskInput = "{double:-9.2} DKK";
            this.tbx_e_material_sale.Name = "tbx_e_material_sale";
            this.tbx_e_material_sale.Nullable = true;
            this.tbx_e_material_sale.NullText = "0";
            this.tbx_e_material_sale.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbx_e_material_sale.PromptChar = ' ';
            this.tbx_e_material_sale.Size = new System.Drawing.Size(260, 31);
            this.tbx_e_material_sale.TabIndex = 1048;
            this.tbx_e_material_sale.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_e_material_sale.UseAppStyling = false;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.ForeColor = System.Drawing.Color.Black;
            this.label42.Location = new System.Drawing.Point(15, 258);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(138, 24);
            this.label42.TabIndex = 599;
            this.label42.Text = "Dækningsgrad:";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.ForeColor = System.Drawing.Color.Black;
            this.label43.Location = new System.Drawing.Point(15, 182);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(153, 24);
            this.label43.TabIndex = 597;
            this.label43.Text = "Dækningsbidrag:";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.ForeColor = System.Drawing.Color.Black;
            this.label44.Location = new System.Drawing.Point(15, 106);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(51, 24);
            this.label44.TabIndex = 595;
            this.label44.Text = "Kost:";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.ForeColor = System.Drawing.Color.Black;
            this.label45.Location = new System.Drawing.Point(15, 30);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(52, 24);
            this.label45.TabIndex = 593;
            this.label45.Text = "Salg:";
            // 
            // gb_e_total
            // 
            this.gb_e_total.Controls.Add(this.tbx_e_total_cost);
            this.gb_e_total.Controls.Add(this.tbx_e_total_DB);
            this.gb_e_total.Controls.Add(this.tbx_e_total_DG);
            this.gb_e_total.Controls.Add(this.tbx_e_total_sale);
            this.gb_e_total.Controls.Add(this.label46);
            this.gb_e_total.Controls.Add(this.label47);
            this.gb_e_total.Controls.Add(this.label48);
            this.gb_e_total.Controls.Add(this.label49);
            this.gb_e_total.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_e_total.Location = new System.Drawing.Point(928, 3);
            this.gb_e_total.Name = "gb_e_total";
            this.gb_e_total.Size = new System.Drawing.Size(300, 345);
            this.gb_e_total.TabIndex = 564;
            this.gb_e_total.Text = "Total";
            this.gb_e_total.UseAppStyling = false;
            // 
            // tbx_e_total_cost
            // 
            this.tbx_e_total_cost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.ForeColor = System.Drawing.Color.DarkRed;
            appearance13.ForeColorDisabled = System.Drawing.Color.DarkRed;
            this.tbx_e_total_cost.Appearance = appearance13;
            this.tbx_e_total_cost.BackColor = System.Drawing.Color.White;
            this.tbx_e_total_cost.Enabled = false;
            this.tbx_e_total_cost.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_e_total_cost.Location = new System.Drawing.Point(20, 133);
            this.tbx_e_total_cost.MaskInput = "{double:-9.2} DKK";
            this.tbx_e_total_cost.Name = "tbx_e_total_cost";
            this.tbx_e_total_cost.Nullable = true;
            this.tbx_e_total_cost.NullText = "0";
            this.tbx_e_total_cost.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbx_e_total_cost.PromptChar = ' ';
            this.tbx_e_total_cost.Size = new System.Drawing.Size(260, 31);
            this.tbx_e_total_cost.TabIndex = 1055;
            this.tbx_e_total_cost.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_e_total_cost.UseAppStyling = false;
            // 
            // tbx_e_total_DB
            // 
            this.tbx_e_total_DB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.ForeColor = System.Drawing.Color.Black;
            appearance14.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_e_total_DB.Appearance = appearance14;
            this.tbx_e_total_DB.BackColor = System.Drawing.Color.White;
            this.tbx_e_total_DB.Enabled = false;
            this.tbx_e_total_DB.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_e_total_DB.Location = new System.Drawing.Point(20, 209);
            this.tbx_e_total_DB.MaskInput = "{double:-9.2} DKK";
            this.tbx_e_total_DB.Name = "tbx_e_total_DB";
            this.tbx_e_total_DB.Nullable = true;
            this.tbx_e_total_DB.NullText = "0";
            this.tbx_e_total_DB.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbx_e_total_DB.PromptChar = ' ';
            this.tbx_e_total_DB.Size = new System.Drawing.Size(260, 31);
            this.tbx_e_total_DB.TabIndex = 1054;
            this.tbx_e_total_DB.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_e_total_DB.UseAppStyling = false;
            // 
            // tbx_e_total_DG
            // 
            this.tbx_e_total_DG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.ForeColor = System.Drawing.Color.Black;
            appearance15.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_e_total_DG.Appearance = appearance15;
            this.tbx_e_total_DG.BackColor = System.Drawing.Color.White;
            this.tbx_e_total_DG.Enabled = false;
            this.tbx_e_total_DG.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_e_total_DG.Location = new System.Drawing.Point(20, 285);
            this.tbx_e_total_DG.MaskInput = "{double:-9.2} %";
            this.tbx_e_total_DG.Name = "tbx_e_total_DG";
            this.tbx_e_total_DG.Nullable = true;
            this.tbx_e_total_DG.NullText = "0";
            this.tbx_e_total_DG.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbx_e_total_DG.PromptChar = ' ';
            this.tbx_e_total_DG.Size = new System.Drawing.Size(260, 31);
            this.tbx_e_total_DG.TabIndex = 1053;
            this.tbx_e_total_DG.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_e_total_DG.UseAppStyling = false;
            // 
            // tbx_e_total_sale
            // 
            this.tbx_e_total_sale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.ForeColor = System.Drawing.Color.DarkGreen;
            appearance16.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbx_e_total_sale.Appearance = appearance16;
            this.tbx_e_total_sale.BackColor = System.Drawing.Color.White;
            this.tbx_e_total_sale.Enabled = false;
            this.tbx_e_total_sale.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_e_total_sale.Location = new System.Drawing.Point(20, 57);
            this.tbx_e_total_sale.MaskInput = "{double:-9.2} DKK";
            this.tbx_e_total_sale.Name = "tbx_e_total_sale";
            this.tbx_e_total_sale.Nullable = true;
            this.tbx_e_total_sale.NullText = "0";
            this.tbx_e_total_sale.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbx_e_total_sale.PromptChar = ' ';
            this.tbx_e_total_sale.Size = new System.Drawing.Size(260, 31);
            this.tbx_e_total_sale.TabIndex = 1052;
            this.tbx_e_total_sale.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_e_total_sale.UseAppStyling = false;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.ForeColor = System.Drawing.Color.Black;
            this.label46.Location = new System.Drawing.Point(15, 258);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(138, 24);
            this.label46.TabIndex = 599;
            this.label46.Text = "Dækningsgrad:";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.ForeColor = System.Drawing.Color.Black;
            this.label47.Location = new System.Drawing.Point(15, 182);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(153, 24);
            this.label47.TabIndex = 597;
            this.label47.Text = "Dækningsbidrag:";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.ForeColor = System.Drawing.Color.Black;
            this.label48.Location = new System.Drawing.Point(15, 106);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(51, 24);
            this.label48.TabIndex = 595;
            this.label48.Text = "Kost:";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.ForeColor = System.Drawing.Color.Black;
            this.label49.Location = new System.Drawing.Point(15, 30);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(52, 24);
            this.label49.TabIndex = 593;
            this.label49.Text = "Salg:";
            // 
            // ultraPanel4
            // 
            appearance17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            appearance17.BackColor2 = System.Drawing.Color.White;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance17.BorderColor = System.Drawing.Color.Black;
            this.ultraPanel4.Appearance = appearance17;
        }
    }
}
