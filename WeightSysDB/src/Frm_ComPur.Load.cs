/*
 * Sets up the purchase weighing form. On load it fills the grade, pricing-method, product and
 * grain-property lists from the database. It then reads the serial settings of the scale for the
 * logged-in position into serialPort1 and the shared GlobalDefination fields, followed by that
 * scale's meter row and the timer interval. The port is opened, timer1 started and the record grid
 * filled only when the configured port exists. Entering a barcode reloads that vehicle's record
 * and switches button2 between gross and tare weighing, and ClearInputs resets the form for the
 * next vehicle. Photos are copied into the picture database per weighing stage, and button12 logs
 * two cameras in and out.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WeightSysDB.WeightSysDBClass;

namespace WeightSysDB
{
    public partial class Frm_ComPur : System.Windows.Forms.Form
    {
        private SoftKey ytsoftkey;   // 加密锁对象
        public int ret;

        /// <summary>
        /// Supplies the SaveImageA to SaveImageD callbacks that FolderMz and FolderPz hand to
        /// FolderImage.
        /// </summary>
        WeightSysDBClass.DBOperate operate = new WeightSysDBClass.DBOperate();
        /// <summary>
        /// Shared by Query and txtBarcode_KeyPress. SqlDataAdapter.Fill opens a closed connection
        /// and closes it again afterwards.
        /// </summary>
        SqlConnection conn = WeightSysDBClass.DBConnection.MyConnection();
        SqlConnection Picconn = new SqlConnection(GlobalDefination.PicCon_str);   //照片库
        public string Bsj = "";
        /// <summary>
        /// Meter key read from column 9 of the scale row. It selects the T_Meter row and is copied
        /// to GlobalDefination.BiaoDefault.
        /// </summary>
        public string Biao = "";
        public int BPosinew = 0;
        public string zhongliang = "";
        public string addressstr = "";
        public double jzsum = 0;
        //税控发票
        public string mstrFPTYPE = "";
        public string mstrFPDM = "";
        public string mstrFPHM = "";
        public string insStr = "";
        public string insStrBase64 = "";
        public string outsStrBase64 = "";
        public string outsStr = "";
        public int iLen = 0;
        public string sqlInsert = "";
        //摄像机
        public uint iLastErr = 0;
        public string cameraError = "";
        /// <summary>
        /// Login handles of the two cameras. A value of -1 means not logged in, and button12_Click
        /// sets both back to -1 after logout.
        /// </summary>
        public int m_lUserID = -1;
        public int m_lUserID1 = -1;

        public Frm_ComPur()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs a parameterized SELECT on conn and returns every result set in a new DataSet.
        /// Callers read Tables[0] directly, so each query must return at least one result set.
        /// </summary>
        private DataSet Query(string sql, params SqlParameter[] parameters)
        {
            SqlDataAdapter adapter = new SqlDataAdapter(sql, conn);
            adapter.SelectCommand.Parameters.AddRange(parameters);
            DataSet ds = new DataSet();
            adapter.Fill(ds);
            return ds;
        }

        private void Frm_ComPur_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
            //下拉等级菜单
            string strSql = "SELECT * FROM T_DRTable order by Grade";
            cmbGrade.DisplayMember = "Grade";
            cmbGrade.ValueMember = "ID";
            cmbGrade.DataSource = publ.getcombo(strSql);
            //计价方式、产品名称
            cmbMailzeFrom.DataSource = publ.getcombo("SELECT distinct MailzeFrom FROM T_SourcePrice ");
            cmbMailzeFrom.DisplayMember = "MailzeFrom";
            cmbProductName.DataSource = publ.getcombo("SELECT distinct ProductName FROM T_SourcePrice ");
            cmbProductName.DisplayMember = "ProductName";
            //粮食性质
            comboBox3.DisplayMember = "FoodProperties";
            comboBox3.ValueMember = "id";
            comboBox3.DataSource = publ.getcombo("SELECT  *  FROM  T_FoodProperties  order by Flag desc ");
            //默认计价方式
            DataTable dtMailzeF = Query("select * FROM T_SourcePrice Where DefaultFlag=1").Tables[0];
            if (dtMailzeF.Rows.Count > 0)
            {
                this.cmbMailzeFrom.Text = dtMailzeF.Rows[0]["MailzeFrom"].ToString();
            }
            else if (this.cmbMailzeFrom.Items.Count > 0)
            {
                this.cmbMailzeFrom.SelectedIndex = 0;
            }
            this.lbInvoiceNumber.Text = GlobalDefination.InvoiceNumber;
            // The camera start/stop button shows only when Sign26 is true.
            this.button12.Visible = GlobalDefination.Sign26;

            //秤位信息
            string sql = "select count(*) from T_Balance where CName=@CName";
            // A SqlParameter whose Value is null is treated as not supplied, so a null LoginCP is
            // sent as an empty string.
            int balanceCount = Convert.ToInt32(Query(sql, new SqlParameter("@CName", GlobalDefination.LoginCP ?? "")).Tables[0].Rows[0][0]);
            if (balanceCount > 0)
            {
                // With DoubleScaleSG empty, every scale of this login matches and the first row is
                // used; otherwise the row is narrowed by id. @Id is added in both cases and is
                // simply unused by the first query.
                if (GlobalDefination.DoubleScaleSG == "")
                {
                    sql = "select * from T_Balance where CName=@CName";
                }
                else
                {
                    sql = "select * from T_Balance where CName=@CName and id=@Id";
                }
                DataSet dsBalance = Query(sql,
                    new SqlParameter("@CName", GlobalDefination.LoginCP ?? ""),
                    new SqlParameter("@Id", GlobalDefination.DoubleScaleSG ?? ""));
                dsBalance.Dispose();
                // Columns are read by position (1 and 4 to 9), so the column order of T_Balance
                // must stay fixed. Columns 4 and 5 must hold integer text or int.Parse throws.
                GlobalDefination.nBalance = dsBalance.Tables[0].Rows[0][1].ToString();
                GlobalDefination.BaudRate = int.Parse(dsBalance.Tables[0].Rows[0][4].ToString());
                serialPort1.BaudRate = GlobalDefination.BaudRate;
                GlobalDefination.DataBits = int.Parse(dsBalance.Tables[0].Rows[0][5].ToString());
                serialPort1.DataBits = GlobalDefination.DataBits;
                //获得校验位>
                GlobalDefination.jo = dsBalance.Tables[0].Rows[0][6].ToString();
                // Only these five names are matched. Any other text leaves serialPort1's current
                // Parity in place.
                switch (GlobalDefination.jo)
                {
                    case "None":
                        serialPort1.Parity = System.IO.Ports.Parity.None;
                        break;
                    case "Odd":
                        serialPort1.Parity = System.IO.Ports.Parity.Odd;
                        break;
                    case "Mark":
                        serialPort1.Parity = System.IO.Ports.Parity.Mark;
                        break;
                    case "Space":
                        serialPort1.Parity = System.IO.Ports.Parity.Space;
                        break;
                    case "Even":
                        serialPort1.Parity = System.IO.Ports.Parity.Even;
                        break;
                }
                //获得停止位>
                GlobalDefination.tzw = dsBalance.Tables[0].Rows[0][7].ToString().Trim();
                switch (GlobalDefination.tzw)
                {
                    case "None":
                        serialPort1.StopBits = System.IO.Ports.StopBits.None;
                        break;
                    case "One":
                        serialPort1.StopBits = System.IO.Ports.StopBits.One;
                        break;
                    case "OnePointFive":
                        serialPort1.StopBits = System.IO.Ports.StopBits.OnePointFive;
                        break;
                    case "Two":
                        serialPort1.StopBits = System.IO.Ports.StopBits.Two;
                        break;
                }
                // The port name is only checked against the ports present on the machine near the
                // end of Load, after the meter settings.
                GlobalDefination.Ports = dsBalance.Tables[0].Rows[0][8].ToString();
                serialPort1.PortName = GlobalDefination.Ports;
                Biao = dsBalance.Tables[0].Rows[0][9].ToString();
                GlobalDefination.BiaoDefault = Biao;
            }
            else
            {
                // Without a scale row the form closes, and return skips the meter and port setup.
                MessageBox.Show("秤位信息不正确!!!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
                return;
            }
            sql = "select count(*) from T_Meter where Biao=@Biao";
            // If column 9 was blank, Biao is empty and only a T_Meter row with an empty Biao
            // matches.
            int meterCount = Convert.ToInt32(Query(sql, new SqlParameter("@Biao", Biao ?? "")).Tables[0].Rows[0][0]);
            if (meterCount > 0)
            {
                sql = "select * from T_Meter where Biao=@Biao";
                DataSet dsMeter = Query(sql, new SqlParameter("@Biao", Biao ?? ""));
                dsMeter.Dispose();
                // The meter row is also read by position. Columns 2 to 5 must parse as integers,
                // and column 5 becomes timer1's interval in milliseconds.
                GlobalDefination.Bsign = dsMeter.Tables[0].Rows[0][1].ToString();
                GlobalDefination.Bstart = int.Parse(dsMeter.Tables[0].Rows[0][2].ToString());
                GlobalDefination.Blen = int.Parse(dsMeter.Tables[0].Rows[0][3].ToString());
                GlobalDefination.Bflow = int.Parse(dsMeter.Tables[0].Rows[0][4].ToString());
                GlobalDefination.TimerInterval = int.Parse(dsMeter.Tables[0].Rows[0][5].ToString());
                timer1.Interval = GlobalDefination.TimerInterval;
            }
            else
            {
                MessageBox.Show("不存在表【" + Biao + "】信息，请查看设置!!!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
                return;
            }
            //判断串口是否存在
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            // The port is opened only if its name is among those the system reports and it is not
            // already open. timer1 is enabled only together with that open, while bind and the
            // focus run in either case.
            if (!ports.Contains(serialPort1.PortName))
            {
                MessageBox.Show("没有发现【" + serialPort1.PortName + "】口", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
            else
            {
                if (!serialPort1.IsOpen)
                {
                    serialPort1.Open();      //函数打开串口
                    timer1.Enabled = true;    //定时器打开
                }
                bind();
                txtBarcode.Focus();
            }
        }

        //检质证号回车：已进车(有毛重、未出车)的车调出毛重和录入项，按钮变为皮重检斤；否则为毛重检斤
        void txtBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the Enter key triggers the lookup; other keys pass through.
            if (e.KeyChar == '\r')
            {
                // A record is matched on barcode, region and company. If several match, only the
                // first row is used.
                string sql = "SELECT * FROM  T_Record  WHERE Barcode=@Barcode AND Region=@Region and CompanyName=@CompanyName";
                SqlDataAdapter da = new SqlDataAdapter(sql, conn);
                AddSelectParameter(da, "@Barcode", this.txtBarcode.Text.Trim());
                AddSelectParameter(da, "@Region", GlobalDefination.RegionName);
                AddSelectParameter(da, "@CompanyName", GlobalDefination.DWMC);
                DataTable dt = new DataTable();
                da.Fill(dt);
                // The button is reset to gross weighing first, so an unknown barcode or a finished
                // record leaves it that way.
                this.button2.Text = "毛重检斤";
                if (dt.Rows.Count > 0)
                {
                    DataRow r = dt.Rows[0];
                    this.txtAddress.Text = r["xiang"].ToString();
                    this.textBox3.Text = r["cun"].ToString();
                    this.textBox8.Text = r["tun"].ToString();
                    this.txtSeller.Text = r["Seller"].ToString();
                    this.txtCerNo.Text = r["CerNo"].ToString();
                    this.cmbGrade.Text = r["DengJi"].ToString();
                    this.txtRongZhong.Text = r["RongZhong"].ToString();
                    this.txtZaZhi.Text = r["ZaZhi"].ToString();
                    this.txtShuiFen.Text = r["ShuiFen"].ToString();
                    this.textBox5.Text = r["BuWanShan"].ToString();
                    this.textBox6.Text = r["MeiBian"].ToString();
                    this.textBox7.Text = r["HongShang"].ToString();
                    this.textBox9.Text = r["nfreeitem03"].ToString();
                    this.txtVehicleno.Text = r["VehicleNo"].ToString();
                    this.cmbVehType.Text = r["VehicleType"].ToString();
                    this.comboBox3.Text = r["freeitem01"].ToString();
                    this.cmbWholc.Text = r["House"].ToString();
                    this.comboBox1.Text = r["freeitem05"].ToString();
                    this.textBox1.Text = r["freeitem06"].ToString();
                    this.textBox2.Text = r["freeitem07"].ToString();
                    this.cmbMailzeFrom.Text = r["MailzeFrom"].ToString();
                    this.cmbProductName.Text = r["ProductName"].ToString();
                    // A DBNull TagBalance counts as not settled, and MaoZhong must be integer
                    // text. For example, MaoZhong 35000 with TagBalance false shows the gross
                    // weight and turns the button to tare weighing. MaoZhong 0 or TagBalance true
                    // falls through to a new gross weighing with the fields still filled.
                    bool settled = r["TagBalance"] != DBNull.Value && Convert.ToBoolean(r["TagBalance"]);
                    if (int.Parse(r["MaoZhong"].ToString()) != 0 && !settled)
                    {
                        this.txtMZ.Text = r["MaoZhong"].ToString();
                        this.button2.Text = "皮重检斤";
                        this.button2.Focus();
                        return;
                    }
                }
                // Reached for a new barcode, an unknown barcode, or a record with no gross weight
                // or already settled.
                this.txtAddress.Focus();
            }
        }

        //本区域、本单位的收购记录
        private void bind()
        {
            // The column aliases become the grid headers, and rows come in ID order.
            string strSQL = "SELECT Barcode as '检质证号',VehicleNo as '车号',Seller as '售粮人',DengJi as '等级',ShuiFen as '水分',ZaZhi as '杂质'," +
                "MaoZhong as '毛重',PiZhong as '皮重',JingZhong as '扣前净重',Net_JingZhong as '扣后净重',Price as '单价',ActualAmount as '结算价款'," +
                "InTime as '进车时间',OutTime as '出车时间' FROM T_Record WHERE Region=@Region and CompanyName=@CompanyName order by ID";
            dataGridView1.DataSource = null;
            dataGridView1.DataSource = Query(strSQL,
                new SqlParameter("@Region", GlobalDefination.RegionName ?? ""),
                new SqlParameter("@CompanyName", GlobalDefination.DWMC ?? "")).Tables[0];
            // Widths are set after binding because the columns are generated from the table.
            // Freezing column 1 keeps columns 0 and 1 visible during horizontal scrolling.
            dataGridView1.Columns[0].Width = 100;
            dataGridView1.Columns[1].Width = 100;
            dataGridView1.Columns[1].Frozen = true;
        }

        //清空录入项，准备下一车
        void ClearInputs()
        {
            // Grade, vehicle type, grain property, warehouse, comboBox1 and the pricing and
            // product combos are not cleared, so they carry over to the next vehicle.
            this.txtBarcode.Text = "";
            this.txtAddress.Text = "";
            this.textBox3.Text = "";
            this.textBox8.Text = "";
            this.txtSeller.Text = "";
            this.txtCerNo.Text = "";
            this.txtRongZhong.Text = "";
            this.txtZaZhi.Text = "";
            this.txtShuiFen.Text = "";
            this.textBox5.Text = "";
            this.textBox6.Text = "";
            this.textBox7.Text = "";
            this.textBox9.Text = "";
            this.txtdeduct.Text = "";
            this.txtVehicleno.Text = "";
            this.textBox1.Text = "";
            this.textBox2.Text = "";
            this.txtMZ.Text = "";
            this.txtPZ.Text = "";
            this.checkBox3.Checked = false;
            this.button2.Text = "毛重检斤";
        }

        //毛重照片：抓拍目录中该车的 0、1 号照片存入照片库
        void FolderMz()
        {
            // Files are found by GlobalDefination.TiaoMa, not by the barcode box, so TiaoMa must
            // already hold the current vehicle's code.
            FolderImage("0", operate.SaveImageA);
            FolderImage("1", operate.SaveImageB);
        }

        //皮重照片：抓拍目录中该车的 2、3 号照片存入照片库
        void FolderPz()
        {
            FolderImage("2", operate.SaveImageC);
            FolderImage("3", operate.SaveImageD);
        }

        //抓拍目录中该车的第 n 号照片存在时存入照片库（按本机的目录分隔符查找：Mono 的 File.Exists 不把 '\' 当分隔符，读文件时却会）
        void FolderImage(string n, Action<string, string> save)
        {
            // For example, TiaoMa "A12 " with n "2" gives d:\SamplePhoto\A122.jpg. The save
            // callback receives the untrimmed TiaoMa and the backslash form of the path.
            string sPicture = @"d:\SamplePhoto" + "\\" + GlobalDefination.TiaoMa.Trim() + n + ".jpg";
            if (File.Exists(sPicture.Replace('\\', Path.DirectorySeparatorChar)))
            {
                save(GlobalDefination.TiaoMa, sPicture);
            }
        }

        //监控视频：Start 登录两台摄像机，End 注销
        private void button12_Click(object sender, EventArgs e)
        {
            if (button12.Text.Trim() == "Start")
            {
                // NET_DVR_Init runs before any login and is paired with NET_DVR_Cleanup on End.
                CHCNetSDK.NET_DVR_Init();
                CHCNetSDK.NET_DVR_DEVICEINFO_V30 DeviceInfo = new CHCNetSDK.NET_DVR_DEVICEINFO_V30();
                m_lUserID = CHCNetSDK.NET_DVR_Login_V30(GlobalDefination.IP1, int.Parse(GlobalDefination.Port1), GlobalDefination.User1, GlobalDefination.PassWord1, ref DeviceInfo);
                // A failed first login shows the error code and leaves the button on Start.
                if (m_lUserID < 0)
                {
                    iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                    cameraError = "NET_DVR_Login_V30 failed, error code= " + iLastErr;
                    MessageBox.Show(cameraError);
                    return;
                }
                CHCNetSDK.NET_DVR_DEVICEINFO_V30 DeviceInfo1 = new CHCNetSDK.NET_DVR_DEVICEINFO_V30();
                m_lUserID1 = CHCNetSDK.NET_DVR_Login_V30(GlobalDefination.IP2, int.Parse(GlobalDefination.Port2), GlobalDefination.User2, GlobalDefination.PassWord2, ref DeviceInfo1);
                // If the second camera fails, the first is logged out and reset to -1, so no
                // half-open session remains and the button stays on Start.
                if (m_lUserID1 < 0)
                {
                    iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                    cameraError = "NET_DVR_Login_V30 failed, error code= " + iLastErr;
                    CHCNetSDK.NET_DVR_Logout(m_lUserID);
                    m_lUserID = -1;
                    MessageBox.Show(cameraError);
                    return;
                }
                button12.Text = "End";
            }
            else
            {
                // Both handles are logged out and reset before cleanup, so the next Start begins
                // again from NET_DVR_Init.
                CHCNetSDK.NET_DVR_Logout(m_lUserID);
                CHCNetSDK.NET_DVR_Logout(m_lUserID1);
                m_lUserID = -1;
                m_lUserID1 = -1;
                CHCNetSDK.NET_DVR_Cleanup();
                button12.Text = "Start";
            }
        }
    }
}
