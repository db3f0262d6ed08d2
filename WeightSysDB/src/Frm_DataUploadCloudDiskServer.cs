/*
 * Copies one day's rows of the local T_Record and T_Transfer tables to the same tables on a remote
 * SQL Server, and keeps that server's settings in WeightSysDB.ini. The rows are picked by the
 * region chosen in cmbRegion and by GlobalDefination.DWMC as CompanyName. Load and button1 fill
 * GlobalDefination's remote fields and RKSCon_str, which button2 and both upload handlers read to
 * build their own connection. Each upload makes sure a T_UploadAuth row exists, reads the local
 * rows through the shared conn, then reads the remote rows for that day. With no remote rows it
 * inserts all local rows in one transaction; with some, it replaces the day only when a grant row
 * for that date has its flag at 1, then clears the flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using WeightSysDB.WeightSysDBClass;

namespace WeightSysDB
{
    public partial class Frm_DataUploadCloudDiskServer : Form
    {
        /// <summary>
        /// Helper object, used in this form only for ConvertBase64. Its result is the text that
        /// button1 writes into the INI file for each of the four remote settings.
        /// </summary>
        WeightSysDB.WeightSysDBClass.DBOperate operate = new WeightSysDB.WeightSysDBClass.DBOperate();
        /// <summary>
        /// Local database connection, obtained once when the form is built. It serves only as the
        /// connection of the two SqlDataAdapters that read local rows. Fill opens it if it is
        /// closed and closes it again afterwards, so it can stay closed between clicks.
        /// </summary>
        SqlConnection conn = DBConnection.MyConnection();
        //本地数据库连接串
        #region 读写INI文件 WritePrivateProfileString函数的定义　　
        [System.Runtime.InteropServices.DllImport("kernel32")]

        private static extern long WritePrivateProfileString(string section, string key,

                string val, string filePath);
        #endregion

        /// <summary>
        /// Text of the insert statement built most recently. It is rebuilt from scratch for every
        /// row, so nothing in it carries over from one row to the next. The first-upload path of
        /// button4_Click also copies it into textBox1.
        /// </summary>
        string sqlupdateload = "";
        /// <summary>
        /// Literal digits for the tag columns of the current row, rebuilt for every row. For
        /// T_Record it holds five comma-separated 0/1 digits, for TagBalance, TagInv, TagPrint,
        /// TagPay and TagRefused. For T_Transfer it holds one digit, for TagsInBalance. It is
        /// pasted into the SQL text instead of being passed as a parameter, and it only ever holds
        /// the digits and commas set below.
        /// </summary>
        string sqlflag = "";
        /// <summary>
        /// Running total of the remote rows already stored for the day: JingZhong in button4,
        /// NetWeight in button5, each parsed with int.Parse. In this form it is shown only in the
        /// refusal message. Each upload click resets it to 0 first.
        /// </summary>
        public int kqzl = 0;
        /// <summary>
        /// Running total of ActualAmount over the day's remote T_Record rows, parsed with
        /// double.Parse. button4_Click resets it and shows it only in its refusal message.
        /// button5_Click neither resets it nor reads it.
        /// </summary>
        public double jsje = 0;
        /// <summary>
        /// Only builds the controls. The remote settings, the connection string and the region list
        /// are loaded later, in the Load handler.
        /// </summary>
        public Frm_DataUploadCloudDiskServer()
        {
            InitializeComponent();
           
        }

        /// <summary>
        /// Runs before the user can click anything, so GlobalDefination.RKSCon_str is set here
        /// before the test or upload handlers read it. It also fills the settings boxes and the
        /// region list, whose Text every upload query filters on.
        /// </summary>
        private void Frm_DataUploadCloudDiskServer_Load(object sender, EventArgs e)
        {
            // Each value comes from section RemoteConfigDataBase of WeightSysDB.ini in the
            // executable's folder, with an empty string as the default when the key is missing.
            // Whatever GetIniFileString returns is used as it is, both for the text boxes and for
            // the connection string.
            GlobalDefination.RstrServer = DBOperate.GetIniFileString("RemoteConfigDataBase", "RServer", "", Application.StartupPath + "\\WeightSysDB.ini");
            GlobalDefination.RstrUser = DBOperate.GetIniFileString("RemoteConfigDataBase", "RUser", "", Application.StartupPath + "\\WeightSysDB.ini");
            GlobalDefination.RstrPass = DBOperate.GetIniFileString("RemoteConfigDataBase", "RPass", "", Application.StartupPath + "\\WeightSysDB.ini");
            GlobalDefination.RstrDB = DBOperate.GetIniFileString("RemoteConfigDataBase", "RSDB", "", Application.StartupPath + "\\WeightSysDB.ini");
            // Joins the four values into a SQL Server connection string that uses a SQL login. For
            // example, server S1, database D1, user u and password p give "Data Source=S1;Initial
            // Catalog=D1;User ID=u;Password=p". The values are pasted in as they are, with no
            // quoting.
            GlobalDefination.RKSCon_str = "Data Source=" + GlobalDefination.RstrServer + ";"
                                  + "Initial Catalog=" + GlobalDefination.RstrDB + ";"
                                  + "User ID=" + GlobalDefination.RstrUser + ";"
                                  + "Password=" + GlobalDefination.RstrPass;
            txtIP.Text = GlobalDefination.RstrServer;
            txtUser.Text = GlobalDefination.RstrUser;
            txtPass.Text = GlobalDefination.RstrPass;
            txtDB.Text = GlobalDefination.RstrDB;
            // Loads every column of T_RegionClass. The combo box needs only RegionName for display
            // and ID as its value.
            string sql = "SELECT * FROM T_RegionClass";
            cmbRegion.DisplayMember = "RegionName";
            cmbRegion.ValueMember = "ID";
            // DisplayMember and ValueMember are set before DataSource so the binding uses them
            // straight away. Because the designer makes the box a DropDownList, cmbRegion.Text is
            // always one of the listed RegionName values. That text, not the ID, is what the
            // upload queries match against Region and RegionName.
            cmbRegion.DataSource = publ.getcombo(sql);
        }

        /// <summary>
        /// Saves the four settings and then reloads them. This way GlobalDefination.RKSCon_str
        /// matches the saved file for the next test or upload, without reopening the form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Each box is trimmed and passed through operate.ConvertBase64 with "ASCII" before it
            // is written under RemoteConfigDataBase. The key names RServer, RSDB, RUser and RPass
            // are the same ones Load reads. The call's result is ignored, and the success message
            // follows in any case.
            WritePrivateProfileString("RemoteConfigDataBase", "RServer", operate.ConvertBase64("ASCII", txtIP.Text.Trim()), Application.StartupPath + "\\WeightSysDB.ini");
            WritePrivateProfileString("RemoteConfigDataBase", "RSDB", operate.ConvertBase64("ASCII", txtDB.Text.Trim()), Application.StartupPath + "\\WeightSysDB.ini");
            WritePrivateProfileString("RemoteConfigDataBase", "RUser", operate.ConvertBase64("ASCII", txtUser.Text.Trim()), Application.StartupPath + "\\WeightSysDB.ini");
            WritePrivateProfileString("RemoteConfigDataBase", "RPass", operate.ConvertBase64("ASCII", txtPass.Text.Trim()), Application.StartupPath + "\\WeightSysDB.ini");
            // Shown once all four writes have been issued. The reload below runs only after the
            // user closes this message.
            MessageBox.Show("保存配置成功!", "提示信息");
            // Reads the keys back with the same GetIniFileString calls that Load uses. So the
            // globals hold what the file now returns, not the raw text of the boxes.
            GlobalDefination.RstrServer = DBOperate.GetIniFileString("RemoteConfigDataBase", "RServer", "", Application.StartupPath + "\\WeightSysDB.ini");
            GlobalDefination.RstrUser = DBOperate.GetIniFileString("RemoteConfigDataBase", "RUser", "", Application.StartupPath + "\\WeightSysDB.ini");
            GlobalDefination.RstrPass = DBOperate.GetIniFileString("RemoteConfigDataBase", "RPass", "", Application.StartupPath + "\\WeightSysDB.ini");
            GlobalDefination.RstrDB = DBOperate.GetIniFileString("RemoteConfigDataBase", "RSDB", "", Application.StartupPath + "\\WeightSysDB.ini");
            // Rebuilt in the same shape as in Load. Each handler creates a new SqlConnection from
            // this string on every click, so the next click uses these values.
            GlobalDefination.RKSCon_str = "Data Source=" + GlobalDefination.RstrServer + ";"
                                  + "Initial Catalog=" + GlobalDefination.RstrDB + ";"
                                  + "User ID=" + GlobalDefination.RstrUser + ";"
                                  + "Password=" + GlobalDefination.RstrPass;
        }

        /// <summary>
        /// Opens a fresh connection with the current RKSCon_str and reports success or failure.
        /// Nothing on the server is read or written.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // A newly created SqlConnection starts Closed, so the Open branch below is the one
            // that runs.
            SqlConnection RKSConn = new SqlConnection(GlobalDefination.RKSCon_str);
            try
            {
                if (RKSConn.State == ConnectionState.Open)
                {
                    ;
                }
                else
                {
                    RKSConn.Open();
                }
                
                // Reached only if Open did not throw. The connection is closed right after the
                // message.
                MessageBox.Show("连接成功!", "提示信息");
                RKSConn.Close();
            }
            catch
            {
                // The failure message ends with the name of the connection's State, for example
                // Closed after a failed Open. The exception text itself is not shown.
                MessageBox.Show("连接失败!" + RKSConn.State);
                return;
            }
       
        }

        /// <summary>
        /// Purchase upload of T_Record for the picked date. The steps run in this order: ensure a
        /// T_UploadAuth row for the region and company, read the local rows that have TagBalance=1,
        /// and read the remote rows for the same date, region and company. It then takes one of
        /// three paths: first upload, authorized re-upload, or refusal. An empty local result stops
        /// the click with a message before the remote rows are read.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // Totals from an earlier click are cleared, so the refusal message counts only this
            // day's remote rows.
            kqzl = 0;
            jsje = 0;
            // One remote connection object is reused for every step of this click. Each step below
            // does its work only in the branch where the connection is not Open and closes it
            // again afterwards (the upload's rows go in on it in one transaction), and a failure
            // closes it too.
            SqlConnection RKSConn = new SqlConnection(GlobalDefination.RKSCon_str);
            // The date is passed to every query as yyyy-MM-dd text, the form in which the screens
            // store the Date columns (and upload_date) that it is compared against.
            DateTime tm = dateTimePicker1.Value;

            // The lookup has no date in it, so a single row per region and company pair is enough.
            // The grant for a particular day is checked later, through upload_date and
            // upload_auth.
            string sqlaut = "select * from T_UploadAuth where RegionName=@RegionName and CompanyName=@CompanyName";
            try
            {
                if (RKSConn.State == ConnectionState.Open)
                {
                    ;
                }
                else
                {
                    // Opened once for the lookup and, if needed, the insert. Both branches below
                    // close it, so the next step finds it closed and takes the Open branch of its
                    // own State check.
                    RKSConn.Open();
                    SqlDataAdapter da = new SqlDataAdapter(sqlaut, RKSConn);
                    AddParam(da.SelectCommand, "@RegionName", cmbRegion.Text);
                    AddParam(da.SelectCommand, "@CompanyName", GlobalDefination.DWMC);
                    DataTable DT = new DataTable();
                    da.Fill(DT);
                    // A row for this region and company already exists, so nothing is written.
                    if (DT.Rows.Count > 0)
                    {
                        RKSConn.Close();
                    }
                    else
                    {
                        // Registers the pair with only RegionName and CompanyName set. This row
                        // alone does not pass the later grant query, which also needs upload_date
                        // equal to the chosen day and upload_auth=1. This form never writes those
                        // values; it only sets the flag back to 0.
                        string sqlinsert = "Insert Into T_UploadAuth(RegionName,CompanyName) values (@RegionName,@CompanyName)";
                        SqlCommand cmdinsert = new SqlCommand(sqlinsert, RKSConn);
                        AddParam(cmdinsert, "@RegionName", cmbRegion.Text);
                        AddParam(cmdinsert, "@CompanyName", GlobalDefination.DWMC);
                        cmdinsert.ExecuteNonQuery();
                        RKSConn.Close();
                    }
                }
                
            }
            catch
            {
                // A failure here is reported but does not end the click. The local query and the
                // remote steps below still run, using the same connection object.
                MessageBox.Show("连接失败!" + RKSConn.State);
                RKSConn.Close();
            }

            //上传地磅过来的数据
            string sqlquery = "select * from T_Record Where " +
          "TagBalance=1 and Date=@Date and Region=@Region and CompanyName=@CompanyName";
            // Local rows come from the shared conn. The adapter opens conn for Fill if it is
            // closed and leaves it closed again, so the remote connection's state plays no part in
            // this read.
            SqlDataAdapter localAdapter = new SqlDataAdapter(sqlquery, conn);
            // Every parameter is a string. The date goes in as yyyy-MM-dd text, and the region as
            // the untrimmed combo text.
            AddParam(localAdapter.SelectCommand, "@Date", tm.ToString("yyyy-MM-dd"));
            AddParam(localAdapter.SelectCommand, "@Region", cmbRegion.Text);
            AddParam(localAdapter.SelectCommand, "@CompanyName", GlobalDefination.DWMC);
            DataTable localRows = new DataTable();
            localAdapter.Fill(localRows);
            // Only a non-empty local batch goes on. Otherwise the message at the end of the method
            // reports that the day has nothing to upload, and the remote T_Record is not read.
            if (localRows.Rows.Count > 0)
            {
                // Unlike the local query, this one has no TagBalance filter. So any remote
                // T_Record row for the day, region and company counts as an earlier upload.
                string sqlquery1 = "select * from T_Record Where " +
         "Date=@Date and Region=@Region and CompanyName=@CompanyName";
                try
                {
                    if (RKSConn.State == ConnectionState.Open)
                    {
                        ;
                    }
                    else
                    {
                        // Found closed here after the authorization step closed it. Every remote
                        // action of the upload takes place inside this else branch or its catch.
                        RKSConn.Open();
                        SqlDataAdapter da = new SqlDataAdapter(sqlquery1, RKSConn);
                        AddParam(da.SelectCommand, "@Date", tm.ToString("yyyy-MM-dd"));
                        AddParam(da.SelectCommand, "@Region", cmbRegion.Text);
                        AddParam(da.SelectCommand, "@CompanyName", GlobalDefination.DWMC);
                        DataTable remoteRows = new DataTable();
                        da.Fill(remoteRows);

                        // Any remote row means the day was uploaded before, and only the grant
                        // path may replace it. Zero rows leads to the first-upload branch further
                        // down.
                        if (remoteRows.Rows.Count > 0)
                        {
                            // Sums the remote weight and amount for the refusal message. A value
                            // that int.Parse or double.Parse rejects throws into the outer catch
                            // and ends the click. Examples are an empty string from a DBNull, or a
                            // decimal such as 1200.5 in JingZhong.
                            for (int i = 0; i < remoteRows.Rows.Count; i++)
                            {
                                // For two remote rows with JingZhong 1200 and 800 and ActualAmount
                                // 1500.5 and 980, kqzl ends at 2000 and jsje at 2480.5.
                                kqzl = kqzl + int.Parse(remoteRows.Rows[i]["JingZhong"].ToString());
                                jsje = jsje + double.Parse(remoteRows.Rows[i]["ActualAmount"].ToString());
                            }
                            // A grant is a T_UploadAuth row for the same region and company whose
                            // upload_date equals the chosen day as yyyy-MM-dd text and whose
                            // upload_auth is 1.
                            string sqlfindgrant = "select * from T_UploadAuth Where " +
                            "RegionName=@RegionName and CompanyName=@CompanyName and upload_date=@UploadDate and upload_auth=1";
                            SqlDataAdapter authAdapter = new SqlDataAdapter(sqlfindgrant, RKSConn);
                            AddParam(authAdapter.SelectCommand, "@RegionName", cmbRegion.Text);
                            AddParam(authAdapter.SelectCommand, "@CompanyName", GlobalDefination.DWMC);
                            AddParam(authAdapter.SelectCommand, "@UploadDate", tm.ToString("yyyy-MM-dd"));
                            DataTable authRows = new DataTable();
                            authAdapter.Fill(authRows);
                            // Any matching grant row opens the re-upload prompt. No match leads to
                            // the refusal message with the remote totals.
                            if (authRows.Rows.Count > 0)
                            {
                                // The count shown is the local batch size (localRows), not the number
                                // of remote rows about to be deleted (remoteRows).
                                if (MessageBox.Show("要重新上传的记录数为：" + localRows.Rows.Count + "车，确认上传数据吗？", "注意", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                {

                                    //先删除远程服务器
                                    string sqldel = "delete  from T_Record Where " +
                                    "Date=@Date and Region=@Region and CompanyName=@CompanyName";
                                    // The delete and the inserts run in one transaction: a failure
                                    // rolls them all back, so the remote day stays as it was.
                                    SqlTransaction tran = RKSConn.BeginTransaction();
                                    // The delete is bound to tran like every insert after it.
                                    // ADO.NET requires each SqlCommand on a connection with a
                                    // pending local transaction to be given that transaction, so
                                    // tran is passed to each command.
                                    SqlCommand cmddel = new SqlCommand(sqldel, RKSConn, tran);
                                    AddParam(cmddel, "@Date", tm.ToString("yyyy-MM-dd"));
                                    AddParam(cmddel, "@Region", cmbRegion.Text);
                                    AddParam(cmddel, "@CompanyName", GlobalDefination.DWMC);
                                    // Removes every remote T_Record row for the day, region and
                                    // company before the local batch goes in. This includes rows
                                    // whose TagBalance is not 1, which the local query would never
                                    // resend.
                                    cmddel.ExecuteNonQuery();
                                    // Maximum is the number of local rows, which is at least 1 on
                                    // this path. Minimum keeps its default of 0, so the percent
                                    // below never divides by zero.
                                    pgBar1.Maximum = localRows.Rows.Count;
                                    pgBar1.Value = 0;
                                    for (int i = 0; i < localRows.Rows.Count; i++)
                                    {
                                        // Value runs from 1 up to Maximum, so the bar is full when
                                        // the last row starts.
                                        pgBar1.Value = i + 1;
                                        //显示进度条的百分比信息  
                                        int percent = (100 * (pgBar1.Value - pgBar1.Minimum)) / (pgBar1.Maximum - pgBar1.Minimum);
                                        // The percent is computed with integer division. With 3
                                        // rows the label reads 33, 66, then 100; with 4 rows it
                                        // reads 25, 50, 75, 100.
                                        label5.Text = "数据正在上传...，进度为：" + percent.ToString() + "%";
                                        // bool.Parse needs the text "True" or "False". A DBNull
                                        // value gives "", which throws and is caught by the outer
                                        // catch, which rolls the delete back.
                                        if (bool.Parse(localRows.Rows[i]["TagBalance"].ToString()) == true)
                                        {
                                            // Example: a row with TagBalance True, TagInv False,
                                            // TagPrint True, TagPay False and TagRefused False
                                            // builds "1,0,1,0,0". That text fills the five Tag
                                            // columns of the insert, in that order.
                                            sqlflag = "1";
                                        }
                                        else
                                        {
                                            sqlflag = "0";
                                        }
                                        // Each later tag adds a comma and then its digit. The
                                        // order of these five checks must match TagBalance,
                                        // TagInv, TagPrint, TagPay, TagRefused in the column list.
                                        if (bool.Parse(localRows.Rows[i]["TagInv"].ToString()) == true)
                                        {
                                            sqlflag = sqlflag + ",1";
                                        }
                                        else
                                        {
                                            sqlflag = sqlflag + ",0";
                                        }
                                        if (bool.Parse(localRows.Rows[i]["TagPrint"].ToString()) == true)
                                        {
                                            sqlflag = sqlflag + ",1";
                                        }
                                        else
                                        {
                                            sqlflag = sqlflag + ",0";
                                        }
                                        if (bool.Parse(localRows.Rows[i]["TagPay"].ToString()) == true)
                                        {
                                            sqlflag = sqlflag + ",1";
                                        }
                                        else
                                        {
                                            sqlflag = sqlflag + ",0";
                                        }
                                        if (bool.Parse(localRows.Rows[i]["TagRefused"].ToString()) == true)
                                        {
                                            sqlflag = sqlflag + ",1";
                                        }
                                        else
                                        {
                                            sqlflag = sqlflag + ",0";
                                        }

                                        // A fresh list for each row, so the names restart for
                                        // every insert. ID becomes @p0, Barcode @p1 and Date @p2.
                                        // CreateDate is @p60, and because the tags are written
                                        // inline, BeiZhu is @p61 and CompanyName is @p80.
                                        List<SqlParameter> ps = new List<SqlParameter>();
                                        // Each NewParam call appends a parameter and returns its
                                        // name in the same order as the column list. The sqlflag
                                        // text fills the five Tag columns between CreateDate and
                                        // BeiZhu without using parameters. Like the first upload,
                                        // it carries freeitem01–10 and nfreeitem01–05. Every value
                                        // is sent as a string, and CompanyName is always the
                                        // current company, not the row's value.
                                        sqlupdateload = "insert into T_Record(id,Barcode,Date,SID,VehicleNo,MailzeFrom," +
                                        "RongZhong,DengJi,MaoZhong,PiZhong,DQTY_EWai,JingZhong,ShuiFen,DQTY_ShuiFen,ZaZhi,DQTY_ZaZhi," +
                                        "MeiBian,DQTY_MeiBian,HongShang,DQTY_HongShang,BuWanShan,PoSun,DQTY_heji,Net_JingZhong," +
                                        "Price,Amount,UnloadExpense,ActualAmount,Region,House,InsTime,Inspector,InfoTime,InfoPerson,xxdPrtTimes," +
                                        "InTime,InBalance,InPerson,OutTime,OutBalance,OutPerson,InvTime,InvPerson,InvPrtTimes,Seller,CerType,CerNo," +
                                        "Address,PayTime,PayPerson,QTY_ShuiFen,QTY_ZaZhi,QTY_MeiBian,QTY_HongShang,QTY_Posun,QTY_JueGan,ProductName," +
                                        "ProductType,WorkGroup,Model,CreateDate,TagBalance,TagInv,TagPrint,TagPay,TagRefused,BeiZhu,Status,Allowed,WriteFlag,freeitem01,"
                                        +"freeitem02,freeitem03,freeitem04,freeitem05,freeitem06,freeitem07,freeitem08,freeitem09,freeitem10,"
                                        +"nfreeitem01,nfreeitem02,nfreeitem03,nfreeitem04,nfreeitem05,CompanyName)" +
                                         "values("
                                        + NewParam(ps, localRows.Rows[i]["ID"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["Barcode"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["Date"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["SID"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["VehicleNo"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["MailzeFrom"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["RongZhong"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["DengJi"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["MaoZhong"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["PiZhong"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["DQTY_EWai"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["JingZhong"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["ShuiFen"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["DQTY_ShuiFen"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["ZaZhi"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["DQTY_ZaZhi"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["MeiBian"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["DQTY_MeiBian"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["HongShang"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["DQTY_HongShang"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["BuWanShan"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["PoSun"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["DQTY_heji"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["Net_JingZhong"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["Price"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["Amount"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["UnloadExpense"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["ActualAmount"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["Region"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["House"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["InsTime"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["Inspector"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["InfoTime"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["InfoPerson"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["xxdPrtTimes"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["InTime"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["InBalance"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["InPerson"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["OutTime"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["OutBalance"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["OutPerson"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["InvTime"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["InvPerson"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["InvPrtTimes"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["Seller"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["CerType"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["CerNo"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["Address"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["PayTime"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["PayPerson"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["QTY_ShuiFen"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["QTY_ZaZhi"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["QTY_MeiBian"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["QTY_HongShang"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["QTY_Posun"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["QTY_JueGan"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["ProductName"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["ProductType"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["WorkGroup"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["Model"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["CreateDate"].ToString()) + ","
                                        + sqlflag + ","
                                        + NewParam(ps, localRows.Rows[i]["BeiZhu"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["Status"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["Allowed"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["WriteFlag"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["freeitem01"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["freeitem02"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["freeitem03"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["freeitem04"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["freeitem05"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["freeitem06"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["freeitem07"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["freeitem08"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["freeitem09"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["freeitem10"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["nfreeitem01"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["nfreeitem02"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["nfreeitem03"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["nfreeitem04"].ToString()) + ","
                                        + NewParam(ps, localRows.Rows[i]["nfreeitem05"].ToString()) + ","
                                        + NewParam(ps, GlobalDefination.DWMC) + ")";
                                        //每插入一行数据就记录下来   
                                        try
                                        {
                                            // Per-row insert in the transaction. A failed row shows
                                            // a message and rolls back the whole batch.
                                            SqlCommand cmd = new SqlCommand(sqlupdateload, RKSConn, tran);
                                            // Attaches the row's parameters in the order NewParam
                                            // created them. The @pN names in the SQL text are what
                                            // tie each value to its column.
                                            cmd.Parameters.AddRange(ps.ToArray());
                                            // Inserts one row per call. The local ID value is sent
                                            // as the remote id.
                                            cmd.ExecuteNonQuery();
                                        }
                                        catch
                                        {
                                            // Ends the whole click at this point. The commit, the
                                            // success message and the grant reset are all skipped,
                                            // so the grant flag stays at 1.
                                            MessageBox.Show("连接失败!" + RKSConn.State);
                                            RKSConn.Close();
                                            return;
                                        }
                                    }
                                    // Shown once every row is in.
                                    tran.Commit();
                                    // Closed after the commit, so the grant-clearing step below
                                    // finds it closed and takes its Open branch.
                                    RKSConn.Close();
                                    MessageBox.Show("数据上传成功!!!", "提示信息");
                                    // Resets the bar and label for the next upload.
                                    pgBar1.Value = 0;
                                    label5.Text = "数据上传：";
                                    //更新权限表
                                    string sqlcleargrant = "update T_UploadAuth Set upload_auth=0  Where " +
                                 "RegionName=@RegionName and CompanyName=@CompanyName and upload_date=@UploadDate and upload_auth=1";
                                    // Uses up the grant: with upload_auth back at 0, any later
                                    // re-upload of this day needs a new grant. The update runs
                                    // outside the transaction, after the commit, so the uploaded
                                    // rows stay in place whatever happens here.
                                    try
                                    {
                                        if (RKSConn.State == ConnectionState.Open)
                                        {
                                            ;
                                        }
                                        else
                                        {
                                            // Reopened for this single update only, without a
                                            // transaction.
                                            RKSConn.Open();
                                            SqlCommand cmd = new SqlCommand(sqlcleargrant, RKSConn);
                                            AddParam(cmd, "@RegionName", cmbRegion.Text);
                                            AddParam(cmd, "@CompanyName", GlobalDefination.DWMC);
                                            AddParam(cmd, "@UploadDate", tm.ToString("yyyy-MM-dd"));
                                            // Updates every matching grant row for this day,
                                            // region and company, so more than one grant row is
                                            // cleared in one go.
                                            cmd.ExecuteNonQuery();
                                            RKSConn.Close();
                                        }
                                    }
                                    catch
                                    {
                                        // Reports that the grant could not be cleared. The rows
                                        // committed above are not affected.
                                        MessageBox.Show("连接失败!" + RKSConn.State);
                                        return;
                                    }

                                }
                            }
                            else
                            {
                                // Refusal: shows the chosen day in the current culture's short
                                // date form, the remote row count and the kqzl and jsje totals.
                                // The click ends without changing anything on the remote server.
                                MessageBox.Show("远程数据库端存在" + tm.ToString("d") + "数据，记录条数为：" + remoteRows.Rows.Count + "条，扣前重量为" + kqzl.ToString() + "Kg 结算金额：" + jsje.ToString() + "元，    不能重新上传，如需重新上传需对方管理员授权方可重新上传！！！", "提示信息");
                                // Closes the connection that was opened to read the remote rows
                                // and look up the grant.
                                RKSConn.Close();
                                return;
                            }
                        }
                        else
                        {
                            // No remote rows for the day: the connection is closed while the
                            // user is asked.
                            RKSConn.Close();
                            // The prompt counts local rows as vehicles. Choosing No skips the
                            // whole insert block and leaves the remote table untouched.
                            if (MessageBox.Show("要上传的记录数为：" + localRows.Rows.Count + "车，确认上传数据吗？", "注意", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                // All rows go in one transaction: all of them or none.
                                RKSConn.Open();
                                // The transaction starts right after the connection is reopened,
                                // and every insert command below is given tran.
                                SqlTransaction tran = RKSConn.BeginTransaction();

                                // Same progress setup as in the re-upload loop. The local batch is
                                // at least one row here, too.
                                pgBar1.Maximum = localRows.Rows.Count;
                                pgBar1.Value = 0;
                                for (int i = 0; i < localRows.Rows.Count; i++)
                                {
                                    pgBar1.Value = i + 1;
                                    //显示进度条的百分比信息  
                                    int percent = (100 * (pgBar1.Value - pgBar1.Minimum)) / (pgBar1.Maximum - pgBar1.Minimum);
                                    label5.Text = "数据正在上传...，进度为：" + percent.ToString() + "%";
                                    // Same tag-to-digit building as in the re-upload loop, with
                                    // the same fixed order of five checks.
                                    if (bool.Parse(localRows.Rows[i]["TagBalance"].ToString()) == true)
                                    {
                                        sqlflag = "1";
                                    }
                                    else
                                    {
                                        sqlflag = "0";
                                    }
                                    if (bool.Parse(localRows.Rows[i]["TagInv"].ToString()) == true)
                                    {
                                        sqlflag = sqlflag + ",1";
                                    }
                                    else
                                    {
                                        sqlflag = sqlflag + ",0";
                                    }
                                    if (bool.Parse(localRows.Rows[i]["TagPrint"].ToString()) == true)
                                    {
                                        sqlflag = sqlflag + ",1";
                                    }
                                    else
                                    {
                                        sqlflag = sqlflag + ",0";
                                    }
                                    if (bool.Parse(localRows.Rows[i]["TagPay"].ToString()) == true)
                                    {
                                        sqlflag = sqlflag + ",1";
                                    }
                                    else
                                    {
                                        sqlflag = sqlflag + ",0";
                                    }
                                    if (bool.Parse(localRows.Rows[i]["TagRefused"].ToString()) == true)
                                    {
                                        sqlflag = sqlflag + ",1";
                                    }
                                    else
                                    {
                                        sqlflag = sqlflag + ",0";
                                    }
                                    // A new parameter list for each row, with the same @p0 to @p80
                                    // naming as in the re-upload path.
                                    List<SqlParameter> ps = new List<SqlParameter>();
                                    // Same insert text and column order as the re-upload path, so
                                    // a column change must go into both. Otherwise the @pN
                                    // numbering or the inline tag digits fall out of step with the
                                    // column list. After the text is built, it is copied into
                                    // textBox1 with its @pN names, not the values.
                                    sqlupdateload = "insert into T_Record(id,Barcode,Date,SID,VehicleNo,MailzeFrom," +
                                    "RongZhong,DengJi,MaoZhong,PiZhong,DQTY_EWai,JingZhong,ShuiFen,DQTY_ShuiFen,ZaZhi,DQTY_ZaZhi," +
                                    "MeiBian,DQTY_MeiBian,HongShang,DQTY_HongShang,BuWanShan,PoSun,DQTY_heji,Net_JingZhong," +
                                    "Price,Amount,UnloadExpense,ActualAmount,Region,House,InsTime,Inspector,InfoTime,InfoPerson,xxdPrtTimes," +
                                    "InTime,InBalance,InPerson,OutTime,OutBalance,OutPerson,InvTime,InvPerson,InvPrtTimes,Seller,CerType,CerNo," +
                                    "Address,PayTime,PayPerson,QTY_ShuiFen,QTY_ZaZhi,QTY_MeiBian,QTY_HongShang,QTY_Posun,QTY_JueGan,ProductName," +
                                    "ProductType,WorkGroup,Model,CreateDate,TagBalance,TagInv,TagPrint,TagPay,TagRefused,BeiZhu,Status,Allowed,WriteFlag,freeitem01,"
                                +"freeitem02,freeitem03,freeitem04,freeitem05,freeitem06,freeitem07,freeitem08,freeitem09,freeitem10,"
                                +"nfreeitem01,nfreeitem02,nfreeitem03,nfreeitem04,nfreeitem05,CompanyName)" +
                                        "values("
                                    + NewParam(ps, localRows.Rows[i]["ID"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["Barcode"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["Date"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["SID"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["VehicleNo"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["MailzeFrom"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["RongZhong"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["DengJi"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["MaoZhong"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["PiZhong"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["DQTY_EWai"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["JingZhong"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["ShuiFen"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["DQTY_ShuiFen"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["ZaZhi"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["DQTY_ZaZhi"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["MeiBian"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["DQTY_MeiBian"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["HongShang"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["DQTY_HongShang"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["BuWanShan"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["PoSun"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["DQTY_heji"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["Net_JingZhong"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["Price"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["Amount"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["UnloadExpense"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["ActualAmount"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["Region"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["House"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["InsTime"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["Inspector"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["InfoTime"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["InfoPerson"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["xxdPrtTimes"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["InTime"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["InBalance"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["InPerson"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["OutTime"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["OutBalance"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["OutPerson"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["InvTime"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["InvPerson"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["InvPrtTimes"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["Seller"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["CerType"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["CerNo"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["Address"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["PayTime"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["PayPerson"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["QTY_ShuiFen"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["QTY_ZaZhi"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["QTY_MeiBian"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["QTY_HongShang"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["QTY_Posun"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["QTY_JueGan"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["ProductName"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["ProductType"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["WorkGroup"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["Model"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["CreateDate"].ToString()) + ","
                                    + sqlflag + ","
                                    + NewParam(ps, localRows.Rows[i]["BeiZhu"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["Status"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["Allowed"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["WriteFlag"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["freeitem01"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["freeitem02"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["freeitem03"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["freeitem04"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["freeitem05"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["freeitem06"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["freeitem07"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["freeitem08"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["freeitem09"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["freeitem10"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["nfreeitem01"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["nfreeitem02"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["nfreeitem03"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["nfreeitem04"].ToString()) + ","
                                    + NewParam(ps, localRows.Rows[i]["nfreeitem05"].ToString()) + ","
                                    + NewParam(ps, GlobalDefination.DWMC) + ")";
                                    //每插入一行数据就记录下来   
                                    textBox1.Text = sqlupdateload;                                    
                                    
                                    // Same per-row insert in the transaction as above. A failure
                                    // shows a message and rolls back the whole batch.
                                    try
                                    {
                                        // Created for each row on the open connection and bound to
                                        // tran.
                                        SqlCommand cmd = new SqlCommand(sqlupdateload, RKSConn, tran);
                                        cmd.Parameters.AddRange(ps.ToArray());
                                        cmd.ExecuteNonQuery();
                                    }
                                    catch
                                    {
                                        // Returning here skips the commit, the success message and
                                        // the progress reset.
                                        MessageBox.Show("连接失败!" + RKSConn.State);
                                        RKSConn.Close();
                                        return;
                                    }
                                }
                                // Shown once every row is in. No authorization flag is touched on
                                // a first upload.
                                tran.Commit();
                                // Closed before the message, so the dialog does not hold a remote
                                // connection open while it waits.
                                RKSConn.Close();
                                // Reached only after tran.Commit has returned without an
                                // exception.
                                MessageBox.Show("数据上传成功!!!", "提示信息");
                                pgBar1.Value = 0;
                                label5.Text = "数据上传：";
                            }
                            // Closing an already closed connection is allowed, so this is harmless
                            // after the close above.
                            RKSConn.Close();


                        }
                    }
                    
                }
                catch
                {
                    // Any exception in the remote section ends here, including parse errors in the
                    // totals or tags. Closing the connection rolls back a re-upload's delete.
                    MessageBox.Show("连接失败!" + RKSConn.State);
                    RKSConn.Close();
                    return;
                }

            }
            else
            {
                // The local query found no TagBalance=1 rows for this date, region and company.
                MessageBox.Show("该日无要上传的记录!!!", "提示信息");
            }

        }

        /// <summary>
        /// Transfer upload of T_Transfer for the picked date. It follows the same steps as
        /// button4_Click, but with Tune_auth as the grant flag, TagsInBalance as the local filter
        /// and NetWeight as the only total.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            // jsje is not reset here because the transfer path never uses it.
            kqzl = 0;
            // Same single-connection rule as the purchase upload: every step works only when it
            // finds the connection closed, and closes it afterwards; the rows go in one transaction.
            SqlConnection RKSConn = new SqlConnection(GlobalDefination.RKSCon_str);
            // The same picked date drives the local read, the remote read, the delete and the
            // grant lookup.
            DateTime tm = dateTimePicker1.Value;
            // The same date-less lookup as in the purchase upload. Both uploads share the
            // T_UploadAuth rows, so one row per region and company carries both flags.
            string sqlaut = "select * from T_UploadAuth where RegionName=@RegionName and CompanyName=@CompanyName";
                try
                {
                    if (RKSConn.State == ConnectionState.Open)
                    {
                        ;
                    }
                    else
                    {
                        // Opened for the lookup and, if needed, the insert. Each branch closes it
                        // again.
                        RKSConn.Open();
                        SqlDataAdapter da = new SqlDataAdapter(sqlaut, RKSConn);
                        AddParam(da.SelectCommand, "@RegionName", cmbRegion.Text);
                        AddParam(da.SelectCommand, "@CompanyName", GlobalDefination.DWMC);
                        DataTable DT = new DataTable();
                        da.Fill(DT);
                    // The pair is already registered, so nothing is written.
                    if (DT.Rows.Count > 0)
                    {
                        RKSConn.Close();
                    }
                    else
                    {
                        // Inserts only RegionName and CompanyName, the same as the purchase upload
                        // does.
                        string sqlinsert = "Insert Into T_UploadAuth(RegionName,CompanyName) values (@RegionName,@CompanyName)";
                        SqlCommand cmdinsert = new SqlCommand(sqlinsert, RKSConn);
                        AddParam(cmdinsert, "@RegionName", cmbRegion.Text);
                        AddParam(cmdinsert, "@CompanyName", GlobalDefination.DWMC);
                        cmdinsert.ExecuteNonQuery();
                        RKSConn.Close();
                    }
                }
        }
                catch
                {
                    // Reported, but the click goes on with the local transfer query below.
                    MessageBox.Show("连接失败!" + RKSConn.State);
                    RKSConn.Close();
                }

            //调拔记录上传

            string sqlquery = "select * from T_Transfer Where " +
            "TagsInBalance=1 and Date=@Date AND Region=@Region and CompanyName=@CompanyName";
            // Local transfers come through the shared conn, the same way as the purchase rows.
            SqlDataAdapter localAdapter = new SqlDataAdapter(sqlquery, conn);
            AddParam(localAdapter.SelectCommand, "@Date", tm.ToString("yyyy-MM-dd"));
            // The region is trimmed here, in the remote read and in the inserted Region value. The
            // authorization lookups, the delete and the grant update use the combo text as it
            // stands.
            AddParam(localAdapter.SelectCommand, "@Region", cmbRegion.Text.Trim());
            AddParam(localAdapter.SelectCommand, "@CompanyName", GlobalDefination.DWMC);
            DataTable localRows = new DataTable();
            localAdapter.Fill(localRows);
            // Only a non-empty local batch goes on to the remote server.
            if (localRows.Rows.Count > 0)
            {
                // No TagsInBalance filter, so any remote transfer row for the day, region and
                // company counts as an earlier upload.
                string sqlquery1 = "select * from T_Transfer Where " +
         "Date=@Date AND Region=@Region and CompanyName=@CompanyName";
                try
                {
                    if (RKSConn.State == ConnectionState.Open)
                    {
                        ;
                    }
                    else
                    {
                        // Found closed after the authorization step. All remote work of the upload
                        // runs inside this branch.
                        RKSConn.Open();
                        SqlDataAdapter da = new SqlDataAdapter(sqlquery1, RKSConn);
                        AddParam(da.SelectCommand, "@Date", tm.ToString("yyyy-MM-dd"));
                        AddParam(da.SelectCommand, "@Region", cmbRegion.Text.Trim());
                        AddParam(da.SelectCommand, "@CompanyName", GlobalDefination.DWMC);
                        DataTable remoteRows = new DataTable();
                        da.Fill(remoteRows);

                        // Any remote row sends the click to the grant check. Zero rows leads to
                        // the first-upload branch.
                        if (remoteRows.Rows.Count > 0)
                        {
                            for (int i = 0; i < remoteRows.Rows.Count; i++)
                            {
                                // Two remote rows with NetWeight 15000 and 9000 give kqzl 24000.
                                // Text that int.Parse rejects, such as an empty string or 15000.5,
                                // throws into the outer catch.
                                kqzl = kqzl + int.Parse(remoteRows.Rows[i]["NetWeight"].ToString());
                            }
                            // The transfer grant uses Tune_auth. A purchase grant (upload_auth)
                            // does not unlock a transfer re-upload, and a transfer grant does not
                            // unlock a purchase re-upload.
                            string sqlfindgrant = "select * from T_UploadAuth Where " +
                            "RegionName=@RegionName and CompanyName=@CompanyName and upload_date=@UploadDate and Tune_auth=1";
                            SqlDataAdapter authAdapter = new SqlDataAdapter(sqlfindgrant, RKSConn);
                            AddParam(authAdapter.SelectCommand, "@RegionName", cmbRegion.Text);
                            AddParam(authAdapter.SelectCommand, "@CompanyName", GlobalDefination.DWMC);
                            AddParam(authAdapter.SelectCommand, "@UploadDate", tm.ToString("yyyy-MM-dd"));
                            DataTable authRows = new DataTable();
                            authAdapter.Fill(authRows);
                            // Any matching grant row opens the re-upload prompt. No match leads to
                            // the refusal message.
                            if (authRows.Rows.Count > 0)
                            {
                                // The count shown is the number of local rows, not the number of
                                // remote rows about to be deleted.
                                if (MessageBox.Show("要重新上传的调拔记录数为：" + localRows.Rows.Count + "车，确认上传数据吗？", "注意", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                {

                                    //先删除远程服务器
                                    string sqldel = "delete  from T_Transfer Where " +
                                    "Date=@Date and Region=@Region and CompanyName=@CompanyName";
                                    // The delete and the inserts run in one transaction, as above.
                                    SqlTransaction tran = RKSConn.BeginTransaction();
                                    // The delete is bound to tran, so it is undone together with
                                    // the inserts if the batch does not commit.
                                    SqlCommand cmddel = new SqlCommand(sqldel, RKSConn, tran);
                                    AddParam(cmddel, "@Date", tm.ToString("yyyy-MM-dd"));
                                    AddParam(cmddel, "@Region", cmbRegion.Text);
                                    AddParam(cmddel, "@CompanyName", GlobalDefination.DWMC);
                                    // Removes all remote transfer rows for the day, region and
                                    // company.
                                    cmddel.ExecuteNonQuery();
                                    // At least one local row reaches this point, so the percent
                                    // below divides by a positive number.
                                    pgBar1.Maximum = localRows.Rows.Count;
                                    pgBar1.Value = 0;
                                    for (int i = 0; i < localRows.Rows.Count; i++)
                                    {
                                        // Value runs from 1 to the row count. For example, 4 rows
                                        // give 25, 50, 75 and 100 percent.
                                        pgBar1.Value = i + 1;
                                        //显示进度条的百分比信息  
                                        int percent = (100 * (pgBar1.Value - pgBar1.Minimum)) / (pgBar1.Maximum - pgBar1.Minimum);
                                        label5.Text = "数据正在上传...，进度为：" + percent.ToString() + "%";
                                        // The local query keeps only TagsInBalance=1 rows, so
                                        // sqlflag comes out as "1" whenever the value parses. It
                                        // fills the TagsInBalance column inline.
                                        if (bool.Parse(localRows.Rows[i]["TagsInBalance"].ToString()) == true)
                                        {
                                            sqlflag = "1";
                                        }
                                        else
                                        {
                                            sqlflag = "0";
                                        }
                                        // A fresh list for each row, so each insert's names start
                                        // again at @p0.
                                        List<SqlParameter> ps = new List<SqlParameter>();
                                        // ID becomes @p0 and DryQty @p26. TagsInBalance takes the
                                        // inline digit, so InInspector is @p27 and CompanyName,
                                        // the last one, is @p44. Region comes from the combo box
                                        // instead of the row, and the two inspector names are
                                        // trimmed.
                                        sqlupdateload = "insert into T_Transfer(ID, BarCode, SID, VehicleNo, [Date], Intime, OutTime, InBalance, MailzeFrom,"
                                                    + "Water, Inpurity, Grade, PureRate, Mildew, WHLoc, Deduct, GrossWeight, Weight,"
                                                    + "NetWeight, WaterDeduct, InpurityDeduct, MildewDeduct, DryDeduct, MildewQTY,"
                                                    + "NetTotal, InQty, DryQty, TagsInBalance, InInspector, OutInspector, create_date,"
                                                    + "sample_man, dry_injure, product_name, product_type, beizhu, JINCHEZHONGLIANG,"
                                                    + "CHUCHEZHONGLIANG, ReceUnit, Freight, FreightAmount, Sendreceive, Amount,Price,Region,CompanyName)"
                                                    + "    values (" + NewParam(ps, localRows.Rows[i]["ID"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["Barcode"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["Sid"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["VehicleNo"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["Date"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["Intime"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["Outtime"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["InBalance"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["MailzeFrom"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["Water"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["Inpurity"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["Grade"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["PureRate"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["Mildew"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["WHLoc"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["Deduct"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["GrossWeight"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["Weight"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["NetWeight"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["WaterDeduct"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["InpurityDeduct"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["MildewDeduct"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["DryDeduct"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["MildewQTY"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["NetTotal"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["InQty"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["DryQty"].ToString()) + ","
                                                    + sqlflag + ","
                                                    + NewParam(ps, localRows.Rows[i]["InInspector"].ToString().Trim()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["OutInspector"].ToString().Trim()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["create_date"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["sample_man"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["dry_injure"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["product_name"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["product_type"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["beizhu"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["JINCHEZHONGLIANG"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["CHUCHEZHONGLIANG"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["ReceUnit"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["Freight"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["FreightAmount"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["Sendreceive"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["Amount"].ToString()) + ","
                                                    + NewParam(ps, localRows.Rows[i]["Price"].ToString()) + ","
                                                    + NewParam(ps, cmbRegion.Text.Trim()) + ","
                                                     + NewParam(ps, GlobalDefination.DWMC) + ")";
                                        //每插入一行数据就记录下来   
                                        try
                                        {
                                            // Per-row insert in the transaction. A failure shows a
                                            // message and rolls back the whole batch.
                                            SqlCommand cmd = new SqlCommand(sqlupdateload, RKSConn, tran);
                                            // Attaches @p0 to @p44 in the order they were named.
                                            cmd.Parameters.AddRange(ps.ToArray());
                                            cmd.ExecuteNonQuery();
                                        }
                                        catch
                                        {
                                            // Returning here skips the commit and leaves Tune_auth
                                            // at 1.
                                            MessageBox.Show("连接失败!" + RKSConn.State);
                                            RKSConn.Close();
                                            return;
                                        }
                                    }
                                    // Shown once every row is in.
                                    tran.Commit();
                                    // Closed after the commit, so the grant update below opens it
                                    // again without a transaction.
                                    RKSConn.Close();
                                    MessageBox.Show("数据上传成功!!!", "提示信息");
                                    pgBar1.Value = 0;
                                    label5.Text = "数据上传：";
                                    //更新权限表
                                    string sqlcleargrant = "update T_UploadAuth Set Tune_auth=0  Where " +
                                 "RegionName=@RegionName and CompanyName=@CompanyName and upload_date=@UploadDate and Tune_auth=1";
                                    // Sets Tune_auth back to 0 after the commit. A later transfer
                                    // re-upload of this day then needs a new grant, and the rows
                                    // already committed stay whatever this update does.
                                    try
                                    {
                                        if (RKSConn.State == ConnectionState.Open)
                                        {
                                            ;
                                        }
                                        else
                                        {
                                            // Reopened only for the flag update.
                                            RKSConn.Open();
                                            SqlCommand cmd = new SqlCommand(sqlcleargrant, RKSConn);
                                            AddParam(cmd, "@RegionName", cmbRegion.Text);
                                            AddParam(cmd, "@CompanyName", GlobalDefination.DWMC);
                                            AddParam(cmd, "@UploadDate", tm.ToString("yyyy-MM-dd"));
                                            // Clears every matching Tune_auth grant for the day,
                                            // region and company.
                                            cmd.ExecuteNonQuery();
                                            RKSConn.Close();
                                        }
                                    }
                                    catch
                                    {
                                        // Reports that the flag could not be cleared. The uploaded
                                        // transfers stay committed.
                                        MessageBox.Show("连接失败!" + RKSConn.State);
                                        return;
                                    }

                                }
                            }
                            else
                            {
                                // Refusal with the day, the remote row count and the NetWeight
                                // total. Nothing on the remote server changes.
                                MessageBox.Show("远程数据库端存在" + tm.ToString("d") + "数据，记录条数为：" + remoteRows.Rows.Count + "条，扣前重量为" + kqzl.ToString() + "Kg，    不能重新上传，如需重新上传需对方管理员授权方可重新上传！！！", "提示信息");
                                RKSConn.Close();
                                return;
                            }
                        }
                        else
                        {
                            // First upload: the connection is closed while the user is asked.
                            RKSConn.Close();
                            // First transfer upload. Choosing No skips the insert block and leaves
                            // the remote table untouched.
                            if (MessageBox.Show("要上传的调拔记录数为：" + localRows.Rows.Count + "车，确认上传数据吗？", "注意", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                // All rows go in one transaction: all of them or none.
                                RKSConn.Open();
                                // Every insert below is bound to this transaction.
                                SqlTransaction tran = RKSConn.BeginTransaction();

                                // The same progress setup as in the other loops.
                                pgBar1.Maximum = localRows.Rows.Count;
                                pgBar1.Value = 0;
                                for (int i = 0; i < localRows.Rows.Count; i++)
                                {
                                    pgBar1.Value = i + 1;
                                    //显示进度条的百分比信息  
                                    int percent = (100 * (pgBar1.Value - pgBar1.Minimum)) / (pgBar1.Maximum - pgBar1.Minimum);
                                    label5.Text = "数据正在上传...，进度为：" + percent.ToString() + "%";
                                    // Always "1" for a parsable value, given the local
                                    // TagsInBalance=1 filter.
                                    if (bool.Parse(localRows.Rows[i]["TagsInBalance"].ToString()) == true)
                                    {
                                        sqlflag = "1";
                                    }
                                    else
                                    {
                                        sqlflag = "0";
                                    }
                                    // A new list for each row, with the same @p0 to @p44 naming as
                                    // in the re-upload path.
                                    List<SqlParameter> ps = new List<SqlParameter>();
                                    // Same text and order as the re-upload insert. A column change
                                    // must go into both statements.
                                    sqlupdateload = "insert into T_Transfer(ID, BarCode, SID, VehicleNo, [Date], Intime, OutTime, InBalance, MailzeFrom,"
                                                + "Water, Inpurity, Grade, PureRate, Mildew, WHLoc, Deduct, GrossWeight, Weight,"
                                                + "NetWeight, WaterDeduct, InpurityDeduct, MildewDeduct, DryDeduct, MildewQTY,"
                                                + "NetTotal, InQty, DryQty, TagsInBalance, InInspector, OutInspector, create_date,"
                                                + "sample_man, dry_injure, product_name, product_type, beizhu, JINCHEZHONGLIANG,"
                                                + "CHUCHEZHONGLIANG, ReceUnit, Freight, FreightAmount, Sendreceive, Amount,Price,Region,CompanyName)"
                                                + "values (" + NewParam(ps, localRows.Rows[i]["ID"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["Barcode"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["Sid"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["VehicleNo"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["Date"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["Intime"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["Outtime"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["InBalance"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["MailzeFrom"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["Water"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["Inpurity"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["Grade"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["PureRate"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["Mildew"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["WHLoc"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["Deduct"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["GrossWeight"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["Weight"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["NetWeight"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["WaterDeduct"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["InpurityDeduct"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["MildewDeduct"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["DryDeduct"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["MildewQTY"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["NetTotal"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["InQty"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["DryQty"].ToString()) + ","
                                                + sqlflag + ","
                                                + NewParam(ps, localRows.Rows[i]["InInspector"].ToString().Trim()) + ","
                                                + NewParam(ps, localRows.Rows[i]["OutInspector"].ToString().Trim()) + ","
                                                + NewParam(ps, localRows.Rows[i]["create_date"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["sample_man"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["dry_injure"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["product_name"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["product_type"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["beizhu"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["JINCHEZHONGLIANG"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["CHUCHEZHONGLIANG"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["ReceUnit"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["Freight"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["FreightAmount"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["Sendreceive"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["Amount"].ToString()) + ","
                                                + NewParam(ps, localRows.Rows[i]["Price"].ToString()) + ","
                                                + NewParam(ps, cmbRegion.Text.Trim()) + ","
                                                + NewParam(ps, GlobalDefination.DWMC) + ")";
                                    //每插入一行数据就记录下来   
                                    try
                                    {
                                        // Per-row insert in the transaction. A failed row is
                                        // reported and rolls back the whole batch.
                                        SqlCommand cmd = new SqlCommand(sqlupdateload, RKSConn, tran);
                                        // The parameters are added in creation order, matching the
                                        // @pN names in the text.
                                        cmd.Parameters.AddRange(ps.ToArray());
                                        cmd.ExecuteNonQuery();
                                    }
                                    catch
                                    {
                                        // Returning here skips the commit, so none of this batch
                                        // is stored.
                                        MessageBox.Show("连接失败!" + RKSConn.State);
                                        RKSConn.Close();
                                        return;
                                    }
                                }
                                // Shown once every row is in. No authorization flag is touched on
                                // a first upload.
                                tran.Commit();
                                // Closed before the success message is shown.
                                RKSConn.Close();
                                MessageBox.Show("数据上传成功!!!", "提示信息");
                                pgBar1.Value = 0;
                                label5.Text = "数据上传：";
                            }
                            // Closes an already closed connection whether or not the user agreed
                            // to the upload.
                            RKSConn.Close();
                        }

                
            }
            
            }
            catch
            {
                // Catches every failure in the remote section, including parse errors. Closing the
                // connection rolls back a re-upload's delete.
                MessageBox.Show("连接失败!" + RKSConn.State);
                RKSConn.Close();
                return;
            }

            }
            else
            {
                // No TagsInBalance=1 transfers were found locally for this date, region and
                // company.
                MessageBox.Show("该日无要上传的记录!!!", "提示信息");
            }
        }

        /// <summary>
        /// Closes the form. Edits in the settings boxes that were not saved with button1 are
        /// dropped.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Wired to groupBox2's Enter event by the designer. With an empty body, entering the group
        /// does nothing more.
        /// </summary>
        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds a named parameter through AddWithValue. Because every value is a string, the
        /// parameter is typed as NVarChar, and SQL Server converts it when it compares against or
        /// stores into columns of other types.
        /// </summary>
        private static void AddParam(SqlCommand cmd, string name, string value)
        {
            // A null value becomes an empty string. The callers in this form pass control text or
            // DWMC.
            cmd.Parameters.AddWithValue(name, value ?? "");
        }

        /// <summary>
        /// Appends a positional parameter and returns its name, for splicing into an insert's
        /// values list.
        /// </summary>
        private static string NewParam(List<SqlParameter> ps, string value)
        {
            // The name follows the list's current count, so calls on a new list give @p0, @p1, @p2
            // and never repeat within that list.
            string name = "@p" + ps.Count;
            // Null becomes an empty string. Row values are already strings from ToString, so a
            // DBNull column arrives here as an empty string too.
            ps.Add(new SqlParameter(name, value ?? ""));
            // The caller inserts this name into the SQL text at the column's place in the values
            // list.
            return name;
        }
        
    }
}
