namespace TouchKeyBoard
{
	partial class TouchKeyBoardNum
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TouchKeyBoardNum));
            this.bu5 = new System.Windows.Forms.Button();
            this.bu28 = new System.Windows.Forms.Button();
            this.bu27 = new System.Windows.Forms.Button();
            this.bu26 = new System.Windows.Forms.Button();
            this.bu24 = new System.Windows.Forms.Button();
            this.bu23 = new System.Windows.Forms.Button();
            this.bu22 = new System.Windows.Forms.Button();
            this.bu21 = new System.Windows.Forms.Button();
            this.bu19 = new System.Windows.Forms.Button();
            this.bu18 = new System.Windows.Forms.Button();
            this.bu17 = new System.Windows.Forms.Button();
            this.bu16 = new System.Windows.Forms.Button();
            this.bu14 = new System.Windows.Forms.Button();
            this.bu13 = new System.Windows.Forms.Button();
            this.bu12 = new System.Windows.Forms.Button();
            this.bu11 = new System.Windows.Forms.Button();
            this.bu9 = new System.Windows.Forms.Button();
            this.bu8 = new System.Windows.Forms.Button();
            this.bu7 = new System.Windows.Forms.Button();
            this.bu6 = new System.Windows.Forms.Button();
            this.bu4 = new System.Windows.Forms.Button();
            this.bu3 = new System.Windows.Forms.Button();
            this.bu2 = new System.Windows.Forms.Button();
            this.bu1 = new System.Windows.Forms.Button();
            this.bu10 = new System.Windows.Forms.Button();
            this.bu15 = new System.Windows.Forms.Button();
            this.bu20 = new System.Windows.Forms.Button();
            this.bu25 = new System.Windows.Forms.Button();
            this.bu30 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // bu5
            // 
            this.bu5.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu5.BackColor = System.Drawing.Color.LightGray;
            this.bu5.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key110;
            this.bu5.FlatAppearance.BorderSize = 0;
            this.bu5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu5.Location = new System.Drawing.Point(230, 3);
            this.bu5.Name = "bu5";
            this.bu5.Size = new System.Drawing.Size(110, 55);
            this.bu5.TabIndex = 48;
            this.bu5.TabStop = false;
            this.bu5.Text = "Clear All";
            this.bu5.UseMnemonic = false;
            this.bu5.UseVisualStyleBackColor = false;
            // 
            // bu28
            // 
            this.bu28.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu28.BackColor = System.Drawing.Color.LightGray;
            this.bu28.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu28.FlatAppearance.BorderSize = 0;
            this.bu28.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu28.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu28.Image = ((System.Drawing.Image)(resources.GetObject("bu28.Image")));
            this.bu28.Location = new System.Drawing.Point(117, 286);
            this.bu28.Name = "bu28";
            this.bu28.Size = new System.Drawing.Size(55, 55);
            this.bu28.TabIndex = 46;
            this.bu28.TabStop = false;
            this.bu28.UseMnemonic = false;
            this.bu28.UseVisualStyleBackColor = false;
            // 
            // bu27
            // 
            this.bu27.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu27.BackColor = System.Drawing.Color.LightGray;
            this.bu27.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu27.FlatAppearance.BorderSize = 0;
            this.bu27.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu27.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu27.Image = ((System.Drawing.Image)(resources.GetObject("bu27.Image")));
            this.bu27.Location = new System.Drawing.Point(60, 286);
            this.bu27.Name = "bu27";
            this.bu27.Size = new System.Drawing.Size(55, 55);
            this.bu27.TabIndex = 45;
            this.bu27.TabStop = false;
            this.bu27.UseMnemonic = false;
            this.bu27.UseVisualStyleBackColor = false;
            // 
            // bu26
            // 
            this.bu26.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu26.BackColor = System.Drawing.Color.LightGray;
            this.bu26.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu26.FlatAppearance.BorderSize = 0;
            this.bu26.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu26.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu26.Image = ((System.Drawing.Image)(resources.GetObject("bu26.Image")));
            this.bu26.Location = new System.Drawing.Point(3, 286);
            this.bu26.Name = "bu26";
            this.bu26.Size = new System.Drawing.Size(55, 55);
            this.bu26.TabIndex = 44;
            this.bu26.TabStop = false;
            this.bu26.UseMnemonic = false;
            this.bu26.UseVisualStyleBackColor = false;
            // 
            // bu24
            // 
            this.bu24.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu24.BackColor = System.Drawing.Color.LightGray;
            this.bu24.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu24.FlatAppearance.BorderSize = 0;
            this.bu24.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu24.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu24.Image = ((System.Drawing.Image)(resources.GetObject("bu24.Image")));
            this.bu24.Location = new System.Drawing.Point(174, 286);
            this.bu24.Name = "bu24";
            this.bu24.Size = new System.Drawing.Size(55, 55);
            this.bu24.TabIndex = 43;
            this.bu24.TabStop = false;
            this.bu24.UseMnemonic = false;
            this.bu24.UseVisualStyleBackColor = false;
            // 
            // bu23
            // 
            this.bu23.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu23.BackColor = System.Drawing.Color.LightGray;
            this.bu23.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu23.FlatAppearance.BorderSize = 0;
            this.bu23.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu23.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu23.Image = ((System.Drawing.Image)(resources.GetObject("bu23.Image")));
            this.bu23.Location = new System.Drawing.Point(117, 230);
            this.bu23.Name = "bu23";
            this.bu23.Size = new System.Drawing.Size(55, 55);
            this.bu23.TabIndex = 42;
            this.bu23.TabStop = false;
            this.bu23.UseMnemonic = false;
            this.bu23.UseVisualStyleBackColor = false;
            // 
            // bu22
            // 
            this.bu22.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu22.BackColor = System.Drawing.Color.LightGray;
            this.bu22.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu22.FlatAppearance.BorderSize = 0;
            this.bu22.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu22.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu22.Image = ((System.Drawing.Image)(resources.GetObject("bu22.Image")));
            this.bu22.Location = new System.Drawing.Point(60, 230);
            this.bu22.Name = "bu22";
            this.bu22.Size = new System.Drawing.Size(55, 55);
            this.bu22.TabIndex = 41;
            this.bu22.TabStop = false;
            this.bu22.UseMnemonic = false;
            this.bu22.UseVisualStyleBackColor = false;
            this.bu22.Click += new System.EventHandler(this.bu22_Click);
            // 
            // bu21
            // 
            this.bu21.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu21.BackColor = System.Drawing.Color.LightGray;
            this.bu21.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu21.FlatAppearance.BorderSize = 0;
            this.bu21.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu21.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu21.Image = ((System.Drawing.Image)(resources.GetObject("bu21.Image")));
            this.bu21.Location = new System.Drawing.Point(3, 230);
            this.bu21.Name = "bu21";
            this.bu21.Size = new System.Drawing.Size(55, 55);
            this.bu21.TabIndex = 40;
            this.bu21.TabStop = false;
            this.bu21.UseMnemonic = false;
            this.bu21.UseVisualStyleBackColor = false;
            this.bu21.Click += new System.EventHandler(this.bu21_Click);
            // 
            // bu19
            // 
            this.bu19.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu19.BackColor = System.Drawing.Color.LightGray;
            this.bu19.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu19.FlatAppearance.BorderSize = 0;
            this.bu19.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu19.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu19.Location = new System.Drawing.Point(174, 174);
            this.bu19.Name = "bu19";
            this.bu19.Size = new System.Drawing.Size(55, 55);
            this.bu19.TabIndex = 39;
            this.bu19.TabStop = false;
            this.bu19.Text = "/";
            this.bu19.UseMnemonic = false;
            this.bu19.UseVisualStyleBackColor = false;
            // 
            // bu18
            // 
            this.bu18.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu18.BackColor = System.Drawing.Color.LightGray;
            this.bu18.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu18.FlatAppearance.BorderSize = 0;
            this.bu18.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu18.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu18.Location = new System.Drawing.Point(117, 174);
            this.bu18.Name = "bu18";
            this.bu18.Size = new System.Drawing.Size(55, 55);
            this.bu18.TabIndex = 38;
            this.bu18.TabStop = false;
            this.bu18.Text = ",00";
            this.bu18.UseMnemonic = false;
            this.bu18.UseVisualStyleBackColor = false;
            this.bu18.Click += new System.EventHandler(this.bu18_Click);
            // 
            // bu17
            // 
            this.bu17.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu17.BackColor = System.Drawing.Color.LightGray;
            this.bu17.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu17.FlatAppearance.BorderSize = 0;
            this.bu17.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu17.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu17.Location = new System.Drawing.Point(60, 174);
            this.bu17.Name = "bu17";
            this.bu17.Size = new System.Drawing.Size(55, 55);
            this.bu17.TabIndex = 37;
            this.bu17.TabStop = false;
            this.bu17.Text = ",";
            this.bu17.UseMnemonic = false;
            this.bu17.UseVisualStyleBackColor = false;
            this.bu17.Click += new System.EventHandler(this.bu17_Click);
            // 
            // bu16
            // 
            this.bu16.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu16.BackColor = System.Drawing.Color.LightGray;
            this.bu16.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu16.FlatAppearance.BorderSize = 0;
            this.bu16.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu16.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu16.Location = new System.Drawing.Point(3, 174);
            this.bu16.Name = "bu16";
            this.bu16.Size = new System.Drawing.Size(55, 55);
            this.bu16.TabIndex = 36;
            this.bu16.TabStop = false;
            this.bu16.Text = "0";
            this.bu16.UseMnemonic = false;
            this.bu16.UseVisualStyleBackColor = false;
            this.bu16.Click += new System.EventHandler(this.bu16_Click);
            // 
            // bu14
            // 
            this.bu14.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu14.BackColor = System.Drawing.Color.LightGray;
            this.bu14.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu14.FlatAppearance.BorderSize = 0;
            this.bu14.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu14.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu14.Location = new System.Drawing.Point(174, 117);
            this.bu14.Name = "bu14";
            this.bu14.Size = new System.Drawing.Size(55, 55);
            this.bu14.TabIndex = 35;
            this.bu14.TabStop = false;
            this.bu14.Text = "*";
            this.bu14.UseMnemonic = false;
            this.bu14.UseVisualStyleBackColor = false;
            this.bu14.Click += new System.EventHandler(this.bu14_Click);
            // 
            // bu13
            // 
            this.bu13.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu13.BackColor = System.Drawing.Color.LightGray;
            this.bu13.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu13.FlatAppearance.BorderSize = 0;
            this.bu13.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu13.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu13.Location = new System.Drawing.Point(117, 117);
            this.bu13.Name = "bu13";
            this.bu13.Size = new System.Drawing.Size(55, 55);
            this.bu13.TabIndex = 34;
            this.bu13.TabStop = false;
            this.bu13.Text = "3";
            this.bu13.UseMnemonic = false;
            this.bu13.UseVisualStyleBackColor = false;
            this.bu13.Click += new System.EventHandler(this.bu13_Click);
            // 
            // bu12
            // 
            this.bu12.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu12.BackColor = System.Drawing.Color.LightGray;
            this.bu12.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu12.FlatAppearance.BorderSize = 0;
            this.bu12.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu12.Location = new System.Drawing.Point(60, 117);
            this.bu12.Name = "bu12";
            this.bu12.Size = new System.Drawing.Size(55, 55);
            this.bu12.TabIndex = 33;
            this.bu12.TabStop = false;
            this.bu12.Text = "2";
            this.bu12.UseMnemonic = false;
            this.bu12.UseVisualStyleBackColor = false;
            this.bu12.Click += new System.EventHandler(this.bu12_Click);
            // 
            // bu11
            // 
            this.bu11.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu11.BackColor = System.Drawing.Color.LightGray;
            this.bu11.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu11.FlatAppearance.BorderSize = 0;
            this.bu11.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu11.Location = new System.Drawing.Point(3, 117);
            this.bu11.Name = "bu11";
            this.bu11.Size = new System.Drawing.Size(55, 55);
            this.bu11.TabIndex = 32;
            this.bu11.TabStop = false;
            this.bu11.Text = "1";
            this.bu11.UseMnemonic = false;
            this.bu11.UseVisualStyleBackColor = false;
            this.bu11.Click += new System.EventHandler(this.bu11_Click);
            // 
            // bu9
            // 
            this.bu9.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu9.BackColor = System.Drawing.Color.LightGray;
            this.bu9.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu9.FlatAppearance.BorderSize = 0;
            this.bu9.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu9.Location = new System.Drawing.Point(174, 60);
            this.bu9.Name = "bu9";
            this.bu9.Size = new System.Drawing.Size(55, 55);
            this.bu9.TabIndex = 31;
            this.bu9.TabStop = false;
            this.bu9.Text = "-";
            this.bu9.UseMnemonic = false;
            this.bu9.UseVisualStyleBackColor = false;
            this.bu9.Click += new System.EventHandler(this.bu9_Click);
            // 
            // bu8
            // 
            this.bu8.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu8.BackColor = System.Drawing.Color.LightGray;
            this.bu8.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu8.FlatAppearance.BorderSize = 0;
            this.bu8.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu8.Location = new System.Drawing.Point(117, 60);
            this.bu8.Name = "bu8";
            this.bu8.Size = new System.Drawing.Size(55, 55);
            this.bu8.TabIndex = 30;
            this.bu8.TabStop = false;
            this.bu8.Text = "6";
            this.bu8.UseMnemonic = false;
            this.bu8.UseVisualStyleBackColor = false;
            this.bu8.Click += new System.EventHandler(this.bu8_Click);
            // 
            // bu7
            // 
            this.bu7.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu7.BackColor = System.Drawing.Color.LightGray;
            this.bu7.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu7.FlatAppearance.BorderSize = 0;
            this.bu7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu7.Location = new System.Drawing.Point(60, 60);
            this.bu7.Name = "bu7";
            this.bu7.Size = new System.Drawing.Size(55, 55);
            this.bu7.TabIndex = 29;
            this.bu7.TabStop = false;
            this.bu7.Text = "5";
            this.bu7.UseMnemonic = false;
            this.bu7.UseVisualStyleBackColor = false;
            this.bu7.Click += new System.EventHandler(this.bu7_Click);
            // 
            // bu6
            // 
            this.bu6.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu6.BackColor = System.Drawing.Color.LightGray;
            this.bu6.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu6.FlatAppearance.BorderSize = 0;
            this.bu6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu6.Location = new System.Drawing.Point(3, 60);
            this.bu6.Name = "bu6";
            this.bu6.Size = new System.Drawing.Size(55, 55);
            this.bu6.TabIndex = 28;
            this.bu6.TabStop = false;
            this.bu6.Text = "4";
            this.bu6.UseMnemonic = false;
            this.bu6.UseVisualStyleBackColor = false;
            this.bu6.Click += new System.EventHandler(this.bu6_Click);
            // 
            // bu4
            // 
            this.bu4.BackColor = System.Drawing.Color.LightGray;
            this.bu4.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu4.FlatAppearance.BorderSize = 0;
            this.bu4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu4.Location = new System.Drawing.Point(174, 3);
            this.bu4.Name = "bu4";
            this.bu4.Size = new System.Drawing.Size(55, 55);
            this.bu4.TabIndex = 27;
            this.bu4.TabStop = false;
            this.bu4.Text = "+";
            this.bu4.UseMnemonic = false;
            this.bu4.UseVisualStyleBackColor = false;
            this.bu4.Click += new System.EventHandler(this.bu4_Click);
            // 
            // bu3
            // 
            this.bu3.BackColor = System.Drawing.Color.LightGray;
            this.bu3.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu3.FlatAppearance.BorderSize = 0;
            this.bu3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu3.Location = new System.Drawing.Point(117, 3);
            this.bu3.Name = "bu3";
            this.bu3.Size = new System.Drawing.Size(55, 55);
            this.bu3.TabIndex = 26;
            this.bu3.TabStop = false;
            this.bu3.Text = "9";
            this.bu3.UseMnemonic = false;
            this.bu3.UseVisualStyleBackColor = false;
            this.bu3.Click += new System.EventHandler(this.bu3_Click);
            // 
            // bu2
            // 
            this.bu2.BackColor = System.Drawing.Color.LightGray;
            this.bu2.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu2.FlatAppearance.BorderSize = 0;
            this.bu2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu2.Location = new System.Drawing.Point(60, 3);
            this.bu2.Name = "bu2";
            this.bu2.Size = new System.Drawing.Size(55, 55);
            this.bu2.TabIndex = 25;
            this.bu2.TabStop = false;
            this.bu2.Text = "8";
            this.bu2.UseMnemonic = false;
            this.bu2.UseVisualStyleBackColor = false;
            this.bu2.Click += new System.EventHandler(this.bu2_Click);
            // 
            // bu1
            // 
            this.bu1.BackColor = System.Drawing.Color.LightGray;
            this.bu1.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.bu1.FlatAppearance.BorderSize = 0;
            this.bu1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu1.Location = new System.Drawing.Point(3, 3);
            this.bu1.Name = "bu1";
            this.bu1.Size = new System.Drawing.Size(55, 55);
            this.bu1.TabIndex = 24;
            this.bu1.TabStop = false;
            this.bu1.Text = "7";
            this.bu1.UseMnemonic = false;
            this.bu1.UseVisualStyleBackColor = false;
            this.bu1.Click += new System.EventHandler(this.bu1_Click);
            // 
            // bu10
            // 
            this.bu10.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu10.BackColor = System.Drawing.Color.LightGray;
            this.bu10.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key110;
            this.bu10.FlatAppearance.BorderSize = 0;
            this.bu10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu10.Location = new System.Drawing.Point(230, 60);
            this.bu10.Name = "bu10";
            this.bu10.Size = new System.Drawing.Size(110, 55);
            this.bu10.TabIndex = 49;
            this.bu10.TabStop = false;
            this.bu10.Text = "Search";
            this.bu10.UseMnemonic = false;
            this.bu10.UseVisualStyleBackColor = false;
            // 
            // bu15
            // 
            this.bu15.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu15.BackColor = System.Drawing.Color.LightGray;
            this.bu15.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key110;
            this.bu15.FlatAppearance.BorderSize = 0;
            this.bu15.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu15.Location = new System.Drawing.Point(230, 117);
            this.bu15.Name = "bu15";
            this.bu15.Size = new System.Drawing.Size(110, 55);
            this.bu15.TabIndex = 50;
            this.bu15.TabStop = false;
            this.bu15.Text = "Delete";
            this.bu15.UseMnemonic = false;
            this.bu15.UseVisualStyleBackColor = false;
            this.bu15.Click += new System.EventHandler(this.bu15_Click);
            // 
            // bu20
            // 
            this.bu20.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu20.BackColor = System.Drawing.Color.LightGray;
            this.bu20.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key110;
            this.bu20.FlatAppearance.BorderSize = 0;
            this.bu20.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu20.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu20.Location = new System.Drawing.Point(230, 174);
            this.bu20.Name = "bu20";
            this.bu20.Size = new System.Drawing.Size(110, 55);
            this.bu20.TabIndex = 51;
            this.bu20.TabStop = false;
            this.bu20.Text = "Clear";
            this.bu20.UseMnemonic = false;
            this.bu20.UseVisualStyleBackColor = false;
            // 
            // bu25
            // 
            this.bu25.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu25.BackColor = System.Drawing.Color.LightGray;
            this.bu25.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key110;
            this.bu25.FlatAppearance.BorderSize = 0;
            this.bu25.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu25.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu25.Location = new System.Drawing.Point(230, 230);
            this.bu25.Name = "bu25";
            this.bu25.Size = new System.Drawing.Size(110, 55);
            this.bu25.TabIndex = 52;
            this.bu25.TabStop = false;
            this.bu25.Text = "Backspace";
            this.bu25.UseMnemonic = false;
            this.bu25.UseVisualStyleBackColor = false;
            this.bu25.Click += new System.EventHandler(this.bu25_Click);
            // 
            // bu30
            // 
            this.bu30.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.bu30.BackColor = System.Drawing.Color.LightGray;
            this.bu30.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key110;
            this.bu30.FlatAppearance.BorderSize = 0;
            this.bu30.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bu30.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu30.Location = new System.Drawing.Point(230, 286);
            this.bu30.Name = "bu30";
            this.bu30.Size = new System.Drawing.Size(110, 55);
            this.bu30.TabIndex = 53;
            this.bu30.TabStop = false;
            this.bu30.Text = "Enter";
            this.bu30.UseMnemonic = false;
            this.bu30.UseVisualStyleBackColor = false;
            this.bu30.Click += new System.EventHandler(this.bu30_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(184, 241);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 106;
            this.pictureBox1.TabStop = false;
            // 
            // TouchKeyBoardNum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.bu30);
            this.Controls.Add(this.bu25);
            this.Controls.Add(this.bu20);
            this.Controls.Add(this.bu15);
            this.Controls.Add(this.bu10);
            this.Controls.Add(this.bu5);
            this.Controls.Add(this.bu28);
            this.Controls.Add(this.bu27);
            this.Controls.Add(this.bu26);
            this.Controls.Add(this.bu24);
            this.Controls.Add(this.bu23);
            this.Controls.Add(this.bu22);
            this.Controls.Add(this.bu21);
            this.Controls.Add(this.bu19);
            this.Controls.Add(this.bu18);
            this.Controls.Add(this.bu17);
            this.Controls.Add(this.bu16);
            this.Controls.Add(this.bu14);
            this.Controls.Add(this.bu13);
            this.Controls.Add(this.bu12);
            this.Controls.Add(this.bu11);
            this.Controls.Add(this.bu9);
            this.Controls.Add(this.bu8);
            this.Controls.Add(this.bu7);
            this.Controls.Add(this.bu6);
            this.Controls.Add(this.bu4);
            this.Controls.Add(this.bu3);
            this.Controls.Add(this.bu2);
            this.Controls.Add(this.bu1);
            this.Name = "TouchKeyBoardNum";
            this.Size = new System.Drawing.Size(343, 345);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button bu1;
		private System.Windows.Forms.Button bu2;
		private System.Windows.Forms.Button bu3;
		private System.Windows.Forms.Button bu4;
		private System.Windows.Forms.Button bu6;
		private System.Windows.Forms.Button bu7;
		private System.Windows.Forms.Button bu8;
		private System.Windows.Forms.Button bu9;
		private System.Windows.Forms.Button bu11;
		private System.Windows.Forms.Button bu12;
		private System.Windows.Forms.Button bu13;
		private System.Windows.Forms.Button bu14;
		private System.Windows.Forms.Button bu17;
		private System.Windows.Forms.Button bu18;
		private System.Windows.Forms.Button bu19;
		private System.Windows.Forms.Button bu10;
		private System.Windows.Forms.Button bu15;
		private System.Windows.Forms.Button bu20;
		private System.Windows.Forms.Button bu25;
		private System.Windows.Forms.Button bu30;
		public System.Windows.Forms.Button bu5;
		private System.Windows.Forms.PictureBox pictureBox1;
		public System.Windows.Forms.Button bu16;
		public System.Windows.Forms.Button bu22;
		public System.Windows.Forms.Button bu21;
		public System.Windows.Forms.Button bu23;
		public System.Windows.Forms.Button bu24;
		public System.Windows.Forms.Button bu26;
		public System.Windows.Forms.Button bu27;
		public System.Windows.Forms.Button bu28;
	}
}
