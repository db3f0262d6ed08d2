/*
 * Uploads one day's weighing records or transfer records for a chosen region from the local
 * database to a remote SQL Server database, and keeps the remote connection settings in
 * WeightSysDB.ini. Loading the form reads those settings into GlobalDefination and builds
 * RKSCon_str; the save, test and both upload handlers use that string, and saving rebuilds it.
 * Both upload handlers follow one path: make sure T_UploadAuth has a row for the region, then read
 * the local rows for the picked date. Next they look for remote rows of that date and region, and
 * either insert every row in one transaction, or, when the date's authorization flag is 1, delete
 * and reinsert them in one transaction and then clear the flag. Each row's values reach the insert
 * through AddRowParameters, which binds every @name in the statement to the row column of the same
 * name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WeightSysDB.WeightSysDBClass
{
    public partial class Frm_DataUpload : Form
    {
        /// <summary>
        /// Only button1_Click uses this, to convert each setting before it is written to the ini
        /// file.
        /// </summary>
        DBOperate operate = new DBOperate();//读取ini文件数据库连接
        /// <summary>
        /// Connection to the local database that the T_Record and T_Transfer adapters fill through;
        /// SqlDataAdapter.Fill opens a closed connection and closes it again, so it is never opened
        /// by hand here.
        /// </summary>
        SqlConnection conn = DBConnection.MyConnection();
        /// <summary>
        /// Sum of JingZhong (records) or NetWeight (transfers) over the remote rows already stored
        /// for the chosen date and region. Each upload resets it to 0, and only the refusal message
        /// shows it. int.Parse throws on an empty or decimal value, which ends in the handler's
        /// outer catch.
        /// </summary>
        public int kqzl = 0;
        /// <summary>
        /// Insert statement text, rebuilt for every row because the status literals spliced into it
        /// can differ from row to row.
        /// </summary>
        private string sqlupdateload = "";
        /// <summary>
        /// Comma-separated 0/1 literals for the current row's status columns. For example,
        /// TagBalance true, TagInv false, TagPrint true, TagPay false and TagRefused false give
        /// "1,0,1,0,0"; the transfer insert uses one value.
        /// </summary>
        private string sqlflag = "";
        public Frm_DataUpload()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the settings boxes and the region list; the upload buttons depend on RKSCon_str
        /// being built here before they are clicked.
        /// </summary>
        private void Frm_DataUpload_Load(object sender, EventArgs e)
        {
               // All four keys come from the RemoteConfigDataBase section of WeightSysDB.ini next
               // to the executable, with an empty string when a key is missing.
               GlobalDefination.RstrServer = DBOperate.GetIniFileString("RemoteConfigDataBase", "RServer", "", Application.StartupPath + "\\WeightSysDB.ini");
               GlobalDefination.RstrUser = DBOperate.GetIniFileString("RemoteConfigDataBase", "RUser", "", Application.StartupPath + "\\WeightSysDB.ini");
               GlobalDefination.RstrPass = DBOperate.GetIniFileString("RemoteConfigDataBase", "RPass", "", Application.StartupPath + "\\WeightSysDB.ini");
               GlobalDefination.RstrDB = DBOperate.GetIniFileString("RemoteConfigDataBase", "RSDB", "", Application.StartupPath + "\\WeightSysDB.ini");
               // For server S, database D, user U and password P this gives "Data Source=S;Initial
               // Catalog=D;User ID=U;Password=P"; empty settings leave empty parts in the string.
               GlobalDefination.RKSCon_str = "Data Source=" + GlobalDefination.RstrServer + ";Initial Catalog=" + GlobalDefination.RstrDB + ";User ID=" + GlobalDefination.RstrUser + ";Password=" + GlobalDefination.RstrPass;
                // The boxes show the values exactly as GetIniFileString returned them, and saving
                // writes these boxes back.
                txtIP.Text = GlobalDefination.RstrServer;
                txtUser.Text = GlobalDefination.RstrUser;
                txtPass.Text = GlobalDefination.RstrPass;
                txtDB.Text = GlobalDefination.RstrDB;
                string SQLRegion = "SELECT * FROM T_RegionClass";
                // Because the display member is RegionName, cmbRegion.Text, which every query
                // below uses as the region key, is the region name, not the ID.
                this.cmbRegion.DisplayMember= "RegionName";this.cmbRegion.ValueMember = "ID";
                // The box uses DropDownList style, so its text is always one of the bound names,
                // or empty when T_RegionClass has no rows.
                this.cmbRegion.DataSource = publ.getcombo(SQLRegion);
        }

        //数据库连接配置
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Saves the four remote settings, then reloads them so the rest of the form uses the new
        /// values at once.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Each trimmed value is passed through operate.ConvertBase64 with "ASCII" before it is
            // written; the other three keys follow the same pattern.
            WritePrivateProfileString("RemoteConfigDataBase", "RServer", operate.ConvertBase64("ASCII", txtIP.Text.Trim()), Application.StartupPath + "\\WeightSysDB.ini");
            WritePrivateProfileString("RemoteConfigDataBase", "RSDB", operate.ConvertBase64("ASCII", txtDB.Text.Trim()), Application.StartupPath + "\\WeightSysDB.ini");
            WritePrivateProfileString("RemoteConfigDataBase", "RUser", operate.ConvertBase64("ASCII", txtUser.Text.Trim()), Application.StartupPath + "\\WeightSysDB.ini");
            WritePrivateProfileString("RemoteConfigDataBase", "RPass", operate.ConvertBase64("ASCII", txtPass.Text.Trim()), Application.StartupPath + "\\WeightSysDB.ini");
            MessageBox.Show("保存配置成功!", "提示信息");
            // Reading the file back, the same way Load does, keeps the globals in step with what
            // was just written.
            GlobalDefination.RstrServer = DBOperate.GetIniFileString("RemoteConfigDataBase", "RServer", "", Application.StartupPath + "\\WeightSysDB.ini");
            GlobalDefination.RstrUser = DBOperate.GetIniFileString("RemoteConfigDataBase", "RUser", "", Application.StartupPath + "\\WeightSysDB.ini");
            GlobalDefination.RstrPass = DBOperate.GetIniFileString("RemoteConfigDataBase", "RPass", "", Application.StartupPath + "\\WeightSysDB.ini");
            GlobalDefination.RstrDB = DBOperate.GetIniFileString("RemoteConfigDataBase", "RSDB", "", Application.StartupPath + "\\WeightSysDB.ini");
            // Rebuilding the string here means test and upload use the new settings without
            // reopening the form.
            GlobalDefination.RKSCon_str = "Data Source=" + GlobalDefination.RstrServer + ";Initial Catalog=" + GlobalDefination.RstrDB + ";User ID=" + GlobalDefination.RstrUser + ";Password=" + GlobalDefination.RstrPass;
        }

        /// <summary>
        /// Tests GlobalDefination.RKSCon_str, that is, the last saved settings; edits in the text
        /// boxes that have not been saved are not tested.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            SqlConnection RkConn = new SqlConnection(GlobalDefination.RKSCon_str);
            try
            {
                if (RkConn.State != ConnectionState.Open)
                {
                    RkConn.Open();
                }
                MessageBox.Show("连接成功!", "提示信息");
                RkConn.Close();
            }
            catch
            {
                // Shows the state of the connection after the failed Open, along with the failure
                // text.
                MessageBox.Show("连接失败!" + RkConn.State);
            }
        }

        // Adds each @name of the statement not added yet as a parameter holding the row's value of that column.
        private static void AddRowParameters(SqlCommand cmd, DataRow row)
        {
            // m.Value keeps the leading @ and becomes the parameter name, while Groups[1] is the
            // bare column name looked up in the row. The Contains check skips names that appear
            // twice and names added beforehand. Status columns written as sqlflag literals have no
            // @name, so they get no parameter. A name with no matching column makes the row
            // indexer throw, which the caller's catch handles; DBNull values are sent as SQL NULL.
            foreach (Match m in Regex.Matches(cmd.CommandText, @"@(\w+)"))
                if (!cmd.Parameters.Contains(m.Value))
                    cmd.Parameters.AddWithValue(m.Value, row[m.Groups[1].Value]);
        }

        // A transfer row's parameters: Region is the chosen region, the inspectors are trimmed, the rest as the row has them.
        private void AddTransferParameters(SqlCommand cmd, DataRow row)
        {
            // These three are added before AddRowParameters runs, so they take precedence over any
            // row columns of the same names.
            cmd.Parameters.AddWithValue("@Region", this.cmbRegion.Text);
            cmd.Parameters.AddWithValue("@InInspector", row["InInspector"].ToString().Trim());
            cmd.Parameters.AddWithValue("@OutInspector", row["OutInspector"].ToString().Trim());
            AddRowParameters(cmd, row);
        }

        /// <summary>
        /// Closes only the form; no connection is held open between clicks.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Uploads the picked day's settled T_Record rows for the chosen region into the remote
        /// T_RecordGD table.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // Reset so the total shown in the refusal message covers this click only.
            kqzl = 0;
            SqlConnection RkConn = new SqlConnection(GlobalDefination.RKSCon_str);//连接服务器数据库
            // Read once, so every query in this click uses the same day even if the picker changes
            // during the dialogs.
            DateTime uploadDate = this.dateTimePicker1.Value;
            string sqltest = "select * from T_UploadAuth where RegionName=@RegionName";
            try//检查B服务器上是否存在A服务器相应区域名称
            {
                // The connection was created just above, so it is closed and this body always
                // runs.
                if (RkConn.State != ConnectionState.Open)
                {
                    RkConn.Open();
                    SqlDataAdapter daregion = new SqlDataAdapter(sqltest, RkConn);
                    daregion.SelectCommand.Parameters.AddWithValue("@RegionName", this.cmbRegion.Text);
                    DataTable dtregion = new DataTable();
                    daregion.Fill(dtregion);
                    // The region already has a T_UploadAuth row, so nothing is added.
                    if (dtregion.Rows.Count > 0)
                    {   //在B服务器T_UploadAuth表中有对应区域的记录。
                        RkConn.Close();
                      //如果B服务器中有对应区域的记录，不再插入记录。
                    }
                    else
                    {//在B服务器T_UploadAuth，无对应区域名称的记录。插入A服务器T_UploadAuth区域名称的记录。
                        // Only RegionName is set. The authorization query further down also
                        // filters on upload_date and upload_auth=1, and this code never sets
                        // either of them.
                        string sqlinsert = "Insert Into T_UploadAuth(RegionName) values (@RegionName)";
                        SqlCommand cmd = new SqlCommand(sqlinsert, RkConn);
                        cmd.Parameters.AddWithValue("@RegionName", this.cmbRegion.Text);
                        cmd.ExecuteNonQuery();
                        RkConn.Close();
                    }
                }
            }
            catch
            {
                // Execution goes on after this message: the local rows are still read and the
                // remote connection is tried again below.
                MessageBox.Show("连接失败!" + RkConn.State);
                RkConn.Close();
            }

            // Only rows with TagBalance=1 are read, so the first status literal comes out as 1 for
            // every row that parses.
            string sqlselect = "select * from T_Record Where TagBalance=1 and Date=@Date and Region=@Region";//读取计量表本日记录中结算的车
            SqlDataAdapter da = new SqlDataAdapter(sqlselect, conn);
            // Dates are passed as "yyyy-MM-dd" text, which drops the time part of the picker
            // value.
            da.SelectCommand.Parameters.AddWithValue("@Date", uploadDate.ToString("yyyy-MM-dd"));
            da.SelectCommand.Parameters.AddWithValue("@Region", this.cmbRegion.Text);
            DataTable dt = new DataTable();
            da.Fill(dt);
            if (dt.Rows.Count > 0)//如果A服务器本日结算记录里有相应区域名称数据记录。
            {
                // Remote rows for this date and region decide between a first upload and a
                // re-upload that needs authorization.
                string sqlverfied = "select * from T_RecordGD Where Date=@Date and Region=@Region";//检查在B服务器中是否已有当日的结算记录，减少数据冲突
                try
                {
                    // Every path above leaves the connection closed, including the catch, so this
                    // body runs.
                    if (RkConn.State != ConnectionState.Open)
                    {
                        RkConn.Open();
                        SqlDataAdapter datable = new SqlDataAdapter(sqlverfied, RkConn);
                        datable.SelectCommand.Parameters.AddWithValue("@Date", uploadDate.ToString("yyyy-MM-dd"));
                        datable.SelectCommand.Parameters.AddWithValue("@Region", this.cmbRegion.Text);
                        DataTable dtable = new DataTable();
                        datable.Fill(dtable);
                        if (dtable.Rows.Count > 0)//在B服务器中已有当日的结算记录
                        {
                            for (int i = 0; i < dtable.Rows.Count; i++)
                            {
                                // Adds up the net weight of every remote row already stored for
                                // the day, to show in the refusal message.
                                kqzl += int.Parse(dtable.Rows[i]["JingZhong"].ToString());
                            }
                            // A re-upload is allowed only if T_UploadAuth holds a row for this
                            // region and this exact date with upload_auth=1.
                            string sqlupdate = "select * from T_UploadAuth Where RegionName=@RegionName and upload_date=@Date and upload_auth=1";
                            SqlDataAdapter daupdate = new SqlDataAdapter(sqlupdate, RkConn);
                            daupdate.SelectCommand.Parameters.AddWithValue("@RegionName", this.cmbRegion.Text);
                            daupdate.SelectCommand.Parameters.AddWithValue("@Date", uploadDate.ToString("yyyy-MM-dd"));
                            DataTable dtupdate = new DataTable();
                            daupdate.Fill(dtupdate);
                            if (dtupdate.Rows.Count > 0)//如果B服务器的区域中为这天的开放授权。
                            {
                                // The count shown is the number of local rows that will replace
                                // the remote ones, not the number being deleted.
                                if (MessageBox.Show("要重新上传的记录数为：" + dt.Rows.Count + "车，确认上传数据吗？", "注意", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                {
                                    string delete = "delete  from T_RecordGD Where Date=@Date and Region=@Region";
                                    SqlTransaction tran = RkConn.BeginTransaction();//删除与重新插入在一个事务中，任一条失败则全部回滚
                                    SqlCommand cmddelete = new SqlCommand(delete, RkConn, tran);
                                    cmddelete.Parameters.AddWithValue("@Date", uploadDate.ToString("yyyy-MM-dd"));
                                    cmddelete.Parameters.AddWithValue("@Region", this.cmbRegion.Text);
                                    // The delete is part of the transaction, so if any insert
                                    // fails the remote day stays as it was.
                                    cmddelete.ExecuteNonQuery();

                                    // Maximum is the row count, which is at least 1 here, so the
                                    // percentage below never divides by zero.
                                    pgBar1.Maximum = dt.Rows.Count;
                                    pgBar1.Value = 0;
                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {
                                        pgBar1.Value = i + 1;
                                        // ProgressBar.Minimum defaults to 0. With 8 rows, at i=2
                                        // the value is 3 and the percent is 300/8 = 37 by integer
                                        // division; the last row gives 100.
                                        int percent = (100 * (this.pgBar1.Value - this.pgBar1.Minimum)) / (this.pgBar1.Maximum - this.pgBar1.Minimum);
                                        this.label5.Text = "数据正在上传...，进度为：" + percent.ToString() + "%";
                                        // bool.Parse accepts only "True" or "False" text. A DBNull
                                        // value turns into "" and throws outside the inner try;
                                        // the outer catch then closes the connection, which rolls
                                        // back the transaction.
                                        if (bool.Parse(dt.Rows[i]["TagBalance"].ToString()) == true)//数据库中的真代表称重结算
                                        {
                                            sqlflag = "1";//数据库中的1,代表称重结算
                                        }
                                        else
                                        {//数据库中的0,代表称重未结算
                                            sqlflag = "0";//数据库中的0,代表称重未结算
                                        }
                                        if (bool.Parse(dt.Rows[i]["TagInv"].ToString()) == true)//数据库中的真代表开单结算
                                        {
                                            sqlflag += ",1";//数据库中的1,代表开单结算
                                        }
                                        else
                                        {//数据库中的0,代表称重未开单
                                            sqlflag += ",0";//数据库中的0,代表称重未开单
                                        }
                                        if (bool.Parse(dt.Rows[i]["TagPrint"].ToString()) == true)//数据库中的真代表打印凭证
                                        {
                                            sqlflag += ",1";//数据库中的1,代表打印凭证
                                        }
                                        else
                                        {//数据库中的0,代表称重未打印凭证
                                            sqlflag += ",0";//数据库中的0,代表称重未打印凭证
                                        }
                                        if (bool.Parse(dt.Rows[i]["TagPay"].ToString()) == true)//数据库中的真代表兑付资金
                                        {
                                            sqlflag += ",1";//数据库中的1,代表兑付资金
                                        }
                                        else
                                        {//数据库中的0,代表称重未兑付资金
                                            sqlflag += ",0";//数据库中的0,代表称重未兑付资金
                                        }
                                        if (bool.Parse(dt.Rows[i]["TagRefused"].ToString()) == true)//数据库中的真代表拒付
                                        {
                                            sqlflag += ",1";//数据库中的1,代表拒付
                                        }
                                        else
                                        {//数据库中的0,代表称重未拒付
                                            sqlflag += ",0";//数据库中的0,代表称重未拒付
                                        }
                                        // The five status columns TagBalance through TagRefused
                                        // receive the sqlflag literals in place of parameters, in
                                        // that order, so the order of the flag checks above must
                                        // match the column list.
                                        sqlupdateload = "insert into T_RecordGD(id,Barcode,Date,SID,VehicleNo,MailzeFrom,RongZhong,DengJi,MaoZhong,PiZhong,DQTY_EWai,JingZhong,ShuiFen,DQTY_ShuiFen,ZaZhi,DQTY_ZaZhi,MeiBian,DQTY_MeiBian,HongShang,DQTY_HongShang,BuWanShan,PoSun,DQTY_heji,Net_JingZhong,Price,Amount,UnloadExpense,ActualAmount,Region,House,InsTime,Inspector,InfoTime,InfoPerson,xxdPrtTimes,InTime,InBalance,InPerson,OutTime,OutBalance,OutPerson,InvTime,InvPerson,InvPrtTimes,Seller,CerType,CerNo,Address,PayTime,PayPerson,QTY_ShuiFen,QTY_ZaZhi,QTY_MeiBian,QTY_HongShang,QTY_Posun,QTY_JueGan,ProductName,ProductType,WorkGroup,Model,CreateDate,TagBalance,TagInv,TagPrint,TagPay,TagRefused,BeiZhu,Status,Allowed,WriteFlag,freeitem01,freeitem02,freeitem03,freeitem04,freeitem05,freeitem06,freeitem07,freeitem08,freeitem09,freeitem10,nfreeitem01,nfreeitem02,nfreeitem03,nfreeitem04,nfreeitem05)"
                                              + "values(@id,@Barcode,@Date,@SID,@VehicleNo,@MailzeFrom,@RongZhong,@DengJi,@MaoZhong,@PiZhong,@DQTY_EWai,@JingZhong,@ShuiFen,@DQTY_ShuiFen,@ZaZhi,@DQTY_ZaZhi,@MeiBian,@DQTY_MeiBian,@HongShang,@DQTY_HongShang,@BuWanShan,@PoSun,@DQTY_heji,@Net_JingZhong,@Price,@Amount,@UnloadExpense,@ActualAmount,@Region,@House,@InsTime,@Inspector,@InfoTime,@InfoPerson,@xxdPrtTimes,@InTime,@InBalance,@InPerson,@OutTime,@OutBalance,@OutPerson,@InvTime,@InvPerson,@InvPrtTimes,@Seller,@CerType,@CerNo,@Address,@PayTime,@PayPerson,@QTY_ShuiFen,@QTY_ZaZhi,@QTY_MeiBian,@QTY_HongShang,@QTY_Posun,@QTY_JueGan,@ProductName,@ProductType,@WorkGroup,@Model,@CreateDate," + sqlflag + ",@BeiZhu,@Status,@Allowed,@WriteFlag,@freeitem01,@freeitem02,@freeitem03,@freeitem04,@freeitem05,@freeitem06,@freeitem07,@freeitem08,@freeitem09,@freeitem10,@nfreeitem01,@nfreeitem02,@nfreeitem03,@nfreeitem04,@nfreeitem05)";
                                        try
                                        {
                                            SqlCommand cmdinsert = new SqlCommand(sqlupdateload, RkConn, tran);
                                            // Binds each remaining @name to the row's column of
                                            // the same name; @Region therefore comes from the row,
                                            // whose Region the select matched to the chosen
                                            // region.
                                            AddRowParameters(cmdinsert, dt.Rows[i]);
                                            cmdinsert.ExecuteNonQuery();
                                        }
                                        catch
                                        {
                                            MessageBox.Show("连接失败!" + RkConn.State);
                                            RkConn.Close();//关闭连接即回滚事务，删除的记录仍在
                                            return;
                                        }
                                    }
                                    // The commit runs only after every row has been inserted, so
                                    // the delete and all inserts take effect together.
                                    tran.Commit();
                                    RkConn.Close();
                                    MessageBox.Show("数据上传成功!!!", "提示信息");
                                    pgBar1.Value = 0;
                                    this.label5.Text = "数据上传：";
                                    // Clearing upload_auth makes the authorization good for one
                                    // re-upload; a later re-upload of the same day needs the flag
                                    // set to 1 again.
                                    string sqlupdatet = "update T_UploadAuth Set upload_auth=0  Where RegionName=@RegionName and upload_date=@Date and upload_auth=1";//由远程数据库收购开关控制是否允许上传
                                    try
                                    {
                                        // The connection was closed right after the commit, so it
                                        // is opened again for this separate statement outside the
                                        // transaction.
                                        if (RkConn.State != ConnectionState.Open)
                                        {
                                            RkConn.Open();
                                            SqlCommand updatet = new SqlCommand(sqlupdatet, RkConn);
                                            updatet.Parameters.AddWithValue("@RegionName", this.cmbRegion.Text);
                                            updatet.Parameters.AddWithValue("@Date", uploadDate.ToString("yyyy-MM-dd"));
                                            updatet.ExecuteNonQuery();
                                            RkConn.Close();
                                        }
                                    }
                                    catch
                                    {
                                        MessageBox.Show("连接失败!" + RkConn.State);
                                    }
                                }
                            }
                            else//不允许上传
                            {
                                // The date uses the current culture's short date format ("d"). The
                                // connection is closed after the message and nothing is written.
                                MessageBox.Show("远程数据库端存在" + uploadDate.ToString("d") + "数据，记录条数为：" + dtable.Rows.Count + "条，扣前重量为" + kqzl.ToString() + "Kg，    不能重新上传，如需重新上传需对方管理员授权方可重新上传！！！", "提示信息");
                                RkConn.Close();
                            }
                        }
                        else//B服务器无记录
                        {//关闭B服务器连接
                            // Closed before the confirmation dialog, so no connection stays open
                            // while the user decides; it is opened again only on Yes.
                            RkConn.Close();//关闭连接，执行ADO.NET插入语句

                            if (MessageBox.Show("要上传的记录数为：" + dt.Rows.Count + "车，确认上传数据吗？", "注意", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                            // A fresh Open, because the connection was closed above; the whole
                            // first upload runs in the transaction that follows.
                            RkConn.Open();
                            SqlTransaction tran = RkConn.BeginTransaction();//全部记录在一个事务中插入，任一条失败则全部回滚
                            pgBar1.Maximum = dt.Rows.Count;
                            pgBar1.Value = 0;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                pgBar1.Value = i + 1;
                                int percent = (100 * (this.pgBar1.Value - this.pgBar1.Minimum)) / (this.pgBar1.Maximum - this.pgBar1.Minimum);
                                this.label5.Text = "数据正在上传...，进度为：" + percent.ToString() + "%";
                                if (bool.Parse(dt.Rows[i]["TagBalance"].ToString()) == true)//数据库中的真代表称重结算
                                {
                                    sqlflag = "1";//数据库中的1,代表称重结算
                                }
                                else
                                {//数据库中的0,代表称重未结算
                                    sqlflag = "0";//数据库中的0,代表称重未结算
                                }
                                if (bool.Parse(dt.Rows[i]["TagInv"].ToString()) == true)//数据库中的真代表开单结算
                                {
                                    sqlflag += ",1";//数据库中的1,代表开单结算
                                }
                                else
                                {//数据库中的0,代表称重未开单
                                    sqlflag += ",0";//数据库中的0,代表称重未开单
                                }
                                if (bool.Parse(dt.Rows[i]["TagPrint"].ToString()) == true)//数据库中的真代表打印凭证
                                {
                                    sqlflag += ",1";//数据库中的1,代表打印凭证
                                }
                                else
                                {//数据库中的0,代表称重未打印凭证
                                    sqlflag += ",0";//数据库中的0,代表称重未打印凭证
                                }
                                if (bool.Parse(dt.Rows[i]["TagPay"].ToString()) == true)//数据库中的真代表兑付资金
                                {
                                    sqlflag += ",1";//数据库中的1,代表兑付资金
                                }
                                else
                                {//数据库中的0,代表称重未兑付资金
                                    sqlflag += ",0";//数据库中的0,代表称重未兑付资金
                                }
                                if (bool.Parse(dt.Rows[i]["TagRefused"].ToString()) == true)//数据库中的真代表拒付
                                {
                                    sqlflag += ",1";//数据库中的1,代表拒付
                                }
                                else
                                {//数据库中的0,代表称重未拒付
                                    sqlflag += ",0";//数据库中的0,代表称重未拒付
                                }

                                sqlupdateload = "insert into T_RecordGD(id,Barcode,Date,SID,VehicleNo,MailzeFrom,RongZhong,DengJi,MaoZhong,PiZhong,DQTY_EWai,JingZhong,ShuiFen,DQTY_ShuiFen,ZaZhi,DQTY_ZaZhi,MeiBian,DQTY_MeiBian,HongShang,DQTY_HongShang,BuWanShan,PoSun,DQTY_heji,Net_JingZhong,Price,Amount,UnloadExpense,ActualAmount,Region,House,InsTime,Inspector,InfoTime,InfoPerson,xxdPrtTimes,InTime,InBalance,InPerson,OutTime,OutBalance,OutPerson,InvTime,InvPerson,InvPrtTimes,Seller,CerType,CerNo,Address,PayTime,PayPerson,QTY_ShuiFen,QTY_ZaZhi,QTY_MeiBian,QTY_HongShang,QTY_Posun,QTY_JueGan,ProductName,ProductType,WorkGroup,Model,CreateDate,TagBalance,TagInv,TagPrint,TagPay,TagRefused,BeiZhu,Status,Allowed,WriteFlag,freeitem01,freeitem02,freeitem03,freeitem04,freeitem05,freeitem06,freeitem07,freeitem08,freeitem09,freeitem10,nfreeitem01,nfreeitem02,nfreeitem03,nfreeitem04,nfreeitem05)"
                                              + "values(@id,@Barcode,@Date,@SID,@VehicleNo,@MailzeFrom,@RongZhong,@DengJi,@MaoZhong,@PiZhong,@DQTY_EWai,@JingZhong,@ShuiFen,@DQTY_ShuiFen,@ZaZhi,@DQTY_ZaZhi,@MeiBian,@DQTY_MeiBian,@HongShang,@DQTY_HongShang,@BuWanShan,@PoSun,@DQTY_heji,@Net_JingZhong,@Price,@Amount,@UnloadExpense,@ActualAmount,@Region,@House,@InsTime,@Inspector,@InfoTime,@InfoPerson,@xxdPrtTimes,@InTime,@InBalance,@InPerson,@OutTime,@OutBalance,@OutPerson,@InvTime,@InvPerson,@InvPrtTimes,@Seller,@CerType,@CerNo,@Address,@PayTime,@PayPerson,@QTY_ShuiFen,@QTY_ZaZhi,@QTY_MeiBian,@QTY_HongShang,@QTY_Posun,@QTY_JueGan,@ProductName,@ProductType,@WorkGroup,@Model,@CreateDate," + sqlflag + ",@BeiZhu,@Status,@Allowed,@WriteFlag,@freeitem01,@freeitem02,@freeitem03,@freeitem04,@freeitem05,@freeitem06,@freeitem07,@freeitem08,@freeitem09,@freeitem10,@nfreeitem01,@nfreeitem02,@nfreeitem03,@nfreeitem04,@nfreeitem05)";
                                // Shows the current statement text in the box at the bottom of the
                                // form; each row overwrites it, so after a failure it holds the
                                // statement for the row that failed.
                                textBox1.Text = sqlupdateload;
                                try
                                {
                                    SqlCommand cmdinsert = new SqlCommand(sqlupdateload, RkConn, tran);
                                    AddRowParameters(cmdinsert, dt.Rows[i]);
                                    cmdinsert.ExecuteNonQuery();
                                }
                                catch
                                {
                                    MessageBox.Show("连接失败!" + RkConn.State);
                                    RkConn.Close();//关闭连接即回滚事务，远程数据不变
                                    return;
                                }
                            }
                            // Reached only when every insert succeeded; a failed row returns
                            // earlier and the rollback leaves the remote table empty for that day.
                            tran.Commit();
                            RkConn.Close();
                            MessageBox.Show("数据上传成功!!!", "提示信息");
                            pgBar1.Value = 0;
                            this.label5.Text = "数据上传：";
                            }

                            // Reached after Yes and after No alike; the connection has already
                            // been closed on both paths.
                            RkConn.Close();//执行insert后要求关闭连接。
                        }
                    }
                }
                catch
                {
                    // Catches failures from the remote check, the authorization query, the delete
                    // and the flag parsing; closing here also rolls back any open transaction.
                    MessageBox.Show("连接失败!" + RkConn.State);
                    RkConn.Close();
                }
            }
            else
            {
                // Shown when no local rows with TagBalance=1 exist for the picked date and region.
                MessageBox.Show("该日无要上传的记录!!!", "提示信息");
            }
        }

        /// <summary>
        /// Uploads the picked day's T_Transfer rows into the remote T_TransferGD table. It follows
        /// the same steps as button4_Click, but uses the Tune_auth flag and AddTransferParameters.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            kqzl = 0;
            SqlConnection RkConn = new SqlConnection(GlobalDefination.RKSCon_str);
            
            // Read once so all queries in this click agree on the day.
            DateTime uploadDate = this.dateTimePicker1.Value;
            string sqltest = "select * from T_UploadAuth where RegionName=@RegionName";
            try
            {
                if (RkConn.State != ConnectionState.Open)
                {
                    RkConn.Open();
                    SqlDataAdapter daregion = new SqlDataAdapter(sqltest, RkConn);
                    daregion.SelectCommand.Parameters.AddWithValue("@RegionName", this.cmbRegion.Text);
                    DataTable dtregion = new DataTable();
                    daregion.Fill(dtregion);
                    // The region already has a T_UploadAuth row; only the connection is closed.
                    if (dtregion.Rows.Count > 0)
                    {
                        RkConn.Close();
                    }
                    else
                    {
                        // As in the record upload, only RegionName is set here; Tune_auth and
                        // upload_date are not set by this code.
                        string sqlinsert = "Insert Into T_UploadAuth(RegionName) values (@RegionName)";
                        SqlCommand cmd = new SqlCommand(sqlinsert, RkConn);
                        cmd.Parameters.AddWithValue("@RegionName", this.cmbRegion.Text);
                        cmd.ExecuteNonQuery();
                        RkConn.Close();
                    }
                }
            }
            catch
            {
                // Execution goes on to the local read below after this message.
                MessageBox.Show("连接失败!" + RkConn.State);
                RkConn.Close();
            }
            // Unlike the record select, this one has no Region filter. It reads every transfer row
            // of the date with TagsInBalance=1, and the chosen region is stamped onto each row
            // through AddTransferParameters.
            string sqlselect = "select * from T_Transfer Where TagsInBalance=1 and Date=@Date";
            SqlDataAdapter da = new SqlDataAdapter(sqlselect, conn);
            da.SelectCommand.Parameters.AddWithValue("@Date", uploadDate.ToString("yyyy-MM-dd"));
            DataTable dt = new DataTable();
            da.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                // The remote check filters by date and the chosen region, so it matches the rows
                // this handler stamps with that region.
                string sqlverfied = "select * from T_TransferGD Where Date=@Date and Region=@Region";
                try
                {
                    if (RkConn.State != ConnectionState.Open)
                    {
                        RkConn.Open();
                        SqlDataAdapter datable = new SqlDataAdapter(sqlverfied, RkConn);
                        datable.SelectCommand.Parameters.AddWithValue("@Date", uploadDate.ToString("yyyy-MM-dd"));
                        datable.SelectCommand.Parameters.AddWithValue("@Region", this.cmbRegion.Text);
                        DataTable dtable = new DataTable();
                        datable.Fill(dtable);
                        if (dtable.Rows.Count > 0)//在B服务器中已有当日的结算记录
                        {
                            for (int i = 0; i < dtable.Rows.Count; i++)
                            {
                                // The same int.Parse rules as the record upload apply: a decimal
                                // or empty NetWeight throws into the outer catch.
                                kqzl += int.Parse(dtable.Rows[i]["NetWeight"].ToString());
                            }
                            // Transfers have their own flag, Tune_auth, so a record re-upload
                            // authorization does not allow a transfer re-upload, and the reverse
                            // is also true.
                            string sqlupdate = "select * from T_UploadAuth Where RegionName=@RegionName and upload_date=@Date and Tune_auth=1";
                            SqlDataAdapter daupdate = new SqlDataAdapter(sqlupdate, RkConn);
                            daupdate.SelectCommand.Parameters.AddWithValue("@RegionName", this.cmbRegion.Text);
                            daupdate.SelectCommand.Parameters.AddWithValue("@Date", uploadDate.ToString("yyyy-MM-dd"));
                            DataTable dtupdate = new DataTable();
                            daupdate.Fill(dtupdate);
                            if (dtupdate.Rows.Count > 0)//如果B服务器的日期中开放授权。
                            {
                                // The count is the number of local transfer rows that will replace
                                // the remote rows of the day.
                                if (MessageBox.Show("要重新上传的调拔记录数为：" + dt.Rows.Count + "车，确认上传数据吗？", "注意", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                {
                                    string delete = "delete  from T_TransferGD Where Date=@Date and Region=@Region";
                                    SqlTransaction tran = RkConn.BeginTransaction();//删除与重新插入在一个事务中，任一条失败则全部回滚
                                    SqlCommand cmddelete = new SqlCommand(delete, RkConn, tran);
                                    cmddelete.Parameters.AddWithValue("@Date", uploadDate.ToString("yyyy-MM-dd"));
                                    cmddelete.Parameters.AddWithValue("@Region", this.cmbRegion.Text);
                                    // The delete runs inside the transaction, so it is undone if
                                    // any insert below fails.
                                    cmddelete.ExecuteNonQuery();

                                    pgBar1.Maximum = dt.Rows.Count;
                                    pgBar1.Value = 0;
                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {
                                        pgBar1.Value = i + 1;
                                        // With 4 rows, at i=0 the value is 1 and the percent is
                                        // 100/4 = 25; the last row gives 100.
                                        int percent = (100 * (this.pgBar1.Value - this.pgBar1.Minimum)) / (this.pgBar1.Maximum - this.pgBar1.Minimum);
                                        this.label5.Text = "数据正在上传...，进度为：" + percent.ToString() + "%";
                                        // The select kept only TagsInBalance=1 rows, so every row
                                        // that parses takes the true side here.
                                        if (bool.Parse(dt.Rows[i]["TagsInBalance"].ToString()) == true)//数据库中的真代表转入结算
                                        {
                                            sqlflag = "1";//数据库中的1,代表转入结算
                                        }
                                        else//数据库中的假代表未转入结算
                                        {
                                            sqlflag = "0";//数据库中的0,代表转入未结算
                                        }

                                        // The single sqlflag literal fills the TagsInBalance
                                        // column; every other value is bound as a parameter.
                                        sqlupdateload = "insert into T_TransferGD(ID, BarCode, SID, VehicleNo, [Date], Intime, OutTime, InBalance, MailzeFrom,Water, Inpurity, Grade, PureRate, Mildew, WHLoc, Deduct, GrossWeight, Weight,NetWeight, WaterDeduct, InpurityDeduct, MildewDeduct, DryDeduct, MildewQTY,NetTotal, InQty, DryQty, TagsInBalance, InInspector, OutInspector, create_date,sample_man, dry_injure, product_name, product_type, beizhu, JINCHEZHONGLIANG,CHUCHEZHONGLIANG, ReceUnit, Freight, FreightAmount, Sendreceive, Amount,Price,Region)"
                                          + "    values (@ID,@BarCode,@SID,@VehicleNo,@Date,@Intime,@OutTime,@InBalance,@MailzeFrom,@Water,@Inpurity,@Grade,@PureRate,@Mildew,@WHLoc,@Deduct,@GrossWeight,@Weight,@NetWeight,@WaterDeduct,@InpurityDeduct,@MildewDeduct,@DryDeduct,@MildewQTY,@NetTotal,@InQty,@DryQty," + sqlflag + ",@InInspector,@OutInspector,@create_date,@sample_man,@dry_injure,@product_name,@product_type,@beizhu,@JINCHEZHONGLIANG,@CHUCHEZHONGLIANG,@ReceUnit,@Freight,@FreightAmount,@Sendreceive,@Amount,@Price,@Region)";
                                        try
                                        {
                                            SqlCommand cmdinsert = new SqlCommand(sqlupdateload, RkConn, tran);
                                            // Region comes from the combo box and the two
                                            // inspector names are trimmed; the other parameters
                                            // come from the row as they are.
                                            AddTransferParameters(cmdinsert, dt.Rows[i]);
                                            cmdinsert.ExecuteNonQuery();
                                        }
                                        catch
                                        {
                                            MessageBox.Show("连接失败!" + RkConn.State);
                                            RkConn.Close();//关闭连接即回滚事务，删除的记录仍在
                                            return;
                                        }
                                    }
                                    // The delete and all the inserts take effect together only
                                    // here.
                                    tran.Commit();
                                    RkConn.Close();
                                    MessageBox.Show("数据上传成功!!!", "提示信息");
                                    pgBar1.Value = 0;
                                    this.label5.Text = "数据上传：";
                                    // Clears Tune_auth in a new connection, so the next transfer
                                    // re-upload of this day needs fresh authorization.
                                    string sqlupdatet = "update T_UploadAuth Set Tune_auth=0  Where RegionName=@RegionName and upload_date=@Date and Tune_auth=1";//由远程数据库收购开关控制是否允许上传
                                    try
                                    {
                                        if (RkConn.State != ConnectionState.Open)
                                        {
                                            RkConn.Open();
                                            SqlCommand updatet = new SqlCommand(sqlupdatet, RkConn);
                                            updatet.Parameters.AddWithValue("@RegionName", this.cmbRegion.Text);
                                            updatet.Parameters.AddWithValue("@Date", uploadDate.ToString("yyyy-MM-dd"));
                                            updatet.ExecuteNonQuery();
                                            RkConn.Close();
                                        }
                                    }
                                    catch
                                    {
                                        MessageBox.Show("连接失败!" + RkConn.State);
                                    }
                                }
                            }
                            else
                            {
                                // Refuses the re-upload. The message shows the remote row count
                                // and kqzl, the total NetWeight of those rows.
                                MessageBox.Show("远程数据库端存在" + uploadDate.ToString("d") + "数据，记录条数为：" + dtable.Rows.Count + "条，扣前重量为" + kqzl.ToString() + "Kg，    不能重新上传，如需重新上传需对方管理员授权方可重新上传！！！", "提示信息");
                                RkConn.Close();
                            }
                        }
                        else//B服务器无记录
                        {//关闭B服务器连接
                            // Closed before the dialog; it is opened again only if the user
                            // confirms.
                            RkConn.Close();
                            if (MessageBox.Show("要上传的调拔记录数为：" + dt.Rows.Count + "车，确认上传数据吗？", "注意", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                            // The first transfer upload for the day runs in one transaction, from
                            // this Open to the commit.
                            RkConn.Open();
                            SqlTransaction tran = RkConn.BeginTransaction();//全部记录在一个事务中插入，任一条失败则全部回滚
                            pgBar1.Maximum = dt.Rows.Count;
                            pgBar1.Value = 0;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                pgBar1.Value = i + 1;
                                int percent = (100 * (this.pgBar1.Value - this.pgBar1.Minimum)) / (this.pgBar1.Maximum - this.pgBar1.Minimum);
                                this.label5.Text = "数据正在上传...，进度为：" + percent.ToString() + "%";
                                if (bool.Parse(dt.Rows[i]["TagsInBalance"].ToString()) == true)//数据库中的真代表转入结算
                                {
                                    sqlflag = "1";//数据库中的1,代表转入结算
                                }
                                else//数据库中的假代表未转入结算
                                {
                                    sqlflag = "0";//数据库中的0,代表转入未结算
                                }

                                sqlupdateload = "insert into T_TransferGD(ID, BarCode, SID, VehicleNo, [Date], Intime, OutTime, InBalance, MailzeFrom,Water, Inpurity, Grade, PureRate, Mildew, WHLoc, Deduct, GrossWeight, Weight,NetWeight, WaterDeduct, InpurityDeduct, MildewDeduct, DryDeduct, MildewQTY,NetTotal, InQty, DryQty, TagsInBalance, InInspector, OutInspector, create_date,sample_man, dry_injure, product_name, product_type, beizhu, JINCHEZHONGLIANG,CHUCHEZHONGLIANG, ReceUnit, Freight, FreightAmount, Sendreceive, Amount,Price,Region)"
                                          + "values (@ID,@BarCode,@SID,@VehicleNo,@Date,@Intime,@OutTime,@InBalance,@MailzeFrom,@Water,@Inpurity,@Grade,@PureRate,@Mildew,@WHLoc,@Deduct,@GrossWeight,@Weight,@NetWeight,@WaterDeduct,@InpurityDeduct,@MildewDeduct,@DryDeduct,@MildewQTY,@NetTotal,@InQty,@DryQty," + sqlflag + ",@InInspector,@OutInspector,@create_date,@sample_man,@dry_injure,@product_name,@product_type,@beizhu,@JINCHEZHONGLIANG,@CHUCHEZHONGLIANG,@ReceUnit,@Freight,@FreightAmount,@Sendreceive,@Amount,@Price,@Region)";
                                try
                                {
                                    SqlCommand cmdinsert = new SqlCommand(sqlupdateload, RkConn, tran);
                                    AddTransferParameters(cmdinsert, dt.Rows[i]);
                                    cmdinsert.ExecuteNonQuery();
                                }
                                catch
                                {
                                    MessageBox.Show("连接失败!" + RkConn.State);
                                    RkConn.Close();//关闭连接即回滚事务，远程数据不变
                                    return;
                                }
                            }
                            // Commits only after every row has been inserted; a failed row has
                            // already returned, and closing the connection rolled everything back.
                            tran.Commit();
                            RkConn.Close();
                            MessageBox.Show("数据上传成功!!!", "提示信息");
                            pgBar1.Value = 0;
                            this.label5.Text = "数据上传：";
                            }
                            // Runs after both answers to the dialog; the connection is already
                            // closed on each path.
                            RkConn.Close();
                        }
                    }
                }
                catch
                {
                    // Handles failures from the remote check, authorization query, delete and flag
                    // parsing; Close also rolls back an open transaction.
                    MessageBox.Show("连接失败!" + RkConn.State);
                    RkConn.Close();
                }
            }
            else
            {
                // Shown when the local table has no transfer rows with TagsInBalance=1 for the
                // picked date.
                MessageBox.Show("该日无要上传的记录!!!", "提示信息");
            }
        }
    }
}
