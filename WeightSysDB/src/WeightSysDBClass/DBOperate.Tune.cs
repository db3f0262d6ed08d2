using System;

namespace WeightSysDB.WeightSysDBClass
{
    //数据操作类：调拨检斤用到的部分
    partial class DBOperate
    {
        /// <summary>
        /// 检测该车所进的秤是否是该秤 (Frm_TuneOutWeight.btnOther_Click): a transfer slip is weighed
        /// out only on the scale it was weighed in on. slipInBalance is the slip's InBalance and
        /// currentBalance the scale name of this computer (GlobalDefination.nBalance).
        /// </summary>
        public bool ValidateBalance(string slipInBalance, string currentBalance)
        {
            return (slipInBalance ?? "").Trim() == (currentBalance ?? "").Trim();
        }
    }
}
