namespace TouchKeyBoard
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Appearance = Infragistics.Win.Appearance;

    public partial class TouchKeyNumCustomBtnWhite
    {
        private UltraButton Btn7;
        private UltraButton Btn8;
        private UltraButton Btn9;
        private UltraButton Btn5;
        private UltraButton Btn4;
        private UltraButton Btn6;
        private UltraButton Btn3;
        private UltraButton Btn2;
        private UltraButton Btn1;
        private UltraButton Btn0;
        private UltraButton BtnDelete;
        private UltraButton BtnBackspace;
        private UltraButton BtnEnter;
        private UltraButton Btn00;
        private UltraButton BtnComma;
        private UltraButton BtnComma00;
        private UltraButton BtnCustomBtn01;
        private UltraButton BtnClearAll;
        private UltraButton BtnCustomBtn02;
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Appearance appearance1 = new Appearance();
            Appearance appearance2 = new Appearance();
            Appearance appearance3 = new Appearance();
            Appearance appearance4 = new Appearance();
            Appearance appearance5 = new Appearance();
            Appearance appearance6 = new Appearance();
            Appearance appearance7 = new Appearance();
            Appearance appearance8 = new Appearance();
            Appearance appearance9 = new Appearance();
            Appearance appearance10 = new Appearance();
            Appearance appearance11 = new Appearance();
            Appearance appearance12 = new Appearance();
            Appearance appearance13 = new Appearance();
            Appearance appearance14 = new Appearance();
            Appearance appearance15 = new Appearance();
            Appearance appearance16 = new Appearance();
            Appearance appearance17 = new Appearance();
            Appearance appearance18 = new Appearance();
            Appearance appearance19 = new Appearance();
            Btn7 = new UltraButton();
            Btn8 = new UltraButton();
            Btn9 = new UltraButton();
            Btn5 = new UltraButton();
            Btn4 = new UltraButton();
            Btn6 = new UltraButton();
            Btn3 = new UltraButton();
            Btn2 = new UltraButton();
            Btn1 = new UltraButton();
            Btn0 = new UltraButton();
            BtnDelete = new UltraButton();
            BtnBackspace = new UltraButton();
            BtnEnter = new UltraButton();
            Btn00 = new UltraButton();
            BtnComma = new UltraButton();
            BtnComma00 = new UltraButton();
            BtnCustomBtn01 = new UltraButton();
            BtnClearAll = new UltraButton();
            BtnCustomBtn02 = new UltraButton();
            SuspendLayout();
            // 
            // Btn7
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BorderAlpha = Alpha.Transparent;
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            appearance1.BorderColor2 = System.Drawing.Color.Transparent;
            appearance1.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance1.ImageBackground = Properties.Resources.Key70x70px;
            Btn7.Appearance = appearance1;
            Btn7.ButtonStyle = UIElementButtonStyle.Flat;
            Btn7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Btn7.Location = new System.Drawing.Point(3, 3);
            Btn7.Name = "Btn7";
            Btn7.Padding = new System.Drawing.Size(5, 5);
            Btn7.Size = new System.Drawing.Size(70, 70);
            Btn7.TabIndex = 24;
            Btn7.TabStop = false;
            Btn7.Text = "7";
            Btn7.UseAppStyling = false;
            Btn7.UseOsThemes = DefaultableBoolean.False;
            Btn7.Click += Btn7_Click;
            // 
            // Btn8
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderAlpha = Alpha.Transparent;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor2 = System.Drawing.Color.Transparent;
            appearance2.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance2.ImageBackground = Properties.Resources.Key70x70px;
            Btn8.Appearance = appearance2;
            Btn8.ButtonStyle = UIElementButtonStyle.Flat;
            Btn8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Btn8.Location = new System.Drawing.Point(73, 3);
            Btn8.Name = "Btn8";
            Btn8.Padding = new System.Drawing.Size(5, 5);
            Btn8.Size = new System.Drawing.Size(70, 70);
            Btn8.TabIndex = 25;
            Btn8.TabStop = false;
            Btn8.Text = "8";
            Btn8.UseAppStyling = false;
            Btn8.UseOsThemes = DefaultableBoolean.False;
            Btn8.Click += Btn8_Click;
            // 
            // Btn9
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BorderAlpha = Alpha.Transparent;
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            appearance3.BorderColor2 = System.Drawing.Color.Transparent;
            appearance3.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance3.ImageBackground = Properties.Resources.Key70x70px;
            Btn9.Appearance = appearance3;
            Btn9.ButtonStyle = UIElementButtonStyle.Flat;
            Btn9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Btn9.Location = new System.Drawing.Point(143, 3);
            Btn9.Name = "Btn9";
            Btn9.Padding = new System.Drawing.Size(5, 5);
            Btn9.Size = new System.Drawing.Size(70, 70);
            Btn9.TabIndex = 58;
            Btn9.TabStop = false;
            Btn9.Text = "9";
            Btn9.UseAppStyling = false;
            Btn9.UseOsThemes = DefaultableBoolean.False;
            Btn9.Click += Btn9_Click;
            // 
            // Btn5
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BorderAlpha = Alpha.Transparent;
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            appearance4.BorderColor2 = System.Drawing.Color.Transparent;
            appearance4.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance4.ImageBackground = Properties.Resources.Key70x70px;
            Btn5.Appearance = appearance4;
            Btn5.ButtonStyle = UIElementButtonStyle.Flat;
            Btn5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Btn5.Location = new System.Drawing.Point(73, 73);
            Btn5.Name = "Btn5";
            Btn5.Padding = new System.Drawing.Size(5, 5);
            Btn5.Size = new System.Drawing.Size(70, 70);
            Btn5.TabIndex = 60;
            Btn5.TabStop = false;
            Btn5.Text = "5";
            Btn5.UseAppStyling = false;
            Btn5.UseOsThemes = DefaultableBoolean.False;
            Btn5.Click += Btn5_Click;
            // 
            // Btn4
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BorderAlpha = Alpha.Transparent;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.BorderColor2 = System.Drawing.Color.Transparent;
            appearance5.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance5.ImageBackground = Properties.Resources.Key70x70px;
            Btn4.Appearance = appearance5;
            Btn4.ButtonStyle = UIElementButtonStyle.Flat;
            Btn4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Btn4.Location = new System.Drawing.Point(3, 73);
            Btn4.Name = "Btn4";
            Btn4.Padding = new System.Drawing.Size(5, 5);
            Btn4.Size = new System.Drawing.Size(70, 70);
            Btn4.TabIndex = 59;
            Btn4.TabStop = false;
            Btn4.Text = "4";
            Btn4.UseAppStyling = false;
            Btn4.UseOsThemes = DefaultableBoolean.False;
            Btn4.Click += Btn4_Click;
            // 
            // Btn6
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BorderAlpha = Alpha.Transparent;
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            appearance6.BorderColor2 = System.Drawing.Color.Transparent;
            appearance6.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance6.ImageBackground = Properties.Resources.Key70x70px;
            Btn6.Appearance = appearance6;
            Btn6.ButtonStyle = UIElementButtonStyle.Flat;
            Btn6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Btn6.Location = new System.Drawing.Point(143, 73);
            Btn6.Name = "Btn6";
            Btn6.Padding = new System.Drawing.Size(5, 5);
            Btn6.Size = new System.Drawing.Size(70, 70);
            Btn6.TabIndex = 61;
            Btn6.TabStop = false;
            Btn6.Text = "6";
            Btn6.UseAppStyling = false;
            Btn6.UseOsThemes = DefaultableBoolean.False;
            Btn6.Click += Btn6_Click;
            // 
            // Btn3
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.BorderAlpha = Alpha.Transparent;
            appearance7.BorderColor = System.Drawing.Color.Transparent;
            appearance7.BorderColor2 = System.Drawing.Color.Transparent;
            appearance7.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance7.ImageBackground = Properties.Resources.Key70x70px;
            Btn3.Appearance = appearance7;
            Btn3.ButtonStyle = UIElementButtonStyle.Flat;
            Btn3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Btn3.Location = new System.Drawing.Point(143, 143);
            Btn3.Name = "Btn3";
            Btn3.Padding = new System.Drawing.Size(5, 5);
            Btn3.Size = new System.Drawing.Size(70, 70);
            Btn3.TabIndex = 64;
            Btn3.TabStop = false;
            Btn3.Text = "3";
            Btn3.UseAppStyling = false;
            Btn3.UseOsThemes = DefaultableBoolean.False;
            Btn3.Click += Btn3_Click;
            // 
            // Btn2
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.BorderAlpha = Alpha.Transparent;
            appearance8.BorderColor = System.Drawing.Color.Transparent;
            appearance8.BorderColor2 = System.Drawing.Color.Transparent;
            appearance8.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance8.ImageBackground = Properties.Resources.Key70x70px;
            Btn2.Appearance = appearance8;
            Btn2.ButtonStyle = UIElementButtonStyle.Flat;
            Btn2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Btn2.Location = new System.Drawing.Point(73, 143);
            Btn2.Name = "Btn2";
            Btn2.Padding = new System.Drawing.Size(5, 5);
            Btn2.Size = new System.Drawing.Size(70, 70);
            Btn2.TabIndex = 63;
            Btn2.TabStop = false;
            Btn2.Text = "2";
            Btn2.UseAppStyling = false;
            Btn2.UseOsThemes = DefaultableBoolean.False;
            Btn2.Click += Btn2_Click;
            // 
            // Btn1
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.BorderAlpha = Alpha.Transparent;
            appearance9.BorderColor = System.Drawing.Color.Transparent;
            appearance9.BorderColor2 = System.Drawing.Color.Transparent;
            appearance9.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance9.ImageBackground = Properties.Resources.Key70x70px;
            Btn1.Appearance = appearance9;
            Btn1.ButtonStyle = UIElementButtonStyle.Flat;
            Btn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Btn1.Location = new System.Drawing.Point(3, 143);
            Btn1.Name = "Btn1";
            Btn1.Padding = new System.Drawing.Size(5, 5);
            Btn1.Size = new System.Drawing.Size(70, 70);
            Btn1.TabIndex = 62;
            Btn1.TabStop = false;
            Btn1.Text = "1";
            Btn1.UseAppStyling = false;
            Btn1.UseOsThemes = DefaultableBoolean.False;
            Btn1.Click += Btn1_Click;
            // 
            // Btn0
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.BorderAlpha = Alpha.Transparent;
            appearance10.BorderColor = System.Drawing.Color.Transparent;
            appearance10.BorderColor2 = System.Drawing.Color.Transparent;
            appearance10.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance10.ImageBackground = Properties.Resources.Key70x140;
            Btn0.Appearance = appearance10;
            Btn0.ButtonStyle = UIElementButtonStyle.Flat;
            Btn0.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Btn0.Location = new System.Drawing.Point(3, 213);
            Btn0.Name = "Btn0";
            Btn0.Padding = new System.Drawing.Size(5, 5);
            Btn0.Size = new System.Drawing.Size(140, 70);
            Btn0.TabIndex = 66;
            Btn0.TabStop = false;
            Btn0.Text = "0";
            Btn0.UseAppStyling = false;
            Btn0.UseOsThemes = DefaultableBoolean.False;
            Btn0.Click += Btn0_Click;
            // 
            // BtnDelete
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.BorderAlpha = Alpha.Transparent;
            appearance11.BorderColor = System.Drawing.Color.Transparent;
            appearance11.BorderColor2 = System.Drawing.Color.Transparent;
            appearance11.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance11.ImageBackground = Properties.Resources.Key70x140;
            BtnDelete.Appearance = appearance11;
            BtnDelete.ButtonStyle = UIElementButtonStyle.Flat;
            BtnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            BtnDelete.Location = new System.Drawing.Point(213, 73);
            BtnDelete.Name = "BtnDelete";
            BtnDelete.Padding = new System.Drawing.Size(5, 5);
            BtnDelete.Size = new System.Drawing.Size(140, 70);
            BtnDelete.TabIndex = 82;
            BtnDelete.TabStop = false;
            BtnDelete.Text = "Delete";
            BtnDelete.UseAppStyling = false;
            BtnDelete.UseOsThemes = DefaultableBoolean.False;
            BtnDelete.Click += BtnDelete_Click;
            // 
            // BtnBackspace
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.BorderAlpha = Alpha.Transparent;
            appearance12.BorderColor = System.Drawing.Color.Transparent;
            appearance12.BorderColor2 = System.Drawing.Color.Transparent;
            appearance12.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance12.ImageBackground = Properties.Resources.Key70x140;
            BtnBackspace.Appearance = appearance12;
            BtnBackspace.ButtonStyle = UIElementButtonStyle.Flat;
            BtnBackspace.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            BtnBackspace.Location = new System.Drawing.Point(213, 143);
            BtnBackspace.Name = "BtnBackspace";
            BtnBackspace.Padding = new System.Drawing.Size(5, 5);
            BtnBackspace.Size = new System.Drawing.Size(140, 70);
            BtnBackspace.TabIndex = 83;
            BtnBackspace.TabStop = false;
            BtnBackspace.Text = "Backspace";
            BtnBackspace.UseAppStyling = false;
            BtnBackspace.UseOsThemes = DefaultableBoolean.False;
            BtnBackspace.Click += BtnBackspace_Click;
            // 
            // BtnEnter
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.BorderAlpha = Alpha.Transparent;
            appearance13.BorderColor = System.Drawing.Color.Transparent;
            appearance13.BorderColor2 = System.Drawing.Color.Transparent;
            appearance13.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance13.ImageBackground = Properties.Resources.Key140x140;
            BtnEnter.Appearance = appearance13;
            BtnEnter.ButtonStyle = UIElementButtonStyle.Flat;
            BtnEnter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            BtnEnter.Location = new System.Drawing.Point(353, 143);
            BtnEnter.Name = "BtnEnter";
            BtnEnter.Padding = new System.Drawing.Size(5, 5);
            BtnEnter.Size = new System.Drawing.Size(140, 140);
            BtnEnter.TabIndex = 84;
            BtnEnter.TabStop = false;
            BtnEnter.Text = "Enter";
            BtnEnter.UseAppStyling = false;
            BtnEnter.UseOsThemes = DefaultableBoolean.False;
            BtnEnter.Click += BtnEnter_Click;
            // 
            // Btn00
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.BorderAlpha = Alpha.Transparent;
            appearance14.BorderColor = System.Drawing.Color.Transparent;
            appearance14.BorderColor2 = System.Drawing.Color.Transparent;
            appearance14.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance14.ImageBackground = Properties.Resources.Key70x70px;
            Btn00.Appearance = appearance14;
            Btn00.ButtonStyle = UIElementButtonStyle.Flat;
            Btn00.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Btn00.Location = new System.Drawing.Point(213, 213);
            Btn00.Name = "Btn00";
            Btn00.Padding = new System.Drawing.Size(5, 5);
            Btn00.Size = new System.Drawing.Size(70, 70);
            Btn00.TabIndex = 87;
            Btn00.TabStop = false;
            Btn00.Text = "00";
            Btn00.UseAppStyling = false;
            Btn00.UseOsThemes = DefaultableBoolean.False;
            Btn00.Click += Btn00_Click;
            // 
            // BtnComma
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.BorderAlpha = Alpha.Transparent;
            appearance15.BorderColor = System.Drawing.Color.Transparent;
            appearance15.BorderColor2 = System.Drawing.Color.Transparent;
            appearance15.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance15.ImageBackground = Properties.Resources.Key70x70px;
            BtnComma.Appearance = appearance15;
            BtnComma.ButtonStyle = UIElementButtonStyle.Flat;
            BtnComma.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            BtnComma.Location = new System.Drawing.Point(143, 213);
            BtnComma.Name = "BtnComma";
            BtnComma.Padding = new System.Drawing.Size(5, 5);
            BtnComma.Size = new System.Drawing.Size(70, 70);
            BtnComma.TabIndex = 85;
            BtnComma.TabStop = false;
            BtnComma.Text = ",";
            BtnComma.UseAppStyling = false;
            BtnComma.UseOsThemes = DefaultableBoolean.False;
            BtnComma.Click += BtnComma_Click;
            // 
            // BtnComma00
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.BorderAlpha = Alpha.Transparent;
            appearance16.BorderColor = System.Drawing.Color.Transparent;
            appearance16.BorderColor2 = System.Drawing.Color.Transparent;
            appearance16.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance16.ImageBackground = Properties.Resources.Key70x70px;
            BtnComma00.Appearance = appearance16;
            BtnComma00.ButtonStyle = UIElementButtonStyle.Flat;
            BtnComma00.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            BtnComma00.Location = new System.Drawing.Point(283, 213);
            BtnComma00.Name = "BtnComma00";
            BtnComma00.Padding = new System.Drawing.Size(5, 5);
            BtnComma00.Size = new System.Drawing.Size(70, 70);
            BtnComma00.TabIndex = 86;
            BtnComma00.TabStop = false;
            BtnComma00.Text = ",00";
            BtnComma00.UseAppStyling = false;
            BtnComma00.UseOsThemes = DefaultableBoolean.False;
            BtnComma00.Click += BtnComma00_Click;
            // 
            // BtnCustomBtn01
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            appearance17.BorderAlpha = Alpha.Transparent;
            appearance17.BorderColor = System.Drawing.Color.Transparent;
            appearance17.BorderColor2 = System.Drawing.Color.Transparent;
            appearance17.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance17.ImageBackground = Properties.Resources.Key70x140;
            BtnCustomBtn01.Appearance = appearance17;
            BtnCustomBtn01.ButtonStyle = UIElementButtonStyle.Flat;
            BtnCustomBtn01.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            BtnCustomBtn01.Location = new System.Drawing.Point(353, 3);
            BtnCustomBtn01.Name = "BtnCustomBtn01";
            BtnCustomBtn01.Padding = new System.Drawing.Size(5, 5);
            BtnCustomBtn01.Size = new System.Drawing.Size(140, 70);
            BtnCustomBtn01.TabIndex = 88;
            BtnCustomBtn01.TabStop = false;
            BtnCustomBtn01.Text = "01";
            BtnCustomBtn01.UseAppStyling = false;
            BtnCustomBtn01.UseOsThemes = DefaultableBoolean.False;
            BtnCustomBtn01.Click += BtnCustomBtn01_Click;
            // 
            // BtnClearAll
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            appearance18.BorderAlpha = Alpha.Transparent;
            appearance18.BorderColor = System.Drawing.Color.Transparent;
            appearance18.BorderColor2 = System.Drawing.Color.Transparent;
            appearance18.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance18.ImageBackground = Properties.Resources.Key70x140;
            BtnClearAll.Appearance = appearance18;
            BtnClearAll.ButtonStyle = UIElementButtonStyle.Flat;
            BtnClearAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            BtnClearAll.Location = new System.Drawing.Point(213, 3);
            BtnClearAll.Name = "BtnClearAll";
            BtnClearAll.Padding = new System.Drawing.Size(5, 5);
            BtnClearAll.Size = new System.Drawing.Size(140, 70);
            BtnClearAll.TabIndex = 89;
            BtnClearAll.TabStop = false;
            BtnClearAll.Text = "C";
            BtnClearAll.UseAppStyling = false;
            BtnClearAll.UseOsThemes = DefaultableBoolean.False;
            BtnClearAll.Click += BtnClearAll_Click;
            // 
            // BtnCustomBtn02
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            appearance19.BorderAlpha = Alpha.Transparent;
            appearance19.BorderColor = System.Drawing.Color.Transparent;
            appearance19.BorderColor2 = System.Drawing.Color.Transparent;
            appearance19.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance19.ImageBackground = Properties.Resources.Key70x140;
            BtnCustomBtn02.Appearance = appearance19;
            BtnCustomBtn02.ButtonStyle = UIElementButtonStyle.Flat;
            BtnCustomBtn02.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            BtnCustomBtn02.Location = new System.Drawing.Point(353, 73);
            BtnCustomBtn02.Name = "BtnCustomBtn02";
            BtnCustomBtn02.Padding = new System.Drawing.Size(5, 5);
            BtnCustomBtn02.Size = new System.Drawing.Size(140, 70);
            BtnCustomBtn02.TabIndex = 90;
            BtnCustomBtn02.TabStop = false;
            BtnCustomBtn02.Text = "02";
            BtnCustomBtn02.UseAppStyling = false;
            BtnCustomBtn02.UseOsThemes = DefaultableBoolean.False;
            BtnCustomBtn02.Click += BtnCustomBtn02_Click;
            // 
            // TouchKeyNumCustomBtnWhite
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(BtnCustomBtn02);
            Controls.Add(BtnClearAll);
            Controls.Add(BtnCustomBtn01);
            Controls.Add(Btn00);
            Controls.Add(BtnComma);
            Controls.Add(BtnComma00);
            Controls.Add(BtnEnter);
            Controls.Add(BtnBackspace);
            Controls.Add(Btn0);
            Controls.Add(Btn3);
            Controls.Add(Btn2);
            Controls.Add(Btn1);
            Controls.Add(Btn6);
            Controls.Add(Btn9);
            Controls.Add(Btn5);
            Controls.Add(Btn4);
            Controls.Add(Btn8);
            Controls.Add(Btn7);
            Controls.Add(BtnDelete);
            Name = "TouchKeyNumCustomBtnWhite";
            Size = new System.Drawing.Size(495, 285);
            ResumeLayout(false);
        }
    }
}
