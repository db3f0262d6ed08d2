namespace WeightSysDB
{
    partial class Frm_SourcePrice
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_SourcePrice));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtInpDeductPrice = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtFullSunFees = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtWaterDeductPrice = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtHigh = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtProductName = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbRegionName = new System.Windows.Forms.ComboBox();
            this.cmbGrade = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtDryDeductQTY = new System.Windows.Forms.TextBox();
            this.txtDrySTD = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtMildewDeductQTY = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtInpDeductQTY = new System.Windows.Forms.TextBox();
            this.txtMildewSTD = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtInpAddQTY = new System.Windows.Forms.TextBox();
            this.txtInpSTD = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtWaterAddQTY = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtWaterDeductQTY = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtWaterDTY = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtUnloadQty = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtUnloadPrice = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtLow = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.增加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.复制toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.txtInpDeductPrice);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.txtFullSunFees);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.txtWaterDeductPrice);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.txtHigh);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.txtProductName);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.cmbRegionName);
            this.groupBox1.Controls.Add(this.cmbGrade);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.txtDryDeductQTY);
            this.groupBox1.Controls.Add(this.txtDrySTD);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.txtMildewDeductQTY);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtInpDeductQTY);
            this.groupBox1.Controls.Add(this.txtMildewSTD);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtInpAddQTY);
            this.groupBox1.Controls.Add(this.txtInpSTD);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtWaterAddQTY);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txtWaterDeductQTY);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.txtWaterDTY);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtPrice);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtUnloadQty);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtUnloadPrice);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtLow);
            this.groupBox1.Location = new System.Drawing.Point(12, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(918, 368);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "价格参数设置";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label24.Location = new System.Drawing.Point(668, 63);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(49, 14);
            this.label24.TabIndex = 57;
            this.label24.Text = "减价%：";
            // 
            // txtInpDeductPrice
            // 
            this.txtInpDeductPrice.Location = new System.Drawing.Point(721, 60);
            this.txtInpDeductPrice.Name = "txtInpDeductPrice";
            this.txtInpDeductPrice.Size = new System.Drawing.Size(153, 21);
            this.txtInpDeductPrice.TabIndex = 56;
            this.txtInpDeductPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInpDeductPrice.TextChanged += new System.EventHandler(this.txtInpDeductPrice_TextChanged);
            this.txtInpDeductPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInpDeductPrice_KeyPress);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label23.Location = new System.Drawing.Point(336, 197);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(73, 14);
            this.label23.TabIndex = 55;
            this.label23.Text = "扣整晒费%：";
            // 
            // txtFullSunFees
            // 
            this.txtFullSunFees.Location = new System.Drawing.Point(413, 193);
            this.txtFullSunFees.Name = "txtFullSunFees";
            this.txtFullSunFees.Size = new System.Drawing.Size(153, 21);
            this.txtFullSunFees.TabIndex = 54;
            this.txtFullSunFees.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFullSunFees.TextChanged += new System.EventHandler(this.txtFullSunFees_TextChanged);
            this.txtFullSunFees.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFullSunFees_KeyPress);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label22.Location = new System.Drawing.Point(360, 159);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(49, 14);
            this.label22.TabIndex = 53;
            this.label22.Text = "减价%：";
            // 
            // txtWaterDeductPrice
            // 
            this.txtWaterDeductPrice.Location = new System.Drawing.Point(413, 152);
            this.txtWaterDeductPrice.Name = "txtWaterDeductPrice";
            this.txtWaterDeductPrice.Size = new System.Drawing.Size(153, 21);
            this.txtWaterDeductPrice.TabIndex = 52;
            this.txtWaterDeductPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWaterDeductPrice.TextChanged += new System.EventHandler(this.txtWaterDeductPrice_TextChanged);
            this.txtWaterDeductPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWaterDeductPrice_KeyPress);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(255, 199);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(35, 12);
            this.label21.TabIndex = 51;
            this.label21.Text = "元/吨";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label20.Location = new System.Drawing.Point(8, 282);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(67, 14);
            this.label20.TabIndex = 50;
            this.label20.Text = "计价方式：";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(96, 279);
            this.txtName.MaxLength = 15;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(153, 21);
            this.txtName.TabIndex = 49;
            this.txtName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // txtHigh
            // 
            this.txtHigh.Location = new System.Drawing.Point(96, 108);
            this.txtHigh.MaxLength = 15;
            this.txtHigh.Name = "txtHigh";
            this.txtHigh.Size = new System.Drawing.Size(153, 21);
            this.txtHigh.TabIndex = 48;
            this.txtHigh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHigh.TextChanged += new System.EventHandler(this.txtHigh_TextChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label19.Location = new System.Drawing.Point(650, 287);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(67, 14);
            this.label19.TabIndex = 47;
            this.label19.Text = "产品名称：";
            // 
            // txtProductName
            // 
            this.txtProductName.Location = new System.Drawing.Point(721, 284);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.Size = new System.Drawing.Size(153, 21);
            this.txtProductName.TabIndex = 46;
            this.txtProductName.Text = "玉米";
            this.txtProductName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtProductName.TextChanged += new System.EventHandler(this.txtProductName_TextChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label18.Location = new System.Drawing.Point(674, 331);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(43, 14);
            this.label18.TabIndex = 45;
            this.label18.Text = "区域：";
            // 
            // cmbRegionName
            // 
            this.cmbRegionName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRegionName.FormattingEnabled = true;
            this.cmbRegionName.Location = new System.Drawing.Point(721, 328);
            this.cmbRegionName.Name = "cmbRegionName";
            this.cmbRegionName.Size = new System.Drawing.Size(153, 20);
            this.cmbRegionName.TabIndex = 44;
            this.cmbRegionName.SelectedIndexChanged += new System.EventHandler(this.cmbRegionName_SelectedIndexChanged);
            this.cmbRegionName.SelectedValueChanged += new System.EventHandler(this.cmbRegionName_SelectedValueChanged);
            // 
            // cmbGrade
            // 
            this.cmbGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrade.FormattingEnabled = true;
            this.cmbGrade.Location = new System.Drawing.Point(96, 20);
            this.cmbGrade.Name = "cmbGrade";
            this.cmbGrade.Size = new System.Drawing.Size(153, 20);
            this.cmbGrade.TabIndex = 43;
            this.cmbGrade.SelectedIndexChanged += new System.EventHandler(this.cmbGrade_SelectedIndexChanged);
            this.cmbGrade.SelectedValueChanged += new System.EventHandler(this.cmbGrade_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(255, 155);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 41;
            this.label1.Text = "元/公斤";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label11.Location = new System.Drawing.Point(626, 199);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(91, 14);
            this.label11.TabIndex = 40;
            this.label11.Text = "烘伤粒% 标准：";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label16.Location = new System.Drawing.Point(666, 243);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(49, 14);
            this.label16.TabIndex = 39;
            this.label16.Text = "扣量%：";
            // 
            // txtDryDeductQTY
            // 
            this.txtDryDeductQTY.Location = new System.Drawing.Point(721, 240);
            this.txtDryDeductQTY.Name = "txtDryDeductQTY";
            this.txtDryDeductQTY.Size = new System.Drawing.Size(153, 21);
            this.txtDryDeductQTY.TabIndex = 13;
            this.txtDryDeductQTY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDryDeductQTY.TextChanged += new System.EventHandler(this.txtDryDeductQTY_TextChanged);
            this.txtDryDeductQTY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDryDeductQTY_KeyPress);
            // 
            // txtDrySTD
            // 
            this.txtDrySTD.Location = new System.Drawing.Point(721, 196);
            this.txtDrySTD.Name = "txtDrySTD";
            this.txtDrySTD.Size = new System.Drawing.Size(153, 21);
            this.txtDrySTD.TabIndex = 12;
            this.txtDrySTD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDrySTD.TextChanged += new System.EventHandler(this.txtDrySTD_TextChanged);
            this.txtDrySTD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDrySTD_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label17.Location = new System.Drawing.Point(668, 155);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(49, 14);
            this.label17.TabIndex = 36;
            this.label17.Text = "扣量%：";
            // 
            // txtMildewDeductQTY
            // 
            this.txtMildewDeductQTY.Location = new System.Drawing.Point(721, 152);
            this.txtMildewDeductQTY.Name = "txtMildewDeductQTY";
            this.txtMildewDeductQTY.Size = new System.Drawing.Size(153, 21);
            this.txtMildewDeductQTY.TabIndex = 11;
            this.txtMildewDeductQTY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMildewDeductQTY.TextChanged += new System.EventHandler(this.txtMildewDeductQTY_TextChanged);
            this.txtMildewDeductQTY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMildewDeductQTY_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Location = new System.Drawing.Point(626, 111);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(91, 14);
            this.label9.TabIndex = 34;
            this.label9.Text = "霉变粒% 标准：";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label15.Location = new System.Drawing.Point(318, 240);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(91, 14);
            this.label15.TabIndex = 33;
            this.label15.Text = "杂质%   标准：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Location = new System.Drawing.Point(360, 280);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 14);
            this.label8.TabIndex = 32;
            this.label8.Text = "扣量%：";
            // 
            // txtInpDeductQTY
            // 
            this.txtInpDeductQTY.Location = new System.Drawing.Point(413, 277);
            this.txtInpDeductQTY.Name = "txtInpDeductQTY";
            this.txtInpDeductQTY.Size = new System.Drawing.Size(153, 21);
            this.txtInpDeductQTY.TabIndex = 8;
            this.txtInpDeductQTY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInpDeductQTY.TextChanged += new System.EventHandler(this.txtInpDeductQTY_TextChanged);
            this.txtInpDeductQTY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInpDeductQTY_KeyPress);
            // 
            // txtMildewSTD
            // 
            this.txtMildewSTD.Location = new System.Drawing.Point(721, 108);
            this.txtMildewSTD.Name = "txtMildewSTD";
            this.txtMildewSTD.Size = new System.Drawing.Size(153, 21);
            this.txtMildewSTD.TabIndex = 10;
            this.txtMildewSTD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMildewSTD.TextChanged += new System.EventHandler(this.txtMildewSTD_TextChanged);
            this.txtMildewSTD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMildewSTD_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label10.Location = new System.Drawing.Point(668, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 14);
            this.label10.TabIndex = 29;
            this.label10.Text = "增量%：";
            // 
            // txtInpAddQTY
            // 
            this.txtInpAddQTY.Location = new System.Drawing.Point(721, 16);
            this.txtInpAddQTY.Name = "txtInpAddQTY";
            this.txtInpAddQTY.Size = new System.Drawing.Size(153, 21);
            this.txtInpAddQTY.TabIndex = 9;
            this.txtInpAddQTY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInpAddQTY.TextChanged += new System.EventHandler(this.txtInpAddQTY_TextChanged);
            this.txtInpAddQTY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInpAddQTY_KeyPress);
            // 
            // txtInpSTD
            // 
            this.txtInpSTD.Location = new System.Drawing.Point(413, 237);
            this.txtInpSTD.Name = "txtInpSTD";
            this.txtInpSTD.Size = new System.Drawing.Size(153, 21);
            this.txtInpSTD.TabIndex = 7;
            this.txtInpSTD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInpSTD.TextChanged += new System.EventHandler(this.txtInpSTD_TextChanged);
            this.txtInpSTD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInpSTD_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label12.Location = new System.Drawing.Point(360, 111);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(49, 14);
            this.label12.TabIndex = 25;
            this.label12.Text = "增量%：";
            // 
            // txtWaterAddQTY
            // 
            this.txtWaterAddQTY.Location = new System.Drawing.Point(413, 108);
            this.txtWaterAddQTY.Name = "txtWaterAddQTY";
            this.txtWaterAddQTY.Size = new System.Drawing.Size(153, 21);
            this.txtWaterAddQTY.TabIndex = 6;
            this.txtWaterAddQTY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWaterAddQTY.TextChanged += new System.EventHandler(this.txtWaterAddQTY_TextChanged);
            this.txtWaterAddQTY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWaterAddQTY_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label13.Location = new System.Drawing.Point(360, 67);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(49, 14);
            this.label13.TabIndex = 22;
            this.label13.Text = "扣量%：";
            // 
            // txtWaterDeductQTY
            // 
            this.txtWaterDeductQTY.Location = new System.Drawing.Point(413, 64);
            this.txtWaterDeductQTY.Name = "txtWaterDeductQTY";
            this.txtWaterDeductQTY.Size = new System.Drawing.Size(153, 21);
            this.txtWaterDeductQTY.TabIndex = 5;
            this.txtWaterDeductQTY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWaterDeductQTY.TextChanged += new System.EventHandler(this.txtWaterDeductQTY_TextChanged);
            this.txtWaterDeductQTY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWaterDeductQTY_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label14.Location = new System.Drawing.Point(318, 23);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(91, 14);
            this.label14.TabIndex = 21;
            this.label14.Text = "水分%   标准：";
            // 
            // txtWaterDTY
            // 
            this.txtWaterDTY.Location = new System.Drawing.Point(413, 20);
            this.txtWaterDTY.Name = "txtWaterDTY";
            this.txtWaterDTY.Size = new System.Drawing.Size(153, 21);
            this.txtWaterDTY.TabIndex = 4;
            this.txtWaterDTY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWaterDTY.TextChanged += new System.EventHandler(this.txtWaterDTY_TextChanged);
            this.txtWaterDTY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWaterDTY_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Location = new System.Drawing.Point(6, 155);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 14);
            this.label7.TabIndex = 18;
            this.label7.Text = "价    格：";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(96, 152);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(153, 21);
            this.txtPrice.TabIndex = 1;
            this.txtPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrice.TextChanged += new System.EventHandler(this.txtPrice_TextChanged);
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(6, 243);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 14);
            this.label5.TabIndex = 16;
            this.label5.Text = "收费最高重量：";
            // 
            // txtUnloadQty
            // 
            this.txtUnloadQty.Location = new System.Drawing.Point(96, 240);
            this.txtUnloadQty.Name = "txtUnloadQty";
            this.txtUnloadQty.Size = new System.Drawing.Size(153, 21);
            this.txtUnloadQty.TabIndex = 3;
            this.txtUnloadQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUnloadQty.TextChanged += new System.EventHandler(this.txtUnloadQty_TextChanged);
            this.txtUnloadQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnloadQty_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Location = new System.Drawing.Point(6, 199);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 14);
            this.label6.TabIndex = 15;
            this.label6.Text = "卸 车 费：";
            // 
            // txtUnloadPrice
            // 
            this.txtUnloadPrice.Location = new System.Drawing.Point(96, 196);
            this.txtUnloadPrice.Name = "txtUnloadPrice";
            this.txtUnloadPrice.Size = new System.Drawing.Size(153, 21);
            this.txtUnloadPrice.TabIndex = 2;
            this.txtUnloadPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUnloadPrice.TextChanged += new System.EventHandler(this.txtUnloadPrice_TextChanged);
            this.txtUnloadPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnloadPrice_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(6, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 14);
            this.label2.TabIndex = 11;
            this.label2.Text = "等    级：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(6, 111);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 14);
            this.label4.TabIndex = 8;
            this.label4.Text = "水 分 高%：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(6, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 14);
            this.label3.TabIndex = 6;
            this.label3.Text = "水 分 低%：";
            // 
            // txtLow
            // 
            this.txtLow.Location = new System.Drawing.Point(96, 64);
            this.txtLow.MaxLength = 15;
            this.txtLow.Name = "txtLow";
            this.txtLow.Size = new System.Drawing.Size(153, 21);
            this.txtLow.TabIndex = 0;
            this.txtLow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLow.TextChanged += new System.EventHandler(this.txtLow_TextChanged);
            this.txtLow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 402);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(918, 244);
            this.dataGridView1.TabIndex = 11;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.增加ToolStripMenuItem,
            this.删除ToolStripMenuItem,
            this.保存ToolStripMenuItem,
            this.复制toolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.退出ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip1.Size = new System.Drawing.Size(953, 25);
            this.menuStrip1.TabIndex = 10;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 增加ToolStripMenuItem
            // 
            this.增加ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("增加ToolStripMenuItem.Image")));
            this.增加ToolStripMenuItem.Name = "增加ToolStripMenuItem";
            this.增加ToolStripMenuItem.Size = new System.Drawing.Size(60, 21);
            this.增加ToolStripMenuItem.Text = "增加";
            this.增加ToolStripMenuItem.Click += new System.EventHandler(this.增加ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Enabled = false;
            this.删除ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("删除ToolStripMenuItem.Image")));
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(60, 21);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Visible = false;
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // 保存ToolStripMenuItem
            // 
            this.保存ToolStripMenuItem.Enabled = false;
            this.保存ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("保存ToolStripMenuItem.Image")));
            this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
            this.保存ToolStripMenuItem.Size = new System.Drawing.Size(60, 21);
            this.保存ToolStripMenuItem.Text = "修改";
            this.保存ToolStripMenuItem.Click += new System.EventHandler(this.保存ToolStripMenuItem_Click);
            // 
            // 复制toolStripMenuItem
            // 
            this.复制toolStripMenuItem.Enabled = false;
            this.复制toolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("复制toolStripMenuItem.Image")));
            this.复制toolStripMenuItem.Name = "复制toolStripMenuItem";
            this.复制toolStripMenuItem.Size = new System.Drawing.Size(60, 21);
            this.复制toolStripMenuItem.Text = "复制";
            this.复制toolStripMenuItem.Click += new System.EventHandler(this.复制toolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(120, 21);
            this.toolStripMenuItem1.Text = "导出直秤价格表";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Enabled = false;
            this.toolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem2.Image")));
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(84, 21);
            this.toolStripMenuItem2.Text = "设为默认";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("退出ToolStripMenuItem.Image")));
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(60, 21);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // Frm_SourcePrice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(953, 658);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_SourcePrice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "价格信息设置表";
            this.Load += new System.EventHandler(this.Frm_SourcePrice_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_SourcePrice_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtLow;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 增加ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtUnloadQty;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtUnloadPrice;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtInpDeductQTY;
        private System.Windows.Forms.TextBox txtMildewSTD;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtInpAddQTY;
        private System.Windows.Forms.TextBox txtInpSTD;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtWaterAddQTY;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtWaterDeductQTY;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtWaterDTY;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtDryDeductQTY;
        private System.Windows.Forms.TextBox txtDrySTD;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtMildewDeductQTY;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbGrade;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbRegionName;
        private System.Windows.Forms.ToolStripMenuItem 复制toolStripMenuItem;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtProductName;
        private System.Windows.Forms.TextBox txtHigh;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtWaterDeductPrice;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtFullSunFees;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtInpDeductPrice;
    }
}
