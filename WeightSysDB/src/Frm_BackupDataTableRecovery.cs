/*
 * Imports weighing records from an XML backup file into the T_RecordGD table through a small
 * two-button window. Clicking the import button picks a file and loads it. For an LSSG root
 * element it checks whether rows already exist for the date range and region named in its
 * attributes, and lets the user cancel. Each Record child then becomes one INSERT statement: its
 * value list is built field by field in the shared sql string, run through the DBOperate instance,
 * and the string is emptied again. The jls counter is reset per import and feeds the final success
 * message.
 */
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
    /// <summary>
    /// Window holding the import and exit buttons. All database work runs synchronously on the UI
    /// thread inside the import click handler, so the window does not respond while a large file is
    /// imported.
    /// </summary>
    public class Frm_BackupDataTableRecovery : Form
    {
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button4;
       
        /// <summary>
        /// Executes each generated INSERT statement; one instance is created per form and shared by
        /// every import run from it.
        /// </summary>
        DBOperate operate = new DBOperate();
        public string path = "";
        /// <summary>
        /// Number of Record elements read by the last import; reset to zero at the start of each
        /// import and shown in the closing message.
        /// </summary>
        public int jls = 0;
        /// <summary>
        /// Accumulates the quoted value list for the record being read. It must be empty when a
        /// record starts, because the first field appends an opening quote to whatever text is
        /// already there. It is cleared after each insert.
        /// </summary>
        public string sql = "";
        /// <summary>
        /// Connection used only by the overlap check query; SqlDataAdapter.Fill opens it when it is
        /// closed and closes it again afterward.
        /// </summary>
        private SqlConnection conn = DBConnection.MyConnection();
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// 构造函数
        /// </summary>
        public Frm_BackupDataTableRecovery()
        {
            // Creates the two buttons and hooks up their click handlers and the empty Load
            // handler.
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
        
        /// <summary>
        /// Runs the whole import: choose a file, load the XML, check for overlapping data, insert
        /// one row per Record, then report the count. There is no try/catch, so any exception from
        /// loading, querying or inserting propagates out of the handler.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Cancelling the dialog leaves the table untouched and shows no message.
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string newpath = openFileDialog.FileName;
            XmlDocument document = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched
            // while loading.
            document.XmlResolver = null;
            document.Load(newpath);
            // Reset here so the count covers only this file, not earlier imports from the same
            // window.
            jls = 0;
            // Top-level nodes include the XML declaration and comments as well as the single root
            // element, so at most one LSSG block is processed. A root with any other name imports
            // nothing, and the handler still reports zero records.
            foreach (XmlNode root in document.ChildNodes)
            {

                if (root.Name == "LSSG")
                {
                    // StartDate, EndDate and RegionName must all be present on the LSSG element;
                    // otherwise reading .Value throws before anything is inserted. Both date
                    // bounds are inclusive.
                    string CheckSql = "select * from T_RecordGD where Date>=@StartDate and date<=@EndDate and Region=@RegionName";
                    SqlDataAdapter Adapter = new SqlDataAdapter(CheckSql, conn);
                    Adapter.SelectCommand.Parameters.AddWithValue("@StartDate", root.Attributes["StartDate"].Value);
                    Adapter.SelectCommand.Parameters.AddWithValue("@EndDate", root.Attributes["EndDate"].Value);
                    Adapter.SelectCommand.Parameters.AddWithValue("@RegionName", root.Attributes["RegionName"].Value);
                    DataTable dt = new DataTable();
                    Adapter.Fill(dt);
                    // A single matching row is enough to trigger the warning. The file's records
                    // are not compared with those rows, so continuing inserts every record
                    // regardless of what already exists.
                    if (dt.Rows.Count > 0)
                    {
                        if (MessageBox.Show(root.Attributes["RegionName"].Value + "系统中存在" +
                            root.Attributes["StartDate"].Value + "至" +
                            root.Attributes["EndDate"].Value +
                            "期间的数据，是否继续导入？",
                                "注意",
                                System.Windows.Forms.MessageBoxButtons.YesNo,
                                System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                        {
                            // Choosing No ends the handler before any insert and before the count
                            // message.
                            return;
                        }
                    }
                    foreach (XmlNode record in root.ChildNodes)
                    {

                        // Children with any other name, including whitespace and comment nodes,
                        // are skipped and not counted.
                        if (record.Name == "Record")
                        {
                            // Counted as soon as reading starts. If the insert later throws, the
                            // handler stops and the count is never shown.
                            jls += 1;
                            // Values are appended in the order the child elements appear in the
                            // file, not in the order of the column list below. The file must
                            // therefore list each field exactly once and in that column order for
                            // values to line up with columns. Child elements with other names add
                            // nothing.
                            foreach (XmlNode field in record.ChildNodes)
                            {
                                if (field.Name == "Barcode")
                                {
                                    // Barcode opens the list with a leading quote and no comma, so
                                    // it must be the first field. Doubling single quotes keeps a
                                    // value such as A'1 inside its literal as 'A''1.
                                    sql = sql + "'" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "Date")
                                {
                                    // Each middle field closes the previous literal and opens a
                                    // new one. After Barcode B7 and Date X, sql holds 'B7','X with
                                    // the last quote still open.
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "VehicleNo")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "MailzeFrom")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "RongZhong")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }

                                if (field.Name == "DengJi")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "MaoZhong")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "PiZhong")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "DQTY_EWai")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "JingZhong")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "ShuiFen")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "DQTY_ShuiFen")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "ZaZhi")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "DQTY_ZaZhi")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "MeiBian")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "DQTY_MeiBian")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "HongShang")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "DQTY_HongShang")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "BuWanShan")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "PoSun")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "DQTY_heji")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "Net_JingZhong")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "Price")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "Amount")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "UnloadExpense")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "nfreeitem01")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "ActualAmount")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "Region")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "House")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "InTime")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "InBalance")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "InPerson")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "OutTime")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "OutBalance")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "OutPerson")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }

                                if (field.Name == "Seller")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "CerNo")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "Address")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "QTY_ShuiFen")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "QTY_ZaZhi")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "QTY_MeiBian")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "QTY_HongShang")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }

                                if (field.Name == "QTY_PoSun")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "QTY_JueGan")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "ProductName")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "ProductType")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "TagBalance")
                                {
                                    // Only the exact, case-sensitive text True becomes 1; anything
                                    // else, including true or an empty element, becomes 0.
                                    if (field.InnerText == "True")
                                    {
                                        sql = sql + "','1";
                                    }
                                    else
                                    {
                                        sql = sql + "','0";
                                    }
                                }
                                if (field.Name == "TagInV")
                                {
                                    // Same True-to-1, otherwise-0 mapping as TagBalance.
                                    if (field.InnerText == "True")
                                    {
                                        sql = sql + "','1";
                                    }
                                    else
                                    {
                                        sql = sql + "','0";
                                    }
                                }
                                if (field.Name == "WriteFlag")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "freeitem01")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "freeitem02")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "freeitem03")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "freeitem04")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "freeitem05")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "freeitem06")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "CardState")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "VehicleType")
                                {
                                    sql = sql + "','" + field.InnerText.Replace("'", "''");
                                }
                                if (field.Name == "xiang")
                                {
                                    // xiang is the only field that appends the closing quote, so
                                    // it must come last. Continuing the example, 'B7','X followed
                                    // by xiang 3 gives 'B7','X','3'.
                                    sql = sql + "','" + field.InnerText.Replace("'", "''") + "'";
                                }

                            }
                            // The column list names the same 58 fields the loop recognises, in the
                            // same order. Every value is sent as a quoted string literal, so
                            // numeric and date columns depend on the database converting the text.
                            string insertSql = "Insert Into T_RecordGD(Barcode,Date,VehicleNo,MailzeFrom,RongZhong,DengJi,MaoZhong,PiZhong," +
                            "DQTY_EWai,JingZhong,ShuiFen,DQTY_ShuiFen,ZaZhi,DQTY_ZaZhi,MeiBian,DQTY_MeiBian,HongShang,DQTY_HongShang,BuWanShan,PoSun," +
                            "DQTY_heji,Net_JingZhong,Price,Amount,UnloadExpense,nfreeitem01,ActualAmount,Region,House,InTime,InBalance,InPerson," +
                            "OutTime,OutBalance,OutPerson,Seller,CerNo,Address,QTY_ShuiFen,QTY_ZaZhi,QTY_MeiBian,QTY_HongShang,QTY_PoSun," +
                            "QTY_JueGan,ProductName,ProductType,TagBalance,TagInV,WriteFlag,freeitem01,freeitem02,freeitem03,freeitem04,freeitem05,freeitem06,CardState," +
                            "VehicleType,xiang) values ("+sql+")";
                            // Each record is sent as its own statement through DBOperate.
                            operate.OperateData(insertSql);
                            // Emptied so the next record's Barcode starts a fresh list; without
                            // this, the next statement would also carry this record's values.
                            sql = "";
                        }
                    }
                }
            }
            // Reached only when the user did not stop at the overlap prompt. The number is the
            // count of Record elements read, and it is zero when the file has no LSSG root.
            MessageBox.Show("导入数据" + jls + "条成功");
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Exit button handler; every insert has already been sent by the time the window can
            // be closed.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container only when disposing explicitly; the base
            // Form disposes the buttons in its Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: places the import button (button2) and the exit button (button4) side
        /// by side, wires their clicks and the Load handler, sets the window size and centres the
        /// window on screen.
        /// </summary>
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
