namespace WeightSysDB
{
    /// <summary>
    /// 撤销出车 (admin, Ctrl+Alt+Shift+R on Frm_TuneOutWeight): takes back the second weighing of a
    /// done slip of this region and company. What Frm_TuneOutWeightCC wrote goes back to the values
    /// of a new slip and the slip is pending again (TagsInBalance=0), to be weighed out anew; the
    /// in-weighing and the warehouse stay. Picking and confirming are those of Frm_TuneDelData.
    /// </summary>
    public class Frm_TuneDelDataR : Frm_TuneDelData
    {
        public Frm_TuneDelDataR()
        {
            this.btnDel.Text = "撤销出车";
            this.Name = "Frm_TuneDelDataR";
            this.Text = "撤销调拔出车";
        }

        /// <summary>
        /// Only the done slips (TagsInBalance=1) of this region and company, oldest first.
        /// </summary>
        protected override string ListSql
        {
            get { return "select BarCode from T_Transfer where Region=@Region and CompanyName=@CompanyName and TagsInBalance=1 order by date"; }
        }

        protected override string ActionSql
        {
            get
            {
                return "update T_Transfer set TagsInBalance=0,CHUCHEZHONGLIANG=0,outtime=null,OutBalance=null,OutInspector=null,"
                    + "GrossWeight=0,Weight=0,NetWeight=0,WaterDeduct=0,InpurityDeduct=0,MildewDeduct=0,DryDeduct=0,"
                    + "NetTotal=0,deduct=0 where BarCode=@BarCode AND Region=@Region and CompanyName=@CompanyName and TagsInBalance=1";
            }
        }

        protected override string ConfirmText(string barcode)
        {
            return "确认撤销单据号：" + barcode + " 的出车吗？";
        }

        protected override string DoneText
        {
            get { return "撤销成功！！！"; }
        }
    }
}
