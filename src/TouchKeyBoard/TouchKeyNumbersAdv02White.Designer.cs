namespace TouchKeyBoard
{
    partial class TouchKeyNumbersAdv02White
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5f = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5f1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5f2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5f3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5b4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5c = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6d = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7f = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8f = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5b = new Infragistics.Win.Appearance();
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
            this.Btn00 = new Infragistics.Win.Misc.UltraButton();
            this.BtnComma = new Infragistics.Win.Misc.UltraButton();
            this.BtnComma00 = new Infragistics.Win.Misc.UltraButton();
            this.buClear = new Infragistics.Win.Misc.UltraButton();
            this.buKnapUsr1 = new Infragistics.Win.Misc.UltraButton();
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
            this.Btn7.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.Btn8.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.Btn9.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.Btn5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.Btn4.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            appearance5f.BackColor = System.Drawing.Color.Transparent;
            appearance5f.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance5f.BorderColor = System.Drawing.Color.Transparent;
            appearance5f.BorderColor2 = System.Drawing.Color.Transparent;
            appearance5f.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance5f.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn6.Appearance = appearance5f;
            this.Btn6.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            appearance5f1.BackColor = System.Drawing.Color.Transparent;
            appearance5f1.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance5f1.BorderColor = System.Drawing.Color.Transparent;
            appearance5f1.BorderColor2 = System.Drawing.Color.Transparent;
            appearance5f1.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance5f1.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn3.Appearance = appearance5f1;
            this.Btn3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            appearance5f2.BackColor = System.Drawing.Color.Transparent;
            appearance5f2.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance5f2.BorderColor = System.Drawing.Color.Transparent;
            appearance5f2.BorderColor2 = System.Drawing.Color.Transparent;
            appearance5f2.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance5f2.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn2.Appearance = appearance5f2;
            this.Btn2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            appearance5f3.BackColor = System.Drawing.Color.Transparent;
            appearance5f3.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance5f3.BorderColor = System.Drawing.Color.Transparent;
            appearance5f3.BorderColor2 = System.Drawing.Color.Transparent;
            appearance5f3.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance5f3.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn1.Appearance = appearance5f3;
            this.Btn1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            appearance5b4.BackColor = System.Drawing.Color.Transparent;
            appearance5b4.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance5b4.BorderColor = System.Drawing.Color.Transparent;
            appearance5b4.BorderColor2 = System.Drawing.Color.Transparent;
            appearance5b4.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance5b4.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x140;
            this.Btn0.Appearance = appearance5b4;
            this.Btn0.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn0.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            appearance5c.BackColor = System.Drawing.Color.Transparent;
            appearance5c.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance5c.BorderColor = System.Drawing.Color.Transparent;
            appearance5c.BorderColor2 = System.Drawing.Color.Transparent;
            appearance5c.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance5c.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x140;
            this.BtnDelete.Appearance = appearance5c;
            this.BtnDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDelete.Location = new System.Drawing.Point(213, 73);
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
            appearance6d.BackColor = System.Drawing.Color.Transparent;
            appearance6d.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance6d.BorderColor = System.Drawing.Color.Transparent;
            appearance6d.BorderColor2 = System.Drawing.Color.Transparent;
            appearance6d.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance6d.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x140;
            this.BtnBackspace.Appearance = appearance6d;
            this.BtnBackspace.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnBackspace.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnBackspace.Location = new System.Drawing.Point(213, 143);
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
            appearance7f.BackColor = System.Drawing.Color.Transparent;
            appearance7f.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance7f.BorderColor = System.Drawing.Color.Transparent;
            appearance7f.BorderColor2 = System.Drawing.Color.Transparent;
            appearance7f.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance7f.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key140x140;
            this.BtnEnter.Appearance = appearance7f;
            this.BtnEnter.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnEnter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnEnter.Location = new System.Drawing.Point(213, 213);
            this.BtnEnter.Name = "BtnEnter";
            this.BtnEnter.Padding = new System.Drawing.Size(5, 5);
            this.BtnEnter.Size = new System.Drawing.Size(140, 140);
            this.BtnEnter.TabIndex = 84;
            this.BtnEnter.TabStop = false;
            this.BtnEnter.Text = "Enter";
            this.BtnEnter.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnEnter.Click += new System.EventHandler(this.BtnEnter_Click);
            // 
            // Btn00
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            appearance6.BorderColor2 = System.Drawing.Color.Transparent;
            appearance6.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance6.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn00.Appearance = appearance6;
            this.Btn00.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn00.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn00.Location = new System.Drawing.Point(3, 283);
            this.Btn00.Name = "Btn00";
            this.Btn00.Padding = new System.Drawing.Size(5, 5);
            this.Btn00.Size = new System.Drawing.Size(70, 70);
            this.Btn00.TabIndex = 87;
            this.Btn00.TabStop = false;
            this.Btn00.Text = "00";
            this.Btn00.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn00.Click += new System.EventHandler(this.Btn00_Click);
            // 
            // BtnComma
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance7.BorderColor = System.Drawing.Color.Transparent;
            appearance7.BorderColor2 = System.Drawing.Color.Transparent;
            appearance7.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance7.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.BtnComma.Appearance = appearance7;
            this.BtnComma.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnComma.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnComma.Location = new System.Drawing.Point(143, 213);
            this.BtnComma.Name = "BtnComma";
            this.BtnComma.Padding = new System.Drawing.Size(5, 5);
            this.BtnComma.Size = new System.Drawing.Size(70, 70);
            this.BtnComma.TabIndex = 85;
            this.BtnComma.TabStop = false;
            this.BtnComma.Text = ",";
            this.BtnComma.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnComma.Click += new System.EventHandler(this.BtnComma_Click);
            // 
            // BtnComma00
            // 
            appearance8f.BackColor = System.Drawing.Color.Transparent;
            appearance8f.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance8f.BorderColor = System.Drawing.Color.Transparent;
            appearance8f.BorderColor2 = System.Drawing.Color.Transparent;
            appearance8f.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance8f.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.BtnComma00.Appearance = appearance8f;
            this.BtnComma00.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnComma00.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnComma00.Location = new System.Drawing.Point(73, 283);
            this.BtnComma00.Name = "BtnComma00";
            this.BtnComma00.Padding = new System.Drawing.Size(5, 5);
            this.BtnComma00.Size = new System.Drawing.Size(70, 70);
            this.BtnComma00.TabIndex = 86;
            this.BtnComma00.TabStop = false;
            this.BtnComma00.Text = ",00";
            this.BtnComma00.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnComma00.Click += new System.EventHandler(this.BtnComma00_Click);
            // 
            // buClear
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance9.BorderColor = System.Drawing.Color.Transparent;
            appearance9.BorderColor2 = System.Drawing.Color.Transparent;
            appearance9.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance9.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x140;
            this.buClear.Appearance = appearance9;
            this.buClear.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.buClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buClear.Location = new System.Drawing.Point(213, 3);
            this.buClear.Name = "buClear";
            this.buClear.Padding = new System.Drawing.Size(5, 5);
            this.buClear.Size = new System.Drawing.Size(140, 70);
            this.buClear.TabIndex = 88;
            this.buClear.TabStop = false;
            this.buClear.Text = "Clear";
            this.buClear.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buClear.Click += new System.EventHandler(this.buClear_Click);
            // 
            // buKnapUsr1
            // 
            appearance5b.BackColor = System.Drawing.Color.Transparent;
            appearance5b.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance5b.BorderColor = System.Drawing.Color.Transparent;
            appearance5b.BorderColor2 = System.Drawing.Color.Transparent;
            appearance5b.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance5b.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.buKnapUsr1.Appearance = appearance5b;
            this.buKnapUsr1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.buKnapUsr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnapUsr1.Location = new System.Drawing.Point(143, 283);
            this.buKnapUsr1.Name = "buKnapUsr1";
            this.buKnapUsr1.Padding = new System.Drawing.Size(5, 5);
            this.buKnapUsr1.Size = new System.Drawing.Size(70, 70);
            this.buKnapUsr1.TabIndex = 89;
            this.buKnapUsr1.TabStop = false;
            this.buKnapUsr1.Text = "-";
            this.buKnapUsr1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buKnapUsr1.Click += new System.EventHandler(this.buKnapUsr1_Click);
            // 
            // TouchKeyNumbersAdv02White
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.buKnapUsr1);
            this.Controls.Add(this.buClear);
            this.Controls.Add(this.Btn00);
            this.Controls.Add(this.BtnComma);
            this.Controls.Add(this.BtnComma00);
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
            this.Name = "TouchKeyNumbersAdv02White";
            this.Size = new System.Drawing.Size(356, 356);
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
        private Infragistics.Win.Misc.UltraButton Btn00;
        private Infragistics.Win.Misc.UltraButton BtnComma;
        private Infragistics.Win.Misc.UltraButton BtnComma00;
        public Infragistics.Win.Misc.UltraButton buClear;
        private Infragistics.Win.Misc.UltraButton buKnapUsr1;
    }
}
