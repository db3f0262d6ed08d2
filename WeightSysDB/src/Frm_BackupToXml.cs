/*
 * Copies rows of T_Record between the database and an XML file, in two directions driven by the
 * form's buttons. Export (button1_Click) reads the rows in the date range picked on DTP1 and DTP2
 * for the current region, writes each row as a Record element whose children are named after its
 * columns, and saves the file in a folder the user picks. Import (button2_Click) loads such a
 * file, checks that its LSSG root carries this site's DWMC and region, and warns if the database
 * already holds rows in the file's date range. It then builds one INSERT per Record by joining the
 * children's text, in document order, in the shared sql field. The import's column list follows
 * the export's element order exactly, and GlobalDefination.MidDeductPriceFlag decides on both
 * sides of the insert whether nfreeitem02 is used.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using WeightSysDB.WeightSysDBClass;
using System.Xml;


namespace WeightSysDB
{
    public partial class Frm_BackupToXml : Form
    {
        /// <summary>
        /// Runs each INSERT built by the import; the export does not use it.
        /// </summary>
        DBOperate operate = new DBOperate();
        /// <summary>
        /// Only the export sets this field; button2_Click declares its own local path, which hides
        /// this one.
        /// </summary>
        public string path = "";//数据导出后存放的地址
        /// <summary>
        /// Counts the Record elements handled by the latest import; it is reset to 0 at the start
        /// of button2_Click and shown in the final message.
        /// </summary>
        public int jls = 0;
        /// <summary>
        /// Holds the quoted value list of the Record being imported; it grows field by field and is
        /// cleared after each INSERT, so it is empty when the next Record starts.
        /// </summary>
        public string sql = "";
        /// <summary>
        /// Created with the form and used only for the import's check for existing rows; the export
        /// opens its own connection instead.
        /// </summary>
        SqlConnection conn = DBConnection.MyConnection();

        /// <summary>
        /// InitializeComponent builds the controls and attaches the Click handlers of button1,
        /// button2 and button4 and the form's Load handler.
        /// </summary>
        public Frm_BackupToXml()
        {
            InitializeComponent();
        }

        private void Frm_BackupToXml_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL string literal by doubling each single
        /// quote, so a'b becomes a''b and the quote cannot end the literal early. The import wraps
        /// every text value with it before appending it to sql.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// 备份数据到XML
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Both ends of the range come from the pickers; they feed the query, the root's
            // StartDate and EndDate attributes, and the file name.
            DateTime startDate = DTP1.Value;
            DateTime endDate = DTP2.Value;
            // Fill below opens this connection if it is closed and closes it again afterwards, so
            // no explicit Open or Close is needed here.
            SqlConnection conn1 = DBConnection.MyConnection();
            // Only rows with a positive ActualAmount, TagInV equal to 1 and the current region are
            // exported. Both date bounds are inclusive.
            string strSql1 = "select * from T_Record where date>=@StartDate and date<=@EndDate and ActualAmount>0 and TagInV=1 and Region=@Region";
            SqlDataAdapter da1 = new SqlDataAdapter(strSql1, conn1);
            // The dates are sent as yyyy-MM-dd strings, so the time of day on the pickers is
            // dropped; a picker set to 15:30 on some day sends just that day.
            da1.SelectCommand.Parameters.AddWithValue("@StartDate", startDate.ToString("yyyy-MM-dd"));
            da1.SelectCommand.Parameters.AddWithValue("@EndDate", endDate.ToString("yyyy-MM-dd"));
            // A null RegionName is sent as an empty string, so the query then matches only rows
            // whose Region is empty.
            da1.SelectCommand.Parameters.AddWithValue("@Region", GlobalDefination.RegionName ?? "");
            DataTable dt1 = new DataTable();
            // The whole result is loaded into memory before any XML is built; the row count
            // decides the next branch and becomes the root's Num attribute.
            da1.Fill(dt1);
            // With no matching rows the method stops before the folder dialog opens, so no empty
            // backup file is ever written.
            if (dt1.Rows.Count == 0)
            {
                MessageBox.Show("该日没有数据导出，请重新核实！！！", "提示信息");
                return;
            }
            else
            {
                // The dialog returns OK only when the user confirms a folder; on any other result
                // path keeps the empty value set just below.
                FolderBrowserDialog fb = new FolderBrowserDialog();//调用打开路径的窗体
                // Clearing the field on each click keeps a folder picked in an earlier export from
                // being reused when this dialog is cancelled.
                path = "";//取消选择路径则不备份
                if (fb.ShowDialog() == DialogResult.OK)//获取路径
                {
                    path = fb.SelectedPath;
                }
                // An empty path can only mean the dialog was not confirmed, so the method stops
                // here and nothing is built or saved.
                if (path == "")//如果路径为空则不备份
                {
                    MessageBox.Show("路径不正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    // The whole document is built in memory and written once by Save after the
                    // loop, so nothing reaches disk if a row fails to convert.
                    XmlDocument doc = new XmlDocument();
                    // The declaration names gb2312, and XmlDocument.Save writes the file in the
                    // encoding named here, so Chinese text in the values is stored in that
                    // encoding.
                    XmlNode node = doc.CreateXmlDeclaration("1.0", "gb2312", null);
                    doc.AppendChild(node);
                    // The import looks for a top-level element with this exact name and reads DWMC
                    // and RegionName from it to check that the file belongs to this site and
                    // region.
                    XmlElement root = doc.CreateElement("LSSG");
                    root.SetAttribute("DWMC", GlobalDefination.DWMC);
                    root.SetAttribute("RegionName", GlobalDefination.RegionName);
                    // StartDate and EndDate use the same yyyy-MM-dd form as the query, and the
                    // import passes them straight back as parameters of its own range check.
                    root.SetAttribute("StartDate", startDate.ToString("yyyy-MM-dd"));
                    root.SetAttribute("EndDate", endDate.ToString("yyyy-MM-dd"));
                    // Num records how many rows were written; the import counts the Record
                    // elements itself and does not read this attribute.
                    root.SetAttribute("Num", dt1.Rows.Count.ToString());
                    doc.AppendChild(root);
                    // Each row becomes one Record element, and its children are appended in a
                    // fixed order that must match the import's column list.
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        // The date value is turned to text and parsed back so it can be written as
                        // yyyy-MM-dd only; a stored time of day does not reach the file.
                        DateTime recordDate = DateTime.Parse(dt1.Rows[i]["date"].ToString());
                        XmlElement Record = doc.CreateElement("Record");
                        root.AppendChild(Record);
                        // From here on each column is written through ToString, so a DBNull value
                        // becomes an empty element and numbers keep their default text form.
                        XmlElement Barcode = doc.CreateElement("Barcode");
                        Barcode.InnerText = dt1.Rows[i]["barcode"].ToString();
                        Record.AppendChild(Barcode);
                        // Date is the only column reformatted on export; the import puts this
                        // yyyy-MM-dd text back into the Date column unchanged.
                        XmlElement Date = doc.CreateElement("Date");
                        Date.InnerText = recordDate.ToString("yyyy-MM-dd");
                        Record.AppendChild(Date);
                        XmlElement VehicleNo = doc.CreateElement("VehicleNo");
                        VehicleNo.InnerText = dt1.Rows[i]["VehicleNo"].ToString();
                        Record.AppendChild(VehicleNo);
                        XmlElement MailzeFrom = doc.CreateElement("MailzeFrom");
                        MailzeFrom.InnerText = dt1.Rows[i]["MailzeFrom"].ToString();
                        Record.AppendChild(MailzeFrom);
                        XmlElement RongZhong = doc.CreateElement("RongZhong");
                        RongZhong.InnerText = dt1.Rows[i]["RongZhong"].ToString();
                        Record.AppendChild(RongZhong);
                        XmlElement DengJi = doc.CreateElement("DengJi");
                        DengJi.InnerText = dt1.Rows[i]["DengJi"].ToString();
                        Record.AppendChild(DengJi);
                        XmlElement MaoZhong = doc.CreateElement("MaoZhong");
                        MaoZhong.InnerText = dt1.Rows[i]["MaoZhong"].ToString();
                        Record.AppendChild(MaoZhong);
                        XmlElement PiZhong = doc.CreateElement("PiZhong");
                        PiZhong.InnerText = dt1.Rows[i]["PiZhong"].ToString();
                        Record.AppendChild(PiZhong);
                        XmlElement DQTY_EWai = doc.CreateElement("DQTY_EWai");
                        DQTY_EWai.InnerText = dt1.Rows[i]["DQTY_EWai"].ToString();
                        Record.AppendChild(DQTY_EWai);
                        XmlElement JingZhong = doc.CreateElement("JingZhong");
                        JingZhong.InnerText = dt1.Rows[i]["JingZhong"].ToString();
                        Record.AppendChild(JingZhong);
                        XmlElement ShuiFen = doc.CreateElement("ShuiFen");
                        ShuiFen.InnerText = dt1.Rows[i]["ShuiFen"].ToString();
                        Record.AppendChild(ShuiFen);
                        XmlElement DQTY_ShuiFen = doc.CreateElement("DQTY_ShuiFen");
                        DQTY_ShuiFen.InnerText = dt1.Rows[i]["DQTY_ShuiFen"].ToString();
                        Record.AppendChild(DQTY_ShuiFen);
                        XmlElement ZaZhi = doc.CreateElement("ZaZhi");
                        ZaZhi.InnerText = dt1.Rows[i]["ZaZhi"].ToString();
                        Record.AppendChild(ZaZhi);
                        XmlElement DQTY_ZaZhi = doc.CreateElement("DQTY_ZaZhi");
                        DQTY_ZaZhi.InnerText = dt1.Rows[i]["DQTY_ZaZhi"].ToString();
                        Record.AppendChild(DQTY_ZaZhi);
                        XmlElement MeiBian = doc.CreateElement("MeiBian");
                        MeiBian.InnerText = dt1.Rows[i]["MeiBian"].ToString();
                        Record.AppendChild(MeiBian);
                        XmlElement DQTY_MeiBian = doc.CreateElement("DQTY_MeiBian");
                        DQTY_MeiBian.InnerText = dt1.Rows[i]["DQTY_MeiBian"].ToString();
                        Record.AppendChild(DQTY_MeiBian);
                        XmlElement HongShang = doc.CreateElement("HongShang");
                        HongShang.InnerText = dt1.Rows[i]["HongShang"].ToString();
                        Record.AppendChild(HongShang);
                        XmlElement DQTY_HongShang = doc.CreateElement("DQTY_HongShang");
                        DQTY_HongShang.InnerText = dt1.Rows[i]["DQTY_HongShang"].ToString();
                        Record.AppendChild(DQTY_HongShang);
                        XmlElement BuWanShan = doc.CreateElement("BuWanShan");
                        BuWanShan.InnerText = dt1.Rows[i]["BuWanShan"].ToString();
                        Record.AppendChild(BuWanShan);
                        XmlElement PoSun = doc.CreateElement("PoSun");
                        PoSun.InnerText = dt1.Rows[i]["PoSun"].ToString();
                        Record.AppendChild(PoSun);
                        XmlElement DQTY_heji = doc.CreateElement("DQTY_heji");
                        DQTY_heji.InnerText = dt1.Rows[i]["DQTY_heji"].ToString();
                        Record.AppendChild(DQTY_heji);
                        XmlElement Net_JingZhong = doc.CreateElement("Net_JingZhong");
                        Net_JingZhong.InnerText = dt1.Rows[i]["Net_JingZhong"].ToString();
                        Record.AppendChild(Net_JingZhong);
                        XmlElement Price = doc.CreateElement("Price");
                        Price.InnerText = dt1.Rows[i]["Price"].ToString();
                        Record.AppendChild(Price);
                        XmlElement Amount = doc.CreateElement("Amount");
                        Amount.InnerText = dt1.Rows[i]["Amount"].ToString();
                        Record.AppendChild(Amount);
                        XmlElement UnloadExpense = doc.CreateElement("UnloadExpense");
                        UnloadExpense.InnerText = dt1.Rows[i]["UnloadExpense"].ToString();
                        Record.AppendChild(UnloadExpense);
                        // nfreeitem01 is exported and imported on every run; only nfreeitem02,
                        // further down, depends on MidDeductPriceFlag.
                        XmlElement nfreeitem01 = doc.CreateElement("nfreeitem01");
                        nfreeitem01.InnerText = dt1.Rows[i]["nfreeitem01"].ToString();
                        Record.AppendChild(nfreeitem01);
                        XmlElement ActualAmount = doc.CreateElement("ActualAmount");
                        ActualAmount.InnerText = dt1.Rows[i]["ActualAmount"].ToString();
                        Record.AppendChild(ActualAmount);
                        // Region is written per row as well; the export query has already limited
                        // these rows to the region stored in the root's RegionName attribute.
                        XmlElement Region = doc.CreateElement("Region");
                        Region.InnerText = dt1.Rows[i]["Region"].ToString();
                        Record.AppendChild(Region);
                        XmlElement House = doc.CreateElement("House");
                        House.InnerText = dt1.Rows[i]["House"].ToString();
                        Record.AppendChild(House);
                        // InTime and OutTime go through the default ToString, unlike Date, so
                        // their text follows the current culture's date and time format.
                        XmlElement InTime = doc.CreateElement("InTime");
                        InTime.InnerText = dt1.Rows[i]["InTime"].ToString();
                        Record.AppendChild(InTime);
                        XmlElement InBalance = doc.CreateElement("InBalance");
                        InBalance.InnerText = dt1.Rows[i]["InBalance"].ToString();
                        Record.AppendChild(InBalance);
                        XmlElement InPerson = doc.CreateElement("InPerson");
                        InPerson.InnerText = dt1.Rows[i]["InPerson"].ToString();
                        Record.AppendChild(InPerson);
                        XmlElement OutTime = doc.CreateElement("OutTime");
                        OutTime.InnerText = dt1.Rows[i]["OutTime"].ToString();
                        Record.AppendChild(OutTime);
                        XmlElement OutBalance = doc.CreateElement("OutBalance");
                        OutBalance.InnerText = dt1.Rows[i]["OutBalance"].ToString();
                        Record.AppendChild(OutBalance);
                        XmlElement OutPerson = doc.CreateElement("OutPerson");
                        OutPerson.InnerText = dt1.Rows[i]["OutPerson"].ToString();
                        Record.AppendChild(OutPerson);
                        XmlElement Seller = doc.CreateElement("Seller");
                        Seller.InnerText = dt1.Rows[i]["Seller"].ToString();
                        Record.AppendChild(Seller);
                        XmlElement CerNo = doc.CreateElement("CerNo");
                        CerNo.InnerText = dt1.Rows[i]["CerNo"].ToString();
                        Record.AppendChild(CerNo);
                        XmlElement Address = doc.CreateElement("Address");
                        Address.InnerText = dt1.Rows[i]["Address"].ToString();
                        Record.AppendChild(Address);
                        XmlElement QTY_ShuiFen = doc.CreateElement("QTY_ShuiFen");
                        QTY_ShuiFen.InnerText = dt1.Rows[i]["QTY_ShuiFen"].ToString();
                        Record.AppendChild(QTY_ShuiFen);
                        XmlElement QTY_ZaZhi = doc.CreateElement("QTY_ZaZhi");
                        QTY_ZaZhi.InnerText = dt1.Rows[i]["QTY_ZaZhi"].ToString();
                        Record.AppendChild(QTY_ZaZhi);
                        XmlElement QTY_MeiBian = doc.CreateElement("QTY_MeiBian");
                        QTY_MeiBian.InnerText = dt1.Rows[i]["QTY_MeiBian"].ToString();
                        Record.AppendChild(QTY_MeiBian);
                        XmlElement QTY_HongShang = doc.CreateElement("QTY_HongShang");
                        QTY_HongShang.InnerText = dt1.Rows[i]["QTY_HongShang"].ToString();
                        Record.AppendChild(QTY_HongShang);
                        XmlElement QTY_PoSun = doc.CreateElement("QTY_PoSun");
                        QTY_PoSun.InnerText = dt1.Rows[i]["QTY_PoSun"].ToString();
                        Record.AppendChild(QTY_PoSun);
                        XmlElement QTY_JueGan = doc.CreateElement("QTY_JueGan");
                        QTY_JueGan.InnerText = dt1.Rows[i]["QTY_JueGan"].ToString();
                        Record.AppendChild(QTY_JueGan);
                        XmlElement ProductName = doc.CreateElement("ProductName");
                        ProductName.InnerText = dt1.Rows[i]["ProductName"].ToString();
                        Record.AppendChild(ProductName);
                        XmlElement ProductType = doc.CreateElement("ProductType");
                        ProductType.InnerText = dt1.Rows[i]["ProductType"].ToString();
                        Record.AppendChild(ProductType);
                        // A bit column read into the DataTable comes back as a bool, whose
                        // ToString gives True or False; the import compares against the exact text
                        // True.
                        XmlElement TagBalance = doc.CreateElement("TagBalance");
                        TagBalance.InnerText = dt1.Rows[i]["TagBalance"].ToString();
                        Record.AppendChild(TagBalance);
                        // All exported rows have TagInV equal to 1 because of the query's filter,
                        // so this element should hold True.
                        XmlElement TagInV = doc.CreateElement("TagInV");
                        TagInV.InnerText = dt1.Rows[i]["TagInV"].ToString();
                        Record.AppendChild(TagInV);
                        XmlElement WriteFlag = doc.CreateElement("WriteFlag");
                        WriteFlag.InnerText = dt1.Rows[i]["WriteFlag"].ToString();
                        Record.AppendChild(WriteFlag);
                        XmlElement freeitem01 = doc.CreateElement("freeitem01");
                        freeitem01.InnerText = dt1.Rows[i]["freeitem01"].ToString();
                        Record.AppendChild(freeitem01);
                        XmlElement freeitem02 = doc.CreateElement("freeitem02");
                        freeitem02.InnerText = dt1.Rows[i]["freeitem02"].ToString();
                        Record.AppendChild(freeitem02);
                        XmlElement freeitem03 = doc.CreateElement("freeitem03");
                        freeitem03.InnerText = dt1.Rows[i]["freeitem03"].ToString();
                        Record.AppendChild(freeitem03);
                        XmlElement freeitem04 = doc.CreateElement("freeitem04");
                        freeitem04.InnerText = dt1.Rows[i]["freeitem04"].ToString();
                        Record.AppendChild(freeitem04);
                        XmlElement freeitem05 = doc.CreateElement("freeitem05");
                        freeitem05.InnerText = dt1.Rows[i]["freeitem05"].ToString();
                        Record.AppendChild(freeitem05);
                        XmlElement freeitem06 = doc.CreateElement("freeitem06");
                        freeitem06.InnerText = dt1.Rows[i]["freeitem06"].ToString();
                        Record.AppendChild(freeitem06);
                        XmlElement CardState = doc.CreateElement("CardState");
                        CardState.InnerText = dt1.Rows[i]["CardState"].ToString();
                        Record.AppendChild(CardState);
                        XmlElement VehicleType = doc.CreateElement("VehicleType");
                        VehicleType.InnerText = dt1.Rows[i]["VehicleType"].ToString();
                        Record.AppendChild(VehicleType);
                        XmlElement xiang = doc.CreateElement("xiang");
                        xiang.InnerText = dt1.Rows[i]["xiang"].ToString();
                        Record.AppendChild(xiang);
                        // nfreeitem02 must stay the last child, because on import it is the field
                        // that writes the closing quote of the value list.
                        XmlElement nfreeitem02 = doc.CreateElement("nfreeitem02");
                        nfreeitem02.InnerText = dt1.Rows[i]["nfreeitem02"].ToString();
                        Record.AppendChild(nfreeitem02);
                    }
                    // The file is named from the folder, both dates in yyyyMMdd form and the
                    // BackUp.xml suffix, so a second export of the same range to the same folder
                    // overwrites the first.
                    doc.Save(path + "\\" + startDate.ToString("yyyyMMdd") + "至" + endDate.ToString("yyyyMMdd") + "BackUp.xml");
                    // The message repeats the same full path that Save just wrote, so the user can
                    // see where the file went.
                    MessageBox.Show("生成" + path + "\\" + startDate.ToString("yyyyMMdd") + "至" + endDate.ToString("yyyyMMdd") + "BackUp.xml   成功!!!", "提示信息");
                }
            }
        }

        /// <summary>
        /// Closes the form; nothing is kept between uses of the form.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Inserts every Record of a chosen backup file as a new T_Record row. The file must have
        /// been written by button1_Click, because values are matched to columns by the order of a
        /// Record's children and not by any lookup.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog returns at once, before the file is opened and before jls is
            // reset.
            OpenFileDialog OFD = new OpenFileDialog();
            if (OFD.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // This local path hides the form's path field, so importing never changes the folder
            // used by the export.
            string path = OFD.FileName;
            XmlDocument doc = new XmlDocument();
            // Load parses the whole file into memory; a file that is not well-formed XML fails
            // here, before anything is inserted.
            doc.Load(path);
            // The counter is reset per import so the final message reports only this file's
            // records.
            jls = 0;
            // The document's top-level nodes include the XML declaration; only the LSSG element
            // passes the name check below.
            foreach (XmlNode LSSG in doc.ChildNodes)
            {
                if (LSSG.Name == "LSSG")
                {
                    // A file whose DWMC or RegionName attribute differs from the current settings
                    // is refused as a whole, and nothing from it is inserted.
                    if (GlobalDefination.DWMC != LSSG.Attributes["DWMC"].Value || GlobalDefination.RegionName != LSSG.Attributes["RegionName"].Value)
                    {
                        MessageBox.Show("不是本库数据不能在这里做数据导入");
                        return;
                    }
                    // This check looks at every row in the file's date range, of any region and
                    // any ActualAmount, not only the kind of row the export writes.
                    string strSql1 = "select * from T_Record where Date>=@StartDate and date<=@EndDate";
                    SqlDataAdapter da1 = new SqlDataAdapter(strSql1, conn);
                    // The attribute text is passed as written by the export, in yyyy-MM-dd form,
                    // so the check covers the same days as the original export.
                    da1.SelectCommand.Parameters.AddWithValue("@StartDate", LSSG.Attributes["StartDate"].Value);
                    da1.SelectCommand.Parameters.AddWithValue("@EndDate", LSSG.Attributes["EndDate"].Value);
                    DataTable dt1 = new DataTable();
                    da1.Fill(dt1);
                    // When rows already exist the user chooses: No ends the import with nothing
                    // inserted, and Yes inserts every Record in the file alongside the rows
                    // already there.
                    if (dt1.Rows.Count > 0)
                    {
                        if (MessageBox.Show("系统中存在" + LSSG.Attributes["StartDate"].Value + "至" + LSSG.Attributes["EndDate"].Value + "期间的数据，是否继续导入？", "注意", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                    // Records are inserted one at a time, each by its own statement; a failure
                    // part way leaves the earlier records in the table.
                    foreach (XmlNode Record in LSSG.ChildNodes)
                    {
                        if (Record.Name == "Record")
                        {
                            // The count rises before the record's statement runs, so it counts
                            // Record elements reached rather than rows confirmed by the database.
                            jls = jls + 1;
                            // The children are visited in document order, and each match appends
                            // its value to sql in that order; child names that match no branch are
                            // skipped.
                            foreach (XmlNode field in Record.ChildNodes)
                            {
                                // Barcode must come first: it opens the list with a lone quote,
                                // and every later field closes the previous value and opens its
                                // own with ','.
                                if (field.Name == "Barcode")
                                {
                                    sql = sql + "'" + EscapeSql(field.InnerText);
                                }
                                // Example of the joining: Barcode A1 then Date D gives 'A1 and
                                // then 'A1','D; the value stays open until the next field or the
                                // final quote.
                                if (field.Name == "Date")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "VehicleNo")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "MailzeFrom")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "RongZhong")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "DengJi")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "MaoZhong")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "PiZhong")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "DQTY_EWai")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "JingZhong")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "ShuiFen")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "DQTY_ShuiFen")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "ZaZhi")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "DQTY_ZaZhi")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "MeiBian")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "DQTY_MeiBian")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "HongShang")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "DQTY_HongShang")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "BuWanShan")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "PoSun")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "DQTY_heji")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "Net_JingZhong")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "Price")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "Amount")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                // Every value, numeric ones included, goes in as a quoted string,
                                // so the database has to convert the text to each column's type.
                                if (field.Name == "UnloadExpense")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "nfreeitem01")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "ActualAmount")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "Region")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "House")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "InTime")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "InBalance")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "InPerson")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "OutTime")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "OutBalance")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "OutPerson")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "Seller")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "CerNo")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "Address")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "QTY_ShuiFen")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "QTY_ZaZhi")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "QTY_MeiBian")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "QTY_HongShang")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "QTY_PoSun")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "QTY_JueGan")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "ProductName")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "ProductType")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                // The export writes bool values as True or False; True becomes '1
                                // and any other text, including False or an empty element, becomes
                                // '0.
                                if (field.Name == "TagBalance")
                                {
                                    if (field.InnerText == "True")
                                    {
                                        sql = sql + "','1";
                                    }
                                    else
                                    {
                                        sql = sql + "','0";
                                    }
                                }
                                // Same mapping as TagBalance: only the exact text True gives 1, so
                                // the inserted TagInV is 1 for any record exported with that flag
                                // set.
                                if (field.Name == "TagInV")
                                {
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
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "freeitem01")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "freeitem02")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "freeitem03")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "freeitem04")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "freeitem05")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "freeitem06")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "CardState")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "VehicleType")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                if (field.Name == "xiang")
                                {
                                    sql = sql + "','" + EscapeSql(field.InnerText);
                                }
                                // This field ends every value list with the closing quote, so each
                                // Record must finish with nfreeitem02 for the statement to be well
                                // formed.
                                if (field.Name == "nfreeitem02")
                                {
                                    // With MidDeductPriceFlag equal to 1 the value is added and
                                    // closed, e.g. ...,'x','5'; otherwise the value is dropped and
                                    // only the quote is added, closing xiang as ...,'x'.
                                    sql = sql + (GlobalDefination.MidDeductPriceFlag == "1" ? "','" + EscapeSql(field.InnerText) : "") + "'";
                                }
                            }
                            // The column list chosen below must have as many names as the values
                            // sql now holds, and in the same order.
                            string strSQL = "";
                            // The same flag test as in the nfreeitem02 branch keeps the value
                            // count and column count equal.
                            if (GlobalDefination.MidDeductPriceFlag == "1")
                            {
                                // With the flag set the list names 59 columns, ending with
                                // nfreeitem02, matching the 59 quoted values built above.
                                strSQL = "Insert Into T_Record(Barcode,Date,VehicleNo,MailzeFrom,RongZhong,DengJi,MaoZhong,PiZhong,DQTY_EWai,JingZhong,ShuiFen,DQTY_ShuiFen,ZaZhi,DQTY_ZaZhi,MeiBian,DQTY_MeiBian,HongShang,DQTY_HongShang,BuWanShan,PoSun,DQTY_heji,Net_JingZhong,Price,Amount,UnloadExpense,nfreeitem01,ActualAmount,Region,House,InTime,InBalance,InPerson,OutTime,OutBalance,OutPerson,Seller,CerNo,Address,QTY_ShuiFen,QTY_ZaZhi,QTY_MeiBian,QTY_HongShang,QTY_PoSun,QTY_JueGan,ProductName,ProductType,TagBalance,TagInV,WriteFlag,freeitem01,freeitem02,freeitem03,freeitem04,freeitem05,freeitem06,CardState,VehicleType,xiang,nfreeitem02) values (" + sql + ")";
                            }
                            else
                            {
                                // Without the flag the list stops at xiang, 58 columns, because
                                // the nfreeitem02 value was left out of sql.
                                strSQL = "Insert Into T_Record(Barcode,Date,VehicleNo,MailzeFrom,RongZhong,DengJi,MaoZhong,PiZhong,DQTY_EWai,JingZhong,ShuiFen,DQTY_ShuiFen,ZaZhi,DQTY_ZaZhi,MeiBian,DQTY_MeiBian,HongShang,DQTY_HongShang,BuWanShan,PoSun,DQTY_heji,Net_JingZhong,Price,Amount,UnloadExpense,nfreeitem01,ActualAmount,Region,House,InTime,InBalance,InPerson,OutTime,OutBalance,OutPerson,Seller,CerNo,Address,QTY_ShuiFen,QTY_ZaZhi,QTY_MeiBian,QTY_HongShang,QTY_PoSun,QTY_JueGan,ProductName,ProductType,TagBalance,TagInV,WriteFlag,freeitem01,freeitem02,freeitem03,freeitem04,freeitem05,freeitem06,CardState,VehicleType,xiang) values (" + sql + ")";
                            }
                            // The built statement is handed to OperateData as one complete SQL
                            // text.
                            operate.OperateData(strSQL);
                            // Clearing sql here is what keeps the next record's values from being
                            // added after this one's.
                            sql = "";
                        }
                    }
                }
            }
            // The count is jls, the number of Record elements reached; a file without an LSSG root
            // inserts nothing and reports 0.
            MessageBox.Show("导入数据" + jls + "条成功");
        }
    }
}
