namespace TouchKeyBoard
{
    partial class TouchKeyBoardNumBigMore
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TouchKeyBoardNumBigMore));
            this.buKnapClearAll = new System.Windows.Forms.Button();
            this.buKnapUsr3 = new System.Windows.Forms.Button();
            this.buKnapUsr1 = new System.Windows.Forms.Button();
            this.buKnap00 = new System.Windows.Forms.Button();
            this.buKnapUsr2 = new System.Windows.Forms.Button();
            this.buKnapDivider = new System.Windows.Forms.Button();
            this.buKnapKomma00 = new System.Windows.Forms.Button();
            this.buKnapKomma = new System.Windows.Forms.Button();
            this.buKnapGange = new System.Windows.Forms.Button();
            this.buKnap3 = new System.Windows.Forms.Button();
            this.buKnap2 = new System.Windows.Forms.Button();
            this.buKnap1 = new System.Windows.Forms.Button();
            this.buKnapMinus = new System.Windows.Forms.Button();
            this.buKnap6 = new System.Windows.Forms.Button();
            this.buKnap5 = new System.Windows.Forms.Button();
            this.buKnap4 = new System.Windows.Forms.Button();
            this.buKnapPlus = new System.Windows.Forms.Button();
            this.buKnap9 = new System.Windows.Forms.Button();
            this.buKnap8 = new System.Windows.Forms.Button();
            this.buKnap7 = new System.Windows.Forms.Button();
            this.buKnapSearch = new System.Windows.Forms.Button();
            this.buKnapDelete = new System.Windows.Forms.Button();
            this.buKnapBackspace = new System.Windows.Forms.Button();
            this.buKnapEnter = new System.Windows.Forms.Button();
            this.buKnapUsr4 = new System.Windows.Forms.Button();
            this.buKnap0 = new System.Windows.Forms.Button();
            this.buReturItem = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buKnapClearAll
            // 
            this.buKnapClearAll.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnapClearAll.BackColor = System.Drawing.Color.Black;
            this.buKnapClearAll.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key110;
            this.buKnapClearAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnapClearAll.FlatAppearance.BorderSize = 0;
            this.buKnapClearAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnapClearAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnapClearAll.Location = new System.Drawing.Point(337, 6);
            this.buKnapClearAll.Name = "buKnapClearAll";
            this.buKnapClearAll.Size = new System.Drawing.Size(140, 65);
            this.buKnapClearAll.TabIndex = 48;
            this.buKnapClearAll.TabStop = false;
            this.buKnapClearAll.Text = "Clear All";
            this.buKnapClearAll.UseMnemonic = false;
            this.buKnapClearAll.UseVisualStyleBackColor = false;
            this.buKnapClearAll.Click += new System.EventHandler(this.buKnapClearAll_Click);
            // 
            // buKnapUsr3
            // 
            this.buKnapUsr3.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnapUsr3.BackColor = System.Drawing.Color.Black;
            this.buKnapUsr3.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnapUsr3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnapUsr3.FlatAppearance.BorderSize = 0;
            this.buKnapUsr3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnapUsr3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnapUsr3.Image = ((System.Drawing.Image)(resources.GetObject("buKnapUsr3.Image")));
            this.buKnapUsr3.Location = new System.Drawing.Point(204, 203);
            this.buKnapUsr3.Name = "buKnapUsr3";
            this.buKnapUsr3.Size = new System.Drawing.Size(70, 70);
            this.buKnapUsr3.TabIndex = 46;
            this.buKnapUsr3.TabStop = false;
            this.buKnapUsr3.UseMnemonic = false;
            this.buKnapUsr3.UseVisualStyleBackColor = false;
            this.buKnapUsr3.Click += new System.EventHandler(this.buKnapUsr3_Click);
            // 
            // buKnapUsr1
            // 
            this.buKnapUsr1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnapUsr1.BackColor = System.Drawing.Color.Black;
            this.buKnapUsr1.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnapUsr1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnapUsr1.FlatAppearance.BorderSize = 0;
            this.buKnapUsr1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnapUsr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnapUsr1.Image = ((System.Drawing.Image)(resources.GetObject("buKnapUsr1.Image")));
            this.buKnapUsr1.Location = new System.Drawing.Point(204, 136);
            this.buKnapUsr1.Name = "buKnapUsr1";
            this.buKnapUsr1.Size = new System.Drawing.Size(70, 70);
            this.buKnapUsr1.TabIndex = 45;
            this.buKnapUsr1.TabStop = false;
            this.buKnapUsr1.UseMnemonic = false;
            this.buKnapUsr1.UseVisualStyleBackColor = false;
            this.buKnapUsr1.Click += new System.EventHandler(this.buKnapUsr1_Click);
            // 
            // buKnap00
            // 
            this.buKnap00.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnap00.BackColor = System.Drawing.Color.Black;
            this.buKnap00.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnap00.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnap00.FlatAppearance.BorderSize = 0;
            this.buKnap00.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnap00.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnap00.Location = new System.Drawing.Point(4, 270);
            this.buKnap00.Name = "buKnap00";
            this.buKnap00.Size = new System.Drawing.Size(70, 70);
            this.buKnap00.TabIndex = 44;
            this.buKnap00.TabStop = false;
            this.buKnap00.Text = "00";
            this.buKnap00.UseMnemonic = false;
            this.buKnap00.UseVisualStyleBackColor = false;
            this.buKnap00.Click += new System.EventHandler(this.buKnap00_Click);
            // 
            // buKnapUsr2
            // 
            this.buKnapUsr2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnapUsr2.BackColor = System.Drawing.Color.Black;
            this.buKnapUsr2.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnapUsr2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnapUsr2.FlatAppearance.BorderSize = 0;
            this.buKnapUsr2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnapUsr2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnapUsr2.Image = ((System.Drawing.Image)(resources.GetObject("buKnapUsr2.Image")));
            this.buKnapUsr2.Location = new System.Drawing.Point(271, 136);
            this.buKnapUsr2.Name = "buKnapUsr2";
            this.buKnapUsr2.Size = new System.Drawing.Size(70, 70);
            this.buKnapUsr2.TabIndex = 43;
            this.buKnapUsr2.TabStop = false;
            this.buKnapUsr2.UseMnemonic = false;
            this.buKnapUsr2.UseVisualStyleBackColor = false;
            this.buKnapUsr2.Click += new System.EventHandler(this.buKnapUsr2_Click);
            // 
            // buKnapDivider
            // 
            this.buKnapDivider.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnapDivider.BackColor = System.Drawing.Color.Black;
            this.buKnapDivider.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnapDivider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnapDivider.FlatAppearance.BorderSize = 0;
            this.buKnapDivider.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnapDivider.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnapDivider.Image = ((System.Drawing.Image)(resources.GetObject("buKnapDivider.Image")));
            this.buKnapDivider.Location = new System.Drawing.Point(204, 69);
            this.buKnapDivider.Name = "buKnapDivider";
            this.buKnapDivider.Size = new System.Drawing.Size(70, 70);
            this.buKnapDivider.TabIndex = 39;
            this.buKnapDivider.TabStop = false;
            this.buKnapDivider.UseMnemonic = false;
            this.buKnapDivider.UseVisualStyleBackColor = false;
            this.buKnapDivider.Click += new System.EventHandler(this.buKnapDivider_Click);
            // 
            // buKnapKomma00
            // 
            this.buKnapKomma00.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnapKomma00.BackColor = System.Drawing.Color.Black;
            this.buKnapKomma00.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnapKomma00.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnapKomma00.FlatAppearance.BorderSize = 0;
            this.buKnapKomma00.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnapKomma00.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnapKomma00.Location = new System.Drawing.Point(70, 270);
            this.buKnapKomma00.Name = "buKnapKomma00";
            this.buKnapKomma00.Size = new System.Drawing.Size(70, 70);
            this.buKnapKomma00.TabIndex = 38;
            this.buKnapKomma00.TabStop = false;
            this.buKnapKomma00.Text = ",00";
            this.buKnapKomma00.UseMnemonic = false;
            this.buKnapKomma00.UseVisualStyleBackColor = false;
            this.buKnapKomma00.Click += new System.EventHandler(this.buKnapKomma00_Click);
            // 
            // buKnapKomma
            // 
            this.buKnapKomma.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnapKomma.BackColor = System.Drawing.Color.Black;
            this.buKnapKomma.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnapKomma.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnapKomma.FlatAppearance.BorderSize = 0;
            this.buKnapKomma.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnapKomma.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnapKomma.Location = new System.Drawing.Point(137, 203);
            this.buKnapKomma.Name = "buKnapKomma";
            this.buKnapKomma.Size = new System.Drawing.Size(70, 70);
            this.buKnapKomma.TabIndex = 37;
            this.buKnapKomma.TabStop = false;
            this.buKnapKomma.Text = ",";
            this.buKnapKomma.UseMnemonic = false;
            this.buKnapKomma.UseVisualStyleBackColor = false;
            this.buKnapKomma.Click += new System.EventHandler(this.buKnapKomma_Click);
            // 
            // buKnapGange
            // 
            this.buKnapGange.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnapGange.BackColor = System.Drawing.Color.Black;
            this.buKnapGange.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnapGange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnapGange.FlatAppearance.BorderSize = 0;
            this.buKnapGange.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnapGange.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnapGange.Location = new System.Drawing.Point(204, 3);
            this.buKnapGange.Name = "buKnapGange";
            this.buKnapGange.Size = new System.Drawing.Size(70, 70);
            this.buKnapGange.TabIndex = 35;
            this.buKnapGange.TabStop = false;
            this.buKnapGange.Text = "*";
            this.buKnapGange.UseMnemonic = false;
            this.buKnapGange.UseVisualStyleBackColor = false;
            this.buKnapGange.Click += new System.EventHandler(this.buKnapGange_Click);
            // 
            // buKnap3
            // 
            this.buKnap3.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnap3.BackColor = System.Drawing.Color.Black;
            this.buKnap3.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnap3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnap3.FlatAppearance.BorderSize = 0;
            this.buKnap3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnap3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnap3.Location = new System.Drawing.Point(137, 136);
            this.buKnap3.Name = "buKnap3";
            this.buKnap3.Size = new System.Drawing.Size(70, 70);
            this.buKnap3.TabIndex = 34;
            this.buKnap3.TabStop = false;
            this.buKnap3.Text = "3";
            this.buKnap3.UseMnemonic = false;
            this.buKnap3.UseVisualStyleBackColor = false;
            this.buKnap3.Click += new System.EventHandler(this.buKnap3_Click);
            // 
            // buKnap2
            // 
            this.buKnap2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnap2.BackColor = System.Drawing.Color.Black;
            this.buKnap2.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnap2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnap2.FlatAppearance.BorderSize = 0;
            this.buKnap2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnap2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnap2.Location = new System.Drawing.Point(70, 136);
            this.buKnap2.Name = "buKnap2";
            this.buKnap2.Size = new System.Drawing.Size(70, 70);
            this.buKnap2.TabIndex = 33;
            this.buKnap2.TabStop = false;
            this.buKnap2.Text = "2";
            this.buKnap2.UseMnemonic = false;
            this.buKnap2.UseVisualStyleBackColor = false;
            this.buKnap2.Click += new System.EventHandler(this.buKnap2_Click);
            // 
            // buKnap1
            // 
            this.buKnap1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnap1.BackColor = System.Drawing.Color.Black;
            this.buKnap1.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnap1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnap1.FlatAppearance.BorderSize = 0;
            this.buKnap1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnap1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnap1.Location = new System.Drawing.Point(3, 136);
            this.buKnap1.Name = "buKnap1";
            this.buKnap1.Size = new System.Drawing.Size(70, 70);
            this.buKnap1.TabIndex = 32;
            this.buKnap1.TabStop = false;
            this.buKnap1.Text = "1";
            this.buKnap1.UseMnemonic = false;
            this.buKnap1.UseVisualStyleBackColor = false;
            this.buKnap1.Click += new System.EventHandler(this.buKnap1_Click);
            // 
            // buKnapMinus
            // 
            this.buKnapMinus.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnapMinus.BackColor = System.Drawing.Color.Black;
            this.buKnapMinus.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnapMinus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnapMinus.FlatAppearance.BorderSize = 0;
            this.buKnapMinus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnapMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnapMinus.Location = new System.Drawing.Point(271, 3);
            this.buKnapMinus.Name = "buKnapMinus";
            this.buKnapMinus.Size = new System.Drawing.Size(70, 70);
            this.buKnapMinus.TabIndex = 31;
            this.buKnapMinus.TabStop = false;
            this.buKnapMinus.Text = "-";
            this.buKnapMinus.UseMnemonic = false;
            this.buKnapMinus.UseVisualStyleBackColor = false;
            this.buKnapMinus.Click += new System.EventHandler(this.buKnapMinus_Click);
            // 
            // buKnap6
            // 
            this.buKnap6.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnap6.BackColor = System.Drawing.Color.Black;
            this.buKnap6.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnap6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnap6.FlatAppearance.BorderSize = 0;
            this.buKnap6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnap6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnap6.Location = new System.Drawing.Point(137, 69);
            this.buKnap6.Name = "buKnap6";
            this.buKnap6.Size = new System.Drawing.Size(70, 70);
            this.buKnap6.TabIndex = 30;
            this.buKnap6.TabStop = false;
            this.buKnap6.Text = "6";
            this.buKnap6.UseMnemonic = false;
            this.buKnap6.UseVisualStyleBackColor = false;
            this.buKnap6.Click += new System.EventHandler(this.buKnap6_Click);
            // 
            // buKnap5
            // 
            this.buKnap5.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnap5.BackColor = System.Drawing.Color.Black;
            this.buKnap5.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnap5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnap5.FlatAppearance.BorderSize = 0;
            this.buKnap5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnap5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnap5.Location = new System.Drawing.Point(70, 69);
            this.buKnap5.Name = "buKnap5";
            this.buKnap5.Size = new System.Drawing.Size(70, 70);
            this.buKnap5.TabIndex = 29;
            this.buKnap5.TabStop = false;
            this.buKnap5.Text = "5";
            this.buKnap5.UseMnemonic = false;
            this.buKnap5.UseVisualStyleBackColor = false;
            this.buKnap5.Click += new System.EventHandler(this.buKnap5_Click);
            // 
            // buKnap4
            // 
            this.buKnap4.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnap4.BackColor = System.Drawing.Color.Black;
            this.buKnap4.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnap4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnap4.FlatAppearance.BorderSize = 0;
            this.buKnap4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnap4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnap4.Location = new System.Drawing.Point(3, 69);
            this.buKnap4.Name = "buKnap4";
            this.buKnap4.Size = new System.Drawing.Size(70, 70);
            this.buKnap4.TabIndex = 28;
            this.buKnap4.TabStop = false;
            this.buKnap4.Text = "4";
            this.buKnap4.UseMnemonic = false;
            this.buKnap4.UseVisualStyleBackColor = false;
            this.buKnap4.Click += new System.EventHandler(this.buKnap4_Click);
            // 
            // buKnapPlus
            // 
            this.buKnapPlus.BackColor = System.Drawing.Color.Black;
            this.buKnapPlus.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnapPlus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnapPlus.FlatAppearance.BorderSize = 0;
            this.buKnapPlus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnapPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnapPlus.Image = ((System.Drawing.Image)(resources.GetObject("buKnapPlus.Image")));
            this.buKnapPlus.Location = new System.Drawing.Point(271, 69);
            this.buKnapPlus.Name = "buKnapPlus";
            this.buKnapPlus.Size = new System.Drawing.Size(70, 70);
            this.buKnapPlus.TabIndex = 27;
            this.buKnapPlus.TabStop = false;
            this.buKnapPlus.UseMnemonic = false;
            this.buKnapPlus.UseVisualStyleBackColor = false;
            this.buKnapPlus.Click += new System.EventHandler(this.buKnapPlus_Click);
            // 
            // buKnap9
            // 
            this.buKnap9.BackColor = System.Drawing.Color.Black;
            this.buKnap9.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnap9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnap9.FlatAppearance.BorderSize = 0;
            this.buKnap9.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnap9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnap9.Location = new System.Drawing.Point(137, 3);
            this.buKnap9.Name = "buKnap9";
            this.buKnap9.Size = new System.Drawing.Size(70, 70);
            this.buKnap9.TabIndex = 26;
            this.buKnap9.TabStop = false;
            this.buKnap9.Text = "9";
            this.buKnap9.UseMnemonic = false;
            this.buKnap9.UseVisualStyleBackColor = false;
            this.buKnap9.Click += new System.EventHandler(this.buKnap9_Click);
            // 
            // buKnap8
            // 
            this.buKnap8.BackColor = System.Drawing.Color.Black;
            this.buKnap8.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnap8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnap8.FlatAppearance.BorderSize = 0;
            this.buKnap8.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnap8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnap8.Location = new System.Drawing.Point(70, 3);
            this.buKnap8.Name = "buKnap8";
            this.buKnap8.Size = new System.Drawing.Size(70, 70);
            this.buKnap8.TabIndex = 25;
            this.buKnap8.TabStop = false;
            this.buKnap8.Text = "8";
            this.buKnap8.UseMnemonic = false;
            this.buKnap8.UseVisualStyleBackColor = false;
            this.buKnap8.Click += new System.EventHandler(this.buKnap8_Click);
            // 
            // buKnap7
            // 
            this.buKnap7.BackColor = System.Drawing.Color.Black;
            this.buKnap7.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnap7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnap7.FlatAppearance.BorderSize = 0;
            this.buKnap7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnap7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnap7.Location = new System.Drawing.Point(3, 3);
            this.buKnap7.Name = "buKnap7";
            this.buKnap7.Size = new System.Drawing.Size(70, 70);
            this.buKnap7.TabIndex = 24;
            this.buKnap7.TabStop = false;
            this.buKnap7.Text = "7";
            this.buKnap7.UseMnemonic = false;
            this.buKnap7.UseVisualStyleBackColor = false;
            this.buKnap7.Click += new System.EventHandler(this.buKnap7_Click);
            // 
            // buKnapSearch
            // 
            this.buKnapSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnapSearch.BackColor = System.Drawing.Color.Black;
            this.buKnapSearch.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key110;
            this.buKnapSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnapSearch.FlatAppearance.BorderSize = 0;
            this.buKnapSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnapSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnapSearch.Location = new System.Drawing.Point(337, 72);
            this.buKnapSearch.Name = "buKnapSearch";
            this.buKnapSearch.Size = new System.Drawing.Size(140, 65);
            this.buKnapSearch.TabIndex = 49;
            this.buKnapSearch.TabStop = false;
            this.buKnapSearch.Text = "Search";
            this.buKnapSearch.UseMnemonic = false;
            this.buKnapSearch.UseVisualStyleBackColor = false;
            this.buKnapSearch.Click += new System.EventHandler(this.buKnapSearch_Click);
            // 
            // buKnapDelete
            // 
            this.buKnapDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnapDelete.BackColor = System.Drawing.Color.Black;
            this.buKnapDelete.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key110;
            this.buKnapDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnapDelete.FlatAppearance.BorderSize = 0;
            this.buKnapDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnapDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnapDelete.Location = new System.Drawing.Point(337, 139);
            this.buKnapDelete.Name = "buKnapDelete";
            this.buKnapDelete.Size = new System.Drawing.Size(140, 65);
            this.buKnapDelete.TabIndex = 50;
            this.buKnapDelete.TabStop = false;
            this.buKnapDelete.Text = "Delete";
            this.buKnapDelete.UseMnemonic = false;
            this.buKnapDelete.UseVisualStyleBackColor = false;
            this.buKnapDelete.Click += new System.EventHandler(this.buKnapDelete_Click);
            // 
            // buKnapBackspace
            // 
            this.buKnapBackspace.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnapBackspace.BackColor = System.Drawing.Color.Black;
            this.buKnapBackspace.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key110;
            this.buKnapBackspace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnapBackspace.FlatAppearance.BorderSize = 0;
            this.buKnapBackspace.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnapBackspace.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnapBackspace.Location = new System.Drawing.Point(337, 206);
            this.buKnapBackspace.Name = "buKnapBackspace";
            this.buKnapBackspace.Size = new System.Drawing.Size(140, 65);
            this.buKnapBackspace.TabIndex = 52;
            this.buKnapBackspace.TabStop = false;
            this.buKnapBackspace.Text = "Backspace";
            this.buKnapBackspace.UseMnemonic = false;
            this.buKnapBackspace.UseVisualStyleBackColor = false;
            this.buKnapBackspace.Click += new System.EventHandler(this.buKnapBackspace_Click);
            // 
            // buKnapEnter
            // 
            this.buKnapEnter.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnapEnter.BackColor = System.Drawing.Color.Black;
            this.buKnapEnter.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key110;
            this.buKnapEnter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnapEnter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnapEnter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnapEnter.Location = new System.Drawing.Point(337, 273);
            this.buKnapEnter.Name = "buKnapEnter";
            this.buKnapEnter.Size = new System.Drawing.Size(140, 65);
            this.buKnapEnter.TabIndex = 53;
            this.buKnapEnter.TabStop = false;
            this.buKnapEnter.Text = "Enter";
            this.buKnapEnter.UseMnemonic = false;
            this.buKnapEnter.UseVisualStyleBackColor = false;
            this.buKnapEnter.Click += new System.EventHandler(this.buKnapEnter_Click);
            // 
            // buKnapUsr4
            // 
            this.buKnapUsr4.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnapUsr4.BackColor = System.Drawing.Color.Black;
            this.buKnapUsr4.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnapUsr4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnapUsr4.FlatAppearance.BorderSize = 0;
            this.buKnapUsr4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnapUsr4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnapUsr4.Image = ((System.Drawing.Image)(resources.GetObject("buKnapUsr4.Image")));
            this.buKnapUsr4.Location = new System.Drawing.Point(271, 203);
            this.buKnapUsr4.Name = "buKnapUsr4";
            this.buKnapUsr4.Size = new System.Drawing.Size(70, 70);
            this.buKnapUsr4.TabIndex = 54;
            this.buKnapUsr4.TabStop = false;
            this.buKnapUsr4.UseMnemonic = false;
            this.buKnapUsr4.UseVisualStyleBackColor = false;
            this.buKnapUsr4.Click += new System.EventHandler(this.buKnapUsr4_Click);
            // 
            // buKnap0
            // 
            this.buKnap0.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnap0.BackColor = System.Drawing.Color.Black;
            this.buKnap0.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key110;
            this.buKnap0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnap0.FlatAppearance.BorderSize = 0;
            this.buKnap0.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnap0.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnap0.Location = new System.Drawing.Point(0, 206);
            this.buKnap0.Name = "buKnap0";
            this.buKnap0.Size = new System.Drawing.Size(140, 65);
            this.buKnap0.TabIndex = 55;
            this.buKnap0.TabStop = false;
            this.buKnap0.Text = "0";
            this.buKnap0.UseMnemonic = false;
            this.buKnap0.UseVisualStyleBackColor = false;
            this.buKnap0.Click += new System.EventHandler(this.buKnap0_Click);
            // 
            // buReturItem
            // 
            this.buReturItem.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buReturItem.BackColor = System.Drawing.Color.Black;
            this.buReturItem.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key110;
            this.buReturItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buReturItem.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buReturItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buReturItem.Image = ((System.Drawing.Image)(resources.GetObject("buReturItem.Image")));
            this.buReturItem.Location = new System.Drawing.Point(201, 273);
            this.buReturItem.Name = "buReturItem";
            this.buReturItem.Size = new System.Drawing.Size(140, 65);
            this.buReturItem.TabIndex = 56;
            this.buReturItem.TabStop = false;
            this.buReturItem.UseMnemonic = false;
            this.buReturItem.UseVisualStyleBackColor = false;
            this.buReturItem.Click += new System.EventHandler(this.buReturItem_Click);
            // 
            // TouchKeyBoardNumBigMore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.buReturItem);
            this.Controls.Add(this.buKnap0);
            this.Controls.Add(this.buKnapUsr4);
            this.Controls.Add(this.buKnapEnter);
            this.Controls.Add(this.buKnapBackspace);
            this.Controls.Add(this.buKnapDelete);
            this.Controls.Add(this.buKnapSearch);
            this.Controls.Add(this.buKnapClearAll);
            this.Controls.Add(this.buKnapUsr3);
            this.Controls.Add(this.buKnapUsr1);
            this.Controls.Add(this.buKnap00);
            this.Controls.Add(this.buKnapUsr2);
            this.Controls.Add(this.buKnapDivider);
            this.Controls.Add(this.buKnapKomma00);
            this.Controls.Add(this.buKnapKomma);
            this.Controls.Add(this.buKnapGange);
            this.Controls.Add(this.buKnap3);
            this.Controls.Add(this.buKnap2);
            this.Controls.Add(this.buKnap1);
            this.Controls.Add(this.buKnapMinus);
            this.Controls.Add(this.buKnap6);
            this.Controls.Add(this.buKnap5);
            this.Controls.Add(this.buKnap4);
            this.Controls.Add(this.buKnapPlus);
            this.Controls.Add(this.buKnap9);
            this.Controls.Add(this.buKnap8);
            this.Controls.Add(this.buKnap7);
            this.Name = "TouchKeyBoardNumBigMore";
            this.Size = new System.Drawing.Size(480, 350);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button buKnap7;
        private System.Windows.Forms.Button buKnap8;
        private System.Windows.Forms.Button buKnap9;
        private System.Windows.Forms.Button buKnapPlus;
        private System.Windows.Forms.Button buKnap4;
        private System.Windows.Forms.Button buKnap5;
        private System.Windows.Forms.Button buKnap6;
        private System.Windows.Forms.Button buKnapMinus;
        private System.Windows.Forms.Button buKnap1;
        private System.Windows.Forms.Button buKnap2;
        private System.Windows.Forms.Button buKnap3;
        private System.Windows.Forms.Button buKnapGange;
        private System.Windows.Forms.Button buKnapKomma;
        private System.Windows.Forms.Button buKnapKomma00;
        private System.Windows.Forms.Button buKnapDivider;
        private System.Windows.Forms.Button buKnapSearch;
        private System.Windows.Forms.Button buKnapDelete;
        private System.Windows.Forms.Button buKnapBackspace;
        private System.Windows.Forms.Button buKnapEnter;
        public System.Windows.Forms.Button buKnapClearAll;
        public System.Windows.Forms.Button buKnapUsr2;
        public System.Windows.Forms.Button buKnap00;
        public System.Windows.Forms.Button buKnapUsr1;
        public System.Windows.Forms.Button buKnapUsr3;
        public System.Windows.Forms.Button buKnapUsr4;
        private System.Windows.Forms.Button buKnap0;
        private System.Windows.Forms.Button buReturItem;
    }
}
