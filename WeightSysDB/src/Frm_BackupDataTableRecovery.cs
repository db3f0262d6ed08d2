using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeightSysDB.WeightSysDBClass;
using System.Xml;
using System.Data.SqlClient;

namespace WeightSysDB
{
    public class Frm_BackupDataTableRecovery : Form
    {
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button4;
       
        DBOperate operate = new DBOperate();
        public string path = "";
        public int jls = 0;
        public string sql = "";
        private SqlConnection conn = DBConnection.MyConnection();
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// 构造函数
        /// </summary>
        public Frm_BackupDataTableRecovery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_BackupDataTableRecovery_Load(object sender, EventArgs e)
        {
           
        }
        
        private void button2_Click(object sender, EventArgs e)
        {
            OpenFileDialog OpenFileDialog1 = new OpenFileDialog();
            if (OpenFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string newpath = OpenFileDialog1.FileName;
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(newpath);
            jls = 0;
            foreach (XmlNode node in document.ChildNodes)
            {

                if (node.Name == "LSSG")
                {
                    string CheckSql = "select * from T_RecordGD where Date>=@StartDate and date<=@EndDate and Region=@RegionName";
                    SqlDataAdapter Adapter = new SqlDataAdapter(CheckSql, conn);
                    Adapter.SelectCommand.Parameters.AddWithValue("@StartDate", node.Attributes["StartDate"].Value.ToString());
                    Adapter.SelectCommand.Parameters.AddWithValue("@EndDate", node.Attributes["EndDate"].Value.ToString());
                    Adapter.SelectCommand.Parameters.AddWithValue("@RegionName", node.Attributes["RegionName"].Value.ToString());
                    DataTable dt = new DataTable();
                    Adapter.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        if (MessageBox.Show(node.Attributes["RegionName"].Value.ToString() + "系统中存在" +
                            node.Attributes["StartDate"].Value.ToString() + "至" +
                            node.Attributes["EndDate"].Value.ToString() +
                            "期间的数据，是否继续导入？",
                                "注意",
                                System.Windows.Forms.MessageBoxButtons.YesNo,
                                System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                    foreach (XmlNode node1 in node.ChildNodes)
                    {

                        if (node1.Name == "Record")
                        {
                            jls += 1;
                            foreach (XmlNode node2 in node1.ChildNodes)
                            {
                                if (node2.Name == "Barcode")
                                {
                                    sql = sql + "'" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "Date")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "VehicleNo")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "MailzeFrom")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "RongZhong")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }

                                if (node2.Name == "DengJi")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "MaoZhong")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "PiZhong")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "DQTY_EWai")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "JingZhong")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "ShuiFen")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "DQTY_ShuiFen")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "ZaZhi")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "DQTY_ZaZhi")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "MeiBian")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "DQTY_MeiBian")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "HongShang")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "DQTY_HongShang")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "BuWanShan")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "PoSun")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "DQTY_heji")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "Net_JingZhong")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "Price")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "Amount")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "UnloadExpense")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "nfreeitem01")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "ActualAmount")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "Region")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "House")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "InTime")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "InBalance")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "InPerson")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "OutTime")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "OutBalance")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "OutPerson")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }

                                if (node2.Name == "Seller")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "CerNo")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "Address")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "QTY_ShuiFen")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "QTY_ZaZhi")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "QTY_MeiBian")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "QTY_HongShang")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }

                                if (node2.Name == "QTY_PoSun")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "QTY_JueGan")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "ProductName")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "ProductType")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "TagBalance")
                                {
                                    if (node2.InnerText.ToString() == "True")
                                    {
                                        sql = sql + "','1";
                                    }
                                    else
                                    {
                                        sql = sql + "','0";
                                    }
                                }
                                if (node2.Name == "TagInV")
                                {
                                    if (node2.InnerText.ToString() == "True")
                                    {
                                        sql = sql + "','1";
                                    }
                                    else
                                    {
                                        sql = sql + "','0";
                                    }
                                }
                                if (node2.Name == "WriteFlag")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "freeitem01")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "freeitem02")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "freeitem03")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "freeitem04")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "freeitem05")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "freeitem06")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "CardState")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "VehicleType")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''");
                                }
                                if (node2.Name == "xiang")
                                {
                                    sql = sql + "','" + node2.InnerText.Replace("'", "''") + "'";
                                }

                            }
                            string sql1 = "Insert Into T_RecordGD(Barcode,Date,VehicleNo,MailzeFrom,RongZhong,DengJi,MaoZhong,PiZhong," +
                            "DQTY_EWai,JingZhong,ShuiFen,DQTY_ShuiFen,ZaZhi,DQTY_ZaZhi,MeiBian,DQTY_MeiBian,HongShang,DQTY_HongShang,BuWanShan,PoSun," +
                            "DQTY_heji,Net_JingZhong,Price,Amount,UnloadExpense,nfreeitem01,ActualAmount,Region,House,InTime,InBalance,InPerson," +
                            "OutTime,OutBalance,OutPerson,Seller,CerNo,Address,QTY_ShuiFen,QTY_ZaZhi,QTY_MeiBian,QTY_HongShang,QTY_PoSun," +
                            "QTY_JueGan,ProductName,ProductType,TagBalance,TagInV,WriteFlag,freeitem01,freeitem02,freeitem03,freeitem04,freeitem05,freeitem06,CardState," +
                            "VehicleType,xiang) values ("+sql+")";
                            operate.OperateData(sql1);
                            sql = "";
                        }
                    }
                }
            }
            MessageBox.Show("导入数据" + jls + "条成功");
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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
            this.button2 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(59, 43);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(108, 28);
            this.button2.TabIndex = 21;
            this.button2.Text = "xml导入数据库";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(186, 43);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(85, 28);
            this.button4.TabIndex = 18;
            this.button4.Text = "退出";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // Frm_BackupDataTableRecovery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.ClientSize = new System.Drawing.Size(341, 122);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button4);
            this.Name = "Frm_BackupDataTableRecovery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "外库数据导入";
            this.Load += new System.EventHandler(this.Frm_BackupDataTableRecovery_Load);
            this.ResumeLayout(false);
        }
    }
}
