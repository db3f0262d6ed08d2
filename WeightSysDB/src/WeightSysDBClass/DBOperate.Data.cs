/*
 * Provides the shared connection and the general query, logging and rounding helpers that the
 * other DBOperate parts use. conn is created once per instance and kept closed: commands open and
 * close it through Execute or RecordCount, and GetTable lets the adapter's Fill do so. SysModify
 * and SysLog stamp each row with GlobalDefination.UserAlias and the local time, and store null
 * arguments as empty text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WeightSysDB.WeightSysDBClass
{
    //数据操作类：连接与通用查询
    partial class DBOperate
    {
        private SqlConnection myconn;

        //本地数据库连接，调用之间保持关闭；首次使用时才建立，GlobalDefination初始化时也会创建DBOperate
        public SqlConnection conn
        {
            // Created on first read; later reads return the same instance, so every method of one
            // DBOperate shares it.
            get { return myconn ?? (myconn = DBConnection.MyConnection()); }
        }

        //查询，返回数据集
        public DataSet GetTable(string strSql)
        {
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(strSql, conn);
            da.Fill(ds);
            return ds;
        }

        //查询结果绑定到表格
        public void BindDataGridView(DataGridView dgv, string strSql)
        {
            // Binds only the first result table. SQL that returns no result set leaves no table,
            // and Tables[0] throws.
            dgv.DataSource = GetTable(strSql).Tables[0];
        }

        //select count(*) 的结果
        public int RecordCount(string strSql)
        {
            SqlCommand comm = new SqlCommand(strSql, conn);
            conn.Open();
            try
            {
                // An empty result gives null, which Convert.ToInt32 turns into 0; a NULL value
                // throws.
                return Convert.ToInt32(comm.ExecuteScalar());
            }
            finally
            {
                conn.Close();
            }
        }

        //记录修改日志
        public void SysModify(string recordKey, string fieldName, string oldValue, string newValue, string extra, string module)
        {
            SqlCommand comm = new SqlCommand("INSERT INTO T_SysModify(RecordKey,FieldName,OldValue,NewValue,Extra,Module,UserName,ModifyTime) VALUES(@RecordKey,@FieldName,@OldValue,@NewValue,@Extra,@Module,@UserName,@ModifyTime)", conn);
            comm.Parameters.AddWithValue("@RecordKey", recordKey ?? "");
            comm.Parameters.AddWithValue("@FieldName", fieldName ?? "");
            comm.Parameters.AddWithValue("@OldValue", oldValue ?? "");
            comm.Parameters.AddWithValue("@NewValue", newValue ?? "");
            comm.Parameters.AddWithValue("@Extra", extra ?? "");
            comm.Parameters.AddWithValue("@Module", module ?? "");
            comm.Parameters.AddWithValue("@UserName", GlobalDefination.UserAlias ?? "");
            comm.Parameters.AddWithValue("@ModifyTime", DateTime.Now);
            Execute(comm);
        }

        //记录系统日志
        public void SysLog(string action, string detail)
        {
            SqlCommand comm = new SqlCommand("INSERT INTO T_SysLog(UserName,LogTime,Action,Detail) VALUES(@UserName,@LogTime,@Action,@Detail)", conn);
            comm.Parameters.AddWithValue("@UserName", GlobalDefination.UserAlias ?? "");
            comm.Parameters.AddWithValue("@LogTime", DateTime.Now);
            comm.Parameters.AddWithValue("@Action", action ?? "");
            comm.Parameters.AddWithValue("@Detail", detail ?? "");
            Execute(comm);
        }

        private void Execute(SqlCommand comm)
        {
            // Open throws if the connection is already open, so callers must leave conn closed
            // between calls.
            conn.Open();
            try
            {
                comm.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        }

        //四舍五入：按数值的十进制形式舍入，226.915 得 226.92（其二进制近似 226.91499… 不会舍去）；非数、无穷原样返回
        public double GetSiSheWuRuNumber(double value, int digits)
        {
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                return value;
            }
            // Goes through decimal, so 2.5 rounds to 3 and -2.5 to -3; magnitudes beyond decimal's
            // range throw OverflowException.
            return (double)Math.Round((decimal)value, digits, MidpointRounding.AwayFromZero);
        }
    }
}
