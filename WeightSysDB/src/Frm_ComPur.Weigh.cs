using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
#if Framework2
using System.Drawing.Printing;
#endif
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Web;
using System.Windows.Forms;
using LEDdisplay;
using WeightSysDB.WeightSysDBClass;


namespace WeightSysDB
{
    public partial class Frm_ComPur : System.Windows.Forms.Form
    {
        private static void AddSelectParameter(SqlDataAdapter adapter, string name, string value)
        {
            adapter.SelectCommand.Parameters.AddWithValue(name, value ?? "");
        }

        private static void AddCommandParameter(SqlCommand command, string name, string value)
        {
            command.Parameters.AddWithValue(name, value ?? "");
        }

        private static void ExecuteCommand(SqlCommand command)
        {
            bool opened = command.Connection.State == ConnectionState.Closed;
            if (opened)
            {
                command.Connection.Open();
            }
            try
            {
                command.ExecuteNonQuery();
            }
            finally
            {
                if (opened)
                {
                    command.Connection.Close();
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {

            String sqlNum = "select * from T_Record Where TagBalance=1 ";
            SqlDataAdapter daNum = new SqlDataAdapter(sqlNum, conn);
            DataTable dtNum = new DataTable();
            daNum.Fill(dtNum);
            if (dtNum.Rows.Count > 10)
            {   //调用一次加密软件是否注册
                ytsoftkey = new SoftKey();
                if (ytsoftkey.CheckKeyByFindort_2() == 0)
                {
                }
                else
                {
                    MessageBox.Show("该软件未注册,如需注册请联系：" + GlobalDefination.SF_Tel, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
                    //防止软狗被仿制,要该不断判断加密字符串是否返回
                }
                else
                {
                    MessageBox.Show("该软件未注册,如需注册请联系：" + GlobalDefination.SF_Tel, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
                    MessageBox.Show("该软件未注册,如需注册请联系：" + GlobalDefination.SF_Tel, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (GlobalDefination.Sign26)
            {
                if (button12.Text.Trim()=="Start")
                {
                    if (MessageBox.Show("监控视频没开启，确认保存数据吗？", "注意", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                      return; 
                }
            }
            if (System.Text.Encoding.Default.GetByteCount(textBox1.Text.Trim()) > textBox1.MaxLength)
            {
                System.Windows.Forms.MessageBox.Show("银行卡号过长,请检查！！！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                this.textBox1.SelectAll();
                this.textBox1.Focus();
                return;
            }
            if (System.Text.Encoding.Default.GetByteCount(textBox2.Text.Trim()) > textBox2.MaxLength)
            {
                System.Windows.Forms.MessageBox.Show("手机号过长,请检查！！！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                this.textBox2.SelectAll();
                this.textBox2.Focus();
                return;
            }
            if (txtRongZhong.Text.Trim().Length != 0)
            {
                string sql = "select * from T_DRTable where RZG>@RongZhong and RZD<=@RongZhong";
                SqlDataAdapter daGrade = new SqlDataAdapter(sql, conn);
                daGrade.SelectCommand.Parameters.AddWithValue("@RongZhong", decimal.Parse(txtRongZhong.Text.Trim(), System.Globalization.CultureInfo.InvariantCulture));
                DataTable dtGrade = new DataTable();
                daGrade.Fill(dtGrade);
                if (dtGrade.Rows.Count > 0)
                {
                    cmbGrade.Text = dtGrade.Rows[0]["Grade"].ToString();
                }
                else
                {
                    MessageBox.Show("你输入的容重不在等级列表范围内！！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtRongZhong.Focus();
                    return;
                }
            }
            DateTime mailzedate = dateTimePicker1.Value;
            DateTime Outtime = System.DateTime.Now;
            if (GlobalDefination.CardMustFill)
            {
                if (txtAddress.Text == "" || txtCerNo.Text == "")
                {
                    MessageBox.Show("文本框不能为空,请输入相应数据！！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

            }
            if (GlobalDefination.SS_InvoiceType != 3 && GlobalDefination.SS_InvoiceType != 5)
            {
                this.addressstr = txtAddress.Text.Trim();
            }
            else
            {
                this.addressstr = txtAddress.Text.Trim() + "乡" + this.textBox3.Text.Trim() + "村" + this.textBox8.Text.Trim() + "屯";
            }
            if (txtBarcode.Text == "" || txtSeller.Text == "" || txtZaZhi.Text == "" ||
                txtShuiFen.Text == "" || txtVehicleno.Text == "" || this.textBox5.Text == "" ||
                this.textBox6.Text == "" || this.textBox7.Text == "" || this.textBox9.Text == "")
            {
                MessageBox.Show("文本框不能为空,请输入相应数据！！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            GlobalDefination.TiaoMa = this.txtBarcode.Text.Trim();
            if (GlobalDefination.SS_ReSetBalance)
            {
                if (GlobalDefination.ZSetting == false)
                {
                    MessageBox.Show("检车前表上的数据必须清零，否则不能检斤。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtBarcode.Focus();
                    this.txtBarcode.SelectAll();
                    return;
                }
            }

            if (txtCerNo.Text.Trim() != "")
            {
                if (GlobalDefination.SS_WeightLimit != 0)
                {
                    if (GlobalDefination.Sign25==true)
                    {
                        String sqlcerna = "SELECT *  FROM  T_Record  WHERE TagInV=1  and  Cerno=@CerNo AND Region=@Region";
                        SqlDataAdapter dacerna = new SqlDataAdapter(sqlcerna, conn);
                        AddSelectParameter(dacerna, "@CerNo", txtCerNo.Text.Trim());
                        AddSelectParameter(dacerna, "@Region", GlobalDefination.RegionName);
                        DataTable dtcerna = new DataTable();
                        dacerna.Fill(dtcerna);
                        if (dtcerna.Rows.Count > 0)
                        {
                            if (dtcerna.Rows.Count >= GlobalDefination.SS_WeightLimit)
                            {
                                MessageBox.Show("此身份证号送粮次数：" + dtcerna.Rows.Count + "  超过最大使用次数,请更换身份证！！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.txtSeller.SelectAll();
                                this.txtSeller.Focus();
                                return;
                            }
                        }
                    }
                }
            }


            if (int.Parse(lbJianJin.Text.Trim()) <= 0)
            {
                MessageBox.Show("仪表数据没有传过来,不能检斤！！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string sqlMz = "SELECT * FROM  T_Record  WHERE Barcode=@Barcode AND Region=@Region and CompanyName=@CompanyName";
            SqlDataAdapter daMz = new SqlDataAdapter(sqlMz, conn);
            AddSelectParameter(daMz, "@Barcode", this.txtBarcode.Text.Trim());
            AddSelectParameter(daMz, "@Region", GlobalDefination.RegionName);
            AddSelectParameter(daMz, "@CompanyName", GlobalDefination.DWMC);
            DataTable dtMz = new DataTable();
            daMz.Fill(dtMz);

            if (dtMz.Rows.Count > 0)
            {
                //这个区是毛重自动检斤部分
                if (int.Parse(dtMz.Rows[0]["MaoZhong"].ToString()) == 0)
                {
                    GlobalDefination.ZSetting = false;
                    this.txtMZ.Text = this.lbJianJin.Text.Trim();
                    string updateSql = "Update T_Record Set  MailzeFrom=@MailzeFrom,MaoZhong=@MaoZhong,InTime=@InTime,InBalance=@InBalance,InPerson=@InPerson Where Barcode=@Barcode AND Region=@Region and CompanyName=@CompanyName";
                    SqlCommand updateCmd = new SqlCommand(updateSql, conn);
                    AddCommandParameter(updateCmd, "@MailzeFrom", this.cmbMailzeFrom.Text.Trim());
                    AddCommandParameter(updateCmd, "@MaoZhong", this.txtMZ.Text.Trim());
                    AddCommandParameter(updateCmd, "@InTime", System.DateTime.Now.ToString());
                    AddCommandParameter(updateCmd, "@InBalance", GlobalDefination.nBalance);
                    AddCommandParameter(updateCmd, "@InPerson", GlobalDefination.UserAlias);
                    AddCommandParameter(updateCmd, "@Barcode", this.txtBarcode.Text.Trim());
                    AddCommandParameter(updateCmd, "@Region", GlobalDefination.RegionName);
                    AddCommandParameter(updateCmd, "@CompanyName", GlobalDefination.DWMC);
                    ExecuteCommand(updateCmd);

                    if (GlobalDefination.Sign22 == true)
                    {
                        GlobalDefination.SS_CH = txtVehicleno.Text.Trim();
                        GlobalDefination.SS_ZL = int.Parse(txtMZ.Text.Trim()).ToString();
                        System.Speech.Synthesis.SpeechSynthesizer synth = new System.Speech.Synthesis.SpeechSynthesizer();
                        synth.SelectVoiceByHints(System.Speech.Synthesis.VoiceGender.Female, System.Speech.Synthesis.VoiceAge.Adult, 2, System.Globalization.CultureInfo.CurrentCulture); //设置语音合成器语音，此外还可以设置语音的语言类型和国家别
                        synth.Rate = -2;
                        synth.Volume = 100;
                        synth.SpeakCompleted += delegate { synth.Dispose(); };
                        synth.SpeakAsync("车号:" + GlobalDefination.SS_CH + ",毛重重量为:" + GlobalDefination.SS_ZL + "公斤;称重完毕,请下秤!!!");
                    }
                    ClearInputs();
                    this.txtBarcode.Focus();
                }
                else
                {
                    #region 皮重自动检斤
                    //这个区是皮重检斤部分
                    if (this.button2.Text == "皮重检斤")
                    {
                        this.txtPZ.Text = this.lbJianJin.Text.Trim();

                        if (int.Parse(this.txtPZ.Text.Trim()) >= int.Parse(this.txtMZ.Text.Trim()))
                        {
                            System.Windows.Forms.MessageBox.Show("皮重：" + this.txtPZ.Text.Trim() + "> 毛重：" + this.txtMZ.Text.Trim() + " 不能取数，请核实车辆，重新取数", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            ClearInputs();
                            this.txtBarcode.Focus();
                            this.txtBarcode.Focus();
                            return;
                        }

                        if (txtCerNo.Text.Trim() != "")
                        {
                            if (GlobalDefination.SS_WeightLimit != 0)
                            {
                                if (GlobalDefination.Sign25==false)
                                {
                                    String sqlSumcerna = "SELECT sum(JingZhong) JingZhong  FROM  T_Record  WHERE TagInV=1  and  Cerno=@CerNo AND Region=@Region";
                                    SqlDataAdapter dacerna = new SqlDataAdapter(sqlSumcerna, conn);
                                    AddSelectParameter(dacerna, "@CerNo", txtCerNo.Text.Trim());
                                    AddSelectParameter(dacerna, "@Region", GlobalDefination.RegionName);
                                    DataTable dtcerna = new DataTable();
                                    dacerna.Fill(dtcerna);
                                    if (dtcerna.Rows.Count > 0)
                                    {
                                        if (dtcerna.Rows[0]["JingZhong"].ToString() == "")
                                        {
                                            jzsum = 0;
                                        }
                                        else
                                        {
                                            jzsum = double.Parse(dtcerna.Rows[0]["JingZhong"].ToString());
                                        }
                                        if (jzsum + (double.Parse(txtMZ.Text.Trim()) - double.Parse(txtPZ.Text.Trim())) >= GlobalDefination.SS_WeightLimit)
                                        {
                                            MessageBox.Show("此身份证号送粮为：" + (jzsum + (double.Parse(txtMZ.Text.Trim()) - double.Parse(txtPZ.Text.Trim()))) / 1000 + "吨，以超过送粮上限：" + (GlobalDefination.SS_WeightLimit / 1000) + "吨，请更换身份证！！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            this.txtSeller.SelectAll();
                                            this.txtSeller.Focus();
                                            return;
                                        }
                                    }
                                }
                            }
                        }

                        string freeitem2;
                        if (this.checkBox3.Checked == true)
                        {
                            freeitem2 = "是";
                        }
                        else
                        {
                            freeitem2 = "否";
                        }

                        string updateSql;
                        GlobalDefination.ZSetting = false;//称重后,重新置为未null档位


                        if (GlobalDefination.RecordInVFunction)
                        {
                            updateSql = "Update T_Record Set nfreeitem03=@NFreeItem03,MeiBian=@MeiBian,MailzeFrom=@MailzeFrom,InvoiceCode=@InvoiceCode," +
                            "InvoiceNumber=@InvoiceNumber,House=@House,freeitem01=@FreeItem01,Date=@Date,Address=@Address," +
                            "Seller=@Seller,CerNo=@CerNo,PiZhong=@PiZhong,DQTY_EWai=@DQTY_EWai" +
                            ",OutTime=@OutTime,OutBalance=@OutBalance,OutPerson=@OutPerson,freeitem02=@FreeItem02,freeitem05=@FreeItem05,freeitem06=@FreeItem06," +
                            "freeitem07=@FreeItem07,xiang=@Xiang,cun=@Cun,tun=@Tun" +
                            ",TagBalance=1,TagInV=1" + "  Where Barcode=@Barcode AND Region=@Region and CompanyName=@CompanyName";
                        }
                        else
                        {
                            updateSql = "Update T_Record Set nfreeitem03=@NFreeItem03,MeiBian=@MeiBian, MailzeFrom=@MailzeFrom,House=@House,freeitem01=@FreeItem01,Date=@Date,Address=@Address," +
                            "Seller=@Seller,CerNo=@CerNo,PiZhong=@PiZhong,DQTY_EWai=@DQTY_EWai" +
                            ",OutTime=@OutTime,OutBalance=@OutBalance,OutPerson=@OutPerson,freeitem02=@FreeItem02,freeitem05=@FreeItem05,freeitem06=@FreeItem06," +
                            "freeitem07=@FreeItem07,xiang=@Xiang,cun=@Cun,tun=@Tun" +
                            ",TagBalance=1,TagInV=1" + "  Where Barcode=@Barcode AND Region=@Region and CompanyName=@CompanyName";
                        }
                        SqlCommand updateCmd = new SqlCommand(updateSql, conn);
                        if (GlobalDefination.RecordInVFunction)
                        {
                            AddCommandParameter(updateCmd, "@InvoiceCode", GlobalDefination.InvoiceCode);
                            AddCommandParameter(updateCmd, "@InvoiceNumber", GlobalDefination.InvoiceNumber);
                        }
                        AddCommandParameter(updateCmd, "@NFreeItem03", this.textBox9.Text.Trim());
                        AddCommandParameter(updateCmd, "@MeiBian", this.textBox6.Text.Trim());
                        AddCommandParameter(updateCmd, "@MailzeFrom", this.cmbMailzeFrom.Text.Trim());
                        AddCommandParameter(updateCmd, "@House", this.cmbWholc.Text.Trim());
                        AddCommandParameter(updateCmd, "@FreeItem01", this.comboBox3.Text.Trim());
                        AddCommandParameter(updateCmd, "@Date", Outtime.ToString("yyyy-MM-dd"));
                        AddCommandParameter(updateCmd, "@Address", this.addressstr.ToString().Trim());
                        AddCommandParameter(updateCmd, "@Seller", txtSeller.Text.Trim());
                        AddCommandParameter(updateCmd, "@CerNo", txtCerNo.Text.Trim());
                        AddCommandParameter(updateCmd, "@PiZhong", txtPZ.Text.Trim());
                        AddCommandParameter(updateCmd, "@DQTY_EWai", txtdeduct.Text.Trim());
                        AddCommandParameter(updateCmd, "@OutTime", System.DateTime.Now.ToString());
                        AddCommandParameter(updateCmd, "@OutBalance", GlobalDefination.nBalance);
                        AddCommandParameter(updateCmd, "@OutPerson", GlobalDefination.UserAlias);
                        AddCommandParameter(updateCmd, "@FreeItem02", freeitem2.ToString().Trim());
                        AddCommandParameter(updateCmd, "@FreeItem05", this.comboBox1.Text.Trim());
                        AddCommandParameter(updateCmd, "@FreeItem06", this.textBox1.Text.Trim());
                        AddCommandParameter(updateCmd, "@FreeItem07", this.textBox2.Text.Trim());
                        AddCommandParameter(updateCmd, "@Xiang", this.txtAddress.Text.Trim());
                        AddCommandParameter(updateCmd, "@Cun", this.textBox3.Text.Trim());
                        AddCommandParameter(updateCmd, "@Tun", this.textBox8.Text.Trim());
                        AddCommandParameter(updateCmd, "@Barcode", this.txtBarcode.Text.Trim());
                        AddCommandParameter(updateCmd, "@Region", GlobalDefination.RegionName);
                        AddCommandParameter(updateCmd, "@CompanyName", GlobalDefination.DWMC);
                        ExecuteCommand(updateCmd);

                        operate.CalcAmount(txtBarcode.Text.Trim(), GlobalDefination.RegionName);//计算金额*****

                        #region 语音播报
                        if (GlobalDefination.Sign22 == true)
                        {
                            GlobalDefination.SS_CH = txtVehicleno.Text.Trim();
                            GlobalDefination.SS_ZL = int.Parse(txtPZ.Text.Trim()).ToString();
                            System.Speech.Synthesis.SpeechSynthesizer synth = new System.Speech.Synthesis.SpeechSynthesizer();
                            synth.SelectVoiceByHints(System.Speech.Synthesis.VoiceGender.Female, System.Speech.Synthesis.VoiceAge.Adult, 2, System.Globalization.CultureInfo.CurrentCulture); //设置语音合成器语音，此外还可以设置语音的语言类型和国家别
                            synth.Rate = -2;
                            synth.Volume = 100;
                            synth.SpeakCompleted += delegate { synth.Dispose(); };
                            synth.SpeakAsync("车号:" + GlobalDefination.SS_CH + ",皮重重量为:" + GlobalDefination.SS_ZL + "公斤;称重完毕,请下秤!!!");
                        }
                        #endregion

                        #region 是否打印发票
                        if (GlobalDefination.Sing03)
                        {
                            if (GlobalDefination.Sing14 == false)
                            {
                                mstrFPTYPE = "TYSG6";
                            }
                            else
                            {
                                mstrFPTYPE = "LSSG6";
                            }


                            insStr = "<?xml version='1.0' encoding='UTF-8'?>" + "<ROOT><INPUT_CONDITION><PYCODE>" + mstrFPTYPE + "</PYCODE></INPUT_CONDITION></ROOT>";
                            insStrBase64 = axPreInvCom1.ProcessInputData(insStr);
                            outsStrBase64 = axNetInvCom1.NetInvCmd("1.0", "QUERY_CUR_INV_NO", "03", insStrBase64.Length.ToString(), insStrBase64.ToString());
                            iLen = outsStrBase64.Length;
                            outsStrBase64 = outsStrBase64.Substring(16, iLen - 16);
                            outsStr = axPreInvCom1.ProcessOutData(outsStrBase64);
                            if (outsStr != "")
                            {
                                mstrFPDM = GetCode(outsStr, "FP_DM");
                                mstrFPHM = GetCode(outsStr, "FPHM");
                            }
                            System.Windows.Forms.MessageBox.Show("当前发票代码：" + mstrFPDM.ToString() + "  发票号码：" + mstrFPHM.ToString() + ",请核实开具发票！", "发票信息提示");
                            String sqlPiao = "SELECT * FROM  T_Record  WHERE TagBalance=1 and  Barcode=@Barcode AND Region=@Region and CompanyName=@CompanyName";
                            SqlDataAdapter dapiao = new SqlDataAdapter(sqlPiao, conn);
                            AddSelectParameter(dapiao, "@Barcode", this.txtBarcode.Text.Trim());
                            AddSelectParameter(dapiao, "@Region", GlobalDefination.RegionName);
                            AddSelectParameter(dapiao, "@CompanyName", GlobalDefination.DWMC);
                            DataTable dt = new DataTable();
                            dapiao.Fill(dt);
                            if (dt.Rows.Count > 0)
                            {
                                DateTime recordDate;
                                recordDate = System.DateTime.Parse(dt.Rows[0]["Date"].ToString().Trim());

                                if (GlobalDefination.Sing14 == false)
                                {
                                    insStr = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>  \n";
                                    insStr = insStr + "<ROOT>\n<SG_FP_XX>\n<FPT class=\"FPT\">\n";

                                    insStr = insStr + "<PYCODE>TYSG6</PYCODE>\n<KPLX>1</KPLX>\n<FP_DM>" + mstrFPDM + "</FP_DM>\n";
                                    this.insStr = this.insStr + "<FPHM>" + mstrFPHM + "</FPHM>\n<KPRQ>" + recordDate.ToString("yyyy-MM-dd") + "</KPRQ>\n";
                                    insStr = insStr + "<YFPDM></YFPDM>\n<YFPHM></YFPHM>\n<KPHJJE>" + dt.Rows[0]["ActualAmount"].ToString().Trim() + "</KPHJJE>\n";
                                    insStr = insStr + "<KPY>开票员</KPY>\n<BZ>检质证号：" + dt.Rows[0]["Barcode"].ToString().Trim() + " 等级：" + dt.Rows[0]["dengji"].ToString().Trim() + " 水分：" + dt.Rows[0]["ShuiFen"].ToString().Trim() + " 杂质：" + dt.Rows[0]["ZaZhi"].ToString().Trim() + " 扣前：" + dt.Rows[0]["JingZhong"].ToString().Trim() + " 扣水：" + dt.Rows[0]["DQTY_ShuiFen"].ToString().Trim() + " 扣杂：" + dt.Rows[0]["DQTY_ZaZhi"].ToString().Trim() + "</BZ>\n<SPLYD>" + GlobalDefination.RegionAddress.ToString() + "</SPLYD>\n<XHFBH></XHFBH>\n";
                                    this.insStr = this.insStr + "<XHFMC>" + System.Security.SecurityElement.Escape(dt.Rows[0]["Seller"].ToString().Trim()) + "</XHFMC>\n<XHFDZ>" + System.Security.SecurityElement.Escape(dt.Rows[0]["Address"].ToString().Trim()) + "</XHFDZ>\n<XHFDH></XHFDH>\n";
                                    insStr = insStr + "<XHFSFZH>" + dt.Rows[0]["CerNo"].ToString().Trim() + "</XHFSFZH>\n</FPT>\n<SPH_JLS class=\"SPH_JL;\" size=\"1\">\n";

                                    insStr = insStr + "<SPH_JL>\n<SPHXH>商品序号</SPHXH>\n<SPMC>玉米</SPMC>\n<SPDM>001</SPDM>\n<SPJC>玉米</SPJC>\n";
                                    this.insStr = this.insStr + "<SPDJ>" + (double.Parse(dt.Rows[0]["ActualAmount"].ToString().Trim()) / double.Parse(dt.Rows[0]["Net_JingZhong"].ToString().Trim())) + "</SPDJ>\n<SPSL>" + dt.Rows[0]["Net_JingZhong"].ToString().Trim() + "</SPSL>\n<SPJE>" + dt.Rows[0]["ActualAmount"].ToString().Trim() + "</SPJE>\n";
                                    insStr = insStr + "<GGXH></GGXH>\n<JLDW_MC>公斤</JLDW_MC>\n<ZDY1>自定义1</ZDY1>\n";
                                    insStr = insStr + "<BZ></BZ>\n</SPH_JL>\n</SPH_JLS>\n</SG_FP_XX>\n</ROOT>";
                                }
                                if (GlobalDefination.Sing14 == true)
                                {
                                    insStr = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>  \n";
                                    insStr = insStr + "<ROOT>\n<LSSG_FPZT_JLS class=\"LSSG_FPZT_JL;\" size=\"1\">\n";

                                    insStr = insStr + "<LSSG_FPZT_JL>\n<LSSG_FPT class=\"LSSG_FPT\">\n<PYCODE>LSSG6</PYCODE>\n<KPLX>1</KPLX>\n<FP_DM>" + mstrFPDM + "</FP_DM>\n";
                                    this.insStr = this.insStr + "<FPHM>" + mstrFPHM + "</FPHM>\n<KPRQ>" + recordDate.ToString("yyyy-MM-dd").Trim() + "</KPRQ>\n";
                                    insStr = insStr + "<YFPDM></YFPDM>\n<YFPHM></YFPHM>\n<KPHJJE>" + dt.Rows[0]["ActualAmount"].ToString().Trim() + "</KPHJJE>\n";
                                    if (double.Parse(dt.Rows[0]["UnloadExpense"].ToString().Trim()) > 0)
                                    {
                                        insStr = insStr + "<BZ>卸车费：" + dt.Rows[0]["UnloadExpense"].ToString().Trim() + "</BZ>\n";
                                    }
                                    else insStr = insStr + "<BZ></BZ>\n";

                                    this.insStr = this.insStr + "<XHFMC>" + System.Security.SecurityElement.Escape(dt.Rows[0]["Seller"].ToString().Trim()) + "</XHFMC>\n<SKFYHZH>" + dt.Rows[0]["freeitem06"].ToString().Trim() + "</SKFYHZH>\n<XHFDZ>" + System.Security.SecurityElement.Escape(dt.Rows[0]["Address"].ToString().Trim()) + "</XHFDZ>\n<SKRZJLX>1</SKRZJLX>\n<SKRZJHM>" + dt.Rows[0]["CerNo"].ToString().Trim() + "</SKRZJHM>\n";

                                    this.insStr = this.insStr + "<LSXZ>" + dt.Rows[0]["MailzeFrom"].ToString().Trim() + "</LSXZ>\n" + "<CZ>" + dt.Rows[0]["VehicleType"].ToString().Trim() + "</CZ>\n" + "<CH>" + dt.Rows[0]["VehicleNo"].ToString().Trim() + "</CH>\n" + "<JZJJZH>" + dt.Rows[0]["Barcode"].ToString().Trim() + "</JZJJZH>\n" + "<PINGZ>" + dt.Rows[0]["ProductName"].ToString().Trim() + "</PINGZ>\n";

                                    this.insStr = this.insStr + "<DJ>" + dt.Rows[0]["DengJi"].ToString().Trim() + "</DJ>\n" + "<RL>" + dt.Rows[0]["RongZhong"].ToString().Trim() + "</RL>\n" + "<CCL>0</CCL>\n" + "<SF>" + dt.Rows[0]["ShuiFen"].ToString().Trim() + "</SF>\n" + "<ZZ>" + dt.Rows[0]["ZaZhi"].ToString().Trim() + "</ZZ>\n" + "<BWSL>" + double.Parse(dt.Rows[0]["BuWanShan"].ToString().Trim()) + "</BWSL>\n";
                                    this.insStr = this.insStr + "<SML>" + dt.Rows[0]["MeiBian"].ToString().Trim() + "</SML>\n" + "<QT>" + dt.Rows[0]["HongShang"].ToString().Trim() + "</QT>\n" + "<MZ>" + dt.Rows[0]["MaoZhong"].ToString().Trim() + "</MZ>\n" + "<PIZ>" + dt.Rows[0]["PiZhong"].ToString().Trim() + "</PIZ>\n" + "<KLQJZ>" + dt.Rows[0]["JingZhong"].ToString().Trim() + "</KLQJZ>\n";
                                    this.insStr = this.insStr + "<SFKL>" + dt.Rows[0]["DQTY_ShuiFen"].ToString().Trim() + "</SFKL>\n" + "<ZZKL>" + dt.Rows[0]["DQTY_ZaZhi"].ToString().Trim() + "</ZZKL>\n" + "<BWSLKL>0</BWSLKL>\n" + "<SMLKL>" + dt.Rows[0]["DQTY_MeiBian"].ToString().Trim() + "</SMLKL>\n" + "<QTKL>" + dt.Rows[0]["DQTY_EWai"].ToString().Trim() + "</QTKL>\n" + "<KLHJZ>" + dt.Rows[0]["Net_JingZhong"].ToString().Trim() + "</KLHJZ>\n";

                                    this.insStr = this.insStr + "<JSDJ>" + operate.GetSiSheWuRuNumber(double.Parse(dt.Rows[0]["Price"].ToString().Trim()),2) + "</JSDJ>\n" + "<ZJSJK>" + dt.Rows[0]["Amount"].ToString().Trim() + "</ZJSJK>\n" + "<KZSF>" + dt.Rows[0]["nfreeitem01"].ToString().Trim() + "</KZSF>\n" + "<SLRJSJK>" + dt.Rows[0]["ActualAmount"].ToString().Trim() + "</SLRJSJK>\n" + "<JSJEDX>" + operate.ConvertSum(dt.Rows[0]["ActualAmount"].ToString()) + "</JSJEDX>\n";

                                    this.insStr = this.insStr + "<DJY>" + GlobalDefination.Registrar + "</DJY>\n" + "<JYY>" + GlobalDefination.Checker + "</JYY>\n" + "<MJY>" + GlobalDefination.InPerson + "</MJY>\n" + "<PJY>" + dt.Rows[0]["OutPerson"].ToString().Trim() + "</PJY>\n" + "<JSY>" + GlobalDefination.Reckoner + "</JSY>\n" + "<FKY>" + GlobalDefination.Payment + "</FKY>\n";

                                    insStr = insStr + "</LSSG_FPT>\n</LSSG_FPZT_JL>\n</LSSG_FPZT_JLS>\n</ROOT>\n";
                                }

                                insStrBase64 = axPreInvCom1.ProcessInputData(insStr);
                                outsStrBase64 = axNetInvCom1.NetInvCmd("1.0", "INVOICE", "03", insStrBase64.Length.ToString(), insStrBase64.ToString());
                                outsStr = axPreInvCom1.ProcessOutData(outsStrBase64);
                                if (outsStr.IndexOf("操作成功") < 0)
                                {
                                    System.Windows.Forms.MessageBox.Show("该车数据未存入税务网票系统，请核实!!!,错误代码：" + outsStr);
                                }
                                else
                                {
                                    updateSql = "Update T_Record Set InvoiceCode=@InvoiceCode,InvoiceNumber=@InvoiceNumber,freeitem10='已开'" +
                                    "  Where Barcode=@Barcode AND Region=@Region and CompanyName=@CompanyName";
                                    SqlCommand invoiceCmd = new SqlCommand(updateSql, conn);
                                    AddCommandParameter(invoiceCmd, "@InvoiceCode", mstrFPDM);
                                    AddCommandParameter(invoiceCmd, "@InvoiceNumber", mstrFPHM);
                                    AddCommandParameter(invoiceCmd, "@Barcode", this.txtBarcode.Text.Trim());
                                    AddCommandParameter(invoiceCmd, "@Region", GlobalDefination.RegionName);
                                    AddCommandParameter(invoiceCmd, "@CompanyName", GlobalDefination.DWMC);
                                    ExecuteCommand(invoiceCmd);
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("未找到该车数据！！！");
                            }
                        }

                        #endregion
                        #region 是否打印小票
                        if (checkBox1.Checked)//检查是否填写金额正确，也可以开卖粮结算单标记是否开单
                        {
                            operate.UpdInvoicedTag(txtBarcode.Text.Trim());
                            GlobalDefination.TiaoMa = this.txtBarcode.Text.Trim();
                            if (GlobalDefination.InvoicePrinter != "")
                            {
                                printDocument.PrinterSettings.PrinterName = GlobalDefination.InvoicePrinter;
                            }
                            printDocument.BeginPrint -= operate.printDocument_BeginPrint;//先摘后挂，每张小票只打一次
                            printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(operate.printDocument_BeginPrint);

                            if (GlobalDefination.SS_InvoiceType == 1)
                            {
                                printDocument.PrintPage -= operate.printDocument_PrintInvoice;
                                printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(operate.printDocument_PrintInvoice);
                            }
                            if (GlobalDefination.SS_InvoiceType == 2)
                            {
                                printDocument.PrintPage -= operate.printDocument_PrintInvoiceNM;
                                printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(operate.printDocument_PrintInvoiceNM);
                            }
                            if (GlobalDefination.SS_InvoiceType == 3)
                            {
                                printDocument.PrintPage -= operate.printDocument_PrintInvoiceOLD;
                                printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(operate.printDocument_PrintInvoiceOLD);
                            }
                            if (GlobalDefination.SS_InvoiceType == 4)
                            {
                                printDocument.PrintPage -= operate.printDocument_PrintInvoiceCustom;
                                printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(operate.printDocument_PrintInvoiceCustom);
                            }
                            if (GlobalDefination.SS_InvoiceType == 5)
                            {
                                printDocument.PrintPage -= operate.printDocument_CustomGrainInvoice;
                                printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(operate.printDocument_CustomGrainInvoice);
                            }
                            if (GlobalDefination.SS_InvoiceType==6)
                            {
                                printDocument.PrintPage -= operate.printDocument_PrintInvoicegc;
                                printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(operate.printDocument_PrintInvoicegc);
                            }
                            printDocument.EndPrint -= operate.printDocument_EndPrint;
                            printDocument.EndPrint += new System.Drawing.Printing.PrintEventHandler(operate.printDocument_EndPrint);
                            printDocument.Print();

                            if (GlobalDefination.RecordInVFunction)
                            {
                                string sqlset = "update T_SystemSetting Set InvoiceNumber='" + (int.Parse(GlobalDefination.InvoiceNumber) + 1).ToString().PadLeft( GlobalDefination.InvoiceNumber.Length,'0') + "' Where RegionID='" + GlobalDefination.RegionID + "'";
                                operate.OperateData(sqlset);
                                GlobalDefination.InvoiceNumber = (int.Parse(GlobalDefination.InvoiceNumber) + 1).ToString().PadLeft(GlobalDefination.InvoiceNumber.Length, '0');
                                this.lbInvoiceNumber.Text = GlobalDefination.InvoiceNumber;
                            }
                        }
                        #endregion
                        ClearInputs();
                        this.txtBarcode.Focus();
                        #region 售粮抓拍照片
                        if (GlobalDefination.Sign06)
                        {
                            string sqlGet = "Select * From T_SamplingPictures Where Barcode=@Barcode AND Region=@Region";
                            SqlDataAdapter daGet = new SqlDataAdapter(sqlGet, Picconn);
                            AddSelectParameter(daGet, "@Barcode", GlobalDefination.TiaoMa);
                            AddSelectParameter(daGet, "@Region", GlobalDefination.RegionName);
                            DataTable dtGet = new DataTable();
                            daGet.Fill(dtGet);
                            if (dtGet.Rows.Count == 0)
                            {
                                sqlInsert = "Insert Into T_SamplingPictures(Barcode,Region) Values (@Barcode,@Region)";
                                SqlCommand insertPicCmd = new SqlCommand(sqlInsert, Picconn);
                                AddCommandParameter(insertPicCmd, "@Barcode", GlobalDefination.TiaoMa);
                                AddCommandParameter(insertPicCmd, "@Region", GlobalDefination.RegionName);
                                ExecuteCommand(insertPicCmd);
                            }
                            FolderPz();
                        }
                        #endregion


                        #region 售粮抓拍照片
                        if (GlobalDefination.Sign26)
                        {
                            if (button12.Text.Trim() == "End")
                            {
                                String sqlGet = "Select * From T_SamplingPictures Where Barcode=@Barcode AND Region=@Region";
                                SqlDataAdapter daGet = new SqlDataAdapter(sqlGet, Picconn);
                                AddSelectParameter(daGet, "@Barcode", GlobalDefination.TiaoMa);
                                AddSelectParameter(daGet, "@Region", GlobalDefination.RegionName);
                                DataTable dtGet = new DataTable();
                                daGet.Fill(dtGet);
                                if (dtGet.Rows.Count == 0)
                                {
                                    sqlInsert = "Insert Into T_SamplingPictures(Barcode,Region) Values (@Barcode,@Region)";
                                    SqlCommand insertPicCmd = new SqlCommand(sqlInsert, Picconn);
                                    AddCommandParameter(insertPicCmd, "@Barcode", GlobalDefination.TiaoMa);
                                    AddCommandParameter(insertPicCmd, "@Region", GlobalDefination.RegionName);
                                    ExecuteCommand(insertPicCmd);
                                }
                                string photoFolder;
                                Int16 channelA;
                                CHCNetSDK.NET_DVR_JPEGPARA strPicPara;
                                photoFolder = @"d:\SamplePhoto";
                                if (photoFolder.Length < 1)
                                {
                                    return;
                                }
                                if (!Directory.Exists(photoFolder))
                                {
                                    Directory.CreateDirectory(photoFolder);
                                }
                                //图片保存路径和文件名
                                string sPictureA = photoFolder + "\\" + GlobalDefination.TiaoMa + "2.jpg";
                                channelA = Int16.Parse(GlobalDefination.Channel1.Trim());
                                strPicPara = new CHCNetSDK.NET_DVR_JPEGPARA();
                                strPicPara.wPicQuality = 0;  //图像质量
                                strPicPara.wPicSize = 0xff;//抓图分辨率  
                                if (!CHCNetSDK.NET_DVR_CaptureJPEGPicture(m_lUserID, channelA, ref strPicPara, sPictureA))
                                {
                                    iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                                    cameraError = "NET_DVR_CaptureJPEGPicture failed, error code= " + iLastErr;
                                    MessageBox.Show(cameraError);
                                    return;
                                }


                                string sPictureB;
                                Int16 channelB;
                                CHCNetSDK.NET_DVR_JPEGPARA strPicParaB;
                                sPictureB = photoFolder + "\\" + GlobalDefination.TiaoMa.Trim() + "3.jpg";
                                channelB = Int16.Parse(GlobalDefination.Channel2.Trim());
                                strPicParaB = new CHCNetSDK.NET_DVR_JPEGPARA();
                                strPicParaB.wPicQuality = 0;  //图像质量
                                strPicParaB.wPicSize = 0xff;   //抓图分辨率 

                                if (!CHCNetSDK.NET_DVR_CaptureJPEGPicture(m_lUserID1, channelB, ref strPicParaB, sPictureB))
                                {
                                    iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                                    cameraError = "NET_DVR_CaptureJPEGPicture failed, error code= " + iLastErr;
                                    MessageBox.Show(cameraError);
                                    return;
                                }
                                operate.SaveImageC(GlobalDefination.TiaoMa, photoFolder + "\\" + GlobalDefination.TiaoMa.Trim() + "2.jpg");
                                operate.SaveImageD(GlobalDefination.TiaoMa, photoFolder + "\\" + GlobalDefination.TiaoMa.Trim() + "3.jpg");
                            }
                        }
                        #endregion

                    }
                    #endregion
                }
            }
            else//这个区是毛重自动检斤部分
            {
                GlobalDefination.ZSetting = false;
                this.txtMZ.Text = this.lbJianJin.Text.Trim();

                string insertSql = "Insert Into T_Record(Date,ProductName,Barcode,RongZhong,DengJi,ShuiFen,ZaZhi,BuWanShan,MeiBian,HongShang"
                     + ",Address,Seller,Cerno,MaoZhong,InTime,InBalance,InPerson,VehicleNo,VehicleType,freeitem01,Region,House,Vbatchcode,freeitem05"
                     + ",freeitem06,freeitem07,MailzeFrom,xiang,cun,tun,nfreeitem03,CompanyName"
                     + ") Values(@Date,@ProductName,@Barcode,@RongZhong,@DengJi"
                     + ",@ShuiFen,@ZaZhi,@BuWanShan,@MeiBian,@HongShang,@Address"
                     + ",@Seller,@Cerno,@MaoZhong,@InTime,@InBalance,@InPerson"
                     + ",@VehicleNo,@VehicleType,@FreeItem01,@Region,@House"
                     + ",@Vbatchcode,@FreeItem05,@FreeItem06,@FreeItem07,@MailzeFrom"
                     + ",@Xiang,@Cun,@Tun,@NFreeItem03,@CompanyName)";
                SqlCommand insertCmd = new SqlCommand(insertSql, conn);
                AddCommandParameter(insertCmd, "@Date", mailzedate.ToString("yyyy-MM-dd"));
                AddCommandParameter(insertCmd, "@ProductName", this.cmbProductName.Text.Trim());
                AddCommandParameter(insertCmd, "@Barcode", this.txtBarcode.Text.Trim());
                AddCommandParameter(insertCmd, "@RongZhong", this.txtRongZhong.Text.Trim());
                AddCommandParameter(insertCmd, "@DengJi", this.cmbGrade.Text.Trim());
                AddCommandParameter(insertCmd, "@ShuiFen", this.txtShuiFen.Text.Trim());
                AddCommandParameter(insertCmd, "@ZaZhi", this.txtZaZhi.Text.Trim());
                AddCommandParameter(insertCmd, "@BuWanShan", this.textBox5.Text.Trim());
                AddCommandParameter(insertCmd, "@MeiBian", this.textBox6.Text.Trim());
                AddCommandParameter(insertCmd, "@HongShang", this.textBox7.Text.Trim());
                AddCommandParameter(insertCmd, "@Address", this.addressstr.ToString().Trim());
                AddCommandParameter(insertCmd, "@Seller", this.txtSeller.Text.Trim());
                AddCommandParameter(insertCmd, "@Cerno", this.txtCerNo.Text.Trim());
                AddCommandParameter(insertCmd, "@MaoZhong", this.txtMZ.Text.Trim());
                AddCommandParameter(insertCmd, "@InTime", System.DateTime.Now.ToString());
                AddCommandParameter(insertCmd, "@InBalance", GlobalDefination.nBalance);
                AddCommandParameter(insertCmd, "@InPerson", GlobalDefination.UserAlias);
                AddCommandParameter(insertCmd, "@VehicleNo", this.txtVehicleno.Text.Trim());
                AddCommandParameter(insertCmd, "@VehicleType", this.cmbVehType.Text.Trim());
                AddCommandParameter(insertCmd, "@FreeItem01", this.comboBox3.Text.Trim());
                AddCommandParameter(insertCmd, "@Region", GlobalDefination.RegionName);
                AddCommandParameter(insertCmd, "@House", this.cmbWholc.Text.Trim());
                AddCommandParameter(insertCmd, "@Vbatchcode", GlobalDefination.BatchNumber);
                AddCommandParameter(insertCmd, "@FreeItem05", this.comboBox1.Text.Trim());
                AddCommandParameter(insertCmd, "@FreeItem06", this.textBox1.Text.Trim());
                AddCommandParameter(insertCmd, "@FreeItem07", this.textBox2.Text.Trim());
                AddCommandParameter(insertCmd, "@MailzeFrom", this.cmbMailzeFrom.Text.Trim());
                AddCommandParameter(insertCmd, "@Xiang", this.txtAddress.Text.Trim());
                AddCommandParameter(insertCmd, "@Cun", this.textBox3.Text.Trim());
                AddCommandParameter(insertCmd, "@Tun", this.textBox8.Text.Trim());
                AddCommandParameter(insertCmd, "@NFreeItem03", this.textBox9.Text.Trim());
                AddCommandParameter(insertCmd, "@CompanyName", GlobalDefination.DWMC);
                ExecuteCommand(insertCmd);
                GlobalDefination.TiaoMa = this.txtBarcode.Text.Trim();


                if (GlobalDefination.Sign22 == true)
                {
                    GlobalDefination.SS_CH = txtVehicleno.Text.Trim();
                    GlobalDefination.SS_ZL = int.Parse(txtMZ.Text.Trim()).ToString();
                    System.Speech.Synthesis.SpeechSynthesizer synth = new System.Speech.Synthesis.SpeechSynthesizer();
                    synth.SelectVoiceByHints(System.Speech.Synthesis.VoiceGender.Female, System.Speech.Synthesis.VoiceAge.Adult, 2, System.Globalization.CultureInfo.CurrentCulture); //设置语音合成器语音，此外还可以设置语音的语言类型和国家别
                    synth.Rate = -2;
                    synth.Volume = 100;
                    synth.SpeakCompleted += delegate { synth.Dispose(); };
                    synth.SpeakAsync("车号:" + GlobalDefination.SS_CH + ",毛重重量为:" + GlobalDefination.SS_ZL + "公斤;称重完毕,请下秤!!!");
                }


                ClearInputs();
                this.txtBarcode.Focus();

                #region 售粮抓拍照片
                if (GlobalDefination.Sign06)
                {
                    string sqlGet = "Select * From T_SamplingPictures Where Barcode=@Barcode AND Region=@Region";
                    SqlDataAdapter daGet = new SqlDataAdapter(sqlGet, Picconn);
                    AddSelectParameter(daGet, "@Barcode", GlobalDefination.TiaoMa);
                    AddSelectParameter(daGet, "@Region", GlobalDefination.RegionName);
                    DataTable dtGet = new DataTable();
                    daGet.Fill(dtGet);
                    if (dtGet.Rows.Count == 0)
                    {
                        sqlInsert = "Insert Into T_SamplingPictures(Barcode,Region) Values (@Barcode,@Region)";
                        SqlCommand insertPicCmd = new SqlCommand(sqlInsert, Picconn);
                        AddCommandParameter(insertPicCmd, "@Barcode", GlobalDefination.TiaoMa);
                        AddCommandParameter(insertPicCmd, "@Region", GlobalDefination.RegionName);
                        ExecuteCommand(insertPicCmd);
                    }
                    FolderMz();
                }
                #endregion
                #region 售粮抓拍照片
                if (GlobalDefination.Sign26)
                {
                    if (button12.Text.Trim() == "End")
                    {
                        String sqlGet = "Select * From T_SamplingPictures Where Barcode=@Barcode AND Region=@Region";
                        SqlDataAdapter daGet = new SqlDataAdapter(sqlGet, Picconn);
                        AddSelectParameter(daGet, "@Barcode", GlobalDefination.TiaoMa);
                        AddSelectParameter(daGet, "@Region", GlobalDefination.RegionName);
                        DataTable dtGet = new DataTable();
                        daGet.Fill(dtGet);
                        if (dtGet.Rows.Count == 0)
                        {
                            sqlInsert = "Insert Into T_SamplingPictures(Barcode,Region) Values (@Barcode,@Region)";
                            SqlCommand insertPicCmd = new SqlCommand(sqlInsert, Picconn);
                            AddCommandParameter(insertPicCmd, "@Barcode", GlobalDefination.TiaoMa);
                            AddCommandParameter(insertPicCmd, "@Region", GlobalDefination.RegionName);
                            ExecuteCommand(insertPicCmd);
                        }
                        string photoFolder;
                        Int16 channelA;
                        CHCNetSDK.NET_DVR_JPEGPARA strPicPara;
                        photoFolder = @"d:\SamplePhoto";
                        if (photoFolder.Length < 1)
                        {
                            return;
                        }
                        if (!Directory.Exists(photoFolder))
                        {
                            Directory.CreateDirectory(photoFolder);
                        }
                        //图片保存路径和文件名
                        string sPictureA = photoFolder + "\\" + GlobalDefination.TiaoMa + "0.jpg";
                        channelA = Int16.Parse(GlobalDefination.Channel1.Trim());
                        strPicPara = new CHCNetSDK.NET_DVR_JPEGPARA();
                        strPicPara.wPicQuality = 0;  //图像质量
                        strPicPara.wPicSize = 0xff;   //抓图分辨率 

                        if (!CHCNetSDK.NET_DVR_CaptureJPEGPicture(m_lUserID, channelA, ref strPicPara, sPictureA))
                        {
                            iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                            cameraError = "NET_DVR_CaptureJPEGPicture failed, error code= " + iLastErr;
                            MessageBox.Show(cameraError);
                            return;
                        }


                        string sPictureB;
                        Int16 channelB;
                        CHCNetSDK.NET_DVR_JPEGPARA strPicParaB;
                        sPictureB = photoFolder + "\\" + GlobalDefination.TiaoMa.Trim() + "1.jpg";
                        channelB = Int16.Parse(GlobalDefination.Channel2.Trim());
                        strPicParaB = new CHCNetSDK.NET_DVR_JPEGPARA();
                        strPicParaB.wPicQuality = 0;  //图像质量
                        strPicParaB.wPicSize = 0xff;   //抓图分辨率 

                        if (!CHCNetSDK.NET_DVR_CaptureJPEGPicture(m_lUserID1, channelB, ref strPicParaB, sPictureB))
                        {
                            iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                            cameraError = "NET_DVR_CaptureJPEGPicture failed, error code= " + iLastErr;
                            MessageBox.Show(cameraError);
                            return;
                        }
                        operate.SaveImageA(GlobalDefination.TiaoMa, photoFolder + "\\" + GlobalDefination.TiaoMa.Trim() + "0.jpg");
                        operate.SaveImageB(GlobalDefination.TiaoMa, photoFolder + "\\" + GlobalDefination.TiaoMa.Trim() + "1.jpg");
                    }
                }
                #endregion
            }//if结束
            bind();

            this.label13.Text = "";//售粮完毕后显示单价为空

            string sqlMailzeF = "select * FROM T_SourcePrice Where DefaultFlag=1";
            SqlDataAdapter adaptMailzeF = new SqlDataAdapter(sqlMailzeF, conn);
            DataTable dtMailzeF = new DataTable();
            adaptMailzeF.Fill(dtMailzeF);
            if (dtMailzeF.Rows.Count > 0)
            {
                this.cmbMailzeFrom.Text = dtMailzeF.Rows[0]["MailzeFrom"].ToString();
            }
            else
            {
                this.cmbMailzeFrom.SelectedIndex = 0;
            }

        }//方法结束

    }
}
