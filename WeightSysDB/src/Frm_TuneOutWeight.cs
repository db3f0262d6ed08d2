/*
 * Runs the transfer weighing screen. On load it checks a hardware key, reads the serial settings
 * for the logged-in scale from T_Balance and the frame layout from T_Meter, opens the port, starts
 * a timer and lists transfer slips in the grid. Each timer tick takes the buffered scale text,
 * cuts the weight out of it and keeps it in zhongliang and the large label. The weigh button reads
 * that last value, applies the zeroing and weight rules, records the direction in GlobalDefination
 * and replaces this form with the in-weighing or out-weighing form. Settings and the chosen slip
 * pass between forms through GlobalDefination's static fields, and the port is configured before
 * Open, with the timer enabled only after it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using WeightSysDB.WeightSysDBClass;

namespace WeightSysDB
{
    /// <summary>
    /// Shown as an MDI child: both hand-off paths in btnOther_Click copy this form's MdiParent and
    /// its Parent's size to the next form.
    /// </summary>
    public class Frm_TuneOutWeight : Form
    {
        private SoftKey ytsoftkey;   // 加密锁对象
        /// <summary>
        /// Holds the result of the most recent key check, so after a failed check it keeps the
        /// value that caused the message.
        /// </summary>
        public int ret;

        /// <summary>
        /// Used only for ValidateBalance when an existing slip is weighed out.
        /// </summary>
        WeightSysDBClass.DBOperate operate = new WeightSysDBClass.DBOperate();
        /// <summary>
        /// One connection shared by every query in the form; each SqlDataAdapter.Fill opens and
        /// closes it around its own query.
        /// </summary>
        SqlConnection conn = WeightSysDBClass.DBConnection.MyConnection();
        /// <summary>
        /// Raw text returned by the last ReadExisting call, overwritten on every tick.
        /// </summary>
        public string Bsj = "";
        public string Biao = "";
        /// <summary>
        /// Index of the STX character in Bsj for the XK3106 meter, or -1 when the buffer holds
        /// none.
        /// </summary>
        public int BPosinew = 0;
        /// <summary>
        /// Written by timer1_Tick and read by btnOther_Click; it stays "" until the first tick,
        /// which TryParse turns into 0.
        /// </summary>
        public string zhongliang = "";
        private GroupBox groupBox2;
        private TextBox txtbarcode;
        private Label label1;
        private GroupBox groupBox1;
        private Label lbJianJin;
        private GroupBox groupBox7;
        private RadioButton RdoBtnCC;
        private RadioButton RdoBtnunCC;
        private GroupBox groupBox5;
        private TextBox txtboxAmount;
        private Label label14;
        private TextBox txtboxjls;
        private Label label15;
        private DataGridView dataGridView1;
        private Button button4;
        private Button btnOther;
        private System.Drawing.Printing.PrintDocument printDocument =
                                         new System.Drawing.Printing.PrintDocument();
        private GroupBox groupBox3;
        private RadioButton rdoIn;
        private RadioButton rdoOut;
        /// <summary>
        /// Its interval is replaced in Load by the T_Meter value; it is enabled only after the port
        /// opens.
        /// </summary>
        private Timer timer1;
        /// <summary>
        /// All line settings and the port name are overwritten in Load from the T_Balance row
        /// before Open.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.ComponentModel.IContainer components = null;
        public Frm_TuneOutWeight()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs a parameterised SELECT on the shared connection. SqlDataAdapter.Fill opens and
        /// closes the connection itself if it is closed.
        /// </summary>
        private DataSet Query(string sql, params SqlParameter[] parameters)
        {
            // A SqlParameter can sit in only one parameter collection, so each call must be given
            // newly created parameters rather than reused ones.
            SqlDataAdapter adapter = new SqlDataAdapter(sql, conn);
            adapter.SelectCommand.Parameters.AddRange(parameters);
            DataSet ds = new DataSet();
            // A single SELECT fills one table, so callers read Tables[0].
            adapter.Fill(ds);
            return ds;
        }

        /// <summary>
        /// Fills the grid with slips for the logged-in region and company. The direction radio
        /// chooses 调出 or 调入 and the status radio chooses pending (TagsInBalance=0) or finished (1).
        /// The finished query has more columns, but the first six widths apply to both.
        /// </summary>
        private void bind()
        {
            // Column 0 is BarCode in all four queries; dataGridView1_CellClick reads the slip
            // number from Cells[0], so that column must stay first.
            string strSQL = "";
            if (rdoOut.Checked)
            {
                if (RdoBtnunCC.Checked)
                {
                    strSQL = "SELECT BarCode as '单据号',VehicleNo as '车号',Grade as '等级',Water as '水分'," +
              "Inpurity as '杂质',Mildew as '生霉粒',dry_injure as '烘伤',intime as '进车时间',JINCHEZHONGLIANG as '进车重量',inBalance as '进秤位' "
              + " FROM T_Transfer WHERE  Region=@Region and CompanyName=@CompanyName"
                                        + " and Sendreceive='调出' and TagsInBalance=0 order by date";
                }
                if (RdoBtnCC.Checked)
                {
                    // 扣量总重 is the sum of the four deduction columns, e.g. WaterDeduct 10 plus
                    // InpurityDeduct 5 with the others 0 gives 15; under SQL rules a NULL in any
                    // of the four makes the whole sum NULL.
                    strSQL = "SELECT BarCode as '单据号',VehicleNo as '车号',Grade as '等级',Water as '水分'," +
                                            "Inpurity as '杂质',Mildew as '生霉粒',dry_injure as '烘伤',intime as '进车时间',outtime as '出车时间',JINCHEZHONGLIANG as '进车重量',CHUCHEZHONGLIANG as '出车重量',inBalance as '进秤位',outBalance as '出车秤位',GrossWeight as '毛重',Weight as '皮重',NetWeight as '扣前净重',"
                                            + "WaterDeduct+InpurityDeduct+MildewDeduct+DryDeduct  as '扣量总重',NetTotal as '扣后净重',InInspector as '进车检斤员',OutInspector as '出车检斤员',Whloc as '库位',deduct as 扣量  "
                + "FROM T_Transfer WHERE     Region=@Region and CompanyName=@CompanyName"
                                        + " and Sendreceive='调出' and TagsInBalance=1 order by date";
                }
            }
            if (rdoIn.Checked)
            {
                if (RdoBtnunCC.Checked)
                {
                    strSQL = "SELECT BarCode as '单据号',VehicleNo as '车号',Grade as '等级',Water as '水分'," +
              "Inpurity as '杂质',Mildew as '生霉粒',dry_injure as '烘伤',intime as '进车时间',JINCHEZHONGLIANG as '进车重量',inBalance as '进秤位' "
              + " FROM T_Transfer WHERE   Region=@Region and CompanyName=@CompanyName"
                                        + " and   Sendreceive='调入' and TagsInBalance=0 order by date";
                }
                if (RdoBtnCC.Checked)
                {
                    strSQL = "SELECT BarCode as '单据号',VehicleNo as '车号',Grade as '等级',Water as '水分'," +
                                            "Inpurity as '杂质',Mildew as '生霉粒',dry_injure as '烘伤',intime as '进车时间',outtime as '出车时间',JINCHEZHONGLIANG as '进车重量',CHUCHEZHONGLIANG as '出车重量',inBalance as '进秤位',outBalance as '出车秤位',GrossWeight as '毛重',Weight as '皮重',NetWeight as '扣前净重',"
                                            + "WaterDeduct+InpurityDeduct+MildewDeduct+DryDeduct  as '扣量总重',NetTotal as '扣后净重',InInspector as '进车检斤员',OutInspector as '出车检斤员',Whloc as '库位',deduct as 扣量  "
                + "FROM T_Transfer WHERE   Region=@Region and CompanyName=@CompanyName"
                                        + " and   Sendreceive='调入' and TagsInBalance=1 order by date";
                }
            }
            // Clearing the source first drops the columns generated for the previous query before
            // the new table is bound, so switching between the 10-column and 22-column queries
            // leaves no stale columns.
            dataGridView1.DataSource = null;

            // A null RegionName or DWMC is sent as "", so the query runs and matches only rows
            // holding empty values instead of failing for a parameter with no value.
            dataGridView1.DataSource = Query(strSQL,
                new SqlParameter("@Region", GlobalDefination.RegionName ?? ""),
                new SqlParameter("@CompanyName", GlobalDefination.DWMC ?? "")).Tables[0];
            dataGridView1.Columns[0].Width = 100;
            dataGridView1.Columns[1].Width = 100;
            dataGridView1.Columns[2].Width = 100;
            dataGridView1.Columns[3].Width = 100;
            dataGridView1.Columns[4].Width = 100;
            dataGridView1.Columns[5].Width = 100;
            // Freezing column 3 keeps the slip number, vehicle, grade and moisture columns in view
            // while scrolling sideways.
            dataGridView1.Columns[3].Frozen = true;
        }

        /// <summary>
        /// Loads in a fixed order: licence check, transfer direction, scale settings from
        /// T_Balance, frame layout from T_Meter, then the serial port. Any failure shows a message
        /// and returns, and the steps after it do not run.
        /// </summary>
        private void Frm_TuneOutWeight_Load(object sender, EventArgs e)
        {
            // Maximizing here runs before any check, so the form is full size even when a later
            // step closes it.
            this.WindowState = FormWindowState.Maximized;
            //软件授权
            string a = "select * from T_Transfer Where TagsInBalance=1  AND Region=@Region and CompanyName=@CompanyName";
            // All finished rows are fetched only so that their count can be compared with the
            // threshold below.
            SqlDataAdapter da = new SqlDataAdapter(a, conn);
            da.SelectCommand.Parameters.AddWithValue("@Region", GlobalDefination.RegionName ?? "");
            da.SelectCommand.Parameters.AddWithValue("@CompanyName", GlobalDefination.DWMC ?? "");
            System.Data.DataTable dt = new System.Data.DataTable();
            da.Fill(dt);
            // The hardware key is only checked once more than 10 finished slips (TagsInBalance=1)
            // exist for this region and company. Each of the three checks must return 0; 1 and any
            // other value each get their own message.
            if (dt.Rows.Count > 10)
            {
                ytsoftkey = new SoftKey();
                // An empty branch means the check passed and the next one runs.
                if (ytsoftkey.CheckKeyByFindort_2() == 0)
                {
                }
                else
                {
                    MessageBox.Show("该软件未注册,如需注册请联系：" + GlobalDefination.SF_Tel, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                ret = ytsoftkey.CheckKeyByEncstring();
                if (ret == 1)
                {
                    MessageBox.Show("你生成加密代码时没有设置该函数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else if (ret == 0)
                {
                }
                else
                {
                    MessageBox.Show("该软件未注册,如需注册请联系：" + GlobalDefination.SF_Tel, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                ret = ytsoftkey.CheckKeyByReadEprom();
                if (ret == 1)
                {
                    MessageBox.Show("你生成加密代码时没有设置该函数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else if (ret == 0)
                {
                }
                else
                {
                    MessageBox.Show("该软件未注册,如需注册请联系：" + GlobalDefination.SF_Tel, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            // rdoOut is already checked in the designer, so setting it again raises no event.
            // Checking rdoIn raises rdoIn_CheckedChanged, which runs bind() before the port is set
            // up.
            if (GlobalDefination.DefTransferDirection == true)
            {
                rdoOut.Checked = true;
            }
            else
            {
                rdoIn.Checked = true;
            }
            //书写SQL语句       
            string sql = "select count(*) from T_Balance where CName=@CName";
            int balanceCount = Convert.ToInt32(Query(sql, new SqlParameter("@CName", GlobalDefination.LoginCP ?? "")).Tables[0].Rows[0][0]);

            if (balanceCount > 0)
            {
                // With no DoubleScaleTune id, the first T_Balance row for this login is used.
                // Otherwise the row with that id is used.
                if (GlobalDefination.DoubleScaleTune == "")
                {
                    sql = "select * from T_Balance where CName=@CName";
                }
                else
                {
                    sql = "select * from T_Balance where CName=@CName and id=@Id";
                }
                // @Id is passed in both cases; the query without id=@Id simply does not use it.
                DataSet dsBalance = Query(sql,
                    new SqlParameter("@CName", GlobalDefination.LoginCP ?? ""),
                    new SqlParameter("@Id", GlobalDefination.DoubleScaleTune ?? ""));
                dsBalance.Dispose();
                // T_Balance is read by column position: 1 is the scale name, 4 the baud rate, 5
                // the data bits, 6 the parity, 7 the stop bits, 8 the port name and 9 the meter
                // type.
                GlobalDefination.nBalance = dsBalance.Tables[0].Rows[0][1].ToString();
                // int.Parse throws FormatException on text that is not a whole number, and Load
                // has no handler around it.
                GlobalDefination.BaudRate = int.Parse(dsBalance.Tables[0].Rows[0][4].ToString());
                serialPort1.BaudRate = GlobalDefination.BaudRate;
                GlobalDefination.DataBits = int.Parse(dsBalance.Tables[0].Rows[0][5].ToString());
                serialPort1.DataBits = GlobalDefination.DataBits;
                //获得校验位>
                GlobalDefination.jo = dsBalance.Tables[0].Rows[0][6].ToString();
                // A parity text not listed here leaves the port's current parity unchanged. The
                // same holds for the stop bits below.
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
                GlobalDefination.Ports = dsBalance.Tables[0].Rows[0][8].ToString();
                // SerialPort does not allow PortName to change while the port is open, so it is
                // set here before the Open call at the end of Load.
                serialPort1.PortName = GlobalDefination.Ports;
                // Biao selects both the T_Meter row and, in timer1_Tick, the fixed XK3106 frame
                // handling.
                Biao = dsBalance.Tables[0].Rows[0][9].ToString();
                GlobalDefination.BiaoDefault = Biao;
            }
            else
            {
                MessageBox.Show("秤位信息不正确!!!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
                return;
            }
            sql = "select count(*) from T_Meter where Biao=@Biao";
            // Same count-then-select pattern as for T_Balance: a meter type with no T_Meter row
            // shows a message and closes the form.
            int meterCount = Convert.ToInt32(Query(sql, new SqlParameter("@Biao", Biao ?? "")).Tables[0].Rows[0][0]);
            if (meterCount > 0)
            {
                sql = "select * from T_Meter where Biao=@Biao";
                DataSet dsMeter = Query(sql, new SqlParameter("@Biao", Biao ?? ""));
                dsMeter.Dispose();
                // T_Meter is read by column position: 1 is the frame mark, 2 the start offset, 3
                // the length, 4 the digit order flag and 5 the timer interval in ms.
                GlobalDefination.Bsign = dsMeter.Tables[0].Rows[0][1].ToString();
                GlobalDefination.Bstart = int.Parse(dsMeter.Tables[0].Rows[0][2].ToString());
                GlobalDefination.Blen = int.Parse(dsMeter.Tables[0].Rows[0][3].ToString());
                GlobalDefination.Bflow = int.Parse(dsMeter.Tables[0].Rows[0][4].ToString());
                // Replaces the designer's 500 ms, so with a stored 200 the scale is polled five
                // times a second.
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
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();//获取所有可用串口到一个字符串列表中
            // The port is checked against the ports Windows lists, so a missing port closes the
            // form instead of failing in Open.
            if (!ports.Contains(serialPort1.PortName))  //如果没有扫描到设定好的COM口
            {
                MessageBox.Show("没有发现【" + serialPort1.PortName + "】口", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // No return is needed here, because opening the port, binding the grid and
                // focusing the slip box are all in the else branch.
                this.Close();
            }
            else
            {
                //函数打开串口
                if (!serialPort1.IsOpen)
                {
                    // The timer starts only after the port is open, because every tick reads from
                    // it.
                    serialPort1.Open();      //函数打开串口
                    timer1.Enabled = true;    //定时器打开
                }
                // The grid is bound here as well as by the radio handlers, so the list is shown
                // when the default out direction raised no event.
                bind();
                txtbarcode.Focus();
            }
        }
        /// <summary>
        /// Polls whatever the scale has sent since the last tick and shows the weight. Every path
        /// leaves zhongliang as a digit string, with "000000" when no complete frame is found.
        /// btnOther_Click parses that string, so "000000" becomes 0 and is refused there.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            BPosinew = 0;
            // ReadExisting returns and removes everything buffered since the previous tick,
            // decoded with the port's Encoding, so a frame split across two ticks is never joined.
            Bsj = serialPort1.ReadExisting();
            // For the XK3106 meter the weight is the six characters that start two places after
            // the STX (\x02) character. For example, STX at index 3 needs a buffer longer than 11
            // characters and yields Substring(5, 6).
            if (Biao == "XK3106")
            {
                BPosinew = Bsj.IndexOf("\x02");
                if (Bsj.Length < BPosinew + 2 + 6)
                {
                    BPosinew = Bsj.IndexOf("\x02");
                }
                // The test is strict, so one character must follow the six digits; with STX at
                // index 0 the buffer needs at least 9 characters.
                if (Bsj.Length > (BPosinew + 2 + 6))
                {
                    // With no STX, IndexOf gives -1 and the length test becomes Length > 7, so
                    // buffers without a frame reach this check and show "000000".
                    if (BPosinew >= 0)
                    {
                        zhongliang = Bsj.Substring(BPosinew + 2, 6);
                        lbJianJin.Text = zhongliang;
                        // A reading under 200 counts as the scale having been zeroed, as below.
                        if (int.TryParse(zhongliang, out int kg) && kg < 200)
                        {
                            GlobalDefination.ZSetting = true;
                        }
                    }
                    else
                    {
                        zhongliang = "000000";
                        lbJianJin.Text = zhongliang;
                    }
                }
                else
                {
                    zhongliang = "000000";
                    lbJianJin.Text = zhongliang;
                }
            }
            else
            {
                // For other meters the T_Meter row decides the layout. Bsign marks the frame
                // start, Bstart is the offset from that mark and Blen is the field length. With
                // Bsign at index 4, Bstart 1 and Blen 6, the buffer must hold at least 11
                // characters and the weight is Substring(5, 6).
                GlobalDefination.BPosi = Bsj.IndexOf(GlobalDefination.Bsign);
                if (Bsj.Length < GlobalDefination.BPosi + GlobalDefination.Bstart + GlobalDefination.Blen)
                {
                    GlobalDefination.BPosi = Bsj.IndexOf(GlobalDefination.Bsign);
                }
                // Unlike the XK3106 test this one is >=, so the field may end exactly at the end
                // of the buffer.
                if (Bsj.Length >= GlobalDefination.BPosi + GlobalDefination.Bstart + GlobalDefination.Blen)
                {
                    // With the mark absent, BPosi is -1 and the length test reduces to Length >=
                    // Bstart + Blen - 1, so this check is what sends a buffer without a mark to
                    // "000000".
                    if (GlobalDefination.BPosi >= 0)
                    {
                        // When Bflow is 1 the digits are used in the order they arrive. Otherwise
                        // they are trimmed and reversed, so "0021" is shown as "1200".
                        if (GlobalDefination.Bflow == 1)
                        {
                            // int.TryParse below accepts leading and trailing spaces, so an
                            // untrimmed field such as " 12000" still parses.
                            zhongliang = Bsj.Substring(GlobalDefination.BPosi + GlobalDefination.Bstart, GlobalDefination.Blen);
                            lbJianJin.Text = zhongliang;
                        }
                        else
                        {
                            // Trimming before the reversal keeps padding spaces from ending up
                            // inside the shown number.
                            zhongliang = Bsj.Substring(GlobalDefination.BPosi + GlobalDefination.Bstart, GlobalDefination.Blen).Trim();
                            Char[] digits = zhongliang.ToCharArray();
                            Array.Reverse(digits);
                            zhongliang = new String(digits);
                            lbJianJin.Text = zhongliang;
                        }
                        // A reading under 200 counts as the scale having been zeroed. ZSetting is
                        // set to true here (and in the XK3106 branch) and cleared after each weighing
                        // (Frm_TuneOutWeightJC/CC); btnOther_Click checks it when SS_ReSetBalance is on.
                        if (int.TryParse(zhongliang, out int kg) && kg < 200)
                        {
                            GlobalDefination.ZSetting = true;
                        }
                    }
                    else
                    {
                        zhongliang = "000000";
                        lbJianJin.Text = zhongliang;
                    }
                }
                else
                {
                    zhongliang = "000000";
                    lbJianJin.Text = zhongliang;
                }
            }
        }

        /// <summary>
        /// Stops the timer together with closing the port, so no tick reads from a closed port.
        /// </summary>
        private void Frm_TuneOutWeight_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is only enabled after a successful Open, so when the port never opened
            // there is also no timer to stop.
            if (serialPort1.IsOpen)
            {
                serialPort1.Close();
                timer1.Enabled = false;
            }
        }

        /// <summary>
        /// Closing runs Frm_TuneOutWeight_FormClosed, which releases the serial port.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The weigh button. It repeats the licence check from Load, then refuses to go on if the
        /// scale was never zeroed (when that rule is on) or the reading is not above 0. It then
        /// records the transfer direction and either starts a new slip or opens the out-weighing
        /// step for an existing one.
        /// </summary>
        private void btnOther_Click(object sender, EventArgs e)
        {
            //软件授权
            string a = "select * from T_Transfer Where TagsInBalance=1  AND Region=@Region and CompanyName=@CompanyName";
            SqlDataAdapter da = new SqlDataAdapter(a, conn);
            da.SelectCommand.Parameters.AddWithValue("@Region", GlobalDefination.RegionName ?? "");
            da.SelectCommand.Parameters.AddWithValue("@CompanyName", GlobalDefination.DWMC ?? "");
            System.Data.DataTable dt = new System.Data.DataTable();
            da.Fill(dt);
            if (dt.Rows.Count > 10)
            {
                ytsoftkey = new SoftKey();
                if (ytsoftkey.CheckKeyByFindort_2() == 0)
                {
                }
                else
                {
                    MessageBox.Show("该软件未注册,如需注册请联系：" + GlobalDefination.SF_Tel, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                ret = ytsoftkey.CheckKeyByEncstring();
                if (ret == 1)
                {
                    MessageBox.Show("你生成加密代码时没有设置该函数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else if (ret == 0)
                {
                }
                else
                {
                    MessageBox.Show("该软件未注册,如需注册请联系：" + GlobalDefination.SF_Tel, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                ret = ytsoftkey.CheckKeyByReadEprom();
                if (ret == 1)
                {
                    MessageBox.Show("你生成加密代码时没有设置该函数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else if (ret == 0)
                {
                }
                else
                {
                    MessageBox.Show("该软件未注册,如需注册请联系：" + GlobalDefination.SF_Tel, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }

            // Takes the weight from the last timer tick, not a fresh read from the port; before the
            // first tick, or from a frame that is no number, it is 0 and the weighing is refused below.
            WeightSysDBClass.GlobalDefination.JJZhongLiang = int.TryParse(zhongliang, out int jjzl) ? jjzl : 0;
            if (GlobalDefination.SS_ReSetBalance == true)
            {
                if (GlobalDefination.ZSetting == false)
                {
                    MessageBox.Show("检车前表上的数据必须清零，否则不能检斤。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtbarcode.Focus();
                    this.txtbarcode.SelectAll();
                    return;
                }
            }
            // This also refuses a reading that is not a number, because the TryParse above turns
            // it into 0.
            if (GlobalDefination.JJZhongLiang <= 0)
            {
                MessageBox.Show("仪表上的数据没有传过来，不能检斤。。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtbarcode.Focus();
                this.txtbarcode.SelectAll();
                return;
            }

            // TuneType is set from the direction radio before either next form is created.
            if (rdoOut.Checked)
            {
                GlobalDefination.TuneType = "调出";
            }
            if (rdoIn.Checked)
            {
                GlobalDefination.TuneType = "调入";
            }

            // An empty slip number starts a new weighing and opens Frm_TuneOutWeightJC in the same
            // MDI parent.
            if (txtbarcode.Text.Trim() == "")
            {
                Frm_TuneOutWeightJC Frm = new Frm_TuneOutWeightJC();

                // For an MDI child, Parent is the MDI client area, so the new form takes that
                // area's size.
                Frm.Size = this.Parent.Size;
                Frm.WindowState = FormWindowState.Maximized;
                Frm.MdiParent = this.MdiParent;

                // Closing first runs FormClosed, which closes the serial port and stops the timer
                // before the next form is shown.
                this.Close();
                Frm.Show();
            }

            // Only slip numbers of at least 10 characters that start with "T" are looked up.
            // Shorter or differently prefixed input falls through without a message.
            if (txtbarcode.Text.Trim().Length >= 10)
            {
                // The prefix test is case-sensitive, so a slip typed with a lower-case "t" is not
                // looked up.
                if (txtbarcode.Text.Trim().Substring(0, 1) == "T")
                {
                    // The slip is matched by number and also by the logged-in region and company,
                    // so a slip from another company is reported as not found.
                    string sql = "select * from T_Transfer  where    BarCode=@BarCode AND Region=@Region and CompanyName=@CompanyName";
                    SqlDataAdapter billAdapter = new SqlDataAdapter(sql, conn);
                    billAdapter.SelectCommand.Parameters.AddWithValue("@BarCode", txtbarcode.Text.Trim());
                    billAdapter.SelectCommand.Parameters.AddWithValue("@Region", GlobalDefination.RegionName ?? "");
                    billAdapter.SelectCommand.Parameters.AddWithValue("@CompanyName", GlobalDefination.DWMC ?? "");
                    System.Data.DataTable billTable = new System.Data.DataTable();
                    billAdapter.Fill(billTable);
                    if (billTable.Rows.Count > 0)
                    {
                        // TagsInBalance true means the slip already has its out-weighing, so a
                        // second one is refused.
                        if (bool.Parse(billTable.Rows[0]["TagsInBalance"].ToString()) == true)
                        {
                            MessageBox.Show("该车已出车,不能重复出车操作！！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtbarcode.SelectAll();
                            this.txtbarcode.Focus();
                            return;
                        }
                        //检测该车所进的秤是否是该秤
                        if (!(operate.ValidateBalance(billTable.Rows[0]["InBalance"].ToString().Trim(), GlobalDefination.nBalance)))
                        {
                            MessageBox.Show("该车不能从此秤出车！！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtbarcode.SelectAll();
                            this.txtbarcode.Focus();
                            return;
                        }
                        // An out weight equal to the in weight would give a net weight of zero, so
                        // it is refused.
                        if (GlobalDefination.JJZhongLiang == int.Parse(billTable.Rows[0]["JinCheZhongLiang"].ToString()))
                        {
                            MessageBox.Show("出车重量、进车重量相同，不能出车！！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtbarcode.SelectAll();
                            this.txtbarcode.Focus();
                            return;
                        }
                        // OPXH passes the slip number to Frm_TuneOutWeightCC, so it has to be set
                        // before that form is created.
                        GlobalDefination.OPXH = txtbarcode.Text.Trim();

                        Frm_TuneOutWeightCC Frm = new Frm_TuneOutWeightCC();

                        Frm.Size = this.Parent.Size;
                        Frm.WindowState = FormWindowState.Maximized;
                        Frm.MdiParent = this.MdiParent;

                        this.Close();
                        Frm.Show();
                    }
                    else
                    {
                        // Focus returns to the slip box, but the text is not selected here, unlike
                        // the other refusals.
                        MessageBox.Show("单据号：" + txtbarcode.Text.Trim() + "未找到，请核实单据号是否正确！！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtbarcode.Focus();
                    }
                }
            }

        }

        /// <summary>
        /// A change of direction clears the slip number, so a slip from the other direction is not
        /// weighed by mistake.
        /// </summary>
        private void rdoOut_CheckedChanged(object sender, EventArgs e)
        {
            txtbarcode.Text = "";
            bind();
        }

        /// <summary>
        /// Same as for the out direction: the slip box is cleared and the list reloaded.
        /// </summary>
        private void rdoIn_CheckedChanged(object sender, EventArgs e)
        {
            txtbarcode.Text = "";
            bind();
        }

        /// <summary>
        /// CheckedChanged fires both on the radio being checked and on the one being unchecked, so
        /// one click in this group calls bind twice.
        /// </summary>
        private void RdoBtnunCC_CheckedChanged(object sender, EventArgs e)
        {
            bind();
        }

        private void RdoBtnCC_CheckedChanged(object sender, EventArgs e)
        {
            bind();
        }

        /// <summary>
        /// With full-row selection, a click selects the whole row, and the clicked row's first
        /// cell (the slip number column) is put in as the slip number.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;   // a header click selects no slip
            // The grid holds a DataTable, so an empty BarCode cell holds DBNull, whose ToString
            // gives "".
            txtbarcode.Text = dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();

        }

        /// <summary>
        /// KeyPreview lets the form see these keys even while the slip box has focus. The
        /// Ctrl+Alt+Shift+J and Ctrl+Alt+Shift+R shortcuts are only handled when the user name
        /// contains "admin".
        /// </summary>
        private void Frm_TuneOutWeight_KeyDown(object sender, KeyEventArgs e)
        {

            // Contains is case-sensitive, so a user name holding "Admin" does not enable the
            // shortcuts.
            if (WeightSysDBClass.GlobalDefination.UserName.Contains("admin"))
            {
                if (e.Alt && e.Control && e.Shift && e.KeyCode == Keys.J)
                {
                    // ShowDialog keeps the message loop running, so timer1 goes on reading the
                    // scale while the dialog is open.
                    Frm_TuneDelData Frm = new Frm_TuneDelData();
                    Frm.ShowDialog();
                }
                if (e.Alt && e.Control && e.Shift && e.KeyCode == Keys.R)
                {
                    Frm_TuneDelDataR Frm = new Frm_TuneDelDataR();
                    Frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// timer1 and serialPort1 were created with components as their container, so disposing
        /// components here also disposes both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: rdoOut and RdoBtnunCC start checked, so the first list shows pending
        /// out slips; KeyPreview is on for the admin shortcuts, and the 500 ms interval and 1200
        /// baud are overwritten in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtbarcode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbJianJin = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.RdoBtnCC = new System.Windows.Forms.RadioButton();
            this.RdoBtnunCC = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtboxAmount = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtboxjls = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.button4 = new System.Windows.Forms.Button();
            this.btnOther = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdoIn = new System.Windows.Forms.RadioButton();
            this.rdoOut = new System.Windows.Forms.RadioButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtbarcode);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(25, 32);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(571, 125);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "条形码：";
            // 
            // txtbarcode
            // 
            this.txtbarcode.Font = new System.Drawing.Font("宋体", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtbarcode.Location = new System.Drawing.Point(240, 31);
            this.txtbarcode.Name = "txtbarcode";
            this.txtbarcode.Size = new System.Drawing.Size(325, 80);
            this.txtbarcode.TabIndex = 0;
            this.txtbarcode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(6, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(284, 64);
            this.label1.TabIndex = 1;
            this.label1.Text = "单据号：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbJianJin);
            this.groupBox1.Location = new System.Drawing.Point(602, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(374, 125);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "秤上数据";
            // 
            // lbJianJin
            // 
            this.lbJianJin.AutoSize = true;
            this.lbJianJin.BackColor = System.Drawing.Color.Black;
            this.lbJianJin.Font = new System.Drawing.Font("宋体", 65.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbJianJin.ForeColor = System.Drawing.Color.Lime;
            this.lbJianJin.Location = new System.Drawing.Point(36, 24);
            this.lbJianJin.Name = "lbJianJin";
            this.lbJianJin.Size = new System.Drawing.Size(307, 87);
            this.lbJianJin.TabIndex = 0;
            this.lbJianJin.Text = "000000";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.RdoBtnCC);
            this.groupBox7.Controls.Add(this.RdoBtnunCC);
            this.groupBox7.Location = new System.Drawing.Point(798, 183);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(178, 59);
            this.groupBox7.TabIndex = 24;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "查询条件";
            // 
            // RdoBtnCC
            // 
            this.RdoBtnCC.AutoSize = true;
            this.RdoBtnCC.Location = new System.Drawing.Point(95, 25);
            this.RdoBtnCC.Name = "RdoBtnCC";
            this.RdoBtnCC.Size = new System.Drawing.Size(59, 16);
            this.RdoBtnCC.TabIndex = 4;
            this.RdoBtnCC.Text = "已出车";
            this.RdoBtnCC.UseVisualStyleBackColor = true;
            this.RdoBtnCC.CheckedChanged += new System.EventHandler(this.RdoBtnCC_CheckedChanged);
            // 
            // RdoBtnunCC
            // 
            this.RdoBtnunCC.AutoSize = true;
            this.RdoBtnunCC.Checked = true;
            this.RdoBtnunCC.Location = new System.Drawing.Point(6, 24);
            this.RdoBtnunCC.Name = "RdoBtnunCC";
            this.RdoBtnunCC.Size = new System.Drawing.Size(59, 16);
            this.RdoBtnunCC.TabIndex = 0;
            this.RdoBtnunCC.TabStop = true;
            this.RdoBtnunCC.Text = "未出车";
            this.RdoBtnunCC.UseVisualStyleBackColor = true;
            this.RdoBtnunCC.CheckedChanged += new System.EventHandler(this.RdoBtnunCC_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtboxAmount);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.txtboxjls);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.dataGridView1);
            this.groupBox5.Location = new System.Drawing.Point(25, 248);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(959, 405);
            this.groupBox5.TabIndex = 23;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "明细";
            // 
            // txtboxAmount
            // 
            this.txtboxAmount.Enabled = false;
            this.txtboxAmount.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtboxAmount.Location = new System.Drawing.Point(249, 476);
            this.txtboxAmount.Name = "txtboxAmount";
            this.txtboxAmount.Size = new System.Drawing.Size(124, 23);
            this.txtboxAmount.TabIndex = 20;
            this.txtboxAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtboxAmount.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(173, 479);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 14);
            this.label14.TabIndex = 19;
            this.label14.Text = "扣后净重:";
            this.label14.Visible = false;
            // 
            // txtboxjls
            // 
            this.txtboxjls.Enabled = false;
            this.txtboxjls.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtboxjls.Location = new System.Drawing.Point(69, 476);
            this.txtboxjls.Name = "txtboxjls";
            this.txtboxjls.Size = new System.Drawing.Size(69, 23);
            this.txtboxjls.TabIndex = 12;
            this.txtboxjls.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtboxjls.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(16, 479);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 14);
            this.label15.TabIndex = 11;
            this.label15.Text = "记录数:";
            this.label15.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(18, 20);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(925, 339);
            this.dataGridView1.TabIndex = 10;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(549, 192);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(106, 40);
            this.button4.TabIndex = 25;
            this.button4.Text = "退出";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnOther
            // 
            this.btnOther.Location = new System.Drawing.Point(358, 192);
            this.btnOther.Name = "btnOther";
            this.btnOther.Size = new System.Drawing.Size(106, 40);
            this.btnOther.TabIndex = 26;
            this.btnOther.Text = "检斤";
            this.btnOther.UseVisualStyleBackColor = true;
            this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdoIn);
            this.groupBox3.Controls.Add(this.rdoOut);
            this.groupBox3.Location = new System.Drawing.Point(25, 183);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(178, 59);
            this.groupBox3.TabIndex = 27;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "调拔方向";
            // 
            // rdoIn
            // 
            this.rdoIn.AutoSize = true;
            this.rdoIn.Location = new System.Drawing.Point(108, 24);
            this.rdoIn.Name = "rdoIn";
            this.rdoIn.Size = new System.Drawing.Size(47, 16);
            this.rdoIn.TabIndex = 4;
            this.rdoIn.Text = "调入";
            this.rdoIn.UseVisualStyleBackColor = true;
            this.rdoIn.CheckedChanged += new System.EventHandler(this.rdoIn_CheckedChanged);
            // 
            // rdoOut
            // 
            this.rdoOut.AutoSize = true;
            this.rdoOut.Checked = true;
            this.rdoOut.Location = new System.Drawing.Point(21, 25);
            this.rdoOut.Name = "rdoOut";
            this.rdoOut.Size = new System.Drawing.Size(47, 16);
            this.rdoOut.TabIndex = 0;
            this.rdoOut.TabStop = true;
            this.rdoOut.Text = "调出";
            this.rdoOut.UseVisualStyleBackColor = true;
            this.rdoOut.CheckedChanged += new System.EventHandler(this.rdoOut_CheckedChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 1200;
            // 
            // Frm_TuneOutWeight
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(1064, 746);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.btnOther);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.KeyPreview = true;
            this.Name = "Frm_TuneOutWeight";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "调拔检斤窗口";
            this.Load += new System.EventHandler(this.Frm_TuneOutWeight_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_TuneOutWeight_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_TuneOutWeight_KeyDown);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
