using System;
using System.ComponentModel;
using System.Data.Common;
using System.Timers;
using System.Windows.Forms;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Salg;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Global;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using Timer=System.Timers.Timer;

namespace Landaro.Opgaver
{
    public partial class EmployeeJournal : Form
    {
        /// <summary>
        /// Calls EndInit and ResumeLayout for the controls, so it must run after all their
        /// properties are assigned.
        /// </summary>
        private void InitializeComponentPart5()
        {
            var resources = new ComponentResourceManager(typeof(EmployeeJournal));
            gridNavigator1.Location = new System.Drawing.Point(0, 642);
            gridNavigator1.Name = "gridNavigator1";
            gridNavigator1.Size = new System.Drawing.Size(1283, 32);
            gridNavigator1.TabIndex = 17;

            _EmployeeJournal_Toolbars_Dock_Area_Left.AccessibleRole =
             System.Windows.Forms.AccessibleRole.Grouping;
            _EmployeeJournal_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(
             ((int)(((byte)(191)))),
             ((int)(((byte)(219)))),
             ((int)(((byte)(255)))));
            _EmployeeJournal_Toolbars_Dock_Area_Left.DockedPosition = global::Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            _EmployeeJournal_Toolbars_Dock_Area_Left.ForeColor =
             System.Drawing.SystemColors.ControlText;
            _EmployeeJournal_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            _EmployeeJournal_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            _EmployeeJournal_Toolbars_Dock_Area_Left.Name =
             "_EmployeeJournal_Toolbars_Dock_Area_Left";
            _EmployeeJournal_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 674);
            _EmployeeJournal_Toolbars_Dock_Area_Left.ToolbarsManager = ultraToolbarsManager1;
            // ultraToolbarsManager1
            ultraToolbarsManager1.DesignerFlags = 1;
            ultraToolbarsManager1.DockWithinContainer = this;
            ultraToolbarsManager1.DockWithinContainerBaseType = typeof(Form);
            ultraToolbarsManager1.MdiMergeable = false;
            ultraToolbarsManager1.Office2007UICompatibility = false;
            ultraToolbarsManager1.Ribbon.Visible = true;
            ultraToolbarsManager1.ToolClick +=
             new ToolClickEventHandler(ultraToolbarsManager1_ToolClick);

            _EmployeeJournal_Toolbars_Dock_Area_Right.AccessibleRole =
             System.Windows.Forms.AccessibleRole.Grouping;
            _EmployeeJournal_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(
             ((int)(((byte)(191)))),
             ((int)(((byte)(219)))),
             ((int)(((byte)(255)))));
            _EmployeeJournal_Toolbars_Dock_Area_Right.DockedPosition = global::Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            _EmployeeJournal_Toolbars_Dock_Area_Right.ForeColor =
             System.Drawing.SystemColors.ControlText;
            _EmployeeJournal_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            _EmployeeJournal_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1291, 55);
            _EmployeeJournal_Toolbars_Dock_Area_Right.Name =
             "_EmployeeJournal_Toolbars_Dock_Area_Right";
            _EmployeeJournal_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 674);
            _EmployeeJournal_Toolbars_Dock_Area_Right.ToolbarsManager = ultraToolbarsManager1;

            _EmployeeJournal_Toolbars_Dock_Area_Top.AccessibleRole =
             System.Windows.Forms.AccessibleRole.Grouping;
            _EmployeeJournal_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(
             ((int)(((byte)(191)))),
             ((int)(((byte)(219)))),
             ((int)(((byte)(255)))));
            _EmployeeJournal_Toolbars_Dock_Area_Top.DockedPosition = global::Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            _EmployeeJournal_Toolbars_Dock_Area_Top.ForeColor =
             System.Drawing.SystemColors.ControlText;
            _EmployeeJournal_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            _EmployeeJournal_Toolbars_Dock_Area_Top.Name =
             "_EmployeeJournal_Toolbars_Dock_Area_Top";
            _EmployeeJournal_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1299, 55);
            _EmployeeJournal_Toolbars_Dock_Area_Top.ToolbarsManager = ultraToolbarsManager1;

            _EmployeeJournal_Toolbars_Dock_Area_Bottom.AccessibleRole =
             System.Windows.Forms.AccessibleRole.Grouping;
            _EmployeeJournal_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(
             ((int)(((byte)(191)))),
             ((int)(((byte)(219)))),
             ((int)(((byte)(255)))));
            _EmployeeJournal_Toolbars_Dock_Area_Bottom.DockedPosition = global::Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            _EmployeeJournal_Toolbars_Dock_Area_Bottom.ForeColor =
             System.Drawing.SystemColors.ControlText;
            _EmployeeJournal_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            _EmployeeJournal_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 729);
            _EmployeeJournal_Toolbars_Dock_Area_Bottom.Name =
             "_EmployeeJournal_Toolbars_Dock_Area_Bottom";
            _EmployeeJournal_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1299, 8);
            _EmployeeJournal_Toolbars_Dock_Area_Bottom.ToolbarsManager = ultraToolbarsManager1;

            QuickStartTimer.Interval = 1000;
            QuickStartTimer.Tick += new EventHandler(QuickStartTimer_Tick);

            ultraToolTipManager1.ContainingControl = this;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1299, 737);
            Controls.Add(this.EmployeeJournal_Fill_Panel);
            Controls.Add(this._EmployeeJournal_Toolbars_Dock_Area_Left);
            Controls.Add(this._EmployeeJournal_Toolbars_Dock_Area_Right);
            Controls.Add(this._EmployeeJournal_Toolbars_Dock_Area_Bottom);
            Controls.Add(this._EmployeeJournal_Toolbars_Dock_Area_Top);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "EmployeeJournal";
            StartPosition = FormStartPosition.Manual;
            Text = "Medarbejder Kladde";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(EmployeeJournal_FormClosing);
            Load += new EventHandler(EmployeeJournal_Load);
            Shown += new EventHandler(EmployeeJournal_Shown);
            KeyDown += new KeyEventHandler(EmployeeJournal_KeyDown);
            ultraTabPageControl7.ResumeLayout(false);
            ((ISupportInitialize)GbLineSettings).EndInit();
            GbLineSettings.ResumeLayout(false);
            GbLineSettings.PerformLayout();
            ((ISupportInitialize)GbTimer).EndInit();
            GbTimer.ResumeLayout(false);
            ultraPanel3.ResumeLayout(false);
            ((ISupportInitialize)TbxCountTime).EndInit();
            ((ISupportInitialize)pictureBox2).EndInit();
            ((ISupportInitialize)TbxDateEnd).EndInit();
            ultraPanel7.ResumeLayout(false);
            ultraPanel6.ResumeLayout(false);
            ((ISupportInitialize)pictureBox9).EndInit();
            ((ISupportInitialize)pictureBox6).EndInit();
            ((ISupportInitialize)TbxInternaNote).EndInit();
            ((ISupportInitialize)TbxTimeEnd).EndInit();
            ((ISupportInitialize)TbxTextMore).EndInit();
            ((ISupportInitialize)TbxTimeStart).EndInit();
            ((ISupportInitialize)TbxDescription).EndInit();
            ((ISupportInitialize)cbMedarbejder).EndInit();
            ((ISupportInitialize)TbxDateStart).EndInit();
            ((ISupportInitialize)pictureBox4).EndInit();
            ultraPanel5.ResumeLayout(false);
            ultraTabPageControl8.ResumeLayout(false);
            ((ISupportInitialize)GbLineProduct).EndInit();
            GbLineProduct.ResumeLayout(false);
            GbLineProduct.PerformLayout();
            ((ISupportInitialize)tbVareBeløb).EndInit();
            ((ISupportInitialize)cbLineTypes).EndInit();
            ((ISupportInitialize)tbVarePris).EndInit();
            ((ISupportInitialize)cbVareNr).EndInit();
            ((ISupportInitialize)tbVareDato).EndInit();
            ((ISupportInitialize)tbVareBeskrivelse).EndInit();
            ((ISupportInitialize)tbAntal).EndInit();
            ultraTabPageControl1.ResumeLayout(false);
            ((ISupportInitialize)GridList).EndInit();
            Context_menu_lines.ResumeLayout(false);
            PnlListTop.ClientArea.ResumeLayout(false);
            PnlListTop.ResumeLayout(false);
            PnlListSettings.ClientArea.ResumeLayout(false);
            PnlListSettings.ResumeLayout(false);
            ((ISupportInitialize)CbQuickStartOutsidePeriod).EndInit();
            ((ISupportInitialize)CbNotBookedOutsidePeriod).EndInit();
            ((ISupportInitialize)CbBookedLinesInPeriod).EndInit();
            PnlListTotals.ClientArea.ResumeLayout(false);
            PnlListTotals.ResumeLayout(false);
            ((ISupportInitialize)GbThisMonth).EndInit();
            GbThisMonth.ResumeLayout(false);
            GbThisMonth.PerformLayout();
            ((ISupportInitialize)TbxThisMonthTotal).EndInit();
            ((ISupportInitialize)TbxThisMonthInternal).EndInit();
            ((ISupportInitialize)TbxThisMonthWorkOrder).EndInit();
            ((ISupportInitialize)TbxThisMonthInvoice).EndInit();
            ((ISupportInitialize)GbThisWeek).EndInit();
            GbThisWeek.ResumeLayout(false);
            GbThisWeek.PerformLayout();
            ((ISupportInitialize)TbxThisWeekTotal).EndInit();
            ((ISupportInitialize)TbxThisWeekInternal).EndInit();
            ((ISupportInitialize)TbxThisWeekWorkOrder).EndInit();
            ((ISupportInitialize)TbxThisWeekInvoice).EndInit();
            ((ISupportInitialize)GbYesterday).EndInit();
            GbYesterday.ResumeLayout(false);
            GbYesterday.PerformLayout();
            ((ISupportInitialize)TbxYesterdayTotal).EndInit();
            ((ISupportInitialize)TbxYesterdayInternal).EndInit();
            ((ISupportInitialize)TbxYesterdayWorkOrder).EndInit();
            ((ISupportInitialize)TbxYesterdayInvoice).EndInit();
            ((ISupportInitialize)GbToday).EndInit();
            GbToday.ResumeLayout(false);
            GbToday.PerformLayout();
            ((ISupportInitialize)TbxTodayTotal).EndInit();
            ((ISupportInitialize)TbxTodayInternal).EndInit();
            ((ISupportInitialize)TbxTodayWorkOrder).EndInit();
            ((ISupportInitialize)TbxTodayInvoice).EndInit();
            ((ISupportInitialize)GbLast7Days).EndInit();
            GbLast7Days.ResumeLayout(false);
            GbLast7Days.PerformLayout();
            ((ISupportInitialize)TbxLast7DaysTotal).EndInit();
            ((ISupportInitialize)TbxLast7DaysInternal).EndInit();
            ((ISupportInitialize)TbxLast7DaysWorkOrder).EndInit();
            ((ISupportInitialize)TbxLast7DaysInvoice).EndInit();
            ((ISupportInitialize)GbPeriod).EndInit();
            GbPeriod.ResumeLayout(false);
            GbPeriod.PerformLayout();
            ((ISupportInitialize)TbxPeriodTotal).EndInit();
            ((ISupportInitialize)TbxPeriodInternal).EndInit();
            ((ISupportInitialize)TbxPeriodWorkOrder).EndInit();
            ((ISupportInitialize)TbxPeriodInvoice).EndInit();
            ultraPanel1.ResumeLayout(false);
            ultraTabPageControl2.ResumeLayout(false);
            ((ISupportInitialize)tcLinjeInfoType).EndInit();
            tcLinjeInfoType.ResumeLayout(false);
            ultraTabPageControl3.ResumeLayout(false);
            ((ISupportInitialize)GbCustomer).EndInit();
            GbCustomer.ResumeLayout(false);
            GbCustomer.PerformLayout();
            ((ISupportInitialize)GbCustomerTotals).EndInit();
            GbCustomerTotals.ResumeLayout(false);
            GbCustomerTotals.PerformLayout();
            ((ISupportInitialize)tbSubtotal).EndInit();
            ((ISupportInitialize)tbTotal).EndInit();
            ((ISupportInitialize)tbMoms).EndInit();
            ((ISupportInitialize)tbMomsPct).EndInit();
            ((ISupportInitialize)tbMomspligtigt).EndInit();
            ((ISupportInitialize)tbFragt).EndInit();
            ((ISupportInitialize)tbBundRabatPct).EndInit();
            ((ISupportInitialize)tbFakBy).EndInit();
            ((ISupportInitialize)tbPeriodeVareAntal).EndInit();
            ((ISupportInitialize)tbFakPostNr).EndInit();
            ((ISupportInitialize)tbPeriodeVareBelob).EndInit();
            ((ISupportInitialize)tbFakAdr2).EndInit();
            ((ISupportInitialize)tbFakAdr1).EndInit();
            ((ISupportInitialize)tbFakAtt).EndInit();
            ((ISupportInitialize)tbFakNavn).EndInit();
            ((ISupportInitialize)cbLinjeFinans).EndInit();
            ((ISupportInitialize)cbFakKundeNr).EndInit();
            EmployeeJournal_Fill_Panel.ClientArea.ResumeLayout(false);
            EmployeeJournal_Fill_Panel.ResumeLayout(false);
            ((ISupportInitialize)mcTab).EndInit();
            mcTab.ResumeLayout(false);
            panelRight.ClientArea.ResumeLayout(false);
            panelRight.ResumeLayout(false);
            ((ISupportInitialize)ultraExplorerBarLeft).EndInit();
            ((ISupportInitialize)ultraToolbarsManager1).EndInit();
            ((ISupportInitialize)ultraDesktopAlert1).EndInit();
            ResumeLayout(false);
        }
    }
}
