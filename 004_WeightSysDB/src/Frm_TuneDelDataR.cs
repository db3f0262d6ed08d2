using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using WeightSysDB.WeightSysDBClass;

namespace WeightSysDB
{
    /// <summary>
    /// 撤销出车 (admin, Ctrl+Alt+Shift+R on Frm_TuneOutWeight): takes back the second weighing of a
    /// done slip of this region and company. What Frm_TuneOutWeightCC wrote goes back to the values
    /// of a new slip and the slip is pending again (TagsInBalance=0), to be weighed out anew; the
    /// in-weighing and the warehouse stay.
    /// </summary>
    public class Frm_TuneDelDataR : Form
    {
        SqlConnection conn = DBConnection.MyConnection();
        private Label label1;
        private ComboBox cmbBarCode;
        private Button btnUndo;
        private Button button4;
        private IContainer components = null;

        public Frm_TuneDelDataR()
        {
            InitializeComponent();
        }

        private void Frm_TuneDelDataR_Load(object sender, EventArgs e)
        {
            Bind();
        }

        /// <summary>
        /// Lists the done slips (TagsInBalance=1) of this region and company, oldest first.
        /// </summary>
        private void Bind()
        {
            string sql = "select BarCode from T_Transfer where Region=@Region and CompanyName=@CompanyName and TagsInBalance=1 order by date";
            SqlDataAdapter da = new SqlDataAdapter(sql, conn);
            da.SelectCommand.Parameters.AddWithValue("@Region", GlobalDefination.RegionName ?? "");
            da.SelectCommand.Parameters.AddWithValue("@CompanyName", GlobalDefination.DWMC ?? "");
            DataTable dt = new DataTable();
            da.Fill(dt);
            cmbBarCode.DisplayMember = "BarCode";
            cmbBarCode.ValueMember = "BarCode";
            cmbBarCode.DataSource = dt;
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            string barcode = cmbBarCode.Text.Trim();
            if (barcode == "")
            {
                MessageBox.Show("请选择单据号！！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show("确认撤销单据号：" + barcode + " 的出车吗？", "注意", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }
            string sql = "update T_Transfer set TagsInBalance=0,CHUCHEZHONGLIANG=0,outtime=null,OutBalance=null,OutInspector=null,"
                + "GrossWeight=0,Weight=0,NetWeight=0,WaterDeduct=0,InpurityDeduct=0,MildewDeduct=0,DryDeduct=0,"
                + "NetTotal=0,deduct=0 where BarCode=@BarCode AND Region=@Region and CompanyName=@CompanyName and TagsInBalance=1";
            SqlCommand cmd = new SqlCommand(sql, conn);
            cmd.Parameters.AddWithValue("@BarCode", barcode);
            cmd.Parameters.AddWithValue("@Region", GlobalDefination.RegionName ?? "");
            cmd.Parameters.AddWithValue("@CompanyName", GlobalDefination.DWMC ?? "");
            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();
            MessageBox.Show("撤销成功！！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Bind();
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
            this.label1 = new System.Windows.Forms.Label();
            this.cmbBarCode = new System.Windows.Forms.ComboBox();
            this.btnUndo = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(24, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "单据号：";
            // 
            // cmbBarCode
            // 
            this.cmbBarCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBarCode.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbBarCode.FormattingEnabled = true;
            this.cmbBarCode.Location = new System.Drawing.Point(115, 24);
            this.cmbBarCode.Name = "cmbBarCode";
            this.cmbBarCode.Size = new System.Drawing.Size(240, 27);
            this.cmbBarCode.TabIndex = 1;
            // 
            // btnUndo
            // 
            this.btnUndo.Location = new System.Drawing.Point(60, 80);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(108, 28);
            this.btnUndo.TabIndex = 2;
            this.btnUndo.Text = "撤销出车";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(220, 80);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(85, 28);
            this.button4.TabIndex = 3;
            this.button4.Text = "退出";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // Frm_TuneDelDataR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 131);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbBarCode);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.button4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_TuneDelDataR";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "撤销调拔出车";
            this.Load += new System.EventHandler(this.Frm_TuneDelDataR_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
