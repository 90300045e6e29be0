/*
 * Builds five left-docked group boxes, each holding four disabled numeric boxes and four colored
 * labels.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Landaro.Opgaver
{
    public partial class EmployeeJournal : Form
    {
        #region InitializeComponent

		/// <summary>
		/// Every numeric box shows null as "0" and limits values to 0 through 100000.
		/// </summary>
		private void InitializeComponentPart3()
		{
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
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			// 
			// TbxThisMonthWorkOrder
			// 
			appearance27.BackColor = Color.White;
			appearance27.BackColor2 = Color.White;
			appearance27.BackColorDisabled = Color.White;
			appearance27.BackColorDisabled2 = Color.White;
			appearance27.ForeColor = Color.Black;
			appearance27.ForeColorDisabled = Color.Black;
			TbxThisMonthWorkOrder.Appearance = appearance27;
			((Control)this.TbxThisMonthWorkOrder).BackColor = Color.White;
			((Control)this.TbxThisMonthWorkOrder).Enabled = false;
			((Control)this.TbxThisMonthWorkOrder).Location = new Point(88, 43);
			TbxThisMonthWorkOrder.MaskInput = "{double:-8.2}";
			TbxThisMonthWorkOrder.MaxValue = 100000.0;
			TbxThisMonthWorkOrder.MinValue = 0.0;
			((Control)this.TbxThisMonthWorkOrder).Name = "TbxThisMonthWorkOrder";
			TbxThisMonthWorkOrder.Nullable = true;
			TbxThisMonthWorkOrder.NullText = "0";
			TbxThisMonthWorkOrder.NumericType = NumericType.Double;
			TbxThisMonthWorkOrder.PromptChar = ' ';
			((Control)this.TbxThisMonthWorkOrder).Size = new Size(86, 21);
			((Control)this.TbxThisMonthWorkOrder).TabIndex = 132;
			TbxThisMonthWorkOrder.UseAppStyling = false;
			// 
			// TbxThisMonthInvoice
			// 
			appearance1.BackColor = Color.White;
			appearance1.BackColor2 = Color.White;
			appearance1.BackColorDisabled = Color.White;
			appearance1.BackColorDisabled2 = Color.White;
			appearance1.ForeColor = Color.Black;
			appearance1.ForeColorDisabled = Color.Black;
			TbxThisMonthInvoice.Appearance = appearance1;
			((Control)this.TbxThisMonthInvoice).BackColor = Color.White;
			((Control)this.TbxThisMonthInvoice).Enabled = false;
			((Control)this.TbxThisMonthInvoice).Location = new Point(88, 19);
			TbxThisMonthInvoice.MaskInput = "{double:-8.2}";
			TbxThisMonthInvoice.MaxValue = 100000.0;
			TbxThisMonthInvoice.MinValue = 0.0;
			((Control)this.TbxThisMonthInvoice).Name = "TbxThisMonthInvoice";
			TbxThisMonthInvoice.Nullable = true;
			TbxThisMonthInvoice.NullText = "0";
			TbxThisMonthInvoice.NumericType = NumericType.Double;
			TbxThisMonthInvoice.PromptChar = ' ';
			((Control)this.TbxThisMonthInvoice).Size = new Size(86, 21);
			((Control)this.TbxThisMonthInvoice).TabIndex = 131;
			TbxThisMonthInvoice.UseAppStyling = false;
			// 
			// GbThisWeek
			// 
			appearance2.ForeColor = Color.Maroon;
			appearance2.ForeColorDisabled = Color.Maroon;
			GbThisWeek.Appearance = appearance2;
			((Control)this.GbThisWeek).Controls.Add(this.label40);
			((Control)this.GbThisWeek).Controls.Add(this.TbxThisWeekTotal);
			((Control)this.GbThisWeek).Controls.Add(this.TbxThisWeekInternal);
			((Control)this.GbThisWeek).Controls.Add(this.label41);
			((Control)this.GbThisWeek).Controls.Add(this.label42);
			((Control)this.GbThisWeek).Controls.Add(this.label43);
			((Control)this.GbThisWeek).Controls.Add(this.TbxThisWeekWorkOrder);
			((Control)this.GbThisWeek).Controls.Add(this.TbxThisWeekInvoice);
			((Control)this.GbThisWeek).Dock = DockStyle.Left;
			((Control)this.GbThisWeek).Location = new Point(752, 0);
			((Control)this.GbThisWeek).Name = "GbThisWeek";
			((Control)this.GbThisWeek).Size = new Size(188, 124);
			((Control)this.GbThisWeek).TabIndex = 567;
			((Control)this.GbThisWeek).Text = "Igangværende uge";
			GbThisWeek.UseAppStyling = false;
			// 
			// label40
			// 
			label40.AutoSize = true;
			label40.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			label40.Location = new Point(9, 95);
			label40.Name = "label40";
			label40.Size = new Size(45, 13);
			label40.TabIndex = 138;
			label40.Text = "Samlet";
			// 
			// TbxThisWeekTotal
			// 
			appearance3.BackColor = Color.White;
			appearance3.BackColor2 = Color.White;
			appearance3.BackColorDisabled = Color.White;
			appearance3.BackColorDisabled2 = Color.White;
			appearance3.ForeColor = Color.Black;
			appearance3.ForeColorDisabled = Color.Black;
			TbxThisWeekTotal.Appearance = appearance3;
			((Control)this.TbxThisWeekTotal).BackColor = Color.White;
			((Control)this.TbxThisWeekTotal).Enabled = false;
			((Control)this.TbxThisWeekTotal).Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			((Control)this.TbxThisWeekTotal).Location = new Point(88, 91);
			TbxThisWeekTotal.MaskInput = "{double:-8.2}";
			TbxThisWeekTotal.MaxValue = 100000.0;
			TbxThisWeekTotal.MinValue = 0.0;
			((Control)this.TbxThisWeekTotal).Name = "TbxThisWeekTotal";
			TbxThisWeekTotal.Nullable = true;
			TbxThisWeekTotal.NullText = "0";
			TbxThisWeekTotal.NumericType = NumericType.Double;
			TbxThisWeekTotal.PromptChar = ' ';
			((Control)this.TbxThisWeekTotal).Size = new Size(86, 21);
			((Control)this.TbxThisWeekTotal).TabIndex = 137;
			TbxThisWeekTotal.UseAppStyling = false;
			// 
			// TbxThisWeekInternal
			// 
			appearance4.BackColor = Color.White;
			appearance4.BackColor2 = Color.White;
			appearance4.BackColorDisabled = Color.White;
			appearance4.BackColorDisabled2 = Color.White;
			appearance4.ForeColor = Color.Black;
			appearance4.ForeColorDisabled = Color.Black;
			TbxThisWeekInternal.Appearance = appearance4;
			((Control)this.TbxThisWeekInternal).BackColor = Color.White;
			((Control)this.TbxThisWeekInternal).Enabled = false;
			((Control)this.TbxThisWeekInternal).Location = new Point(88, 67);
			TbxThisWeekInternal.MaskInput = "{double:-8.2}";
			TbxThisWeekInternal.MaxValue = 100000.0;
			TbxThisWeekInternal.MinValue = 0.0;
			((Control)this.TbxThisWeekInternal).Name = "TbxThisWeekInternal";
			TbxThisWeekInternal.Nullable = true;
			TbxThisWeekInternal.NullText = "0";
			TbxThisWeekInternal.NumericType = NumericType.Double;
			TbxThisWeekInternal.PromptChar = ' ';
			((Control)this.TbxThisWeekInternal).Size = new Size(86, 21);
			((Control)this.TbxThisWeekInternal).TabIndex = 136;
			TbxThisWeekInternal.UseAppStyling = false;
			// 
			// label41
			// 
			label41.AutoSize = true;
			label41.ForeColor = Color.FromArgb(0, 132, 200);
			label41.Location = new Point(9, 70);
			label41.Name = "label41";
			label41.Size = new Size(34, 13);
			label41.TabIndex = 135;
			label41.Text = "Intern";
			// 
			// label42
			// 
			label42.AutoSize = true;
			label42.ForeColor = Color.Orange;
			label42.Location = new Point(9, 47);
			label42.Name = "label42";
			label42.Size = new Size(66, 13);
			label42.TabIndex = 134;
			label42.Text = "Arbejdsordre";
			// 
			// label43
			// 
			label43.AutoSize = true;
			label43.ForeColor = Color.Green;
			label43.Location = new Point(9, 23);
			label43.Name = "label43";
			label43.Size = new Size(43, 13);
			label43.TabIndex = 133;
			label43.Text = "Faktura";
			// 
			// TbxThisWeekWorkOrder
			// 
			appearance5.BackColor = Color.White;
			appearance5.BackColor2 = Color.White;
			appearance5.BackColorDisabled = Color.White;
			appearance5.BackColorDisabled2 = Color.White;
			appearance5.ForeColor = Color.Black;
			appearance5.ForeColorDisabled = Color.Black;
			TbxThisWeekWorkOrder.Appearance = appearance5;
			((Control)this.TbxThisWeekWorkOrder).BackColor = Color.White;
			((Control)this.TbxThisWeekWorkOrder).Enabled = false;
			((Control)this.TbxThisWeekWorkOrder).Location = new Point(88, 43);
			TbxThisWeekWorkOrder.MaskInput = "{double:-8.2}";
			TbxThisWeekWorkOrder.MaxValue = 100000.0;
			TbxThisWeekWorkOrder.MinValue = 0.0;
			((Control)this.TbxThisWeekWorkOrder).Name = "TbxThisWeekWorkOrder";
			TbxThisWeekWorkOrder.Nullable = true;
			TbxThisWeekWorkOrder.NullText = "0";
			TbxThisWeekWorkOrder.NumericType = NumericType.Double;
			TbxThisWeekWorkOrder.PromptChar = ' ';
			((Control)this.TbxThisWeekWorkOrder).Size = new Size(86, 21);
			((Control)this.TbxThisWeekWorkOrder).TabIndex = 132;
			TbxThisWeekWorkOrder.UseAppStyling = false;
			// 
			// TbxThisWeekInvoice
			// 
			appearance6.BackColor = Color.White;
			appearance6.BackColor2 = Color.White;
			appearance6.BackColorDisabled = Color.White;
			appearance6.BackColorDisabled2 = Color.White;
			appearance6.ForeColor = Color.Black;
			appearance6.ForeColorDisabled = Color.Black;
			TbxThisWeekInvoice.Appearance = appearance6;
			((Control)this.TbxThisWeekInvoice).BackColor = Color.White;
			((Control)this.TbxThisWeekInvoice).Enabled = false;
			((Control)this.TbxThisWeekInvoice).Location = new Point(88, 19);
			TbxThisWeekInvoice.MaskInput = "{double:-8.2}";
			TbxThisWeekInvoice.MaxValue = 100000.0;
			TbxThisWeekInvoice.MinValue = 0.0;
			((Control)this.TbxThisWeekInvoice).Name = "TbxThisWeekInvoice";
			TbxThisWeekInvoice.Nullable = true;
			TbxThisWeekInvoice.NullText = "0";
			TbxThisWeekInvoice.NumericType = NumericType.Double;
			TbxThisWeekInvoice.PromptChar = ' ';
			((Control)this.TbxThisWeekInvoice).Size = new Size(86, 21);
			((Control)this.TbxThisWeekInvoice).TabIndex = 131;
			TbxThisWeekInvoice.UseAppStyling = false;
			// 
			// GbYesterday
			// 
			appearance7.ForeColor = Color.Maroon;
			appearance7.ForeColorDisabled = Color.Maroon;
			GbYesterday.Appearance = appearance7;
			((Control)this.GbYesterday).Controls.Add(this.label14);
			((Control)this.GbYesterday).Controls.Add(this.TbxYesterdayTotal);
			((Control)this.GbYesterday).Controls.Add(this.TbxYesterdayInternal);
			((Control)this.GbYesterday).Controls.Add(this.label15);
			((Control)this.GbYesterday).Controls.Add(this.label17);
			((Control)this.GbYesterday).Controls.Add(this.label18);
			((Control)this.GbYesterday).Controls.Add(this.TbxYesterdayWorkOrder);
			((Control)this.GbYesterday).Controls.Add(this.TbxYesterdayInvoice);
			((Control)this.GbYesterday).Dock = DockStyle.Left;
			((Control)this.GbYesterday).Location = new Point(564, 0);
			((Control)this.GbYesterday).Name = "GbYesterday";
			((Control)this.GbYesterday).Size = new Size(188, 124);
			((Control)this.GbYesterday).TabIndex = 565;
			((Control)this.GbYesterday).Text = "I går";
			GbYesterday.UseAppStyling = false;
			// 
			// label14
			// 
			label14.AutoSize = true;
			label14.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			label14.Location = new Point(9, 95);
			label14.Name = "label14";
			label14.Size = new Size(45, 13);
			label14.TabIndex = 138;
			label14.Text = "Samlet";
			// 
			// TbxYesterdayTotal
			// 
			appearance8.BackColor = Color.White;
			appearance8.BackColor2 = Color.White;
			appearance8.BackColorDisabled = Color.White;
			appearance8.BackColorDisabled2 = Color.White;
			appearance8.ForeColor = Color.Black;
			appearance8.ForeColorDisabled = Color.Black;
			TbxYesterdayTotal.Appearance = appearance8;
			((Control)this.TbxYesterdayTotal).BackColor = Color.White;
			((Control)this.TbxYesterdayTotal).Enabled = false;
			((Control)this.TbxYesterdayTotal).Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			((Control)this.TbxYesterdayTotal).Location = new Point(88, 91);
			TbxYesterdayTotal.MaskInput = "{double:-8.2}";
			TbxYesterdayTotal.MaxValue = 100000.0;
			TbxYesterdayTotal.MinValue = 0.0;
			((Control)this.TbxYesterdayTotal).Name = "TbxYesterdayTotal";
			TbxYesterdayTotal.Nullable = true;
			TbxYesterdayTotal.NullText = "0";
			TbxYesterdayTotal.NumericType = NumericType.Double;
			TbxYesterdayTotal.PromptChar = ' ';
			((Control)this.TbxYesterdayTotal).Size = new Size(86, 21);
			((Control)this.TbxYesterdayTotal).TabIndex = 137;
			TbxYesterdayTotal.UseAppStyling = false;
			// 
			// TbxYesterdayInternal
			// 
			appearance9.BackColor = Color.White;
			appearance9.BackColor2 = Color.White;
			appearance9.BackColorDisabled = Color.White;
			appearance9.BackColorDisabled2 = Color.White;
			appearance9.ForeColor = Color.Black;
			appearance9.ForeColorDisabled = Color.Black;
			TbxYesterdayInternal.Appearance = appearance9;
			((Control)this.TbxYesterdayInternal).BackColor = Color.White;
			((Control)this.TbxYesterdayInternal).Enabled = false;
			((Control)this.TbxYesterdayInternal).Location = new Point(88, 67);
			TbxYesterdayInternal.MaskInput = "{double:-8.2}";
			TbxYesterdayInternal.MaxValue = 100000.0;
			TbxYesterdayInternal.MinValue = 0.0;
			((Control)this.TbxYesterdayInternal).Name = "TbxYesterdayInternal";
			TbxYesterdayInternal.Nullable = true;
			TbxYesterdayInternal.NullText = "0";
			TbxYesterdayInternal.NumericType = NumericType.Double;
			TbxYesterdayInternal.PromptChar = ' ';
			((Control)this.TbxYesterdayInternal).Size = new Size(86, 21);
			((Control)this.TbxYesterdayInternal).TabIndex = 136;
			TbxYesterdayInternal.UseAppStyling = false;
			// 
			// label15
			// 
			label15.AutoSize = true;
			label15.ForeColor = Color.FromArgb(0, 132, 200);
			label15.Location = new Point(9, 70);
			label15.Name = "label15";
			label15.Size = new Size(34, 13);
			label15.TabIndex = 135;
			label15.Text = "Intern";
			// 
			// label17
			// 
			label17.AutoSize = true;
			label17.ForeColor = Color.Orange;
			label17.Location = new Point(9, 47);
			label17.Name = "label17";
			label17.Size = new Size(66, 13);
			label17.TabIndex = 134;
			label17.Text = "Arbejdsordre";
			// 
			// label18
			// 
			label18.AutoSize = true;
			label18.ForeColor = Color.Green;
			label18.Location = new Point(9, 23);
			label18.Name = "label18";
			label18.Size = new Size(43, 13);
			label18.TabIndex = 133;
			label18.Text = "Faktura";
			// 
			// TbxYesterdayWorkOrder
			// 
			appearance10.BackColor = Color.White;
			appearance10.BackColor2 = Color.White;
			appearance10.BackColorDisabled = Color.White;
			appearance10.BackColorDisabled2 = Color.White;
			appearance10.ForeColor = Color.Black;
			appearance10.ForeColorDisabled = Color.Black;
			TbxYesterdayWorkOrder.Appearance = appearance10;
			((Control)this.TbxYesterdayWorkOrder).BackColor = Color.White;
			((Control)this.TbxYesterdayWorkOrder).Enabled = false;
			((Control)this.TbxYesterdayWorkOrder).Location = new Point(88, 43);
			TbxYesterdayWorkOrder.MaskInput = "{double:-8.2}";
			TbxYesterdayWorkOrder.MaxValue = 100000.0;
			TbxYesterdayWorkOrder.MinValue = 0.0;
			((Control)this.TbxYesterdayWorkOrder).Name = "TbxYesterdayWorkOrder";
			TbxYesterdayWorkOrder.Nullable = true;
			TbxYesterdayWorkOrder.NullText = "0";
			TbxYesterdayWorkOrder.NumericType = NumericType.Double;
			TbxYesterdayWorkOrder.PromptChar = ' ';
			((Control)this.TbxYesterdayWorkOrder).Size = new Size(86, 21);
			((Control)this.TbxYesterdayWorkOrder).TabIndex = 132;
			TbxYesterdayWorkOrder.UseAppStyling = false;
			// 
			// TbxYesterdayInvoice
			// 
			appearance11.BackColor = Color.White;
			appearance11.BackColor2 = Color.White;
			appearance11.BackColorDisabled = Color.White;
			appearance11.BackColorDisabled2 = Color.White;
			appearance11.ForeColor = Color.Black;
			appearance11.ForeColorDisabled = Color.Black;
			TbxYesterdayInvoice.Appearance = appearance11;
			((Control)this.TbxYesterdayInvoice).BackColor = Color.White;
			((Control)this.TbxYesterdayInvoice).Enabled = false;
			((Control)this.TbxYesterdayInvoice).Location = new Point(88, 19);
			TbxYesterdayInvoice.MaskInput = "{double:-8.2}";
			TbxYesterdayInvoice.MaxValue = 100000.0;
			TbxYesterdayInvoice.MinValue = 0.0;
			((Control)this.TbxYesterdayInvoice).Name = "TbxYesterdayInvoice";
			TbxYesterdayInvoice.Nullable = true;
			TbxYesterdayInvoice.NullText = "0";
			TbxYesterdayInvoice.NumericType = NumericType.Double;
			TbxYesterdayInvoice.PromptChar = ' ';
			((Control)this.TbxYesterdayInvoice).Size = new Size(86, 21);
			((Control)this.TbxYesterdayInvoice).TabIndex = 131;
			TbxYesterdayInvoice.UseAppStyling = false;
			// 
			// GbToday
			// 
			appearance12.ForeColor = Color.Maroon;
			appearance12.ForeColorDisabled = Color.Maroon;
			GbToday.Appearance = appearance12;
			((Control)this.GbToday).Controls.Add(this.label21);
			((Control)this.GbToday).Controls.Add(this.TbxTodayTotal);
			((Control)this.GbToday).Controls.Add(this.TbxTodayInternal);
			((Control)this.GbToday).Controls.Add(this.label30);
			((Control)this.GbToday).Controls.Add(this.label32);
			((Control)this.GbToday).Controls.Add(this.label39);
			((Control)this.GbToday).Controls.Add(this.TbxTodayWorkOrder);
			((Control)this.GbToday).Controls.Add(this.TbxTodayInvoice);
			((Control)this.GbToday).Dock = DockStyle.Left;
			((Control)this.GbToday).Location = new Point(376, 0);
			((Control)this.GbToday).Name = "GbToday";
			((Control)this.GbToday).Size = new Size(188, 124);
			((Control)this.GbToday).TabIndex = 566;
			((Control)this.GbToday).Text = "I dag";
			GbToday.UseAppStyling = false;
			// 
			// label21
			// 
			label21.AutoSize = true;
			label21.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			label21.Location = new Point(9, 95);
			label21.Name = "label21";
			label21.Size = new Size(45, 13);
			label21.TabIndex = 138;
			label21.Text = "Samlet";
			// 
			// TbxTodayTotal
			// 
			appearance13.BackColor = Color.White;
			appearance13.BackColor2 = Color.White;
			appearance13.BackColorDisabled = Color.White;
			appearance13.BackColorDisabled2 = Color.White;
			appearance13.ForeColor = Color.Black;
			appearance13.ForeColorDisabled = Color.Black;
			TbxTodayTotal.Appearance = appearance13;
			((Control)this.TbxTodayTotal).BackColor = Color.White;
			((Control)this.TbxTodayTotal).Enabled = false;
			((Control)this.TbxTodayTotal).Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			((Control)this.TbxTodayTotal).Location = new Point(88, 91);
			TbxTodayTotal.MaskInput = "{double:-8.2}";
			TbxTodayTotal.MaxValue = 100000.0;
			TbxTodayTotal.MinValue = 0.0;
			((Control)this.TbxTodayTotal).Name = "TbxTodayTotal";
			TbxTodayTotal.Nullable = true;
			TbxTodayTotal.NullText = "0";
			TbxTodayTotal.NumericType = NumericType.Double;
			TbxTodayTotal.PromptChar = ' ';
			((Control)this.TbxTodayTotal).Size = new Size(86, 21);
			((Control)this.TbxTodayTotal).TabIndex = 137;
			TbxTodayTotal.UseAppStyling = false;
			// 
			// TbxTodayInternal
			// 
			appearance14.BackColor = Color.White;
			appearance14.BackColor2 = Color.White;
			appearance14.BackColorDisabled = Color.White;
			appearance14.BackColorDisabled2 = Color.White;
			appearance14.ForeColor = Color.Black;
			appearance14.ForeColorDisabled = Color.Black;
			TbxTodayInternal.Appearance = appearance14;
			((Control)this.TbxTodayInternal).BackColor = Color.White;
			((Control)this.TbxTodayInternal).Enabled = false;
			((Control)this.TbxTodayInternal).Location = new Point(88, 67);
			TbxTodayInternal.MaskInput = "{double:-8.2}";
			TbxTodayInternal.MaxValue = 100000.0;
			TbxTodayInternal.MinValue = 0.0;
			((Control)this.TbxTodayInternal).Name = "TbxTodayInternal";
			TbxTodayInternal.Nullable = true;
			TbxTodayInternal.NullText = "0";
			TbxTodayInternal.NumericType = NumericType.Double;
			TbxTodayInternal.PromptChar = ' ';
			((Control)this.TbxTodayInternal).Size = new Size(86, 21);
			((Control)this.TbxTodayInternal).TabIndex = 136;
			TbxTodayInternal.UseAppStyling = false;
			// 
			// label30
			// 
			label30.AutoSize = true;
			label30.ForeColor = Color.FromArgb(0, 132, 200);
			label30.Location = new Point(9, 70);
			label30.Name = "label30";
			label30.Size = new Size(34, 13);
			label30.TabIndex = 135;
			label30.Text = "Intern";
			// 
			// label32
			// 
			label32.AutoSize = true;
			label32.ForeColor = Color.Orange;
			label32.Location = new Point(9, 47);
			label32.Name = "label32";
			label32.Size = new Size(66, 13);
			label32.TabIndex = 134;
			label32.Text = "Arbejdsordre";
			// 
			// label39
			// 
			label39.AutoSize = true;
			label39.ForeColor = Color.Green;
			label39.Location = new Point(9, 23);
			label39.Name = "label39";
			label39.Size = new Size(43, 13);
			label39.TabIndex = 133;
			label39.Text = "Faktura";
			// 
			// TbxTodayWorkOrder
			// 
			appearance15.BackColor = Color.White;
			appearance15.BackColor2 = Color.White;
			appearance15.BackColorDisabled = Color.White;
			appearance15.BackColorDisabled2 = Color.White;
			appearance15.ForeColor = Color.Black;
			appearance15.ForeColorDisabled = Color.Black;
			TbxTodayWorkOrder.Appearance = appearance15;
			((Control)this.TbxTodayWorkOrder).BackColor = Color.White;
			((Control)this.TbxTodayWorkOrder).Enabled = false;
			((Control)this.TbxTodayWorkOrder).Location = new Point(88, 43);
			TbxTodayWorkOrder.MaskInput = "{double:-8.2}";
			TbxTodayWorkOrder.MaxValue = 100000.0;
			TbxTodayWorkOrder.MinValue = 0.0;
			((Control)this.TbxTodayWorkOrder).Name = "TbxTodayWorkOrder";
			TbxTodayWorkOrder.Nullable = true;
			TbxTodayWorkOrder.NullText = "0";
			TbxTodayWorkOrder.NumericType = NumericType.Double;
			TbxTodayWorkOrder.PromptChar = ' ';
			((Control)this.TbxTodayWorkOrder).Size = new Size(86, 21);
			((Control)this.TbxTodayWorkOrder).TabIndex = 132;
			TbxTodayWorkOrder.UseAppStyling = false;
			// 
			// TbxTodayInvoice
			// 
			appearance16.BackColor = Color.White;
			appearance16.BackColor2 = Color.White;
			appearance16.BackColorDisabled = Color.White;
			appearance16.BackColorDisabled2 = Color.White;
			appearance16.ForeColor = Color.Black;
			appearance16.ForeColorDisabled = Color.Black;
			TbxTodayInvoice.Appearance = appearance16;
			((Control)this.TbxTodayInvoice).BackColor = Color.White;
			((Control)this.TbxTodayInvoice).Enabled = false;
			((Control)this.TbxTodayInvoice).Location = new Point(88, 19);
			TbxTodayInvoice.MaskInput = "{double:-8.2}";
			TbxTodayInvoice.MaxValue = 100000.0;
			TbxTodayInvoice.MinValue = 0.0;
			((Control)this.TbxTodayInvoice).Name = "TbxTodayInvoice";
			TbxTodayInvoice.Nullable = true;
			TbxTodayInvoice.NullText = "0";
			TbxTodayInvoice.NumericType = NumericType.Double;
			TbxTodayInvoice.PromptChar = ' ';
			((Control)this.TbxTodayInvoice).Size = new Size(86, 21);
			((Control)this.TbxTodayInvoice).TabIndex = 131;
			TbxTodayInvoice.UseAppStyling = false;
			// 
			// GbLast7Days
			// 
			appearance17.ForeColor = Color.Maroon;
			appearance17.ForeColorDisabled = Color.Maroon;
			GbLast7Days.Appearance = appearance17;
			((Control)this.GbLast7Days).Controls.Add(this.label8);
			((Control)this.GbLast7Days).Controls.Add(this.TbxLast7DaysTotal);
			((Control)this.GbLast7Days).Controls.Add(this.TbxLast7DaysInternal);
			((Control)this.GbLast7Days).Controls.Add(this.label11);
			((Control)this.GbLast7Days).Controls.Add(this.label12);
			((Control)this.GbLast7Days).Controls.Add(this.label13);
			((Control)this.GbLast7Days).Controls.Add(this.TbxLast7DaysWorkOrder);
			((Control)this.GbLast7Days).Controls.Add(this.TbxLast7DaysInvoice);
			((Control)this.GbLast7Days).Dock = DockStyle.Left;
			((Control)this.GbLast7Days).Location = new Point(188, 0);
			((Control)this.GbLast7Days).Name = "GbLast7Days";
			((Control)this.GbLast7Days).Size = new Size(188, 124);
			((Control)this.GbLast7Days).TabIndex = 564;
			((Control)this.GbLast7Days).Text = "De sidste 7 dage";
			GbLast7Days.UseAppStyling = false;
			// 
			// label8
			// 
			label8.AutoSize = true;
			label8.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			label8.Location = new Point(9, 95);
			label8.Name = "label8";
			label8.Size = new Size(45, 13);
			label8.TabIndex = 138;
			label8.Text = "Samlet";
			// 
			// TbxLast7DaysTotal
			// 
			appearance18.BackColor = Color.White;
			appearance18.BackColor2 = Color.White;
			appearance18.BackColorDisabled = Color.White;
			appearance18.BackColorDisabled2 = Color.White;
			appearance18.ForeColor = Color.Black;
			appearance18.ForeColorDisabled = Color.Black;
			TbxLast7DaysTotal.Appearance = appearance18;
			((Control)this.TbxLast7DaysTotal).BackColor = Color.White;
			((Control)this.TbxLast7DaysTotal).Enabled = false;
			((Control)this.TbxLast7DaysTotal).Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			((Control)this.TbxLast7DaysTotal).Location = new Point(88, 91);
			TbxLast7DaysTotal.MaskInput = "{double:-8.2}";
			TbxLast7DaysTotal.MaxValue = 100000.0;
			TbxLast7DaysTotal.MinValue = 0.0;
			((Control)this.TbxLast7DaysTotal).Name = "TbxLast7DaysTotal";
			TbxLast7DaysTotal.Nullable = true;
			TbxLast7DaysTotal.NullText = "0";
			TbxLast7DaysTotal.NumericType = NumericType.Double;
			TbxLast7DaysTotal.PromptChar = ' ';
			((Control)this.TbxLast7DaysTotal).Size = new Size(86, 21);
			((Control)this.TbxLast7DaysTotal).TabIndex = 137;
			TbxLast7DaysTotal.UseAppStyling = false;
			// 
			// TbxLast7DaysInternal
			// 
			appearance19.BackColor = Color.White;
			appearance19.BackColor2 = Color.White;
			appearance19.BackColorDisabled = Color.White;
			appearance19.BackColorDisabled2 = Color.White;
			appearance19.ForeColor = Color.Black;
			appearance19.ForeColorDisabled = Color.Black;
			TbxLast7DaysInternal.Appearance = appearance19;
			((Control)this.TbxLast7DaysInternal).BackColor = Color.White;
			((Control)this.TbxLast7DaysInternal).Enabled = false;
			((Control)this.TbxLast7DaysInternal).Location = new Point(88, 67);
			TbxLast7DaysInternal.MaskInput = "{double:-8.2}";
			TbxLast7DaysInternal.MaxValue = 100000.0;
			TbxLast7DaysInternal.MinValue = 0.0;
			((Control)this.TbxLast7DaysInternal).Name = "TbxLast7DaysInternal";
			TbxLast7DaysInternal.Nullable = true;
			TbxLast7DaysInternal.NullText = "0";
			TbxLast7DaysInternal.NumericType = NumericType.Double;
			TbxLast7DaysInternal.PromptChar = ' ';
			((Control)this.TbxLast7DaysInternal).Size = new Size(86, 21);
			((Control)this.TbxLast7DaysInternal).TabIndex = 136;
			TbxLast7DaysInternal.UseAppStyling = false;
			// 
			// label11
			// 
			label11.AutoSize = true;
			label11.ForeColor = Color.FromArgb(0, 132, 200);
			label11.Location = new Point(9, 70);
			label11.Name = "label11";
			label11.Size = new Size(34, 13);
			label11.TabIndex = 135;
			label11.Text = "Intern";
			// 
			// label12
			// 
			label12.AutoSize = true;
			label12.ForeColor = Color.Orange;
			label12.Location = new Point(9, 47);
			label12.Name = "label12";
			label12.Size = new Size(66, 13);
			label12.TabIndex = 134;
			label12.Text = "Arbejdsordre";
			// 
			// label13
			// 
			label13.AutoSize = true;
			label13.ForeColor = Color.Green;
			label13.Location = new Point(9, 23);
			label13.Name = "label13";
			label13.Size = new Size(43, 13);
			label13.TabIndex = 133;
			label13.Text = "Faktura";
			// 
			// TbxLast7DaysWorkOrder
			// 
			appearance20.BackColor = Color.White;
			appearance20.BackColor2 = Color.White;
			appearance20.BackColorDisabled = Color.White;
			appearance20.BackColorDisabled2 = Color.White;
			appearance20.ForeColor = Color.Black;
			appearance20.ForeColorDisabled = Color.Black;
			TbxLast7DaysWorkOrder.Appearance = appearance20;
			((Control)this.TbxLast7DaysWorkOrder).BackColor = Color.White;
			((Control)this.TbxLast7DaysWorkOrder).Enabled = false;
			((Control)this.TbxLast7DaysWorkOrder).Location = new Point(88, 43);
			TbxLast7DaysWorkOrder.MaskInput = "{double:-8.2}";
			TbxLast7DaysWorkOrder.MaxValue = 100000.0;
			TbxLast7DaysWorkOrder.MinValue = 0.0;
			((Control)this.TbxLast7DaysWorkOrder).Name = "TbxLast7DaysWorkOrder";
			TbxLast7DaysWorkOrder.Nullable = true;
			TbxLast7DaysWorkOrder.NullText = "0";
			TbxLast7DaysWorkOrder.NumericType = NumericType.Double;
			TbxLast7DaysWorkOrder.PromptChar = ' ';
			((Control)this.TbxLast7DaysWorkOrder).Size = new Size(86, 21);
			((Control)this.TbxLast7DaysWorkOrder).TabIndex = 132;
			TbxLast7DaysWorkOrder.UseAppStyling = false;
			// 
			// TbxLast7DaysInvoice
			// 
			appearance21.BackColor = Color.White;
			appearance21.BackColor2 = Color.White;
			appearance21.BackColorDisabled = Color.White;
			appearance21.BackColorDisabled2 = Color.White;
			appearance21.ForeColor = Color.Black;
			appearance21.ForeColorDisabled = Color.Black;
			TbxLast7DaysInvoice.Appearance = appearance21;
			((Control)this.TbxLast7DaysInvoice).BackColor = Color.White;
			((Control)this.TbxLast7DaysInvoice).Enabled = false;
			((Control)this.TbxLast7DaysInvoice).Location = new Point(88, 19);
			TbxLast7DaysInvoice.MaskInput = "{double:-8.2}";
			TbxLast7DaysInvoice.MaxValue = 100000.0;
			TbxLast7DaysInvoice.MinValue = 0.0;
			((Control)this.TbxLast7DaysInvoice).Name = "TbxLast7DaysInvoice";
			TbxLast7DaysInvoice.Nullable = true;
			TbxLast7DaysInvoice.NullText = "0";
			TbxLast7DaysInvoice.NumericType = NumericType.Double;
			TbxLast7DaysInvoice.PromptChar = ' ';
			((Control)this.TbxLast7DaysInvoice).Size = new Size(86, 21);
			((Control)this.TbxLast7DaysInvoice).TabIndex = 131;
			TbxLast7DaysInvoice.UseAppStyling = false;
			// 
			// GbPeriod
			// 
			appearance22.ForeColor = Color.Maroon;
			appearance22.ForeColorDisabled = Color.Maroon;
			GbPeriod.Appearance = appearance22;
			((Control)this.GbPeriod).Controls.Add(this.label7);
			((Control)this.GbPeriod).Controls.Add(this.TbxPeriodTotal);
			((Control)this.GbPeriod).Controls.Add(this.TbxPeriodInternal);
			((Control)this.GbPeriod).Controls.Add(this.label4);
			((Control)this.GbPeriod).Controls.Add(this.label5);
			((Control)this.GbPeriod).Controls.Add(this.label6);
			((Control)this.GbPeriod).Controls.Add(this.TbxPeriodWorkOrder);
			((Control)this.GbPeriod).Controls.Add(this.TbxPeriodInvoice);
			((Control)this.GbPeriod).Dock = DockStyle.Left;
			((Control)this.GbPeriod).Location = new Point(0, 0);
			((Control)this.GbPeriod).Name = "GbPeriod";
			((Control)this.GbPeriod).Size = new Size(188, 124);
			((Control)this.GbPeriod).TabIndex = 563;
			((Control)this.GbPeriod).Text = "Periode";
			GbPeriod.UseAppStyling = false;
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			label7.Location = new Point(9, 95);
			label7.Name = "label7";
			label7.Size = new Size(45, 13);
			label7.TabIndex = 138;
			label7.Text = "Samlet";
			// 
			// TbxPeriodTotal
			// 
			appearance23.BackColor = Color.White;
			appearance23.BackColor2 = Color.White;
			appearance23.BackColorDisabled = Color.White;
			appearance23.BackColorDisabled2 = Color.White;
			appearance23.ForeColor = Color.Black;
			appearance23.ForeColorDisabled = Color.Black;
			TbxPeriodTotal.Appearance = appearance23;
			((Control)this.TbxPeriodTotal).BackColor = Color.White;
			((Control)this.TbxPeriodTotal).Enabled = false;
			((Control)this.TbxPeriodTotal).Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			((Control)this.TbxPeriodTotal).Location = new Point(88, 91);
			TbxPeriodTotal.MaskInput = "{double:-8.2}";
			TbxPeriodTotal.MaxValue = 100000.0;
			TbxPeriodTotal.MinValue = 0.0;
			((Control)this.TbxPeriodTotal).Name = "TbxPeriodTotal";
			TbxPeriodTotal.Nullable = true;
			TbxPeriodTotal.NullText = "0";
			TbxPeriodTotal.NumericType = NumericType.Double;
			TbxPeriodTotal.PromptChar = ' ';
			((Control)this.TbxPeriodTotal).Size = new Size(86, 21);
			((Control)this.TbxPeriodTotal).TabIndex = 137;
			TbxPeriodTotal.UseAppStyling = false;
			// 
			// TbxPeriodInternal
			// 
			appearance24.BackColor = Color.White;
			appearance24.BackColor2 = Color.White;
			appearance24.BackColorDisabled = Color.White;
			appearance24.BackColorDisabled2 = Color.White;
			appearance24.ForeColor = Color.Black;
			appearance24.ForeColorDisabled = Color.Black;
			TbxPeriodInternal.Appearance = appearance24;
			((Control)this.TbxPeriodInternal).BackColor = Color.White;
			((Control)this.TbxPeriodInternal).Enabled = false;
			((Control)this.TbxPeriodInternal).Location = new Point(88, 67);
			TbxPeriodInternal.MaskInput = "{double:-8.2}";
			TbxPeriodInternal.MaxValue = 100000.0;
			TbxPeriodInternal.MinValue = 0.0;
			((Control)this.TbxPeriodInternal).Name = "TbxPeriodInternal";
			TbxPeriodInternal.Nullable = true;
			TbxPeriodInternal.NullText = "0";
			TbxPeriodInternal.NumericType = NumericType.Double;
			TbxPeriodInternal.PromptChar = ' ';
			((Control)this.TbxPeriodInternal).Size = new Size(86, 21);
			((Control)this.TbxPeriodInternal).TabIndex = 136;
			TbxPeriodInternal.UseAppStyling = false;
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.ForeColor = Color.FromArgb(0, 132, 200);
			label4.Location = new Point(9, 70);
			label4.Name = "label4";
			label4.Size = new Size(34, 13);
			label4.TabIndex = 135;
			label4.Text = "Intern";
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.ForeColor = Color.Orange;
			label5.Location = new Point(9, 47);
			label5.Name = "label5";
			label5.Size = new Size(66, 13);
			label5.TabIndex = 134;
			label5.Text = "Arbejdsordre";
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.ForeColor = Color.Green;
			label6.Location = new Point(9, 23);
			label6.Name = "label6";
			label6.Size = new Size(43, 13);
			label6.TabIndex = 133;
			label6.Text = "Faktura";
			// 
			// TbxPeriodWorkOrder
			// 
			appearance25.BackColor = Color.White;
			appearance25.BackColor2 = Color.White;
			appearance25.BackColorDisabled = Color.White;
			appearance25.BackColorDisabled2 = Color.White;
			appearance25.ForeColor = Color.Black;
			appearance25.ForeColorDisabled = Color.Black;
			TbxPeriodWorkOrder.Appearance = appearance25;
			((Control)this.TbxPeriodWorkOrder).BackColor = Color.White;
			((Control)this.TbxPeriodWorkOrder).Enabled = false;
			((Control)this.TbxPeriodWorkOrder).Location = new Point(88, 43);
			TbxPeriodWorkOrder.MaskInput = "{double:-8.2}";
			TbxPeriodWorkOrder.MaxValue = 100000.0;
			TbxPeriodWorkOrder.MinValue = 0.0;
			((Control)this.TbxPeriodWorkOrder).Name = "TbxPeriodWorkOrder";
			TbxPeriodWorkOrder.Nullable = true;
			TbxPeriodWorkOrder.NullText = "0";
			TbxPeriodWorkOrder.NumericType = NumericType.Double;
			TbxPeriodWorkOrder.PromptChar = ' ';
			((Control)this.TbxPeriodWorkOrder).Size = new Size(86, 21);
			((Control)this.TbxPeriodWorkOrder).TabIndex = 132;
			TbxPeriodWorkOrder.UseAppStyling = false;
			// 
			// TbxPeriodInvoice
			// 
			appearance26.BackColor = Color.White;
			appearance26.BackColor2 = Color.White;
			appearance26.BackColorDisabled = Color.White;
			appearance26.BackColorDisabled2 = Color.White;
			appearance26.ForeColor = Color.Black;
			appearance26.ForeColorDisabled = Color.Black;
			TbxPeriodInvoice.Appearance = appearance26;
			((Control)this.TbxPeriodInvoice).BackColor = Color.White;
			((Control)this.TbxPeriodInvoice).Enabled = false;
			((Control)this.TbxPeriodInvoice).Location = new Point(88, 19);
			TbxPeriodInvoice.MaskInput = "{double:-8.2}";
			TbxPeriodInvoice.MaxValue = 100000.0;
			TbxPeriodInvoice.MinValue = 0.0;
			((Control)this.TbxPeriodInvoice).Name = "TbxPeriodInvoice";
			TbxPeriodInvoice.Nullable = true;
			TbxPeriodInvoice.NullText = "0";
			TbxPeriodInvoice.NumericType = NumericType.Double;
			TbxPeriodInvoice.PromptChar = ' ';
			((Control)this.TbxPeriodInvoice).Size = new Size(86, 21);
		}
        #endregion
    }
}
