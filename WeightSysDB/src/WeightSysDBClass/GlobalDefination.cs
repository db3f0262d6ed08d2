/*
 * Keeps the program's shared settings and session state as public static fields of one static
 * class, so any code in the process reads and writes the same values. The database, camera,
 * feature, drying and invoice settings are read from WeightSysDB.ini in the executable's folder
 * through DBOperate while the class is first initialized. The connection strings are built from
 * those values in the same pass. Edits to the file after that are not seen unless code reassigns
 * the fields. The rest start at fixed defaults, and none are readonly.
 */
using System;

namespace WeightSysDB.WeightSysDBClass
{
    /// <summary>
    /// With no static constructor, the field initializers run once, in textual order, before any
    /// field is first used. An exception thrown by a DBOperate call during that pass surfaces as a
    /// TypeInitializationException on every later access to the class.
    /// </summary>
    public static class GlobalDefination
    {
        /// <summary>
        /// The third argument is the default handed to the INI reader. Application.StartupPath is
        /// the executable's folder, not the working directory, so the INI file must sit beside the
        /// executable.
        /// </summary>
        public static string strServer = DBOperate.GetIniFileString("DataBase", "Server", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");
        public static string strUser = DBOperate.GetIniFileString("DataBase", "User", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");
        public static string strPass = DBOperate.GetIniFileString("DataBase", "Pass", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");
        public static string strSynchST = DBOperate.GetIniFileString("DataBase", "SynchST", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");

        /// <summary>
        /// This works only because strServer, strUser and strPass are declared above and so are
        /// already set. Moved above them, it would see null, which concatenation treats as "". With
        /// Server "S1", User "u" and Pass "p", the result is "Data Source=S1;Initial
        /// Catalog=WeightSysDBSingle;User ID=u;Password=p". Values are pasted in as-is, so a ';'
        /// inside one would start a new connection-string keyword.
        /// </summary>
        public static string KSCon_str = "Data Source=" + strServer + ";Initial Catalog=WeightSysDBSingle;User ID=" + strUser + ";Password=" + strPass;//2019-08-25数据库单例用

        /// <summary>
        /// The R-prefixed fields are not read from the INI file here and start empty. Any code that
        /// uses RKSCon_str before something assigns it gets an empty connection string.
        /// </summary>
        public static string RstrServer = "";
        public static string RstrUser = "";
        public static string RstrPass = "";
        public static string RKSCon_str = "";
        public static string RstrDB = "";
        /// <summary>
        /// Uses the same server and credentials as KSCon_str with a different catalog. Both strings
        /// are fixed at initialization, so later changes to strServer, strUser or strPass do not
        /// update either one.
        /// </summary>
        public static string PicCon_str = "Data Source=" + strServer + ";Initial Catalog=WeightSysPicturesDB;User ID=" + strUser + ";Password=" + strPass;

        /// <summary>
        /// The field and key names are offset. SF_Tel reads key "SF_T", and SF_Tel0 reads key
        /// "SF_Tel".
        /// </summary>
        public static string SF_Tel = DBOperate.GetIniFileString0("ConTel", "SF_T", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");//控制某些按钮功能
        public static string SF_Tel0 = DBOperate.GetIniFileString0("ConTel", "SF_Tel", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");//控制某些按钮功能

        /// <summary>
        /// Only the four DataBase keys and SaveUser/SavePass use GetIniFileString. Every other INI
        /// value in this class goes through GetIniFileString0, and how the two differ is decided
        /// inside DBOperate.
        /// </summary>
        public static string RegMethod = DBOperate.GetIniFileString0("RegMethod", "RegMethod", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");//采用哪家的注册方式
        /// <summary>
        /// These switches are kept as raw strings, so each caller must compare or parse the text
        /// itself. A missing key yields the default of "".
        /// </summary>
        public static string MidDeductPriceFlag = DBOperate.GetIniFileString0("SystemParaSetting", "MidDeductPriceFlag", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");
        public static string ComPurPM = DBOperate.GetIniFileString0("SystemParaSetting", "ComPurPM", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");//毛重配对品名2019-01-18
        public static string APricePM = DBOperate.GetIniFileString0("SystemParaSetting", "APricePM", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");
        public static string DataBackUp = DBOperate.GetIniFileString0("SystemParaSetting", "DataBackUp", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");//自动备份程序启用当天日期2019-03-08
        public static string SaPassWord = DBOperate.GetIniFileString0("SystemParaSetting", "sapassword", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");//备份密码2019-03-13
        public static string DoubleScaleSG = DBOperate.GetIniFileString0("SystemParaSetting", "DoubleScaleSG", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");//2019-03-19双地磅称重管控-首过方式
        public static string DoubleScaleTune = DBOperate.GetIniFileString0("SystemParaSetting", "DoubleScaleTune", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");//2019-03-19双地磅称重管控-调火方式
        public static string DoubleScaleWeight = DBOperate.GetIniFileString0("SystemParaSetting", "DoubleScaleWeight", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");//2019-03-19双地磅称重管控-称码方式
        public static string DoubleScaleDaoYun = DBOperate.GetIniFileString0("SystemParaSetting", "DoubleScaleDaoYun", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");//2019-03-19双地磅称重管控-倒运方式

        /// <summary>
        /// The flag is read with GetIniFileString0, while the user and password beside it use
        /// GetIniFileString.
        /// </summary>
        public static string SaveUPFlag = DBOperate.GetIniFileString0("SaveUserPass", "SaveUPFlag", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");
        public static string SaveUser = DBOperate.GetIniFileString("SaveUserPass", "SaveUser", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");//账户保存密码
        public static string SavePass = DBOperate.GetIniFileString("SaveUserPass", "SavePass", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");//账户保存密码

        //双摄像头键值信息2019-04-18
        public static string IP1 = DBOperate.GetIniFileString0("IPCamer", "IP1", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");
        /// <summary>
        /// Cameras 1 and 2 use the same set of keys with a numeric suffix. The port and channel are
        /// kept as strings and must be parsed before numeric use.
        /// </summary>
        public static string Port1 = DBOperate.GetIniFileString0("IPCamer", "Port1", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");
        public static string User1 = DBOperate.GetIniFileString0("IPCamer", "User1", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");
        public static string PassWord1 = DBOperate.GetIniFileString0("IPCamer", "PassWord1", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");
        public static string Channel1 = DBOperate.GetIniFileString0("IPCamer", "Channel1", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");
        public static string IP2 = DBOperate.GetIniFileString0("IPCamer", "IP2", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");
        public static string Port2 = DBOperate.GetIniFileString0("IPCamer", "Port2", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");
        public static string User2 = DBOperate.GetIniFileString0("IPCamer", "User2", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");
        public static string PassWord2 = DBOperate.GetIniFileString0("IPCamer", "PassWord2", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");
        public static string Channel2 = DBOperate.GetIniFileString0("IPCamer", "Channel2", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");


        //2019-04-02--运费提货烘干操作员配置文件
        public static string DryOLDefaultProductName = DBOperate.GetIniFileString0("DryingOutOfLuckPara", "DefaultProductName", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");//商品名称
        /// <summary>
        /// These defaults stay strings, while the matching working fields below (rongzhong as int,
        /// sf as double) are numeric. Copying one into the other needs a conversion that can fail
        /// on empty or non-numeric text.
        /// </summary>
        public static string DryOLDefaultRongZhong = DBOperate.GetIniFileString0("DryingOutOfLuckPara", "DefaultRongZhong", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");//容重
        public static string DryOLDefaultSHuiFen = DBOperate.GetIniFileString0("DryingOutOfLuckPara", "DefaultSHuiFen", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");//水分
        public static string DryOLDefaultZaZhi = DBOperate.GetIniFileString0("DryingOutOfLuckPara", " DefaultZaZhi", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");// 杂质
        public static string DryOLDefaultCallOutHouse = DBOperate.GetIniFileString0("DryingOutOfLuckPara", "DefaultCallOutHouse", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");//调出仓库
        public static string DryOLDefaultCallInHouse = DBOperate.GetIniFileString0("DryingOutOfLuckPara", "DefaultCallInHouse", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");//调入仓库

        //发票基本信息配置
        public static string InvoiceDJMC = DBOperate.GetIniFileString0("InvoiceInformation", "InvoiceDJMC", "", System.Windows.Forms.Application.StartupPath + "\\WeightSysDB.ini");//登机名称

        /// <summary>
        /// A fixed literal that is not read from the INI file or the assembly.
        /// </summary>
        public static string SF_Version = "Ver1.0";

        public static string GSBM = "";             //公司编码
        public static string KWBM = "";             //库位  2008-08-08 增加库位
        public static string DWMC = "";             //登陆点单位名称
        /// <summary>
        /// Stays 0 until assigned, so a 0 here can't be told apart from an unset login point.
        /// </summary>
        public static int DWMCID = 0;               //登陆点编码
        public static string RegionName = "";        //区域/分区名称
        public static string RegionAddress = "";          //地磅地址2021-10-19
        public static int RegionID = 0;              //区域/分区ID
        public static string NSRSBH = "";           //纳税人识别号
        public static string UserName = "";         //登陆人姓名
        public static string UserAlias = "";         //操作员别名
        /// <summary>
        /// Has no initializer, so it starts null, unlike the "" of its neighbours. Concatenation
        /// still yields "", but calling a member such as Length before assignment throws
        /// NullReferenceException.
        /// </summary>
        public static string UserGroupName;    //登陆人帐组名称 2008-02-21增加

        /// <summary>
        /// Also starts null, as does UserID below.
        /// </summary>
        public static string UserNameID;       //登陆人工号
        public static string UserID;           //登陆人账户
        public static string ModifyPassword = "";   //修改密码
        public static bool ToExcel = false;

        public static string sqlstring = "";//2009-6-5

        public static string EnableFlag = "";
        public static string LoginIP = "";
        public static string LoginCP = "";
        /// <summary>
        /// Defaults to DateTime.MinValue until a login sets it.
        /// </summary>
        public static DateTime LastLoginTime;

        /// <summary>
        /// All password-policy values start at 0, which is also what any reader sees before they
        /// are loaded.
        /// </summary>
        public static int PWDLength = 0;
        public static int PWDMax = 0;
        public static int PWDTimes = 0;
        public static int PWDLevel = 0;
        public static int PWDCue = 0;
        public static int BarcodeLen = 0;
        //控制是否正在设置零点
        public static bool ZSetting = true;

        //用于存放采集到的皮重值
        public static int JJZhongLiang = 0;

        /// <summary>
        /// 条码
        /// </summary>
        public static string TiaoMa = "";

        /// <summary>
        /// 车号
        /// </summary>
        public static string nch = "";

        /// <summary>
        /// 品名
        /// </summary>
        public static string npm = "";

        /// <summary>
        /// 来源
        /// </summary>
        public static string nly = "";

        /// <summary>
        /// 库位
        /// </summary>
        public static string nkw = "";

        /// <summary>
        /// 等级
        /// </summary>
        public static int dj = 0;

        /// <summary>
        /// 扣水
        /// </summary>
        public static double sf = 0;

        /// <summary>
        /// 扣杂
        /// </summary>
        public static double zz = 0;

        /// <summary>
        /// 水分默认比水分，预扣水分，两个头水分默认，两个头补扣水分，两个头混五一---20180705
        /// </summary>
        public static double sml = 0;

        /// <summary>
        ///两个头补扣水分 
        /// </summary>
        public static double bwsl = 0;

        /// <summary>
        /// 容重
        /// </summary>
        public static int rongzhong = 0;

        /// <summary>
        /// 净重值
        /// </summary>
        public static double hsl = 0;

        /// <summary>
        /// 化验员
        /// </summary>
        public static string hyy = "";

        /// <summary>
        /// 化验时间
        /// </summary>
        public static string hysj = "";

        /// <summary>
        /// 毛重
        /// </summary>
        public static int MZ = 0;

        /// <summary>
        /// 当前磅上重
        /// </summary>
        public static string inBalance = "";
        /// <summary>
        /// 两头数量
        /// </summary>
        public static string lslx = "";
        /// <summary>
        /// 毛重小票条码
        /// </summary>
        public static string mzxptm = "";
        /// <summary>
        /// 本机地磅名称
        /// </summary>
        public static string nBalance = "";

        /// <summary>
        /// 地磅数据
        /// </summary>
        public static string BiaoDefault;//地磅默认值：表头表位置精度模式开始结束协议符号精度
        /// <summary>
        /// BiaoDefault above has no initializer and starts null. These position, length and
        /// protocol fields are not derived from it here and keep their 0 or "" defaults until other
        /// code assigns them.
        /// </summary>
        public static int BPosi = 0;//表位置
        public static int Bstart = 0;//有效数据起始位置    
        public static int Blen = 0;//有效数据长度           
        public static int Bflow = 0;//地磅协议        
        public static string Bsign = "";  //小数点符号/0/1   
        /// <summary>
        /// Both start at 0. System.IO.Ports.SerialPort rejects a BaudRate of 0 and a DataBits value
        /// outside 5 to 8, so real values must be set before either is applied to a port.
        /// </summary>
        public static int BaudRate = 0; //波特率
        public static int DataBits = 0; //数据位
        /// <summary>
        /// Parity and stop bits are kept as text. They would need mapping to the Parity and
        /// StopBits enums before use with SerialPort.
        /// </summary>
        public static string jo = "";  //校验位   
        public static string tzw = "";  //停止位
        public static string Ports = "";  //串口
        /// <summary>
        /// A Windows Forms Timer rejects an Interval of 0, so this must be set to a positive value
        /// before it is assigned to one.
        /// </summary>
        public static int TimerInterval = 0;

        /// <summary>
        /// The SS_ switches default to false, so each option stays off until something turns it on.
        /// </summary>
        public static bool SS_RemovingWords = false;//皮重扣尾
        public static bool SS_ClearData = false;//称码清空扣尾

        public static bool SS_WHlocSetting = false;//启用库位
        public static bool SS_ReSetBalance = false;//皮毛互换权限
        public static bool SS_OtherProducts = false;//允许混装其他品种
        /// <summary>
        /// 允许称码出场（扣尾子头品种） 2018-07-27
        /// </summary>
        public static bool SS_TuneOutWeighing = false;
        /// <summary>
        /// 启用称重拍照
        /// </summary>
        public static bool SS_WeightingPhoto = false;
        /// <summary>
        /// 是否启用抽检>20190518
        /// </summary>
        public static bool SS_SamplingCamera = false;
        /// <summary>
        /// 限重值>20190621
        /// </summary>
        public static double SS_WeightLimit;
        /// <summary>
        /// 货源信息是否必填>20190623
        /// </summary>
        public static bool SS_FoodSourceInfo = false;
        public static string SS_InduCate = "";

        //增加出场查询中打印发票方式
        public static int SS_InvoiceType;       //专用发票（1）  单证格式（2）  收购票（3）
        /// <summary>
        /// Stays 0 until set. SS_InvoiceType on the line above also starts at 0, which is none of
        /// the 1, 2 or 3 its comment lists.
        /// </summary>
        public static int SS_InvoiceLeft;       //单证格式左指定间距
        public static int SS_InvoiceTop;       //单证格式上指定间距
        public static String SS_ReportDate = "";     //单证格式设置时间

        /// <summary>
        /// Both start at 0. If copied into a ProgressBar, the value must stay within 0 and the
        /// maximum, or the control throws ArgumentOutOfRangeException.
        /// </summary>
        public static int SS_pgBarMax = 0;	            // progressBar 最大值。
        public static int SS_pgBarValue = 0;            // progressBar 当前的值。

        public static string OPXH = "";   //订单序号
        public static string OPPRXH = "";   //订单子序号
        public static string Payment = "";  //结算方式
        public static string CheckPer = "";  //承运人
        public static string Reckoner = "";  //核算人
        public static string Registrar = "";  //登记人
        public static string Checker = "";  //复核人
        public static string InPerson = "";  //入库人
        /// <summary>
        /// The amount-in-words parts start empty and are not filled in here.
        /// </summary>
        public static string shiwan = "";//万字样
        public static string wan = "";//万
        public static string qian = "";//千
        public static string bai = "";//百
        public static string shi = "";//十
        public static string yuan = "";//元
        public static string jiao = "";//角
        public static string fen = "";//分
        public static string vbatchcode = "";
        /// <summary>
        /// These per-weighing switches default to false. Nothing here resets them, so a value set
        /// for one weighing stays in place until something assigns it again.
        /// </summary>
        public static bool CardFlag = false;//当前过磅是否要求打印整卡
        public static bool DelFlag = false;//当前过磅是否允许撤销过磅

        //用于记录当前扣款（不完善率，烂玉米，霉变，水分）
        public static double DefBuWanShan = 0;
        /// <summary>
        /// The deductions are doubles starting at 0.0. DefDengji below is a double, while dj above
        /// is an int.
        /// </summary>
        public static double DefMeiBian = 0;
        public static double DefHongShang = 0;
        public static double DefZaZhi = 0;
        //dj 为当前扣水等级
        public static double DefDengji = 0;

        public static string TuneType = "";//带面包

        //要用全局变量传ByWeightListForm的参数
        public static string TuneTiaoMa = "";

        public static bool TunePrtFlag = false;

        public static bool CardMustFill = false;	//强制网单打印填写

        public static string BatchNumber = ""; //批次号
        public static string passwordstr = "";
        public static string InvoiceCode = "";//发票号
        public static string InvoiceNumber = "";//发票代码
        public static bool RecordInVFunction = false;//车站换发票时发票中物资流向特殊
        public static bool DefTransferDirection = false;//皮毛重换发票时发票中物资流向特殊
        //设置毛重从填单层写入数据库的参数
        public static string MailzeFrom = "散收"; //箱收
        public static string ConTel = "";//客户电话
        public static string SupTel = "";//供应商电话
       //true:按件价格法 false:按过磅成交方法
        public static bool APriceMethods = false;
        //设置毛重从填单层写入数据库的参数

        //跳转单据打印控制 
        public static bool Sing02 = false;               //打印检斤票会弹出选择单据窗口 
        public static bool Sing03 = false;               //打印发票 会弹出选择窗口，选择打印单据
        public static string InvoicePrinter = "";        //找地磅打印机
        //2018-10-29
        public static double TunDefZaZhi = 0;           //扣杂
        /// <summary>
        /// The Tun-prefixed deductions are fields of their own, apart from the Def-prefixed ones
        /// above. Writing one set leaves the other unchanged, and their kinds differ: ShuiFen here,
        /// BuWanShan there.
        /// </summary>
        public static double TunDefMeiBian = 0;         //霉变
        public static double TunDefHongShang = 0;       //红损
        public static double TunDefShuiFen = 0;         //水分
        //2018-10-29 配置参数控制实毛重dgvNetWeight的按钮
        public static bool Sing04 = false;               //禁用净重修改按钮
        public static bool Sing05 = false;              //禁用进料净重物料按钮
        public static bool Sing14 = false;               //禁用计重方式button12按钮
        public static bool Sing15 = false;              //禁用品种选择物料button13按钮

        /// <summary>
        /// Starts at 0 until a bill number is stored.
        /// </summary>
        public static int BillNum = 0; //修改后存储系统中的网单号
        public static bool Sign12 = false;          //控制过磅流程信息1---毛重登记单页面
        /// <summary>
        /// Unlike the other SignNN flags, this one starts true, so barcode printing is on until
        /// something clears it.
        /// </summary>
        public static bool Sign13 = true;          //是否打印条码
        public static bool QRCodePrt = false;      //判断条码是否为二维码
        public static bool Sign10 = false;            //控制过磅流程信息1
        public static bool Sign11 = false;            //控制过磅流程信息2
        public static bool Sign09 = false;              //控制过磅流程信息3
        public static bool Sign08 = false;              //控制过磅流程信息4
        public static bool Sign07 = false;              //地磅方式控制总过磅，   默认false      
        public static bool Sign06 = false;              //地磅方式控制净重辅助化验        
        /// <summary>
        /// Both camera switches are ints starting at 0, not bools.
        /// </summary>
        public static int VideoOne = 0;                 //双摄像机控制1  毛重
        public static int VideoTwo = 0;                 //双摄像机控制2  皮重

        public static bool Sign16 = false;              //控制扣尾 2018-9-5

        public static bool Sign17 = false;              //202新任务提示音
        public static bool Sign18 = false;              //二维码打印模式false三联，true二联
        public static bool Sign19 = false;              //控制过司磅流程，毛重打印小票界面是否变回单层
        public static bool Sign20 = false;              //控制合同顺序件情况
        public static bool Sign21 = false;              //控制表头累计功能

        //开关称码
        public static string GSHead = "";
        public static string GSHeadTel = "";
        public static string SS_CH = "";
        public static string SS_ZL = "";
        public static bool Sign22 = false;            //调磅设置
        //2019-07-22无人值守功能添加
        public static bool Sign23 = false;//无人值守功能开关 false=关闭
        /// <summary>
        /// Both this flag and Sign23 above start false. Its own comment maps true and false to the
        /// two settlement modes.
        /// </summary>
        public static bool Sign24 = false;//无人值守结算方式：true=照票be结算,false=带责be结算

        //2019-07-24自动生成网单时，要求默认品名
        public static string DefPM = "";

        //2019-08-07等量倒运功能设置
        public static bool Sign25 = false;
        //2021-03-09车号识别

        public static bool Sign26 = false;//是否启用车号二维码代替车号识别功能

        //2020-08-12 进站后的全局车辆信息
        public static bool VehcileFlag = false;//车辆信息信息正确：true，其他：false.

        //2020-03-13有人值守
        public static string DefExpenseItem = "";
        public static string DefFundAccount = "";

        //往来单位而非客户/供应商
        public static string DefContactsUnit = "";
        /// <summary>
        /// Starts false, which by its comment selects supplier rather than customer.
        /// </summary>
        public static bool DefContactsUnitFlag = false;//默认true是客户，false是供应商
        //社会车辆收入项
        public static string DefIncomeItems = "";

        //发票号、修改发票单据信息，获取修改后数据给AEQueryByWeightListForm
        public static bool DefFMModify = false;
        //发票单据
        public static string DefFMNO = "";
        //如果提示没有对应的发票串号
        public static bool defFMLook = false;
    }
}
