/*
 * Lists the bar codes of T_Transfer slips for the current region and company, then runs one SQL
 * statement on the slip the user picks once they confirm it. The list query, the statement and
 * both messages are virtual, so a subclass such as Frm_TuneDelDataR keeps this pick-and-confirm
 * flow with its own SQL. Load calls Bind, and each successful action calls Bind again. Both use
 * the one connection field with the same region and company parameters.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using WeightSysDB.WeightSysDBClass;

namespace WeightSysDB
{
    /// <summary>
    /// 删除调拔单据 (admin, Ctrl+Alt+Shift+J on Frm_TuneOutWeight): deletes one T_Transfer slip of
    /// this region and company, pending or done.
    /// </summary>
    public class Frm_TuneDelData : Form
    {
        SqlConnection conn = DBConnection.MyConnection();
        private Label label1;
        private ComboBox cmbBarCode;
        protected Button btnDel;
        private Button button4;
        private IContainer components = null;

        public Frm_TuneDelData()
        {
            InitializeComponent();
        }

        private void Frm_TuneDelData_Load(object sender, EventArgs e)
        {
            Bind();
        }

        /// <summary>
        /// The slips offered: every slip of this region and company, oldest first.
        /// </summary>
        protected virtual string ListSql
        {
            // An override must still return a column named BarCode, because Bind binds the combo
            // box to that column.
            get { return "select BarCode from T_Transfer where Region=@Region and CompanyName=@CompanyName order by date"; }
        }

        /// <summary>
        /// What is done to the chosen slip (@BarCode, @Region, @CompanyName): it is deleted.
        /// </summary>
        protected virtual string ActionSql
        {
            // An override may use only @BarCode, @Region and @CompanyName, the three parameters
            // btnDel_Click adds.
            get { return "delete from T_Transfer where BarCode=@BarCode AND Region=@Region and CompanyName=@CompanyName"; }
        }

        protected virtual string ConfirmText(string barcode)
        {
            return "确认删除单据号：" + barcode + " 吗？";
        }

        protected virtual string DoneText
        {
            get { return "删除成功！！！"; }
        }

        private void Bind()
        {
            SqlDataAdapter da = new SqlDataAdapter(ListSql, conn);
            // A null global becomes "", so only rows whose Region is empty would match.
            da.SelectCommand.Parameters.AddWithValue("@Region", GlobalDefination.RegionName ?? "");
            da.SelectCommand.Parameters.AddWithValue("@CompanyName", GlobalDefination.DWMC ?? "");
            DataTable dt = new DataTable();
            da.Fill(dt);
            cmbBarCode.DisplayMember = "BarCode";
            cmbBarCode.ValueMember = "BarCode";
            // Rebinding swaps in a new table, so a slip that no longer matches ListSql drops out
            // of the list.
            cmbBarCode.DataSource = dt;
        }

        protected void btnDel_Click(object sender, EventArgs e)
        {
            // With the DropDownList style, Text is the selected bar code, and it is "" when the
            // list is empty.
            string barcode = cmbBarCode.Text.Trim();
            if (barcode == "")
            {
                MessageBox.Show("请选择单据号！！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show(ConfirmText(barcode), "注意", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }
            SqlCommand cmd = new SqlCommand(ActionSql, conn);
            cmd.Parameters.AddWithValue("@BarCode", barcode);
            cmd.Parameters.AddWithValue("@Region", GlobalDefination.RegionName ?? "");
            cmd.Parameters.AddWithValue("@CompanyName", GlobalDefination.DWMC ?? "");
            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();
            MessageBox.Show(DoneText, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Reloads the list so it matches the database after the statement has run.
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
            this.btnDel = new System.Windows.Forms.Button();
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
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(60, 80);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(108, 28);
            this.btnDel.TabIndex = 2;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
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
            // Frm_TuneDelData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 131);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbBarCode);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.button4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_TuneDelData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "删除调拔单据";
            this.Load += new System.EventHandler(this.Frm_TuneDelData_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
