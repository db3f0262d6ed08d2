namespace WeightSysDB
{
    partial class Frm_TuneOutWeightCC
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBarCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtVehicleNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtGrade = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtQuality = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtJCZL = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCCZL = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtGross = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtTare = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtNet = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtDeducts = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtDeduct = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtNetTotal = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtWHLoc = new System.Windows.Forms.TextBox();
            this.lblSTD = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtBarCode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtVehicleNo);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtGrade);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtQuality);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtJCZL);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtCCZL);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtGross);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtTare);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtNet);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtDeducts);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txtDeduct);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtNetTotal);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txtWHLoc);
            this.groupBox1.Controls.Add(this.lblSTD);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(25, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(760, 490);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "出车信息";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "单 据 号：";
            // 
            // txtBarCode
            // 
            this.txtBarCode.Location = new System.Drawing.Point(160, 36);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.ReadOnly = true;
            this.txtBarCode.Size = new System.Drawing.Size(560, 29);
            this.txtBarCode.TabIndex = 1;
            this.txtBarCode.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 19);
            this.label2.TabIndex = 2;
            this.label2.Text = "车    号：";
            // 
            // txtVehicleNo
            // 
            this.txtVehicleNo.Location = new System.Drawing.Point(160, 68);
            this.txtVehicleNo.Name = "txtVehicleNo";
            this.txtVehicleNo.ReadOnly = true;
            this.txtVehicleNo.Size = new System.Drawing.Size(560, 29);
            this.txtVehicleNo.TabIndex = 3;
            this.txtVehicleNo.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 19);
            this.label3.TabIndex = 4;
            this.label3.Text = "等    级：";
            // 
            // txtGrade
            // 
            this.txtGrade.Location = new System.Drawing.Point(160, 100);
            this.txtGrade.Name = "txtGrade";
            this.txtGrade.ReadOnly = true;
            this.txtGrade.Size = new System.Drawing.Size(560, 29);
            this.txtGrade.TabIndex = 5;
            this.txtGrade.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 136);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 19);
            this.label4.TabIndex = 6;
            this.label4.Text = "质    量：";
            // 
            // txtQuality
            // 
            this.txtQuality.Location = new System.Drawing.Point(160, 132);
            this.txtQuality.Name = "txtQuality";
            this.txtQuality.ReadOnly = true;
            this.txtQuality.Size = new System.Drawing.Size(560, 29);
            this.txtQuality.TabIndex = 7;
            this.txtQuality.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 168);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 19);
            this.label5.TabIndex = 8;
            this.label5.Text = "进车重量：";
            // 
            // txtJCZL
            // 
            this.txtJCZL.Location = new System.Drawing.Point(160, 164);
            this.txtJCZL.Name = "txtJCZL";
            this.txtJCZL.ReadOnly = true;
            this.txtJCZL.Size = new System.Drawing.Size(200, 29);
            this.txtJCZL.TabIndex = 9;
            this.txtJCZL.TabStop = false;
            this.txtJCZL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(30, 200);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 19);
            this.label6.TabIndex = 10;
            this.label6.Text = "出车重量：";
            // 
            // txtCCZL
            // 
            this.txtCCZL.Location = new System.Drawing.Point(160, 196);
            this.txtCCZL.Name = "txtCCZL";
            this.txtCCZL.ReadOnly = true;
            this.txtCCZL.Size = new System.Drawing.Size(200, 29);
            this.txtCCZL.TabIndex = 11;
            this.txtCCZL.TabStop = false;
            this.txtCCZL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(30, 232);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(104, 19);
            this.label7.TabIndex = 12;
            this.label7.Text = "毛    重：";
            // 
            // txtGross
            // 
            this.txtGross.Location = new System.Drawing.Point(160, 228);
            this.txtGross.Name = "txtGross";
            this.txtGross.ReadOnly = true;
            this.txtGross.Size = new System.Drawing.Size(200, 29);
            this.txtGross.TabIndex = 13;
            this.txtGross.TabStop = false;
            this.txtGross.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(30, 264);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(104, 19);
            this.label8.TabIndex = 14;
            this.label8.Text = "皮    重：";
            // 
            // txtTare
            // 
            this.txtTare.Location = new System.Drawing.Point(160, 260);
            this.txtTare.Name = "txtTare";
            this.txtTare.ReadOnly = true;
            this.txtTare.Size = new System.Drawing.Size(200, 29);
            this.txtTare.TabIndex = 15;
            this.txtTare.TabStop = false;
            this.txtTare.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(30, 296);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 19);
            this.label9.TabIndex = 16;
            this.label9.Text = "扣前净重：";
            // 
            // txtNet
            // 
            this.txtNet.Location = new System.Drawing.Point(160, 292);
            this.txtNet.Name = "txtNet";
            this.txtNet.ReadOnly = true;
            this.txtNet.Size = new System.Drawing.Size(200, 29);
            this.txtNet.TabIndex = 17;
            this.txtNet.TabStop = false;
            this.txtNet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(30, 328);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(104, 19);
            this.label10.TabIndex = 18;
            this.label10.Text = "扣量(Kg)：";
            // 
            // txtDeducts
            // 
            this.txtDeducts.Location = new System.Drawing.Point(160, 324);
            this.txtDeducts.Name = "txtDeducts";
            this.txtDeducts.ReadOnly = true;
            this.txtDeducts.Size = new System.Drawing.Size(560, 29);
            this.txtDeducts.TabIndex = 19;
            this.txtDeducts.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(30, 360);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(104, 19);
            this.label11.TabIndex = 20;
            this.label11.Text = "扣    量：";
            // 
            // txtDeduct
            // 
            this.txtDeduct.Location = new System.Drawing.Point(160, 356);
            this.txtDeduct.Name = "txtDeduct";
            this.txtDeduct.ReadOnly = true;
            this.txtDeduct.Size = new System.Drawing.Size(200, 29);
            this.txtDeduct.TabIndex = 21;
            this.txtDeduct.TabStop = false;
            this.txtDeduct.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(30, 392);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(104, 19);
            this.label12.TabIndex = 22;
            this.label12.Text = "扣后净重：";
            // 
            // txtNetTotal
            // 
            this.txtNetTotal.Location = new System.Drawing.Point(160, 388);
            this.txtNetTotal.Name = "txtNetTotal";
            this.txtNetTotal.ReadOnly = true;
            this.txtNetTotal.Size = new System.Drawing.Size(200, 29);
            this.txtNetTotal.TabIndex = 23;
            this.txtNetTotal.TabStop = false;
            this.txtNetTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(30, 424);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 19);
            this.label13.TabIndex = 24;
            this.label13.Text = "库    位：";
            // 
            // txtWHLoc
            // 
            this.txtWHLoc.Location = new System.Drawing.Point(160, 420);
            this.txtWHLoc.Name = "txtWHLoc";
            this.txtWHLoc.Size = new System.Drawing.Size(560, 29);
            this.txtWHLoc.TabIndex = 25;
            // 
            // lblSTD
            // 
            this.lblSTD.AutoSize = true;
            this.lblSTD.Location = new System.Drawing.Point(30, 456);
            this.lblSTD.Name = "lblSTD";
            this.lblSTD.Size = new System.Drawing.Size(104, 19);
            this.lblSTD.TabIndex = 26;
            this.lblSTD.Text = "扣量标准：";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(160, 540);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(106, 40);
            this.btnSave.TabIndex = 27;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(350, 540);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(106, 40);
            this.button4.TabIndex = 28;
            this.button4.Text = "退出";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // Frm_TuneOutWeightCC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(1064, 746);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.button4);
            this.Name = "Frm_TuneOutWeightCC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "调拔出车检斤";
            this.Load += new System.EventHandler(this.Frm_TuneOutWeightCC_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBarCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtVehicleNo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtGrade;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtQuality;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtJCZL;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtCCZL;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtGross;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtTare;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtNet;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtDeducts;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtDeduct;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtNetTotal;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtWHLoc;
        private System.Windows.Forms.Label lblSTD;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button button4;
    }
}
