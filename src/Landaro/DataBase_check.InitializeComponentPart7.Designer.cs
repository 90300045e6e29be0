namespace Landaro
{
    partial class DataBase_check
    {
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataBase_check));
            Infragistics.Win.Appearance appearance217 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance218 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance219 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance220 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance221 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance222 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance223 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance224 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance225 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance226 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance227 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance228 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance229 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance230 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance231 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance232 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance233 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance234 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance235 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance236 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance237 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance238 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance239 = new Infragistics.Win.Appearance();
            this.BtnChangeProductPosition.Location = new System.Drawing.Point(398, 16);
            this.BtnChangeProductPosition.Name = "BtnChangeProductPosition";
            this.BtnChangeProductPosition.Size = new System.Drawing.Size(60, 29);
            this.BtnChangeProductPosition.TabIndex = 10;
            this.BtnChangeProductPosition.Text = "KØR";
            this.BtnChangeProductPosition.Click += new System.EventHandler(this.BtnChangeProductPosition_Click);
            appearance217.TextVAlignAsString = "Middle";
            this.ultraLabel67.Appearance = appearance217;
            this.ultraLabel67.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel67.Name = "ultraLabel67";
            this.ultraLabel67.Size = new System.Drawing.Size(379, 23);
            this.ultraLabel67.TabIndex = 9;
            this.ultraLabel67.Text = "Ændre Vare lokation";
            // 
            // ultraGroupBox43
            // 
            this.ultraGroupBox43.Controls.Add(this.BtnChangeToStdWarehouse);
            this.ultraGroupBox43.Controls.Add(this.ultraLabel66);
            this.ultraGroupBox43.Location = new System.Drawing.Point(417, 613);
            this.ultraGroupBox43.Name = "ultraGroupBox43";
            this.ultraGroupBox43.Size = new System.Drawing.Size(471, 59);
            this.ultraGroupBox43.TabIndex = 24;
            this.ultraGroupBox43.Text = "Lagersteder";
            // 
            // BtnChangeToStdWarehouse
            // 
            this.BtnChangeToStdWarehouse.Location = new System.Drawing.Point(398, 16);
            this.BtnChangeToStdWarehouse.Name = "BtnChangeToStdWarehouse";
            this.BtnChangeToStdWarehouse.Size = new System.Drawing.Size(60, 29);
            this.BtnChangeToStdWarehouse.TabIndex = 10;
            this.BtnChangeToStdWarehouse.Text = "KØR";
            this.BtnChangeToStdWarehouse.Click += new System.EventHandler(this.BtnChangeToStdWarehouse_Click);
            // 
            // ultraLabel66
            // 
            appearance218.TextVAlignAsString = "Middle";
            this.ultraLabel66.Appearance = appearance218;
            this.ultraLabel66.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel66.Name = "ultraLabel66";
            this.ultraLabel66.Size = new System.Drawing.Size(379, 23);
            this.ultraLabel66.TabIndex = 9;
            this.ultraLabel66.Text = "Ændre alle steder til standard lagersted";
            // 
            // ultraGroupBox42
            // 
            this.ultraGroupBox42.Controls.Add(this.BtnChangeDiscountGroupId);
            this.ultraGroupBox42.Controls.Add(this.ultraLabel65);
            this.ultraGroupBox42.Location = new System.Drawing.Point(924, 629);
            this.ultraGroupBox42.Name = "ultraGroupBox42";
            this.ultraGroupBox42.Size = new System.Drawing.Size(471, 59);
            this.ultraGroupBox42.TabIndex = 24;
            this.ultraGroupBox42.Text = "Rabatgrupper";
            this.ultraGroupBox42.Visible = false;
            // 
            // BtnChangeDiscountGroupId
            // 
            this.BtnChangeDiscountGroupId.Location = new System.Drawing.Point(398, 16);
            this.BtnChangeDiscountGroupId.Name = "BtnChangeDiscountGroupId";
            this.BtnChangeDiscountGroupId.Size = new System.Drawing.Size(60, 29);
            this.BtnChangeDiscountGroupId.TabIndex = 10;
            this.BtnChangeDiscountGroupId.Text = "KØR";
            this.BtnChangeDiscountGroupId.Click += new System.EventHandler(this.BtnChangeDiscountGroupId_Click);
            // 
            // ultraLabel65
            // 
            appearance219.TextVAlignAsString = "Middle";
            this.ultraLabel65.Appearance = appearance219;
            this.ultraLabel65.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel65.Name = "ultraLabel65";
            this.ultraLabel65.Size = new System.Drawing.Size(379, 23);
            this.ultraLabel65.TabIndex = 9;
            this.ultraLabel65.Text = "Ændre rabatgrupper på vare og debitor";
            // 
            // ultraLabel64
            // 
            appearance220.BackColor = System.Drawing.Color.Transparent;
            appearance220.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearance220.TextHAlignAsString = "Center";
            appearance220.TextVAlignAsString = "Middle";
            this.ultraLabel64.Appearance = appearance220;
            this.ultraLabel64.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel64.Location = new System.Drawing.Point(417, 45);
            this.ultraLabel64.Name = "ultraLabel64";
            this.ultraLabel64.Size = new System.Drawing.Size(465, 50);
            this.ultraLabel64.TabIndex = 750;
            this.ultraLabel64.Text = "HUSK først at sætte std. moms og lagersted i opsætningen";
            // 
            // ultraGroupBox41
            // 
            this.ultraGroupBox41.Controls.Add(this.BtnChangeWoResponsible);
            this.ultraGroupBox41.Controls.Add(this.ultraLabel63);
            this.ultraGroupBox41.Location = new System.Drawing.Point(411, 361);
            this.ultraGroupBox41.Name = "ultraGroupBox41";
            this.ultraGroupBox41.Size = new System.Drawing.Size(471, 59);
            this.ultraGroupBox41.TabIndex = 23;
            this.ultraGroupBox41.Text = "Arbejdsordre ansvarlig";
            // 
            // BtnChangeWoResponsible
            // 
            this.BtnChangeWoResponsible.Location = new System.Drawing.Point(398, 16);
            this.BtnChangeWoResponsible.Name = "BtnChangeWoResponsible";
            this.BtnChangeWoResponsible.Size = new System.Drawing.Size(60, 29);
            this.BtnChangeWoResponsible.TabIndex = 10;
            this.BtnChangeWoResponsible.Text = "KØR";
            this.BtnChangeWoResponsible.Click += new System.EventHandler(this.BtnChangeWoResponsible_Click);
            // 
            // ultraLabel63
            // 
            appearance221.TextVAlignAsString = "Middle";
            this.ultraLabel63.Appearance = appearance221;
            this.ultraLabel63.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel63.Name = "ultraLabel63";
            this.ultraLabel63.Size = new System.Drawing.Size(379, 23);
            this.ultraLabel63.TabIndex = 9;
            this.ultraLabel63.Text = "Ændre Ansvarlig på Service og Arbejdsordre.";
            // 
            // ultraGroupBox40
            // 
            this.ultraGroupBox40.Controls.Add(this.BtnChangePaymentMethod);
            this.ultraGroupBox40.Controls.Add(this.ultraLabel62);
            this.ultraGroupBox40.Location = new System.Drawing.Point(411, 296);
            this.ultraGroupBox40.Name = "ultraGroupBox40";
            this.ultraGroupBox40.Size = new System.Drawing.Size(471, 59);
            this.ultraGroupBox40.TabIndex = 22;
            this.ultraGroupBox40.Text = "Debitor indbetallingsmåde";
            // 
            // BtnChangePaymentMethod
            // 
            this.BtnChangePaymentMethod.Location = new System.Drawing.Point(398, 16);
            this.BtnChangePaymentMethod.Name = "BtnChangePaymentMethod";
            this.BtnChangePaymentMethod.Size = new System.Drawing.Size(60, 29);
            this.BtnChangePaymentMethod.TabIndex = 10;
            this.BtnChangePaymentMethod.Text = "KØR";
            this.BtnChangePaymentMethod.Click += new System.EventHandler(this.BtnChangePaymentMethod_Click);
            // 
            // ultraLabel62
            // 
            appearance222.TextVAlignAsString = "Middle";
            this.ultraLabel62.Appearance = appearance222;
            this.ultraLabel62.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel62.Name = "ultraLabel62";
            this.ultraLabel62.Size = new System.Drawing.Size(379, 23);
            this.ultraLabel62.TabIndex = 9;
            this.ultraLabel62.Text = "Ændre Debitor indbetallingsmåde";
            // 
            // ultraGroupBox39
            // 
            this.ultraGroupBox39.Controls.Add(this.BtnChangeSalesPersons);
            this.ultraGroupBox39.Controls.Add(this.ultraLabel61);
            this.ultraGroupBox39.Location = new System.Drawing.Point(411, 231);
            this.ultraGroupBox39.Name = "ultraGroupBox39";
            this.ultraGroupBox39.Size = new System.Drawing.Size(471, 59);
            this.ultraGroupBox39.TabIndex = 21;
            this.ultraGroupBox39.Text = "Sælgere";
            // 
            // BtnChangeSalesPersons
            // 
            this.BtnChangeSalesPersons.Location = new System.Drawing.Point(398, 16);
            this.BtnChangeSalesPersons.Name = "BtnChangeSalesPersons";
            this.BtnChangeSalesPersons.Size = new System.Drawing.Size(60, 29);
            this.BtnChangeSalesPersons.TabIndex = 10;
            this.BtnChangeSalesPersons.Text = "KØR";
            this.BtnChangeSalesPersons.Click += new System.EventHandler(this.BtnChangeSalesPersons_Click);
            // 
            // ultraLabel61
            // 
            appearance223.TextVAlignAsString = "Middle";
            this.ultraLabel61.Appearance = appearance223;
            this.ultraLabel61.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel61.Name = "ultraLabel61";
            this.ultraLabel61.Size = new System.Drawing.Size(322, 23);
            this.ultraLabel61.TabIndex = 9;
            this.ultraLabel61.Text = "Ændre sælgere";
            // 
            // ultraGroupBox38
            // 
            this.ultraGroupBox38.Controls.Add(this.BtnChangeTaxCodes);
            this.ultraGroupBox38.Controls.Add(this.ultraLabel60);
            this.ultraGroupBox38.Location = new System.Drawing.Point(411, 166);
            this.ultraGroupBox38.Name = "ultraGroupBox38";
            this.ultraGroupBox38.Size = new System.Drawing.Size(471, 59);
            this.ultraGroupBox38.TabIndex = 20;
            this.ultraGroupBox38.Text = "Momskoder";
            // 
            // BtnChangeTaxCodes
            // 
            this.BtnChangeTaxCodes.Location = new System.Drawing.Point(398, 16);
            this.BtnChangeTaxCodes.Name = "BtnChangeTaxCodes";
            this.BtnChangeTaxCodes.Size = new System.Drawing.Size(60, 29);
            this.BtnChangeTaxCodes.TabIndex = 10;
            this.BtnChangeTaxCodes.Text = "KØR";
            this.BtnChangeTaxCodes.Click += new System.EventHandler(this.BtnChangeTaxCodes_Click);
            // 
            // ultraLabel60
            // 
            appearance224.TextVAlignAsString = "Middle";
            this.ultraLabel60.Appearance = appearance224;
            this.ultraLabel60.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel60.Name = "ultraLabel60";
            this.ultraLabel60.Size = new System.Drawing.Size(322, 23);
            this.ultraLabel60.TabIndex = 9;
            this.ultraLabel60.Text = "Ændre momskoder";
            // 
            // ultraGroupBox37
            // 
            this.ultraGroupBox37.Controls.Add(this.BtnCopyCompanyBMPS);
            this.ultraGroupBox37.Controls.Add(this.ultraLabel57);
            this.ultraGroupBox37.Controls.Add(this.BtnCopyCompanyMPS);
            this.ultraGroupBox37.Controls.Add(this.ultraLabel59);
            this.ultraGroupBox37.Location = new System.Drawing.Point(5, 297);
            this.ultraGroupBox37.Name = "ultraGroupBox37";
            this.ultraGroupBox37.Size = new System.Drawing.Size(400, 92);
            this.ultraGroupBox37.TabIndex = 19;
            this.ultraGroupBox37.Text = "Produktion";
            // 
            // BtnCopyCompanyBMPS
            // 
            this.BtnCopyCompanyBMPS.Location = new System.Drawing.Point(319, 51);
            this.BtnCopyCompanyBMPS.Name = "BtnCopyCompanyBMPS";
            this.BtnCopyCompanyBMPS.Size = new System.Drawing.Size(60, 29);
            this.BtnCopyCompanyBMPS.TabIndex = 12;
            this.BtnCopyCompanyBMPS.Text = "KØR";
            this.BtnCopyCompanyBMPS.Click += new System.EventHandler(this.BtnCopyCompanyBMPS_Click);
            // 
            // ultraLabel57
            // 
            appearance225.TextVAlignAsString = "Middle";
            this.ultraLabel57.Appearance = appearance225;
            this.ultraLabel57.Location = new System.Drawing.Point(6, 54);
            this.ultraLabel57.Name = "ultraLabel57";
            this.ultraLabel57.Size = new System.Drawing.Size(264, 23);
            this.ultraLabel57.TabIndex = 11;
            this.ultraLabel57.Text = "Samle linjer og hovede på bogførte produktion";
            // 
            // BtnCopyCompanyMPS
            // 
            this.BtnCopyCompanyMPS.Location = new System.Drawing.Point(319, 16);
            this.BtnCopyCompanyMPS.Name = "BtnCopyCompanyMPS";
            this.BtnCopyCompanyMPS.Size = new System.Drawing.Size(60, 29);
            this.BtnCopyCompanyMPS.TabIndex = 10;
            this.BtnCopyCompanyMPS.Text = "KØR";
            this.BtnCopyCompanyMPS.Click += new System.EventHandler(this.BtnCopyCompanyMPS_Click);
            // 
            // ultraLabel59
            // 
            appearance226.TextVAlignAsString = "Middle";
            this.ultraLabel59.Appearance = appearance226;
            this.ultraLabel59.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel59.Name = "ultraLabel59";
            this.ultraLabel59.Size = new System.Drawing.Size(237, 23);
            this.ultraLabel59.TabIndex = 9;
            this.ultraLabel59.Text = "Samle linjer og hovede på produktion";
            // 
            // CbCopyCompanyFromCompany
            // 
            appearance227.BackColor = System.Drawing.Color.White;
            this.CbCopyCompanyFromCompany.Appearance = appearance227;
            this.CbCopyCompanyFromCompany.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CbCopyCompanyFromCompany.Location = new System.Drawing.Point(528, 9);
            this.CbCopyCompanyFromCompany.Name = "CbCopyCompanyFromCompany";
            this.CbCopyCompanyFromCompany.Size = new System.Drawing.Size(211, 21);
            this.CbCopyCompanyFromCompany.TabIndex = 749;
            this.CbCopyCompanyFromCompany.Tag = "Generalt - Indbetalingsmåde";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(436, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(69, 13);
            this.label10.TabIndex = 748;
            this.label10.Text = "Fra regnskab";
            // 
            // ultraGroupBox36
            // 
            this.ultraGroupBox36.Controls.Add(this.BtnCleanUpEmpolyeeJournal);
            this.ultraGroupBox36.Controls.Add(this.ultraLabel58);
            this.ultraGroupBox36.Location = new System.Drawing.Point(411, 101);
            this.ultraGroupBox36.Name = "ultraGroupBox36";
            this.ultraGroupBox36.Size = new System.Drawing.Size(471, 59);
            this.ultraGroupBox36.TabIndex = 19;
            this.ultraGroupBox36.Text = "Medarbejderkladde";
            // 
            // BtnCleanUpEmpolyeeJournal
            // 
            this.BtnCleanUpEmpolyeeJournal.Location = new System.Drawing.Point(398, 16);
            this.BtnCleanUpEmpolyeeJournal.Name = "BtnCleanUpEmpolyeeJournal";
            this.BtnCleanUpEmpolyeeJournal.Size = new System.Drawing.Size(60, 29);
            this.BtnCleanUpEmpolyeeJournal.TabIndex = 10;
            this.BtnCleanUpEmpolyeeJournal.Text = "KØR";
            this.BtnCleanUpEmpolyeeJournal.Click += new System.EventHandler(this.BtnCleanUpEmpolyeeJournal_Click);
            // 
            // ultraLabel58
            // 
            appearance228.TextVAlignAsString = "Middle";
            this.ultraLabel58.Appearance = appearance228;
            this.ultraLabel58.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel58.Name = "ultraLabel58";
            this.ultraLabel58.Size = new System.Drawing.Size(362, 23);
            this.ultraLabel58.TabIndex = 9;
            this.ultraLabel58.Text = "Rydder op i medarbejdekladden, registreringer og link til So / Ao";
            // 
            // ultraGroupBox35
            // 
            this.ultraGroupBox35.Controls.Add(this.BtnCopyCompanyBWO);
            this.ultraGroupBox35.Controls.Add(this.ultraLabel55);
            this.ultraGroupBox35.Controls.Add(this.BtnCopyCompanyWO);
            this.ultraGroupBox35.Controls.Add(this.ultraLabel56);
            this.ultraGroupBox35.Location = new System.Drawing.Point(5, 199);
            this.ultraGroupBox35.Name = "ultraGroupBox35";
            this.ultraGroupBox35.Size = new System.Drawing.Size(400, 92);
            this.ultraGroupBox35.TabIndex = 18;
            this.ultraGroupBox35.Text = "Arbejdsordre";
            // 
            // BtnCopyCompanyBWO
            // 
            this.BtnCopyCompanyBWO.Location = new System.Drawing.Point(319, 51);
            this.BtnCopyCompanyBWO.Name = "BtnCopyCompanyBWO";
            this.BtnCopyCompanyBWO.Size = new System.Drawing.Size(60, 29);
            this.BtnCopyCompanyBWO.TabIndex = 12;
            this.BtnCopyCompanyBWO.Text = "KØR";
            this.BtnCopyCompanyBWO.Click += new System.EventHandler(this.BtnCopyCompanyBWO_Click);
            // 
            // ultraLabel55
            // 
            appearance229.TextVAlignAsString = "Middle";
            this.ultraLabel55.Appearance = appearance229;
            this.ultraLabel55.Location = new System.Drawing.Point(6, 54);
            this.ultraLabel55.Name = "ultraLabel55";
            this.ultraLabel55.Size = new System.Drawing.Size(256, 23);
            this.ultraLabel55.TabIndex = 11;
            this.ultraLabel55.Text = "Samle linjer og hovede på bogførte Arbejdsordre";
            // 
            // BtnCopyCompanyWO
            // 
            this.BtnCopyCompanyWO.Location = new System.Drawing.Point(319, 16);
            this.BtnCopyCompanyWO.Name = "BtnCopyCompanyWO";
            this.BtnCopyCompanyWO.Size = new System.Drawing.Size(60, 29);
            this.BtnCopyCompanyWO.TabIndex = 10;
            this.BtnCopyCompanyWO.Text = "KØR";
            this.BtnCopyCompanyWO.Click += new System.EventHandler(this.BtnCopyCompanyWO_Click);
            // 
            // ultraLabel56
            // 
            appearance230.TextVAlignAsString = "Middle";
            this.ultraLabel56.Appearance = appearance230;
            this.ultraLabel56.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel56.Name = "ultraLabel56";
            this.ultraLabel56.Size = new System.Drawing.Size(237, 23);
            this.ultraLabel56.TabIndex = 9;
            this.ultraLabel56.Text = "Samle linjer og hovede på Arbejdsordre";
            // 
            // ultraGroupBox34
            // 
            this.ultraGroupBox34.Controls.Add(this.BtnCopyCompanyBPO);
            this.ultraGroupBox34.Controls.Add(this.ultraLabel53);
            this.ultraGroupBox34.Controls.Add(this.BtnCopyCompanyPO);
            this.ultraGroupBox34.Controls.Add(this.ultraLabel54);
            this.ultraGroupBox34.Location = new System.Drawing.Point(5, 101);
            this.ultraGroupBox34.Name = "ultraGroupBox34";
            this.ultraGroupBox34.Size = new System.Drawing.Size(400, 92);
            this.ultraGroupBox34.TabIndex = 17;
            this.ultraGroupBox34.Text = "Købsordre";
            // 
            // BtnCopyCompanyBPO
            // 
            this.BtnCopyCompanyBPO.Location = new System.Drawing.Point(319, 51);
            this.BtnCopyCompanyBPO.Name = "BtnCopyCompanyBPO";
            this.BtnCopyCompanyBPO.Size = new System.Drawing.Size(60, 29);
            this.BtnCopyCompanyBPO.TabIndex = 12;
            this.BtnCopyCompanyBPO.Text = "KØR";
            this.BtnCopyCompanyBPO.Click += new System.EventHandler(this.BtnCopyCompanyBPO_Click);
            // 
            // ultraLabel53
            // 
            appearance231.TextVAlignAsString = "Middle";
            this.ultraLabel53.Appearance = appearance231;
            this.ultraLabel53.Location = new System.Drawing.Point(6, 54);
            this.ultraLabel53.Name = "ultraLabel53";
            this.ultraLabel53.Size = new System.Drawing.Size(237, 23);
            this.ultraLabel53.TabIndex = 11;
            this.ultraLabel53.Text = "Samle linjer og hovede på bogførte købsordre";
            // 
            // BtnCopyCompanyPO
            // 
            this.BtnCopyCompanyPO.Location = new System.Drawing.Point(319, 16);
            this.BtnCopyCompanyPO.Name = "BtnCopyCompanyPO";
            this.BtnCopyCompanyPO.Size = new System.Drawing.Size(60, 29);
            this.BtnCopyCompanyPO.TabIndex = 10;
            this.BtnCopyCompanyPO.Text = "KØR";
            this.BtnCopyCompanyPO.Click += new System.EventHandler(this.BtnCopyCompanyPO_Click);
            // 
            // ultraLabel54
            // 
            appearance232.TextVAlignAsString = "Middle";
            this.ultraLabel54.Appearance = appearance232;
            this.ultraLabel54.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel54.Name = "ultraLabel54";
            this.ultraLabel54.Size = new System.Drawing.Size(237, 23);
            this.ultraLabel54.TabIndex = 9;
            this.ultraLabel54.Text = "Samle linjer og hovede på købsordre";
            // 
            // ultraGroupBox33
            // 
            this.ultraGroupBox33.Controls.Add(this.BtnCopyCompanyBSO);
            this.ultraGroupBox33.Controls.Add(this.ultraLabel52);
            this.ultraGroupBox33.Controls.Add(this.BtnCopyCompanySO);
            this.ultraGroupBox33.Controls.Add(this.ultraLabel49);
            this.ultraGroupBox33.Location = new System.Drawing.Point(5, 3);
            this.ultraGroupBox33.Name = "ultraGroupBox33";
            this.ultraGroupBox33.Size = new System.Drawing.Size(400, 92);
            this.ultraGroupBox33.TabIndex = 16;
            this.ultraGroupBox33.Text = "Salgesordre";
            // 
            // BtnCopyCompanyBSO
            // 
            this.BtnCopyCompanyBSO.Location = new System.Drawing.Point(319, 51);
            this.BtnCopyCompanyBSO.Name = "BtnCopyCompanyBSO";
            this.BtnCopyCompanyBSO.Size = new System.Drawing.Size(60, 29);
            this.BtnCopyCompanyBSO.TabIndex = 12;
            this.BtnCopyCompanyBSO.Text = "KØR";
            this.BtnCopyCompanyBSO.Click += new System.EventHandler(this.BtnCopyCompanyBSO_Click);
            // 
            // ultraLabel52
            // 
            appearance233.TextVAlignAsString = "Middle";
            this.ultraLabel52.Appearance = appearance233;
            this.ultraLabel52.Location = new System.Drawing.Point(6, 54);
            this.ultraLabel52.Name = "ultraLabel52";
            this.ultraLabel52.Size = new System.Drawing.Size(237, 23);
            this.ultraLabel52.TabIndex = 11;
            this.ultraLabel52.Text = "Samle linjer og hovede på bogførte salgsodre";
            // 
            // BtnCopyCompanySO
            // 
            this.BtnCopyCompanySO.Location = new System.Drawing.Point(319, 16);
            this.BtnCopyCompanySO.Name = "BtnCopyCompanySO";
            this.BtnCopyCompanySO.Size = new System.Drawing.Size(60, 29);
            this.BtnCopyCompanySO.TabIndex = 10;
            this.BtnCopyCompanySO.Text = "KØR";
            this.BtnCopyCompanySO.Click += new System.EventHandler(this.BtnCopyCompanySO_Click);
            // 
            // ultraLabel49
            // 
            appearance234.TextVAlignAsString = "Middle";
            this.ultraLabel49.Appearance = appearance234;
            this.ultraLabel49.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel49.Name = "ultraLabel49";
            this.ultraLabel49.Size = new System.Drawing.Size(237, 23);
            this.ultraLabel49.TabIndex = 9;
            this.ultraLabel49.Text = "Samle linjer og hovede på salgsodre";
            // 
            // ultraTabPageControl17
            // 
            this.ultraTabPageControl17.Controls.Add(this.ultraGroupBox56);
            this.ultraTabPageControl17.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl17.Name = "ultraTabPageControl17";
            this.ultraTabPageControl17.Size = new System.Drawing.Size(1699, 879);
            // 
            // ultraGroupBox56
            // 
            this.ultraGroupBox56.Controls.Add(this.ultraPanel8);
            this.ultraGroupBox56.Controls.Add(this.ultraPanel7);
            this.ultraGroupBox56.Controls.Add(this.ultraPanel6);
            this.ultraGroupBox56.Controls.Add(this.ultraPanel5);
            this.ultraGroupBox56.Controls.Add(this.ultraPanel9);
            this.ultraGroupBox56.Location = new System.Drawing.Point(5, 3);
            this.ultraGroupBox56.Name = "ultraGroupBox56";
            this.ultraGroupBox56.Size = new System.Drawing.Size(1676, 729);
            this.ultraGroupBox56.TabIndex = 750;
            this.ultraGroupBox56.Text = "Standard momskoder";
            // 
            // ultraPanel8
            // 
            // 
            // ultraPanel8.ClientArea
            // 
            this.ultraPanel8.ClientArea.Controls.Add(this.GridVatCodesPurchase);
            this.ultraPanel8.ClientArea.Controls.Add(this.ultraFormattedLinkLabel7);
            this.ultraPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel8.Location = new System.Drawing.Point(838, 213);
            this.ultraPanel8.Name = "ultraPanel8";
            this.ultraPanel8.Size = new System.Drawing.Size(835, 476);
            this.ultraPanel8.TabIndex = 5;
            // 
            // GridVatCodesPurchase
            // 
            this.GridVatCodesPurchase.DisplayLayout.AllowAutoScrollOnMouseActivation = true;
            this.GridVatCodesPurchase.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridVatCodesPurchase.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridVatCodesPurchase.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridVatCodesPurchase.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridVatCodesPurchase.DisplayLayout.GroupByBox.Hidden = true;
            this.GridVatCodesPurchase.DisplayLayout.MaxColScrollRegions = 1;
            this.GridVatCodesPurchase.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridVatCodesPurchase.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridVatCodesPurchase.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridVatCodesPurchase.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridVatCodesPurchase.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridVatCodesPurchase.DisplayLayout.Override.CellPadding = 0;
            this.GridVatCodesPurchase.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridVatCodesPurchase.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridVatCodesPurchase.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridVatCodesPurchase.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridVatCodesPurchase.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridVatCodesPurchase.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridVatCodesPurchase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridVatCodesPurchase.Location = new System.Drawing.Point(0, 14);
            this.GridVatCodesPurchase.Name = "GridVatCodesPurchase";
            this.GridVatCodesPurchase.Size = new System.Drawing.Size(835, 462);
            this.GridVatCodesPurchase.TabIndex = 7;
            this.GridVatCodesPurchase.Text = "ultraGrid1";
            this.GridVatCodesPurchase.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridVatCodesPurchase_InitializeLayout);
            this.GridVatCodesPurchase.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridVatCodesPurchase_AfterCellListCloseUp);
            // 
            // ultraFormattedLinkLabel7
            // 
            this.ultraFormattedLinkLabel7.AutoSize = true;
            this.ultraFormattedLinkLabel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraFormattedLinkLabel7.Location = new System.Drawing.Point(0, 0);
            this.ultraFormattedLinkLabel7.Name = "ultraFormattedLinkLabel7";
            this.ultraFormattedLinkLabel7.Size = new System.Drawing.Size(835, 14);
            this.ultraFormattedLinkLabel7.TabIndex = 6;
            this.ultraFormattedLinkLabel7.TabStop = true;
            this.ultraFormattedLinkLabel7.Value = "Køb";
            // 
            // ultraPanel7
            // 
            // 
            // ultraPanel7.ClientArea
            // 
            this.ultraPanel7.ClientArea.Controls.Add(this.GridVatCodesSales);
            this.ultraPanel7.ClientArea.Controls.Add(this.ultraFormattedLinkLabel6);
            this.ultraPanel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraPanel7.Location = new System.Drawing.Point(3, 213);
            this.ultraPanel7.Name = "ultraPanel7";
            this.ultraPanel7.Size = new System.Drawing.Size(835, 476);
            this.ultraPanel7.TabIndex = 4;
            // 
            // GridVatCodesSales
            // 
            this.GridVatCodesSales.DisplayLayout.AllowAutoScrollOnMouseActivation = true;
            this.GridVatCodesSales.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridVatCodesSales.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridVatCodesSales.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridVatCodesSales.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridVatCodesSales.DisplayLayout.GroupByBox.Hidden = true;
            this.GridVatCodesSales.DisplayLayout.MaxColScrollRegions = 1;
            this.GridVatCodesSales.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridVatCodesSales.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridVatCodesSales.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridVatCodesSales.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridVatCodesSales.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridVatCodesSales.DisplayLayout.Override.CellPadding = 0;
            this.GridVatCodesSales.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridVatCodesSales.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridVatCodesSales.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridVatCodesSales.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridVatCodesSales.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridVatCodesSales.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridVatCodesSales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridVatCodesSales.Location = new System.Drawing.Point(0, 14);
            this.GridVatCodesSales.Name = "GridVatCodesSales";
            this.GridVatCodesSales.Size = new System.Drawing.Size(835, 462);
            this.GridVatCodesSales.TabIndex = 1;
            this.GridVatCodesSales.Text = "ultraGrid1";
            this.GridVatCodesSales.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridVatCodesSales_InitializeLayout);
            this.GridVatCodesSales.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridVatCodesSales_AfterCellListCloseUp);
            // 
            // ultraFormattedLinkLabel6
            // 
            this.ultraFormattedLinkLabel6.AutoSize = true;
            this.ultraFormattedLinkLabel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraFormattedLinkLabel6.Location = new System.Drawing.Point(0, 0);
            this.ultraFormattedLinkLabel6.Name = "ultraFormattedLinkLabel6";
            this.ultraFormattedLinkLabel6.Size = new System.Drawing.Size(835, 14);
            this.ultraFormattedLinkLabel6.TabIndex = 5;
            this.ultraFormattedLinkLabel6.TabStop = true;
            this.ultraFormattedLinkLabel6.Value = "Salg";
            // 
            // ultraPanel6
            // 
            // 
            // ultraPanel6.ClientArea
            // 
            this.ultraPanel6.ClientArea.Controls.Add(this.ultraFormattedLinkLabel13);
            this.ultraPanel6.ClientArea.Controls.Add(this.ultraFormattedLinkLabel12);
            this.ultraPanel6.ClientArea.Controls.Add(this.ultraFormattedLinkLabel11);
            this.ultraPanel6.ClientArea.Controls.Add(this.ultraFormattedLinkLabel10);
            this.ultraPanel6.ClientArea.Controls.Add(this.ultraFormattedLinkLabel9);
            this.ultraPanel6.ClientArea.Controls.Add(this.ultraFormattedLinkLabel8);
            this.ultraPanel6.ClientArea.Controls.Add(this.ultraFormattedLinkLabel5);
            this.ultraPanel6.ClientArea.Controls.Add(this.ultraFormattedLinkLabel4);
            this.ultraPanel6.ClientArea.Controls.Add(this.ultraFormattedLinkLabel3);
            this.ultraPanel6.ClientArea.Controls.Add(this.ultraFormattedLinkLabel2);
            this.ultraPanel6.ClientArea.Controls.Add(this.ultraFormattedLinkLabel1);
            this.ultraPanel6.ClientArea.Controls.Add(this.CbxSpecialCodes);
            this.ultraPanel6.ClientArea.Controls.Add(this.CbxAlsoTradeWithForeignCountries_MixedActivities);
            this.ultraPanel6.ClientArea.Controls.Add(this.CbxAlsoTradeWithForeignCountries);
            this.ultraPanel6.ClientArea.Controls.Add(this.CbxExclusiveTradeDK_MixedActivities);
            this.ultraPanel6.ClientArea.Controls.Add(this.CbxExclusiveTradeDK);
            this.ultraPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel6.Location = new System.Drawing.Point(3, 51);
            this.ultraPanel6.Name = "ultraPanel6";
            this.ultraPanel6.Size = new System.Drawing.Size(1670, 162);
            this.ultraPanel6.TabIndex = 3;
            // 
            // ultraFormattedLinkLabel13
            // 
            appearance235.FontData.BoldAsString = "True";
            appearance235.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabel13.Appearance = appearance235;
            this.ultraFormattedLinkLabel13.Location = new System.Drawing.Point(3, 6);
            this.ultraFormattedLinkLabel13.Name = "ultraFormattedLinkLabel13";
            this.ultraFormattedLinkLabel13.Size = new System.Drawing.Size(320, 15);
            this.ultraFormattedLinkLabel13.TabIndex = 14;
            this.ultraFormattedLinkLabel13.TabStop = true;
            this.ultraFormattedLinkLabel13.Value = "VÆLG FIRMA TYPE";
            // 
            // ultraFormattedLinkLabel12
            // 
            this.ultraFormattedLinkLabel12.Location = new System.Drawing.Point(1307, 54);
            this.ultraFormattedLinkLabel12.Name = "ultraFormattedLinkLabel12";
            this.ultraFormattedLinkLabel12.Size = new System.Drawing.Size(320, 15);
            this.ultraFormattedLinkLabel12.TabIndex = 13;
            this.ultraFormattedLinkLabel12.TabStop = true;
            this.ultraFormattedLinkLabel12.Value = "Særkoder";
            // 
            // ultraFormattedLinkLabel11
            // 
            this.ultraFormattedLinkLabel11.Location = new System.Drawing.Point(981, 54);
            this.ultraFormattedLinkLabel11.Name = "ultraFormattedLinkLabel11";
            this.ultraFormattedLinkLabel11.Size = new System.Drawing.Size(320, 15);
            this.ultraFormattedLinkLabel11.TabIndex = 12;
            this.ultraFormattedLinkLabel11.TabStop = true;
            this.ultraFormattedLinkLabel11.Value = "Blandet virksomhed med udlandshandel";
            // 
            // ultraFormattedLinkLabel10
            // 
            this.ultraFormattedLinkLabel10.Location = new System.Drawing.Point(655, 54);
            this.ultraFormattedLinkLabel10.Name = "ultraFormattedLinkLabel10";
            this.ultraFormattedLinkLabel10.Size = new System.Drawing.Size(320, 15);
            this.ultraFormattedLinkLabel10.TabIndex = 11;
            this.ultraFormattedLinkLabel10.TabStop = true;
            this.ultraFormattedLinkLabel10.Value = "Dansk virksomhed med udlandshandel";
            // 
            // ultraFormattedLinkLabel9
            // 
            this.ultraFormattedLinkLabel9.Location = new System.Drawing.Point(329, 54);
            this.ultraFormattedLinkLabel9.Name = "ultraFormattedLinkLabel9";
            this.ultraFormattedLinkLabel9.Size = new System.Drawing.Size(320, 15);
            this.ultraFormattedLinkLabel9.TabIndex = 10;
            this.ultraFormattedLinkLabel9.TabStop = true;
            this.ultraFormattedLinkLabel9.Value = "Dansk blandet virksomhed med handel i Danmark";
            // 
            // ultraFormattedLinkLabel8
            // 
            this.ultraFormattedLinkLabel8.Location = new System.Drawing.Point(3, 54);
            this.ultraFormattedLinkLabel8.Name = "ultraFormattedLinkLabel8";
            this.ultraFormattedLinkLabel8.Size = new System.Drawing.Size(320, 15);
            this.ultraFormattedLinkLabel8.TabIndex = 9;
            this.ultraFormattedLinkLabel8.TabStop = true;
            this.ultraFormattedLinkLabel8.Value = "Dansk virksomhed med handel i Danmark";
            // 
            // ultraFormattedLinkLabel5
            // 
            this.ultraFormattedLinkLabel5.Location = new System.Drawing.Point(1307, 75);
            this.ultraFormattedLinkLabel5.Name = "ultraFormattedLinkLabel5";
            this.ultraFormattedLinkLabel5.Size = new System.Drawing.Size(320, 78);
            this.ultraFormattedLinkLabel5.TabIndex = 8;
            this.ultraFormattedLinkLabel5.TabStop = true;
            this.ultraFormattedLinkLabel5.Value = resources.GetString("ultraFormattedLinkLabel5.Value");
            // 
            // ultraFormattedLinkLabel4
            // 
            this.ultraFormattedLinkLabel4.Location = new System.Drawing.Point(981, 75);
            this.ultraFormattedLinkLabel4.Name = "ultraFormattedLinkLabel4";
            this.ultraFormattedLinkLabel4.Size = new System.Drawing.Size(320, 78);
            this.ultraFormattedLinkLabel4.TabIndex = 7;
            this.ultraFormattedLinkLabel4.TabStop = true;
            this.ultraFormattedLinkLabel4.Value = resources.GetString("ultraFormattedLinkLabel4.Value");
            // 
            // ultraFormattedLinkLabel3
            // 
            this.ultraFormattedLinkLabel3.Location = new System.Drawing.Point(655, 75);
            this.ultraFormattedLinkLabel3.Name = "ultraFormattedLinkLabel3";
            this.ultraFormattedLinkLabel3.Size = new System.Drawing.Size(320, 78);
            this.ultraFormattedLinkLabel3.TabIndex = 6;
            this.ultraFormattedLinkLabel3.TabStop = true;
            this.ultraFormattedLinkLabel3.Value = "Danske virksomheder, der både har handel med udlandet og i Danmark. Kan f.eks. v" +
    "ære produktionsvirksomheder med eksport eller virksomheder med import og salg i" +
    " Danmark.";
            // 
            // ultraFormattedLinkLabel2
            // 
            this.ultraFormattedLinkLabel2.Location = new System.Drawing.Point(329, 75);
            this.ultraFormattedLinkLabel2.Name = "ultraFormattedLinkLabel2";
            this.ultraFormattedLinkLabel2.Size = new System.Drawing.Size(320, 78);
            this.ultraFormattedLinkLabel2.TabIndex = 5;
            this.ultraFormattedLinkLabel2.TabStop = true;
            this.ultraFormattedLinkLabel2.Value = "Danske virksomheder, der har blandede aktiviteter, dvs. både momsfritaget og mom" +
    "spligtige. Kan f.eks. være virksomheder inden for fintech, tandlæger, sport, sun" +
    "dhed og undervisning.";
            // 
            // ultraFormattedLinkLabel1
            // 
            this.ultraFormattedLinkLabel1.Location = new System.Drawing.Point(3, 75);
            this.ultraFormattedLinkLabel1.Name = "ultraFormattedLinkLabel1";
            this.ultraFormattedLinkLabel1.Size = new System.Drawing.Size(320, 78);
            this.ultraFormattedLinkLabel1.TabIndex = 4;
            this.ultraFormattedLinkLabel1.TabStop = true;
            this.ultraFormattedLinkLabel1.Value = "Danske virksomheder, der udelukkende har handel i Danmark, f.eks. selvstændige e" +
    "rhvervsdrivende inden for håndværkerfaget, servicefaget og produktions / handel" +
    "svirksomheder med handel i DK m.m.";
            // 
            // CbxSpecialCodes
            // 
            appearance236.FontData.BoldAsString = "True";
            appearance236.FontData.SizeInPoints = 9F;
            this.CbxSpecialCodes.Appearance = appearance236;
            this.CbxSpecialCodes.AutoSize = true;
            this.CbxSpecialCodes.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxSpecialCodes.Location = new System.Drawing.Point(1307, 29);
            this.CbxSpecialCodes.Name = "CbxSpecialCodes";
            this.CbxSpecialCodes.Size = new System.Drawing.Size(93, 19);
            this.CbxSpecialCodes.TabIndex = 4;
            this.CbxSpecialCodes.Text = "5) Særkoder";
            this.CbxSpecialCodes.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // CbxAlsoTradeWithForeignCountries_MixedActivities
            // 
            appearance237.FontData.BoldAsString = "True";
            appearance237.FontData.SizeInPoints = 9F;
            this.CbxAlsoTradeWithForeignCountries_MixedActivities.Appearance = appearance237;
            this.CbxAlsoTradeWithForeignCountries_MixedActivities.AutoSize = true;
            this.CbxAlsoTradeWithForeignCountries_MixedActivities.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxAlsoTradeWithForeignCountries_MixedActivities.Location = new System.Drawing.Point(981, 29);
            this.CbxAlsoTradeWithForeignCountries_MixedActivities.Name = "CbxAlsoTradeWithForeignCountries_MixedActivities";
            this.CbxAlsoTradeWithForeignCountries_MixedActivities.Size = new System.Drawing.Size(315, 19);
            this.CbxAlsoTradeWithForeignCountries_MixedActivities.TabIndex = 3;
            this.CbxAlsoTradeWithForeignCountries_MixedActivities.Text = "4) Også handel med udlandet + blandede aktiviteter";
            this.CbxAlsoTradeWithForeignCountries_MixedActivities.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // CbxAlsoTradeWithForeignCountries
            // 
            appearance238.FontData.BoldAsString = "True";
            appearance238.FontData.SizeInPoints = 9F;
            this.CbxAlsoTradeWithForeignCountries.Appearance = appearance238;
            this.CbxAlsoTradeWithForeignCountries.AutoSize = true;
            this.CbxAlsoTradeWithForeignCountries.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxAlsoTradeWithForeignCountries.Location = new System.Drawing.Point(655, 29);
            this.CbxAlsoTradeWithForeignCountries.Name = "CbxAlsoTradeWithForeignCountries";
            this.CbxAlsoTradeWithForeignCountries.Size = new System.Drawing.Size(190, 19);
            this.CbxAlsoTradeWithForeignCountries.TabIndex = 2;
            this.CbxAlsoTradeWithForeignCountries.Text = "3) Også handel med udlandet";
            this.CbxAlsoTradeWithForeignCountries.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // CbxExclusiveTradeDK_MixedActivities
            // 
            appearance239.FontData.BoldAsString = "True";
            appearance239.FontData.SizeInPoints = 9F;
            this.CbxExclusiveTradeDK_MixedActivities.Appearance = appearance239;
            this.CbxExclusiveTradeDK_MixedActivities.AutoSize = true;
            this.CbxExclusiveTradeDK_MixedActivities.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxExclusiveTradeDK_MixedActivities.Location = new System.Drawing.Point(328, 29);
            this.CbxExclusiveTradeDK_MixedActivities.Name = "CbxExclusiveTradeDK_MixedActivities";
        }
    }
}
