/*
 * Gives the weighing program its shared helpers: reading INI values through the Win32
 * GetPrivateProfileString call, either Base64-decoded as ASCII or raw, and Base64 encode and
 * decode routines that fall back to returning their input. OperateData runs a non-query statement
 * on the class's conn connection and opens and closes it itself. Time expects the connection it is
 * given to be open already. DateDiff formats the gap between two times in days, hours, minutes and
 * seconds. The PrintPage handler looks up one T_Record row by the barcode and region held in
 * GlobalDefination, draws two copies of the gross-weight ticket on the page, then adds random arcs
 * over it.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;  //提供高级二维和矢量图形功能

namespace WeightSysDB.WeightSysDBClass
{
    //数据操作类
    partial class DBOperate
    {
        private SoftKey ytsoftkey;

        /// <summary>  
        /// 操作INI文件字符串  
        /// </summary>  
        /// <param name="section">配置节点名称</param>  
        /// <param name="key">变量</param>  
        /// <param name="filePath">文件路径</param>  
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath); 
          
        //读Ini文件，需要DBOperate类的实例对象（解密）  
        public static string GetIniFileString(string section, string key, string def, string filePath)
        {  
            //每次从ini中读取多少字节  
            StringBuilder temp = new StringBuilder(1024);  
            //section=配置节点名称，key=键名，temp=上面，def=读不到时候代替读取的默认值，filepath=ini文件完全路径  
            GetPrivateProfileString(section, key, def, temp, 1024,filePath);
            // DecodeBase64 is an instance method, so a new DBOperate is built on every call just
            // to reach it. With the 1024 buffer, GetPrivateProfileString cuts any value longer
            // than 1023 characters. A missing key yields def, which then goes through the same
            // decoding as a real value.
            DBOperate objops = new DBOperate();
            // The INI value is always treated as Base64 text in ASCII; a plain entry that is not
            // Base64 comes back as it stands. Use GetIniFileString0 for keys that are stored as plain text.
            return objops.DecodeBase64("ASCII", temp.ToString());
        }
        //读Ini文件，不需DBOperate类的实例对象（不解密直接读出来）  
        public static string GetIniFileString0(string section, string key, string def, string filePath)
        {  
            //每次从ini中读取多少字节  
            StringBuilder temp = new StringBuilder(1024);  
            //section=配置节点名称，key=键名，temp=上面，def=读不到时候代替读取的默认值，filepath=ini文件完全路径  
            GetPrivateProfileString(section, key, def, temp, 1024, filePath);
            // Returns the raw text, or def when the key or file is absent; the same 1023-character
            // limit applies.
            return temp.ToString(); 
        }

        /// <summary>
        /// 加密信息
        /// </summary>
        /// <param name="code_type">编码类型</param>
        /// <param name="code">原信息</param>
        /// <returns>加密后信息</returns>
        public string ConvertBase64(string code_type, string code)
        {
            string strBase64 = "";
            // GetEncoding and GetBytes run outside the try, so an unknown encoding name or a null
            // code throws to the caller instead of falling back. With "ASCII", characters outside
            // ASCII become '?' before encoding, so Chinese text does not survive a round trip.
            // Example: ConvertBase64("ASCII", "abc") returns "YWJj".
            byte[] buffer = Encoding.GetEncoding(code_type).GetBytes(code);
            try
            {
                strBase64 = Convert.ToBase64String(buffer);
            }
            catch (Exception ex)
            {
                // On failure the input comes back unencoded, in the same form as a successful
                // result.
                strBase64 = code;
            }
            return strBase64;
        }

        /// <summary>
        /// 解密信息
        /// </summary>
        /// <param name="code_type">编码类型</param>
        /// <param name="code">原加密信息</param>
        /// <returns>解密后信息</returns>
        public string DecodeBase64(string code_type, string code)
        {
            string decode = "";
            // A value that is not valid Base64, or that does not decode, is returned unchanged.
            try
            {
                // A FormatException for text that is not Base64, such as a length that is not a
                // multiple of four, is caught below. Text that happens to be valid Base64 is
                // decoded instead: "YWJj" becomes "abc". Unlike in ConvertBase64, an unknown
                // encoding name is also caught here, and a null code comes back as null.
                byte[] bytes = Convert.FromBase64String(code);
                decode = Encoding.GetEncoding(code_type).GetString(bytes);
            }
            catch (Exception ex)
            {
                decode = code;
            }
            return decode;
        }

        //操作数据库方法：增、删、改
        public int ret;
        /// <summary>
        /// Returns ExecuteNonQuery's count of affected rows, which is -1 for statements that report
        /// no count. Open throws if conn is already open, so this must not be called while another
        /// caller holds conn open.
        /// </summary>
        public int OperateData(string strSql)
        {
            // conn is opened and closed here on each call, also when the statement fails, so the
            // next call finds it closed.
            conn.Open();
            // strSql runs exactly as given, with no parameters; any values must already be in the
            // text.
            SqlCommand comm = new SqlCommand(strSql, conn);
            int myret;
            try
            {
                myret = comm.ExecuteNonQuery();//执行语句
            }
            finally
            {
                conn.Close();
            }
            return myret; //返回语句执行的结果
        }

        //得到当前系统日期时间
        public string Time(SqlConnection Conn)
        {
            // ExecuteReader needs Conn to be open already; unlike OperateData, this method neither
            // opens nor closes it.
            SqlCommand myCom = new SqlCommand("select getdate() as systemtimes", Conn);
            SqlDataReader reader = myCom.ExecuteReader();
 
            string t = "";
            // The query returns one row. The loop keeps the last value read, and t stays empty if
            // nothing is read. Convert.ToString formats the DateTime in the current culture.
            while (reader.Read())
            {
                t = Convert.ToString(reader.GetDateTime(0));
            }
            reader.Dispose();

            return t;
        }

        //计算两个时间的差
        public string DateDiff(DateTime DateTime1, DateTime DateTime2)
        {
            string dateDiff = null;
            try
            {
                TimeSpan ts1 = new TimeSpan(DateTime1.Ticks);
                TimeSpan ts2 = new TimeSpan(DateTime2.Ticks);
                // Duration makes the gap absolute, so argument order does not matter. Example:
                // 10:00:00 and 08:30:15 on the same day give 1:29:45, formatted as 0天1小时29分钟45秒.
                // Milliseconds are dropped, and days are not split into larger units.
                TimeSpan ts = ts1.Subtract(ts2).Duration();
                dateDiff = ts.Days.ToString() + "天" + ts.Hours.ToString() + "小时" + ts.Minutes.ToString() + "分钟" + ts.Seconds.ToString() + "秒";
            }
            catch
            {
 
            }
            // Null is returned only if the block above threw.
            return dateDiff;
        }

        //打印开始出现的程序
        public void printDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        //打印结束出现的程序
        public void printDocument_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        //实际打印实现过程
        public void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

            // g belongs to the print job for this page and is not disposed here.
            Graphics g = e.Graphics;                //创建绘图对象
            string queryCondition;                  //查询条件字符
            queryCondition = "Select * from T_Record Where  Barcode=@Barcode and Region=@Region";
            SqlDataAdapter myda = new SqlDataAdapter(queryCondition, conn);  //查寻获取结果  
            // Null globals are sent as empty strings so both parameters always have a value. Only
            // the first matching row is printed.
            myda.SelectCommand.Parameters.AddWithValue("@Barcode", GlobalDefination.mzxptm ?? "");
            myda.SelectCommand.Parameters.AddWithValue("@Region", GlobalDefination.RegionName ?? "");
            DataTable dt = new DataTable();
            // Fill opens conn if it is closed and closes it again afterwards, so the handler works
            // whether or not the caller opened conn.
            myda.Fill(dt);

            // With no matching row, nothing is drawn and the user gets a notice. HasMorePages is
            // never set, so the job ends after this page.
            if (dt.Rows.Count > 0)
            {

                Random rnd = new Random(); //创建随机数对象
                Bitmap backBmp = new Bitmap(450, 450, System.Drawing.Imaging.PixelFormat.Format24bppRgb);  //创建位图
                //定义字体样式
                Font f1 = new Font("Tahoma", 16, System.Drawing.FontStyle.Bold);
                // f1 is used for the titles, f2 for the labels and most values, and f3 for the
                // gross weight and some quality values.
                Font f2 = new Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
                Font f3 = new Font("Tahoma", 11, System.Drawing.FontStyle.Bold);
                Pen dashLine = new Pen(Color.Black, 1);                 //水平分割线
                dashLine.DashStyle = DashStyle.Dash;

                // Fills the whole page surface with Honeydew before anything is drawn, so the grid
                // and text sit on that background.
                g.Clear(Color.Honeydew);              //清除整个绘图图面并以指定背景色填充	

                g.DrawString(GlobalDefination.DWMC + "毛重小票", f1, Brushes.Black, new PointF(90, 25));
                // Substring(0, 10) takes the first ten characters of the Date value as text. A
                // value shorter than ten characters throws ArgumentOutOfRangeException, and so
                // does a null Date, which turns into an empty string.
                g.DrawString("日期时间：" + dt.Rows[0]["Date"].ToString().Substring(0, 10) + "   单位：Kg", f2, Brushes.Black, new PointF(240, 60));
                g.DrawLine(dashLine, 8, 90, 500, 90);
                g.DrawString("条形码号", f2, Brushes.Black, new PointF(14, 100));
                g.DrawString(dt.Rows[0]["Barcode"].ToString(), f2, Brushes.Black, new PointF(90, 100));
                // Vertical lines at x 8, 85, 254, 330 and 500 form the upper grid, whose rows run
                // from 90 to 210 in steps of 30. From 210 to 330 the columns change to 8, 85, 170,
                // 254, 330, 410 and 500, giving three label-value pairs per row.
                g.DrawLine(dashLine, 8, 90, 8, 330);
                g.DrawLine(dashLine, 85, 90, 85, 330);
                g.DrawLine(dashLine, 500, 90, 500, 330);
                g.DrawLine(dashLine, 254, 90, 254, 210);
                g.DrawString("产品名称", f2, Brushes.Black, new PointF(260, 95));
                g.DrawLine(dashLine, 330, 90, 330, 210);
                g.DrawString(dt.Rows[0]["ProductName"].ToString(), f2, Brushes.Black, new PointF(350, 95));
                g.DrawLine(dashLine, 8, 120, 500, 120);
                g.DrawString("进车时间", f2, Brushes.Black, new PointF(14, 125));
                g.DrawString(dt.Rows[0]["InTime"].ToString(), f2, Brushes.Black, new PointF(90, 125));
                g.DrawString("进车秤位", f2, Brushes.Black, new PointF(260, 125));
                g.DrawString(dt.Rows[0]["InBalance"].ToString(), f2, Brushes.Black, new PointF(350, 125));
                g.DrawLine(dashLine, 8, 150, 500, 150);
                g.DrawString("粮    源", f2, Brushes.Black, new PointF(14, 155));
                g.DrawString(dt.Rows[0]["MailzeFrom"].ToString().Trim(), f2, Brushes.Black, new PointF(90, 155));
                g.DrawString("车辆号码", f2, Brushes.Black, new PointF(260, 155));
                g.DrawString(dt.Rows[0]["VehicleNo"].ToString().Trim(), f2, Brushes.Black, new PointF(350, 155));
                g.DrawLine(dashLine, 8, 180, 500, 180);
                g.DrawString("毛重重量", f2, Brushes.Black, new PointF(14, 185));
                g.DrawString(dt.Rows[0]["MaoZhong"].ToString(), f3, Brushes.Black, new PointF(90, 185));
                g.DrawString("毛重检斤", f2, Brushes.Black, new PointF(260, 185));
                g.DrawString(dt.Rows[0]["InPerson"].ToString(), f2, Brushes.Black, new PointF(350, 185));
                g.DrawLine(dashLine, 8, 210, 500, 210);
                g.DrawLine(dashLine, 170, 210, 170, 330);
                g.DrawLine(dashLine, 254, 210, 254, 330);
                g.DrawLine(dashLine, 330, 210, 330, 330);
                g.DrawLine(dashLine, 410, 210, 410, 330);
                g.DrawString("粮食类型", f2, Brushes.Black, new PointF(14, 215));
                g.DrawString(dt.Rows[0]["ProductType"].ToString(), f2, Brushes.Black, new PointF(90, 215));
                g.DrawString("容    重", f2, Brushes.Black, new PointF(175, 215));
                g.DrawString(dt.Rows[0]["RongZhong"].ToString(), f2, Brushes.Black, new PointF(260, 215));
                g.DrawString("等    级", f2, Brushes.Black, new PointF(335, 215));
                g.DrawString(dt.Rows[0]["DengJi"].ToString(), f2, Brushes.Black, new PointF(415, 215));
                g.DrawLine(dashLine, 8, 240, 500, 240);
                g.DrawString("水    分", f2, Brushes.Black, new PointF(14, 245));
                g.DrawString(dt.Rows[0]["ShuiFen"].ToString(), f3, Brushes.Black, new PointF(90, 245));
                g.DrawString("杂    质", f2, Brushes.Black, new PointF(175, 245));
                g.DrawString(dt.Rows[0]["ZaZhi"].ToString(), f3, Brushes.Black, new PointF(260, 245));
                g.DrawString("不完善粒", f2, Brushes.Black, new PointF(335, 245));
                g.DrawString(dt.Rows[0]["BuWanShan"].ToString(), f2, Brushes.Black, new PointF(415, 245));
                g.DrawLine(dashLine, 8, 270, 500, 270);
                g.DrawString("霉 变 粒", f2, Brushes.Black, new PointF(14, 275));
                g.DrawString(dt.Rows[0]["MeiBian"].ToString(), f3, Brushes.Black, new PointF(90, 275));
                g.DrawString("烘 伤 粒", f2, Brushes.Black, new PointF(175, 275));
                g.DrawString(dt.Rows[0]["HongShang"].ToString(), f2, Brushes.Black, new PointF(260, 275));
                g.DrawString("破 损 粒", f2, Brushes.Black, new PointF(335, 275));
                g.DrawString(dt.Rows[0]["PoSun"].ToString(), f2, Brushes.Black, new PointF(415, 275));
                g.DrawLine(dashLine, 8, 300, 500, 300);
                g.DrawString("检 验 员", f2, Brushes.Black, new PointF(14, 305));
                g.DrawString(dt.Rows[0]["Inspector"].ToString(), f2, Brushes.Black, new PointF(90, 305));
                g.DrawString("卸车库位", f2, Brushes.Black, new PointF(175, 305));
                g.DrawString(dt.Rows[0]["House"].ToString(), f2, Brushes.Black, new PointF(260, 305));
                g.DrawString("保管员", f2, Brushes.Black, new PointF(335, 305));
                g.DrawLine(dashLine, 8, 330, 500, 330);

                // The second copy repeats the first with every line moved down 350 units (90
                // becomes 440, 330 becomes 680) and the text moved down by about the same amount.
                g.DrawString(GlobalDefination.DWMC + "毛重小票", f1, Brushes.Black, new PointF(90, 375));
                g.DrawString("日期时间：" + dt.Rows[0]["Date"].ToString().Substring(0, 10) + "   单位：Kg", f2, Brushes.Black, new PointF(240, 410));
                g.DrawLine(dashLine, 8, 440, 500, 440);
                g.DrawString("条形码号", f2, Brushes.Black, new PointF(14, 450));
                g.DrawString(dt.Rows[0]["Barcode"].ToString(), f2, Brushes.Black, new PointF(90, 450));
                g.DrawLine(dashLine, 8, 440, 8, 680);
                g.DrawLine(dashLine, 85, 440, 85, 680);
                g.DrawLine(dashLine, 500, 440, 500, 680);
                g.DrawLine(dashLine, 254, 440, 254, 560);
                g.DrawString("产品名称", f2, Brushes.Black, new PointF(260, 450));
                g.DrawLine(dashLine, 330, 440, 330, 560);
                g.DrawString(dt.Rows[0]["ProductName"].ToString(), f2, Brushes.Black, new PointF(350, 450));
                g.DrawLine(dashLine, 8, 470, 500, 470);
                g.DrawString("进车时间", f2, Brushes.Black, new PointF(14, 480));
                g.DrawString(dt.Rows[0]["InTime"].ToString(), f2, Brushes.Black, new PointF(90, 480));
                g.DrawString("进车秤位", f2, Brushes.Black, new PointF(260, 480));
                g.DrawString(dt.Rows[0]["InBalance"].ToString(), f2, Brushes.Black, new PointF(350, 480));
                g.DrawLine(dashLine, 8, 500, 500, 500);
                g.DrawString("粮    源", f2, Brushes.Black, new PointF(14, 510));
                g.DrawString(dt.Rows[0]["MailzeFrom"].ToString().Trim(), f2, Brushes.Black, new PointF(90, 510));
                g.DrawString("车辆号码", f2, Brushes.Black, new PointF(260, 510));
                g.DrawString(dt.Rows[0]["VehicleNo"].ToString().Trim(), f2, Brushes.Black, new PointF(350, 510));
                g.DrawLine(dashLine, 8, 530, 500, 530);
                g.DrawString("毛重重量", f2, Brushes.Black, new PointF(14, 540));
                g.DrawString(dt.Rows[0]["MaoZhong"].ToString(), f3, Brushes.Black, new PointF(90, 540));
                g.DrawString("毛重检斤", f2, Brushes.Black, new PointF(260, 540));
                g.DrawString(dt.Rows[0]["InPerson"].ToString(), f2, Brushes.Black, new PointF(350, 540));
                g.DrawLine(dashLine, 8, 560, 500, 560);
                g.DrawLine(dashLine, 170, 560, 170, 680);
                g.DrawLine(dashLine, 254, 560, 254, 680);
                g.DrawLine(dashLine, 330, 560, 330, 680);
                g.DrawLine(dashLine, 410, 560, 410, 680);
                g.DrawString("粮食类型", f2, Brushes.Black, new PointF(14, 570));
                g.DrawString(dt.Rows[0]["ProductType"].ToString(), f2, Brushes.Black, new PointF(90, 570));
                g.DrawString("容    重", f2, Brushes.Black, new PointF(175, 570));
                g.DrawString(dt.Rows[0]["RongZhong"].ToString(), f2, Brushes.Black, new PointF(260, 570));
                g.DrawString("等    级", f2, Brushes.Black, new PointF(335, 570));
                g.DrawString(dt.Rows[0]["DengJi"].ToString(), f2, Brushes.Black, new PointF(415, 570));
                g.DrawLine(dashLine, 8, 590, 500, 590);
                g.DrawString("水    分", f2, Brushes.Black, new PointF(14, 600));
                g.DrawString(dt.Rows[0]["ShuiFen"].ToString(), f3, Brushes.Black, new PointF(90, 600));
                g.DrawString("杂    质", f2, Brushes.Black, new PointF(175, 600));
                g.DrawString(dt.Rows[0]["ZaZhi"].ToString(), f3, Brushes.Black, new PointF(260, 600));
                g.DrawString("不完善粒", f2, Brushes.Black, new PointF(335, 600));
                g.DrawString(dt.Rows[0]["BuWanShan"].ToString(), f2, Brushes.Black, new PointF(415, 600));
                g.DrawLine(dashLine, 8, 620, 500, 620);
                g.DrawString("霉 变 粒", f2, Brushes.Black, new PointF(14, 630));
                g.DrawString(dt.Rows[0]["MeiBian"].ToString(), f3, Brushes.Black, new PointF(90, 630));
                g.DrawString("烘 伤 粒", f2, Brushes.Black, new PointF(175, 630));
                g.DrawString(dt.Rows[0]["HongShang"].ToString(), f2, Brushes.Black, new PointF(260, 630));
                g.DrawString("破 损 粒", f2, Brushes.Black, new PointF(335, 630));
                g.DrawString(dt.Rows[0]["PoSun"].ToString(), f2, Brushes.Black, new PointF(415, 630));
                g.DrawLine(dashLine, 8, 650, 500, 650);
                g.DrawString("检 验 员", f2, Brushes.Black, new PointF(14, 660));
                g.DrawString(dt.Rows[0]["Inspector"].ToString(), f2, Brushes.Black, new PointF(90, 660));
                g.DrawString("卸车库位", f2, Brushes.Black, new PointF(175, 660));
                g.DrawString(dt.Rows[0]["House"].ToString(), f2, Brushes.Black, new PointF(260, 660));
                g.DrawString("保管员", f2, Brushes.Black, new PointF(335, 660));
                g.DrawLine(dashLine, 8, 680, 500, 680);

                //画点
                for (int i = 0; i < 500; i++)     //把点的数量加到500个
                {
                    int x = rnd.Next(backBmp.Width - 20);                     //随机指定x坐标
                    int y = rnd.Next(backBmp.Height - 20);                    //随机指定y坐标

                    backBmp.SetPixel(x, y, Color.FromArgb(rnd.Next()));       //指定当前位图坐标(x,y)的点为随机色
                }

                //画弧线
                for (int j = 0; j < 50; j++)       //把弧线的数量加到50个
                {
                    // Each arc gets x and y from 0 to 429 (the 450 bitmap size minus 20, upper
                    // bound exclusive), width 1–29, height 1–19, start angle 15–44 and sweep
                    // 70–269 degrees. rnd.Next() is never negative, so FromArgb gets an alpha
                    // between 0 and 127 and the colours are at most half opaque. The arcs are
                    // drawn on g, over the first ticket.
                    int x = rnd.Next(backBmp.Width - 20);
                    int y = rnd.Next(backBmp.Height - 20);
                    int w = rnd.Next(1, 30);
                    int h = rnd.Next(1, 20);
                    int s = rnd.Next(15, 45);
                    int sweep = rnd.Next(70, 270);
                    using (Pen pen = new Pen(Color.FromArgb(rnd.Next()))) g.DrawArc(pen, x, y, w, h, s, sweep);    //画弧
                }
                // Disposes only what this handler created; each arc's pen is already disposed by
                // its using block.
                backBmp.Dispose(); f1.Dispose(); f2.Dispose(); f3.Dispose(); dashLine.Dispose();
            }
            else
            {
                // Shown from inside the print handler, so the message appears while the print job
                // is still in progress.
                MessageBox.Show("无要打印的条形码信息", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return; 
            }       //end of if
        }
    }
}
