namespace TouchKeyBoard
{
    partial class TouchKeyNumbersWhite
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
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
            this.Btn7 = new Infragistics.Win.Misc.UltraButton();
            this.Btn8 = new Infragistics.Win.Misc.UltraButton();
            this.Btn9 = new Infragistics.Win.Misc.UltraButton();
            this.Btn5 = new Infragistics.Win.Misc.UltraButton();
            this.Btn4 = new Infragistics.Win.Misc.UltraButton();
            this.Btn6 = new Infragistics.Win.Misc.UltraButton();
            this.Btn3 = new Infragistics.Win.Misc.UltraButton();
            this.Btn2 = new Infragistics.Win.Misc.UltraButton();
            this.Btn1 = new Infragistics.Win.Misc.UltraButton();
            this.Btn0 = new Infragistics.Win.Misc.UltraButton();
            this.BtnDelete = new Infragistics.Win.Misc.UltraButton();
            this.BtnBackspace = new Infragistics.Win.Misc.UltraButton();
            this.BtnEnter = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // Btn7
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            appearance1.BorderColor2 = System.Drawing.Color.Transparent;
            appearance1.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance1.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn7.Appearance = appearance1;
            this.Btn7.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.Btn7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Btn7.Location = new System.Drawing.Point(3, 3);
            this.Btn7.Name = "Btn7";
            this.Btn7.Padding = new System.Drawing.Size(5, 5);
            this.Btn7.Size = new System.Drawing.Size(70, 70);
            this.Btn7.TabIndex = 24;
            this.Btn7.TabStop = false;
            this.Btn7.Text = "7";
            this.Btn7.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn7.Click += new System.EventHandler(this.Btn7_Click);
            // 
            // Btn8
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor2 = System.Drawing.Color.Transparent;
            appearance2.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance2.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn8.Appearance = appearance2;
            this.Btn8.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.Btn8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Btn8.Location = new System.Drawing.Point(73, 3);
            this.Btn8.Name = "Btn8";
            this.Btn8.Padding = new System.Drawing.Size(5, 5);
            this.Btn8.Size = new System.Drawing.Size(70, 70);
            this.Btn8.TabIndex = 25;
            this.Btn8.TabStop = false;
            this.Btn8.Text = "8";
            this.Btn8.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn8.Click += new System.EventHandler(this.Btn8_Click);
            // 
            // Btn9
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            appearance3.BorderColor2 = System.Drawing.Color.Transparent;
            appearance3.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance3.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn9.Appearance = appearance3;
            this.Btn9.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.Btn9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Btn9.Location = new System.Drawing.Point(143, 3);
            this.Btn9.Name = "Btn9";
            this.Btn9.Padding = new System.Drawing.Size(5, 5);
            this.Btn9.Size = new System.Drawing.Size(70, 70);
            this.Btn9.TabIndex = 58;
            this.Btn9.TabStop = false;
            this.Btn9.Text = "9";
            this.Btn9.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn9.Click += new System.EventHandler(this.Btn9_Click);
            // 
            // Btn5
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            appearance4.BorderColor2 = System.Drawing.Color.Transparent;
            appearance4.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance4.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn5.Appearance = appearance4;
            this.Btn5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.Btn5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Btn5.Location = new System.Drawing.Point(73, 73);
            this.Btn5.Name = "Btn5";
            this.Btn5.Padding = new System.Drawing.Size(5, 5);
            this.Btn5.Size = new System.Drawing.Size(70, 70);
            this.Btn5.TabIndex = 60;
            this.Btn5.TabStop = false;
            this.Btn5.Text = "5";
            this.Btn5.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn5.Click += new System.EventHandler(this.Btn5_Click);
            // 
            // Btn4
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.BorderColor2 = System.Drawing.Color.Transparent;
            appearance5.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance5.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn4.Appearance = appearance5;
            this.Btn4.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.Btn4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Btn4.Location = new System.Drawing.Point(3, 73);
            this.Btn4.Name = "Btn4";
            this.Btn4.Padding = new System.Drawing.Size(5, 5);
            this.Btn4.Size = new System.Drawing.Size(70, 70);
            this.Btn4.TabIndex = 59;
            this.Btn4.TabStop = false;
            this.Btn4.Text = "4";
            this.Btn4.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn4.Click += new System.EventHandler(this.Btn4_Click);
            // 
            // Btn6
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            appearance6.BorderColor2 = System.Drawing.Color.Transparent;
            appearance6.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance6.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn6.Appearance = appearance6;
            this.Btn6.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.Btn6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Btn6.Location = new System.Drawing.Point(143, 73);
            this.Btn6.Name = "Btn6";
            this.Btn6.Padding = new System.Drawing.Size(5, 5);
            this.Btn6.Size = new System.Drawing.Size(70, 70);
            this.Btn6.TabIndex = 61;
            this.Btn6.TabStop = false;
            this.Btn6.Text = "6";
            this.Btn6.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn6.Click += new System.EventHandler(this.Btn6_Click);
            // 
            // Btn3
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance7.BorderColor = System.Drawing.Color.Transparent;
            appearance7.BorderColor2 = System.Drawing.Color.Transparent;
            appearance7.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance7.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn3.Appearance = appearance7;
            this.Btn3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.Btn3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Btn3.Location = new System.Drawing.Point(143, 143);
            this.Btn3.Name = "Btn3";
            this.Btn3.Padding = new System.Drawing.Size(5, 5);
            this.Btn3.Size = new System.Drawing.Size(70, 70);
            this.Btn3.TabIndex = 64;
            this.Btn3.TabStop = false;
            this.Btn3.Text = "3";
            this.Btn3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn3.Click += new System.EventHandler(this.Btn3_Click);
            // 
            // Btn2
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance8.BorderColor = System.Drawing.Color.Transparent;
            appearance8.BorderColor2 = System.Drawing.Color.Transparent;
            appearance8.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance8.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn2.Appearance = appearance8;
            this.Btn2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.Btn2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Btn2.Location = new System.Drawing.Point(73, 143);
            this.Btn2.Name = "Btn2";
            this.Btn2.Padding = new System.Drawing.Size(5, 5);
            this.Btn2.Size = new System.Drawing.Size(70, 70);
            this.Btn2.TabIndex = 63;
            this.Btn2.TabStop = false;
            this.Btn2.Text = "2";
            this.Btn2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn2.Click += new System.EventHandler(this.Btn2_Click);
            // 
            // Btn1
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance9.BorderColor = System.Drawing.Color.Transparent;
            appearance9.BorderColor2 = System.Drawing.Color.Transparent;
            appearance9.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance9.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn1.Appearance = appearance9;
            this.Btn1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.Btn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Btn1.Location = new System.Drawing.Point(3, 143);
            this.Btn1.Name = "Btn1";
            this.Btn1.Padding = new System.Drawing.Size(5, 5);
            this.Btn1.Size = new System.Drawing.Size(70, 70);
            this.Btn1.TabIndex = 62;
            this.Btn1.TabStop = false;
            this.Btn1.Text = "1";
            this.Btn1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn1.Click += new System.EventHandler(this.Btn1_Click);
            // 
            // Btn0
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance10.BorderColor = System.Drawing.Color.Transparent;
            appearance10.BorderColor2 = System.Drawing.Color.Transparent;
            appearance10.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance10.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x140;
            this.Btn0.Appearance = appearance10;
            this.Btn0.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.Btn0.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Btn0.Location = new System.Drawing.Point(3, 213);
            this.Btn0.Name = "Btn0";
            this.Btn0.Padding = new System.Drawing.Size(5, 5);
            this.Btn0.Size = new System.Drawing.Size(140, 70);
            this.Btn0.TabIndex = 66;
            this.Btn0.TabStop = false;
            this.Btn0.Text = "0";
            this.Btn0.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn0.Click += new System.EventHandler(this.Btn0_Click);
            // 
            // BtnDelete
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance11.BorderColor = System.Drawing.Color.Transparent;
            appearance11.BorderColor2 = System.Drawing.Color.Transparent;
            appearance11.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance11.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x140;
            this.BtnDelete.Appearance = appearance11;
            this.BtnDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.BtnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnDelete.Location = new System.Drawing.Point(213, 3);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Padding = new System.Drawing.Size(5, 5);
            this.BtnDelete.Size = new System.Drawing.Size(140, 70);
            this.BtnDelete.TabIndex = 82;
            this.BtnDelete.TabStop = false;
            this.BtnDelete.Text = "Delete";
            this.BtnDelete.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // BtnBackspace
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance12.BorderColor = System.Drawing.Color.Transparent;
            appearance12.BorderColor2 = System.Drawing.Color.Transparent;
            appearance12.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance12.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x140;
            this.BtnBackspace.Appearance = appearance12;
            this.BtnBackspace.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.BtnBackspace.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnBackspace.Location = new System.Drawing.Point(213, 73);
            this.BtnBackspace.Name = "BtnBackspace";
            this.BtnBackspace.Padding = new System.Drawing.Size(5, 5);
            this.BtnBackspace.Size = new System.Drawing.Size(140, 70);
            this.BtnBackspace.TabIndex = 83;
            this.BtnBackspace.TabStop = false;
            this.BtnBackspace.Text = "Backspace";
            this.BtnBackspace.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnBackspace.Click += new System.EventHandler(this.BtnBackspace_Click);
            // 
            // BtnEnter
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance13.BorderColor = System.Drawing.Color.Transparent;
            appearance13.BorderColor2 = System.Drawing.Color.Transparent;
            appearance13.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance13.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key140x140;
            this.BtnEnter.Appearance = appearance13;
            this.BtnEnter.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.BtnEnter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnEnter.Location = new System.Drawing.Point(213, 143);
            this.BtnEnter.Name = "BtnEnter";
            this.BtnEnter.Padding = new System.Drawing.Size(5, 5);
            this.BtnEnter.Size = new System.Drawing.Size(140, 140);
            this.BtnEnter.TabIndex = 84;
            this.BtnEnter.TabStop = false;
            this.BtnEnter.Text = "Enter";
            this.BtnEnter.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnEnter.Click += new System.EventHandler(this.BtnEnter_Click);
            // 
            // TouchKeyNumbersWhite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.BtnEnter);
            this.Controls.Add(this.BtnBackspace);
            this.Controls.Add(this.Btn0);
            this.Controls.Add(this.Btn3);
            this.Controls.Add(this.Btn2);
            this.Controls.Add(this.Btn1);
            this.Controls.Add(this.Btn6);
            this.Controls.Add(this.Btn9);
            this.Controls.Add(this.Btn5);
            this.Controls.Add(this.Btn4);
            this.Controls.Add(this.Btn8);
            this.Controls.Add(this.Btn7);
            this.Controls.Add(this.BtnDelete);
            this.Name = "TouchKeyNumbersWhite";
            this.Size = new System.Drawing.Size(356, 286);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton Btn7;
        private Infragistics.Win.Misc.UltraButton Btn8;
        private Infragistics.Win.Misc.UltraButton Btn9;
        private Infragistics.Win.Misc.UltraButton Btn5;
        private Infragistics.Win.Misc.UltraButton Btn4;
        private Infragistics.Win.Misc.UltraButton Btn6;
        private Infragistics.Win.Misc.UltraButton Btn3;
        private Infragistics.Win.Misc.UltraButton Btn2;
        private Infragistics.Win.Misc.UltraButton Btn1;
        private Infragistics.Win.Misc.UltraButton Btn0;
        private Infragistics.Win.Misc.UltraButton BtnDelete;
        private Infragistics.Win.Misc.UltraButton BtnBackspace;
        private Infragistics.Win.Misc.UltraButton BtnEnter;
    }
}
