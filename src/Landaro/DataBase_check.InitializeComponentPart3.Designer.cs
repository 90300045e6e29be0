using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Data.OleDb;
using Infragistics.Win;

namespace Landaro
{
    public partial class DataBase_check : Form
    {

        private void InitializeComponentPart3()
        {
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance192 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance193 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance194 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance195 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance196 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance197 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance198 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance199 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance200 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance201 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance202 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance203 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance204 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance205 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance206 = new Infragistics.Win.Appearance();
            // 
            // GridPostList
            // 
            this.GridPostList.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridPostList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridPostList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridPostList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridPostList.DisplayLayout.Override.CellPadding = 0;
            this.GridPostList.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridPostList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridPostList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridPostList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridPostList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridPostList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridPostList.Dock = DockStyle.Fill;
            this.GridPostList.Location = new System.Drawing.Point(1200, 0);
            this.GridPostList.Name = "GridPostList";
            this.GridPostList.Size = new System.Drawing.Size(499, 687);
            this.GridPostList.TabIndex = 27;
            this.GridPostList.Text = "Udligninger med diff";
            this.GridPostList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridPostList_InitializeLayout);
            // 
            // GridOffsetList
            // 
            this.GridOffsetList.DisplayLayout.AllowAutoScrollOnMouseActivation = true;
            this.GridOffsetList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.GridOffsetList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridOffsetList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.GridOffsetList.DisplayLayout.MaxColScrollRegions = 1;
            this.GridOffsetList.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridOffsetList.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridOffsetList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridOffsetList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridOffsetList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridOffsetList.DisplayLayout.Override.CellPadding = 0;
            this.GridOffsetList.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridOffsetList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridOffsetList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridOffsetList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridOffsetList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridOffsetList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridOffsetList.Dock = System.Windows.Forms.DockStyle.Left;
            this.GridOffsetList.Location = new System.Drawing.Point(500, 0);
            this.GridOffsetList.Name = "GridOffsetList";
            this.GridOffsetList.Size = new System.Drawing.Size(700, 687);
            this.GridOffsetList.TabIndex = 26;
            this.GridOffsetList.Text = "Udligninger med diff";
            this.GridOffsetList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridOffsetList_InitializeLayout);
            this.GridOffsetList.AfterRowActivate += new System.EventHandler(this.GridOffsetList_AfterRowActivate);
            // 
            // GridSupplierPosts
            // 
            this.GridSupplierPosts.DisplayLayout.AllowAutoScrollOnMouseActivation = true;
            this.GridSupplierPosts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.GridSupplierPosts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridSupplierPosts.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.GridSupplierPosts.DisplayLayout.MaxColScrollRegions = 1;
            this.GridSupplierPosts.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridSupplierPosts.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridSupplierPosts.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridSupplierPosts.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridSupplierPosts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridSupplierPosts.DisplayLayout.Override.CellPadding = 0;
            this.GridSupplierPosts.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridSupplierPosts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridSupplierPosts.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridSupplierPosts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridSupplierPosts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridSupplierPosts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridSupplierPosts.Dock = System.Windows.Forms.DockStyle.Left;
            this.GridSupplierPosts.Location = new System.Drawing.Point(250, 0);
            this.GridSupplierPosts.Name = "GridSupplierPosts";
            this.GridSupplierPosts.Size = new System.Drawing.Size(250, 687);
            this.GridSupplierPosts.TabIndex = 25;
            this.GridSupplierPosts.Text = "Åbne Kreditorposter";
            this.GridSupplierPosts.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridSupplierPosts_InitializeLayout);
            // 
            // GridCustomerPosts
            // 
            this.GridCustomerPosts.DisplayLayout.AllowAutoScrollOnMouseActivation = true;
            this.GridCustomerPosts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.GridCustomerPosts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridCustomerPosts.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.GridCustomerPosts.DisplayLayout.MaxColScrollRegions = 1;
            this.GridCustomerPosts.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridCustomerPosts.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridCustomerPosts.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridCustomerPosts.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridCustomerPosts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridCustomerPosts.DisplayLayout.Override.CellPadding = 0;
            this.GridCustomerPosts.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridCustomerPosts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridCustomerPosts.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridCustomerPosts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridCustomerPosts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridCustomerPosts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridCustomerPosts.Dock = System.Windows.Forms.DockStyle.Left;
            this.GridCustomerPosts.Location = new System.Drawing.Point(0, 0);
            this.GridCustomerPosts.Name = "GridCustomerPosts";
            this.GridCustomerPosts.Size = new System.Drawing.Size(250, 687);
            this.GridCustomerPosts.TabIndex = 24;
            this.GridCustomerPosts.Text = "Åbne Debitorposter";
            this.GridCustomerPosts.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridCustomerPosts_InitializeLayout);
            // 
            // ultraPanel3
            // 
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.BtnOffsetList);
            this.ultraPanel3.ClientArea.Controls.Add(this.BtnSupplierPostsExcel);
            this.ultraPanel3.ClientArea.Controls.Add(this.BtnCustomerPostsExcel);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel85);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel86);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel18);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel3.Location = new System.Drawing.Point(0, 23);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(1699, 26);
            this.ultraPanel3.TabIndex = 27;
            // 
            // BtnOffsetList
            // 
            appearance102.StyleResourceName = "btn_green_120_40";
            this.BtnOffsetList.Appearance = appearance102;
            this.BtnOffsetList.Location = new System.Drawing.Point(1134, 0);
            this.BtnOffsetList.Name = "BtnOffsetList";
            this.BtnOffsetList.Padding = new System.Drawing.Size(3, 0);
            this.BtnOffsetList.ShowOutline = false;
            this.BtnOffsetList.Size = new System.Drawing.Size(66, 23);
            this.BtnOffsetList.TabIndex = 674;
            this.BtnOffsetList.Text = "Excel";
            this.BtnOffsetList.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnOffsetList.Click += new System.EventHandler(this.BtnOffsetList_Click);
            // 
            // BtnSupplierPostsExcel
            // 
            appearance132.StyleResourceName = "btn_green_120_40";
            this.BtnSupplierPostsExcel.Appearance = appearance132;
            this.BtnSupplierPostsExcel.Location = new System.Drawing.Point(434, 0);
            this.BtnSupplierPostsExcel.Name = "BtnSupplierPostsExcel";
            this.BtnSupplierPostsExcel.Padding = new System.Drawing.Size(3, 0);
            this.BtnSupplierPostsExcel.ShowOutline = false;
            this.BtnSupplierPostsExcel.Size = new System.Drawing.Size(66, 23);
            this.BtnSupplierPostsExcel.TabIndex = 673;
            this.BtnSupplierPostsExcel.Text = "Excel";
            this.BtnSupplierPostsExcel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSupplierPostsExcel.Click += new System.EventHandler(this.BtnSupplierPostsExcel_Click);
            // 
            // BtnCustomerPostsExcel
            // 
            appearance192.StyleResourceName = "btn_green_120_40";
            this.BtnCustomerPostsExcel.Appearance = appearance192;
            this.BtnCustomerPostsExcel.Location = new System.Drawing.Point(178, 0);
            this.BtnCustomerPostsExcel.Name = "BtnCustomerPostsExcel";
            this.BtnCustomerPostsExcel.Padding = new System.Drawing.Size(3, 0);
            this.BtnCustomerPostsExcel.ShowOutline = false;
            this.BtnCustomerPostsExcel.Size = new System.Drawing.Size(66, 23);
            this.BtnCustomerPostsExcel.TabIndex = 672;
            this.BtnCustomerPostsExcel.Text = "Excel";
            this.BtnCustomerPostsExcel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnCustomerPostsExcel.Click += new System.EventHandler(this.BtnCustomerPostsExcel_Click);
            // 
            // ultraLabel85
            // 
            this.ultraLabel85.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel85.Location = new System.Drawing.Point(500, 0);
            this.ultraLabel85.Name = "ultraLabel85";
            this.ultraLabel85.Size = new System.Drawing.Size(1199, 26);
            this.ultraLabel85.TabIndex = 1;
            this.ultraLabel85.Text = "Udligninger med diff";
            // 
            // ultraLabel86
            // 
            this.ultraLabel86.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraLabel86.Location = new System.Drawing.Point(250, 0);
            this.ultraLabel86.Name = "ultraLabel86";
            this.ultraLabel86.Size = new System.Drawing.Size(250, 26);
            this.ultraLabel86.TabIndex = 2;
            this.ultraLabel86.Text = "Åbne Kreditorposter";
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraLabel18.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(250, 26);
            this.ultraLabel18.TabIndex = 0;
            this.ultraLabel18.Text = "Åbne Debitorposter";
            // 
            // BrnUpdateOffset
            // 
            this.BrnUpdateOffset.Dock = System.Windows.Forms.DockStyle.Top;
            this.BrnUpdateOffset.Location = new System.Drawing.Point(0, 0);
            this.BrnUpdateOffset.Name = "BrnUpdateOffset";
            this.BrnUpdateOffset.Size = new System.Drawing.Size(1699, 23);
            this.BrnUpdateOffset.TabIndex = 23;
            this.BrnUpdateOffset.Text = "update";
            this.BrnUpdateOffset.Click += new System.EventHandler(this.BrnUpdateOffset_Click);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox58);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox9);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox13);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox10);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox14);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1699, 143);
            this.ultraPanel1.TabIndex = 22;
            // 
            // ultraGroupBox58
            // 
            this.ultraGroupBox58.Controls.Add(this.ultraButton49);
            this.ultraGroupBox58.Controls.Add(this.ultraButton48);
            this.ultraGroupBox58.Controls.Add(this.ultraLabel89);
            this.ultraGroupBox58.Controls.Add(this.TbxOnlyThis);
            this.ultraGroupBox58.Controls.Add(this.ultraCheckEditor1);
            this.ultraGroupBox58.Controls.Add(this.ultraButton40);
            this.ultraGroupBox58.Controls.Add(this.ultraButton37);
            this.ultraGroupBox58.Controls.Add(this.ultraLabel90);
            this.ultraGroupBox58.Location = new System.Drawing.Point(815, 3);
            this.ultraGroupBox58.Name = "ultraGroupBox58";
            this.ultraGroupBox58.Size = new System.Drawing.Size(663, 134);
            this.ultraGroupBox58.TabIndex = 18;
            this.ultraGroupBox58.Text = "Ophæv udligninger med diff";
            // 
            // ultraButton49
            // 
            this.ultraButton49.Location = new System.Drawing.Point(550, 99);
            this.ultraButton49.Name = "ultraButton49";
            this.ultraButton49.Size = new System.Drawing.Size(88, 29);
            this.ultraButton49.TabIndex = 17;
            this.ultraButton49.Text = "Debitor udlign";
            this.ultraButton49.Click += new System.EventHandler(this.ultraButton49_Click);
            // 
            // ultraButton48
            // 
            this.ultraButton48.Location = new System.Drawing.Point(422, 99);
            this.ultraButton48.Name = "ultraButton48";
            this.ultraButton48.Size = new System.Drawing.Size(88, 29);
            this.ultraButton48.TabIndex = 16;
            this.ultraButton48.Text = "Debitor ophæv";
            this.ultraButton48.Click += new System.EventHandler(this.ultraButton48_Click);
            // 
            // ultraLabel89
            // 
            appearance193.TextVAlignAsString = "Middle";
            this.ultraLabel89.Appearance = appearance193;
            this.ultraLabel89.AutoSize = true;
            this.ultraLabel89.Location = new System.Drawing.Point(422, 25);
            this.ultraLabel89.Name = "ultraLabel89";
            this.ultraLabel89.Size = new System.Drawing.Size(216, 14);
            this.ultraLabel89.TabIndex = 14;
            this.ultraLabel89.Text = "posttype 0 = Debitor, posttype 1 = Kreditor";
            // 
            // TbxOnlyThis
            // 
            this.TbxOnlyThis.Location = new System.Drawing.Point(422, 74);
            this.TbxOnlyThis.Name = "TbxOnlyThis";
            this.TbxOnlyThis.Size = new System.Drawing.Size(216, 21);
            this.TbxOnlyThis.TabIndex = 13;
            // 
            // ultraCheckEditor1
            // 
            this.ultraCheckEditor1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ultraCheckEditor1.Location = new System.Drawing.Point(19, 108);
            this.ultraCheckEditor1.Name = "ultraCheckEditor1";
            this.ultraCheckEditor1.Size = new System.Drawing.Size(359, 20);
            this.ultraCheckEditor1.TabIndex = 12;
            this.ultraCheckEditor1.Text = "Autoulign debitor/kreditor efter ophæv af diff";
            // 
            // ultraButton40
            // 
            this.ultraButton40.Location = new System.Drawing.Point(19, 70);
            this.ultraButton40.Name = "ultraButton40";
            this.ultraButton40.Size = new System.Drawing.Size(359, 29);
            this.ultraButton40.TabIndex = 11;
            this.ultraButton40.Text = "Kreditor";
            this.ultraButton40.Click += new System.EventHandler(this.ultraButton40_Click);
            // 
            // ultraButton37
            // 
            this.ultraButton37.Location = new System.Drawing.Point(19, 25);
            this.ultraButton37.Name = "ultraButton37";
            this.ultraButton37.Size = new System.Drawing.Size(359, 29);
            this.ultraButton37.TabIndex = 10;
            this.ultraButton37.Text = "Debitor";
            this.ultraButton37.Click += new System.EventHandler(this.ultraButton37_Click);
            // 
            // ultraLabel90
            // 
            appearance194.TextVAlignAsString = "Middle";
            this.ultraLabel90.Appearance = appearance194;
            this.ultraLabel90.AutoSize = true;
            this.ultraLabel90.Location = new System.Drawing.Point(422, 59);
            this.ultraLabel90.Name = "ultraLabel90";
            this.ultraLabel90.Size = new System.Drawing.Size(220, 14);
            this.ultraLabel90.TabIndex = 15;
            this.ultraLabel90.Text = "Indsæt nummer ved kun en debitor/kreditor ";
            // 
            // ultraGroupBox9
            // 
            this.ultraGroupBox9.Controls.Add(this.ultraLabel23);
            this.ultraGroupBox9.Controls.Add(this.buUdlignAllDebitor);
            this.ultraGroupBox9.Location = new System.Drawing.Point(3, 3);
            this.ultraGroupBox9.Name = "ultraGroupBox9";
            this.ultraGroupBox9.Size = new System.Drawing.Size(400, 64);
            this.ultraGroupBox9.TabIndex = 16;
            this.ultraGroupBox9.Text = "Debitor udligninger";
            // 
            // ultraLabel23
            // 
            appearance195.TextVAlignAsString = "Middle";
            this.ultraLabel23.Appearance = appearance195;
            this.ultraLabel23.Location = new System.Drawing.Point(6, 25);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(300, 29);
            this.ultraLabel23.TabIndex = 9;
            this.ultraLabel23.Text = "UDLIGN alle debitore poster";
            // 
            // buUdlignAllDebitor
            // 
            this.buUdlignAllDebitor.Location = new System.Drawing.Point(318, 25);
            this.buUdlignAllDebitor.Name = "buUdlignAllDebitor";
            this.buUdlignAllDebitor.Size = new System.Drawing.Size(60, 29);
            this.buUdlignAllDebitor.TabIndex = 10;
            this.buUdlignAllDebitor.Text = "KØR";
            this.buUdlignAllDebitor.Click += new System.EventHandler(this.buUdlignAllDebitor_Click);
            // 
            // ultraGroupBox13
            // 
            this.ultraGroupBox13.Controls.Add(this.ultraLabel27);
            this.ultraGroupBox13.Controls.Add(this.BtnRemoveCustomerOffset);
            this.ultraGroupBox13.Location = new System.Drawing.Point(3, 73);
            this.ultraGroupBox13.Name = "ultraGroupBox13";
            this.ultraGroupBox13.Size = new System.Drawing.Size(400, 64);
            this.ultraGroupBox13.TabIndex = 20;
            this.ultraGroupBox13.Text = "Debitor udligninger";
            // 
            // ultraLabel27
            // 
            appearance196.TextVAlignAsString = "Middle";
            this.ultraLabel27.Appearance = appearance196;
            this.ultraLabel27.Location = new System.Drawing.Point(6, 25);
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Size = new System.Drawing.Size(300, 29);
            this.ultraLabel27.TabIndex = 9;
            this.ultraLabel27.Text = "OPHÆV alle debitore udligninger";
            // 
            // BtnRemoveCustomerOffset
            // 
            this.BtnRemoveCustomerOffset.Location = new System.Drawing.Point(318, 25);
            this.BtnRemoveCustomerOffset.Name = "BtnRemoveCustomerOffset";
            this.BtnRemoveCustomerOffset.Size = new System.Drawing.Size(60, 29);
            this.BtnRemoveCustomerOffset.TabIndex = 10;
            this.BtnRemoveCustomerOffset.Text = "KØR";
            this.BtnRemoveCustomerOffset.Click += new System.EventHandler(this.BtnRemoveCustomerOffset_Click);
            // 
            // ultraGroupBox10
            // 
            this.ultraGroupBox10.Controls.Add(this.ultraLabel29);
            this.ultraGroupBox10.Controls.Add(this.buUdlignAllKreditor);
            this.ultraGroupBox10.Location = new System.Drawing.Point(409, 3);
            this.ultraGroupBox10.Name = "ultraGroupBox10";
            this.ultraGroupBox10.Size = new System.Drawing.Size(400, 64);
            this.ultraGroupBox10.TabIndex = 17;
            this.ultraGroupBox10.Text = "Kreditor udligninger";
            // 
            // ultraLabel29
            // 
            appearance197.TextVAlignAsString = "Middle";
            this.ultraLabel29.Appearance = appearance197;
            this.ultraLabel29.Location = new System.Drawing.Point(12, 25);
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.Size = new System.Drawing.Size(300, 29);
            this.ultraLabel29.TabIndex = 11;
            this.ultraLabel29.Text = "UDLIGN alle kreditore poster";
            // 
            // buUdlignAllKreditor
            // 
            this.buUdlignAllKreditor.Location = new System.Drawing.Point(318, 25);
            this.buUdlignAllKreditor.Name = "buUdlignAllKreditor";
            this.buUdlignAllKreditor.Size = new System.Drawing.Size(60, 29);
            this.buUdlignAllKreditor.TabIndex = 10;
            this.buUdlignAllKreditor.Text = "KØR";
            this.buUdlignAllKreditor.Click += new System.EventHandler(this.buUdlignAllKreditor_Click);
            // 
            // ultraGroupBox14
            // 
            this.ultraGroupBox14.Controls.Add(this.ultraLabel28);
            this.ultraGroupBox14.Controls.Add(this.BtnRemoveSupplierOffset);
            this.ultraGroupBox14.Location = new System.Drawing.Point(409, 73);
            this.ultraGroupBox14.Name = "ultraGroupBox14";
            this.ultraGroupBox14.Size = new System.Drawing.Size(400, 64);
            this.ultraGroupBox14.TabIndex = 21;
            this.ultraGroupBox14.Text = "Kreditor udligninger";
            // 
            // ultraLabel28
            // 
            appearance198.TextVAlignAsString = "Middle";
            this.ultraLabel28.Appearance = appearance198;
            this.ultraLabel28.Location = new System.Drawing.Point(6, 25);
            this.ultraLabel28.Name = "ultraLabel28";
            this.ultraLabel28.Size = new System.Drawing.Size(300, 29);
            this.ultraLabel28.TabIndex = 9;
            this.ultraLabel28.Text = "OPHÆV alle kreditore udligninger";
            // 
            // BtnRemoveSupplierOffset
            // 
            this.BtnRemoveSupplierOffset.Location = new System.Drawing.Point(318, 25);
            this.BtnRemoveSupplierOffset.Name = "BtnRemoveSupplierOffset";
            this.BtnRemoveSupplierOffset.Size = new System.Drawing.Size(60, 29);
            this.BtnRemoveSupplierOffset.TabIndex = 10;
            this.BtnRemoveSupplierOffset.Text = "KØR";
            this.BtnRemoveSupplierOffset.Click += new System.EventHandler(this.BtnRemoveSupplierOffset_Click);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.ultraGroupBox57);
            this.ultraTabPageControl5.Controls.Add(this.ultraGroupBox60);
            this.ultraTabPageControl5.Controls.Add(this.ultraGroupBox7);
            this.ultraTabPageControl5.Controls.Add(this.gb_kassekladd);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(1699, 879);
            // 
            // ultraGroupBox57
            // 
            this.ultraGroupBox57.Controls.Add(this.ultraLabel84);
            this.ultraGroupBox57.Controls.Add(this.ultraButton41);
            this.ultraGroupBox57.Location = new System.Drawing.Point(5, 213);
            this.ultraGroupBox57.Name = "ultraGroupBox57";
            this.ultraGroupBox57.Size = new System.Drawing.Size(400, 64);
            this.ultraGroupBox57.TabIndex = 16;
            this.ultraGroupBox57.Text = "Sæt unik linje id fra kassekladden på finansposterne.";
            // 
            // ultraLabel84
            // 
            appearance199.TextVAlignAsString = "Middle";
            this.ultraLabel84.Appearance = appearance199;
            this.ultraLabel84.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel84.Name = "ultraLabel84";
            this.ultraLabel84.Size = new System.Drawing.Size(306, 39);
            this.ultraLabel84.TabIndex = 7;
            this.ultraLabel84.Text = "Den looper igennem kassekladdelinjer med dokumenter på";
            // 
            // ultraButton41
            // 
            this.ultraButton41.Location = new System.Drawing.Point(318, 20);
            this.ultraButton41.Name = "ultraButton41";
            this.ultraButton41.Size = new System.Drawing.Size(60, 29);
            this.ultraButton41.TabIndex = 8;
            this.ultraButton41.Text = "KØR";
            this.ultraButton41.Click += new System.EventHandler(this.ultraButton41_Click);
            // 
            // ultraGroupBox60
            // 
            this.ultraGroupBox60.Controls.Add(this.ultraLabel88);
            this.ultraGroupBox60.Controls.Add(this.ultraButton39);
            this.ultraGroupBox60.Location = new System.Drawing.Point(5, 143);
            this.ultraGroupBox60.Name = "ultraGroupBox60";
            this.ultraGroupBox60.Size = new System.Drawing.Size(400, 64);
            this.ultraGroupBox60.TabIndex = 15;
            this.ultraGroupBox60.Text = "Gamle momskonti";
            this.ultraGroupBox60.Visible = false;
            // 
            // ultraLabel88
            // 
            appearance200.TextVAlignAsString = "Middle";
            this.ultraLabel88.Appearance = appearance200;
            this.ultraLabel88.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel88.Name = "ultraLabel88";
            this.ultraLabel88.Size = new System.Drawing.Size(300, 39);
            this.ultraLabel88.TabIndex = 7;
            this.ultraLabel88.Text = "Åbne den gamle form med momskonti";
            // 
            // ultraButton39
            // 
            this.ultraButton39.Location = new System.Drawing.Point(318, 20);
            this.ultraButton39.Name = "ultraButton39";
            this.ultraButton39.Size = new System.Drawing.Size(60, 29);
            this.ultraButton39.TabIndex = 8;
            this.ultraButton39.Text = "KØR";
            this.ultraButton39.Click += new System.EventHandler(this.ultraButton39_Click);
            // 
            // ultraGroupBox7
            // 
            this.ultraGroupBox7.Controls.Add(this.ultraLabel21);
            this.ultraGroupBox7.Controls.Add(this.ultraButton11);
            this.ultraGroupBox7.Location = new System.Drawing.Point(5, 73);
            this.ultraGroupBox7.Name = "ultraGroupBox7";
            this.ultraGroupBox7.Size = new System.Drawing.Size(400, 64);
            this.ultraGroupBox7.TabIndex = 14;
            this.ultraGroupBox7.Text = "Kassekladde";
            // 
            // ultraLabel21
            // 
            appearance201.TextVAlignAsString = "Middle";
            this.ultraLabel21.Appearance = appearance201;
            this.ultraLabel21.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(300, 39);
            this.ultraLabel21.TabIndex = 7;
            this.ultraLabel21.Text = "store oprydning i bogførte kassekladder.";
            // 
            // ultraButton11
            // 
            this.ultraButton11.Location = new System.Drawing.Point(318, 20);
            this.ultraButton11.Name = "ultraButton11";
            this.ultraButton11.Size = new System.Drawing.Size(60, 29);
            this.ultraButton11.TabIndex = 8;
            this.ultraButton11.Text = "KØR";
            this.ultraButton11.Click += new System.EventHandler(this.ultraButton11_Click);
            // 
            // gb_kassekladd
            // 
            this.gb_kassekladd.Controls.Add(this.ultraLabel12);
            this.gb_kassekladd.Controls.Add(this.ultraButton5);
            this.gb_kassekladd.Location = new System.Drawing.Point(5, 3);
            this.gb_kassekladd.Name = "gb_kassekladd";
            this.gb_kassekladd.Size = new System.Drawing.Size(400, 64);
            this.gb_kassekladd.TabIndex = 13;
            this.gb_kassekladd.Text = "Kassekladde";
            // 
            // ultraLabel12
            // 
            appearance202.TextVAlignAsString = "Middle";
            this.ultraLabel12.Appearance = appearance202;
            this.ultraLabel12.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(300, 39);
            this.ultraLabel12.TabIndex = 7;
            this.ultraLabel12.Text = "Løber bogførte kassekladder igennem og laver HVD post på dem som mangler (i alle " +
    "regnskaber)";
            // 
            // ultraButton5
            // 
            this.ultraButton5.Location = new System.Drawing.Point(318, 20);
            this.ultraButton5.Name = "ultraButton5";
            this.ultraButton5.Size = new System.Drawing.Size(60, 29);
            this.ultraButton5.TabIndex = 8;
            this.ultraButton5.Text = "KØR";
            this.ultraButton5.Click += new System.EventHandler(this.Kassekladde_loop);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.ultraGroupBox46);
            this.ultraTabPageControl6.Controls.Add(this.ultraGroupBox18);
            this.ultraTabPageControl6.Controls.Add(this.ultraGroupBox16);
            this.ultraTabPageControl6.Controls.Add(this.ultraGroupBox15);
            this.ultraTabPageControl6.Controls.Add(this.ultraGroupBox12);
            this.ultraTabPageControl6.Controls.Add(this.gb_salesorder);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(1699, 879);
            // 
            // ultraGroupBox46
            // 
            this.ultraGroupBox46.Controls.Add(this.ultraLabel72);
            this.ultraGroupBox46.Controls.Add(this.ultraLabel71);
            this.ultraGroupBox46.Controls.Add(this.Cb_DebPostEndDate);
            this.ultraGroupBox46.Controls.Add(this.Cb_DebPostStartDate);
            this.ultraGroupBox46.Controls.Add(this.ultraLabel70);
            this.ultraGroupBox46.Controls.Add(this.Btn_ShowDebPosts);
            this.ultraGroupBox46.Location = new System.Drawing.Point(411, 226);
            this.ultraGroupBox46.Name = "ultraGroupBox46";
            this.ultraGroupBox46.Size = new System.Drawing.Size(400, 96);
            this.ultraGroupBox46.TabIndex = 18;
            this.ultraGroupBox46.Text = "Debitorposter";
            // 
            // ultraLabel72
            // 
            this.ultraLabel72.AutoSize = true;
            this.ultraLabel72.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel72.Location = new System.Drawing.Point(163, 22);
            this.ultraLabel72.Name = "ultraLabel72";
            this.ultraLabel72.Size = new System.Drawing.Size(20, 17);
            this.ultraLabel72.TabIndex = 84;
            this.ultraLabel72.Text = "Til";
            // 
            // ultraLabel71
            // 
            this.ultraLabel71.AutoSize = true;
            this.ultraLabel71.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel71.Location = new System.Drawing.Point(15, 22);
            this.ultraLabel71.Name = "ultraLabel71";
            this.ultraLabel71.Size = new System.Drawing.Size(26, 17);
            this.ultraLabel71.TabIndex = 83;
            this.ultraLabel71.Text = "Fra";
            // 
            // Cb_DebPostEndDate
            // 
            appearance204.BackColor = Color.White;
            appearance204.BackColorDisabled = Color.White;
            this.Cb_DebPostEndDate.Appearance = appearance204;
            this.Cb_DebPostEndDate.DateTime = new DateTime(2019, 11, 28, 0, 0, 0, 0);
            this.Cb_DebPostEndDate.Location = new System.Drawing.Point(195, 19);
            this.Cb_DebPostEndDate.Name = "Cb_DebPostEndDate";
            this.Cb_DebPostEndDate.Size = new System.Drawing.Size(88, 21);
            this.Cb_DebPostEndDate.TabIndex = 20;
            this.Cb_DebPostEndDate.Value = new DateTime(2019, 11, 28, 0, 0, 0, 0);
            // 
            // Cb_DebPostStartDate
            // 
            appearance205.BackColor = Color.White;
            appearance205.BackColorDisabled = Color.White;
            this.Cb_DebPostStartDate.Appearance = appearance205;
            this.Cb_DebPostStartDate.DateTime = new DateTime(2019, 11, 28, 0, 0, 0, 0);
            this.Cb_DebPostStartDate.Location = new System.Drawing.Point(47, 19);
            this.Cb_DebPostStartDate.Name = "Cb_DebPostStartDate";
            this.Cb_DebPostStartDate.Size = new System.Drawing.Size(88, 21);
            this.Cb_DebPostStartDate.TabIndex = 10;
            this.Cb_DebPostStartDate.Value = new DateTime(2019, 11, 28, 0, 0, 0, 0);
            // 
            // ultraLabel70
            // 
            this.ultraLabel70.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel70.Location = new System.Drawing.Point(19, 62);
            this.ultraLabel70.Name = "ultraLabel70";
            this.ultraLabel70.Size = new System.Drawing.Size(238, 18);
            this.ultraLabel70.TabIndex = 9;
            this.ultraLabel70.Text = "Hent debitorposter til Excel / CSV";
            // 
            // Btn_ShowDebPosts
            // 
            this.Btn_ShowDebPosts.Location = new System.Drawing.Point(318, 56);
            this.Btn_ShowDebPosts.Name = "Btn_ShowDebPosts";
            this.Btn_ShowDebPosts.Size = new System.Drawing.Size(60, 29);
            this.Btn_ShowDebPosts.TabIndex = 30;
            this.Btn_ShowDebPosts.Text = "VIS";
            this.Btn_ShowDebPosts.Click += new System.EventHandler(this.Btn_ShowDebPosts_Click);
            // 
            // ultraGroupBox18
            // 
            this.ultraGroupBox18.Controls.Add(this.ultraLabel33);
            this.ultraGroupBox18.Controls.Add(this.ultraButton19);
            this.ultraGroupBox18.Controls.Add(this.ultraLabel32);
            this.ultraGroupBox18.Controls.Add(this.ultraButton18);
            this.ultraGroupBox18.Location = new System.Drawing.Point(411, 108);
            this.ultraGroupBox18.Name = "ultraGroupBox18";
            this.ultraGroupBox18.Size = new System.Drawing.Size(400, 112);
            this.ultraGroupBox18.TabIndex = 19;
            this.ultraGroupBox18.Text = "Debitor aktiv/inaktiv";
            // 
            // ultraLabel33
            // 
            this.ultraLabel33.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel33.Location = new System.Drawing.Point(6, 66);
            this.ultraLabel33.Name = "ultraLabel33";
            this.ultraLabel33.Size = new System.Drawing.Size(300, 39);
            this.ultraLabel33.TabIndex = 11;
            this.ultraLabel33.Text = "Sæt alle debitorer til inaktive";
            // 
            // ultraButton19
            // 
            this.ultraButton19.Location = new System.Drawing.Point(318, 67);
            this.ultraButton19.Name = "ultraButton19";
            this.ultraButton19.Size = new System.Drawing.Size(60, 29);
            this.ultraButton19.TabIndex = 12;
            this.ultraButton19.Text = "KØR";
            this.ultraButton19.Click += new System.EventHandler(this.ultraButton19_Click);
            // 
            // ultraLabel32
            // 
            this.ultraLabel32.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel32.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel32.Name = "ultraLabel32";
            this.ultraLabel32.Size = new System.Drawing.Size(300, 39);
            this.ultraLabel32.TabIndex = 9;
            this.ultraLabel32.Text = "Sæt alle debitorer til aktive";
            // 
            // ultraButton18
            // 
            this.ultraButton18.Location = new System.Drawing.Point(318, 20);
            this.ultraButton18.Name = "ultraButton18";
            this.ultraButton18.Size = new System.Drawing.Size(60, 29);
            this.ultraButton18.TabIndex = 10;
            this.ultraButton18.Text = "KØR";
            this.ultraButton18.Click += new System.EventHandler(this.ultraButton18_Click);
            // 
            // ultraGroupBox16
            // 
            this.ultraGroupBox16.Controls.Add(this.ultraLabel30);
            this.ultraGroupBox16.Controls.Add(this.ultraButton16);
            this.ultraGroupBox16.Location = new System.Drawing.Point(5, 328);
            this.ultraGroupBox16.Name = "ultraGroupBox16";
            this.ultraGroupBox16.Size = new System.Drawing.Size(400, 64);
            this.ultraGroupBox16.TabIndex = 18;
            this.ultraGroupBox16.Text = "Debitor Kassekladde linje";
            // 
            // ultraLabel30
            // 
            this.ultraLabel30.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel30.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel30.Name = "ultraLabel30";
            this.ultraLabel30.Size = new System.Drawing.Size(300, 39);
            this.ultraLabel30.TabIndex = 9;
            this.ultraLabel30.Text = "Sæt Kassekladde linjetekst til debitornavn";
            // 
            // ultraButton16
            // 
            this.ultraButton16.Location = new System.Drawing.Point(318, 20);
            this.ultraButton16.Name = "ultraButton16";
            this.ultraButton16.Size = new System.Drawing.Size(60, 29);
            this.ultraButton16.TabIndex = 10;
            this.ultraButton16.Text = "KØR";
            this.ultraButton16.Click += new System.EventHandler(this.ultraButton16_Click);
            // 
            // ultraGroupBox15
            // 
            this.ultraGroupBox15.Controls.Add(this.ultraLabel24);
            this.ultraGroupBox15.Controls.Add(this.ultraButton15);
            this.ultraGroupBox15.Location = new System.Drawing.Point(5, 398);
            this.ultraGroupBox15.Name = "ultraGroupBox15";
            this.ultraGroupBox15.Size = new System.Drawing.Size(400, 64);
            this.ultraGroupBox15.TabIndex = 17;
            this.ultraGroupBox15.Text = "Debitor Incl. moms";
            // 
            // ultraLabel24
            // 
            this.ultraLabel24.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel24.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(300, 39);
            this.ultraLabel24.TabIndex = 9;
            this.ultraLabel24.Text = "Sæt alle debitor InclMoms = (false)";
            // 
            // ultraButton15
            // 
            this.ultraButton15.Location = new System.Drawing.Point(318, 20);
            this.ultraButton15.Name = "ultraButton15";
            this.ultraButton15.Size = new System.Drawing.Size(60, 29);
            this.ultraButton15.TabIndex = 10;
            this.ultraButton15.Text = "KØR";
            this.ultraButton15.Click += new System.EventHandler(this.ultraButton15_Click);
            // 
            // ultraGroupBox12
            // 
            this.ultraGroupBox12.Controls.Add(this.cbIndbetaling);
            this.ultraGroupBox12.Controls.Add(this.label45);
            this.ultraGroupBox12.Controls.Add(this.ultraLabel26);
            this.ultraGroupBox12.Controls.Add(this.btn_Debitor_betalingmaade);
            this.ultraGroupBox12.Location = new System.Drawing.Point(411, 3);
            this.ultraGroupBox12.Name = "ultraGroupBox12";
            this.ultraGroupBox12.Size = new System.Drawing.Size(400, 99);
            this.ultraGroupBox12.TabIndex = 19;
            this.ultraGroupBox12.Text = "Debitor betalingmåde";
            // 
            // cbIndbetaling
            // 
            appearance203.BackColor = System.Drawing.Color.White;
            this.cbIndbetaling.Appearance = appearance203;
            this.cbIndbetaling.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbIndbetaling.Location = new System.Drawing.Point(9, 61);
            this.cbIndbetaling.Name = "cbIndbetaling";
            this.cbIndbetaling.Size = new System.Drawing.Size(260, 21);
            this.cbIndbetaling.TabIndex = 232;
            this.cbIndbetaling.Tag = "Generalt - Indbetalingsmåde";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(6, 45);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(88, 13);
            this.label45.TabIndex = 231;
            this.label45.Text = "Indbetalingmåde:";
            // 
            // ultraLabel26
            // 
            appearance206.TextVAlignAsString = "Middle";
            this.ultraLabel26.Appearance = appearance206;
            this.ultraLabel26.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.Size = new System.Drawing.Size(300, 30);
        }
    }
}
