namespace WeightSysDB
{
    partial class Frm_Main
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.检斤ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.收购检斤ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.备份数据到XMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.外库数据导入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.收购数据上传管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据云上传ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.粮食收购明细清单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.粮食收购总报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.价格信息设置表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.发货单位ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.质量水分统计表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.调拨检斤ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.检斤ToolStripMenuItem,
            this.报表ToolStripMenuItem,
            this.设置ToolStripMenuItem,
            this.数据ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1024, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 检斤ToolStripMenuItem
            // 
            this.检斤ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.收购检斤ToolStripMenuItem,
            this.调拨检斤ToolStripMenuItem});
            this.检斤ToolStripMenuItem.Name = "检斤ToolStripMenuItem";
            this.检斤ToolStripMenuItem.Text = "检斤";
            // 
            // 报表ToolStripMenuItem
            // 
            this.报表ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.粮食收购明细清单ToolStripMenuItem,
            this.粮食收购总报表ToolStripMenuItem,
            this.质量水分统计表ToolStripMenuItem});
            this.报表ToolStripMenuItem.Name = "报表ToolStripMenuItem";
            this.报表ToolStripMenuItem.Text = "报表";
            // 
            // 设置ToolStripMenuItem
            // 
            this.设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.价格信息设置表ToolStripMenuItem,
            this.发货单位ToolStripMenuItem});
            this.设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
            this.设置ToolStripMenuItem.Text = "设置";
            // 
            // 数据ToolStripMenuItem
            // 
            this.数据ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.备份数据到XMLToolStripMenuItem,
            this.外库数据导入ToolStripMenuItem,
            this.收购数据上传管理ToolStripMenuItem,
            this.数据云上传ToolStripMenuItem});
            this.数据ToolStripMenuItem.Name = "数据ToolStripMenuItem";
            this.数据ToolStripMenuItem.Text = "数据";
            // 
            // 收购检斤ToolStripMenuItem
            // 
            this.收购检斤ToolStripMenuItem.Name = "收购检斤ToolStripMenuItem";
            this.收购检斤ToolStripMenuItem.Text = "收购检斤";
            this.收购检斤ToolStripMenuItem.Click += new System.EventHandler(this.收购检斤ToolStripMenuItem_Click);
            // 
            // 备份数据到XMLToolStripMenuItem
            // 
            this.备份数据到XMLToolStripMenuItem.Name = "备份数据到XMLToolStripMenuItem";
            this.备份数据到XMLToolStripMenuItem.Text = "备份数据到XML";
            this.备份数据到XMLToolStripMenuItem.Click += new System.EventHandler(this.备份数据到XMLToolStripMenuItem_Click);
            // 
            // 外库数据导入ToolStripMenuItem
            // 
            this.外库数据导入ToolStripMenuItem.Name = "外库数据导入ToolStripMenuItem";
            this.外库数据导入ToolStripMenuItem.Text = "外库数据导入";
            this.外库数据导入ToolStripMenuItem.Click += new System.EventHandler(this.外库数据导入ToolStripMenuItem_Click);
            // 
            // 收购数据上传管理ToolStripMenuItem
            // 
            this.收购数据上传管理ToolStripMenuItem.Name = "收购数据上传管理ToolStripMenuItem";
            this.收购数据上传管理ToolStripMenuItem.Text = "收购数据上传管理";
            this.收购数据上传管理ToolStripMenuItem.Click += new System.EventHandler(this.收购数据上传管理ToolStripMenuItem_Click);
            // 
            // 数据云上传ToolStripMenuItem
            // 
            this.数据云上传ToolStripMenuItem.Name = "数据云上传ToolStripMenuItem";
            this.数据云上传ToolStripMenuItem.Text = "数据云上传";
            this.数据云上传ToolStripMenuItem.Click += new System.EventHandler(this.数据云上传ToolStripMenuItem_Click);
            // 
            // 粮食收购明细清单ToolStripMenuItem
            // 
            this.粮食收购明细清单ToolStripMenuItem.Name = "粮食收购明细清单ToolStripMenuItem";
            this.粮食收购明细清单ToolStripMenuItem.Text = "粮食收购明细清单";
            this.粮食收购明细清单ToolStripMenuItem.Click += new System.EventHandler(this.粮食收购明细清单ToolStripMenuItem_Click);
            // 
            // 粮食收购总报表ToolStripMenuItem
            // 
            this.粮食收购总报表ToolStripMenuItem.Name = "粮食收购总报表ToolStripMenuItem";
            this.粮食收购总报表ToolStripMenuItem.Text = "粮食收购总报表";
            this.粮食收购总报表ToolStripMenuItem.Click += new System.EventHandler(this.粮食收购总报表ToolStripMenuItem_Click);
            // 
            // 价格信息设置表ToolStripMenuItem
            // 
            this.价格信息设置表ToolStripMenuItem.Name = "价格信息设置表ToolStripMenuItem";
            this.价格信息设置表ToolStripMenuItem.Text = "价格信息设置表";
            this.价格信息设置表ToolStripMenuItem.Click += new System.EventHandler(this.价格信息设置表ToolStripMenuItem_Click);
            // 
            // 发货单位ToolStripMenuItem
            // 
            this.发货单位ToolStripMenuItem.Name = "发货单位ToolStripMenuItem";
            this.发货单位ToolStripMenuItem.Text = "发货单位";
            this.发货单位ToolStripMenuItem.Click += new System.EventHandler(this.发货单位ToolStripMenuItem_Click);
            // 
            // 质量水分统计表ToolStripMenuItem
            // 
            this.质量水分统计表ToolStripMenuItem.Name = "质量水分统计表ToolStripMenuItem";
            this.质量水分统计表ToolStripMenuItem.Text = "质量、水分统计表";
            this.质量水分统计表ToolStripMenuItem.Click += new System.EventHandler(this.质量水分统计表ToolStripMenuItem_Click);
            // 
            // 调拨检斤ToolStripMenuItem
            // 
            this.调拨检斤ToolStripMenuItem.Name = "调拨检斤ToolStripMenuItem";
            this.调拨检斤ToolStripMenuItem.Text = "调拨检斤";
            this.调拨检斤ToolStripMenuItem.Click += new System.EventHandler(this.调拨检斤ToolStripMenuItem_Click);
            // 
            // Frm_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Frm_Main";
            this.Text = "粮食收购检斤系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Frm_Main_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 检斤ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 报表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 收购检斤ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 备份数据到XMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 外库数据导入ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 收购数据上传管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数据云上传ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 粮食收购明细清单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 粮食收购总报表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 价格信息设置表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 发货单位ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 质量水分统计表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 调拨检斤ToolStripMenuItem;
    }
}
