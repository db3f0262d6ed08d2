/*
 * Fills a DataTable from the given SQL over a fresh connection for binding to combo boxes; the
 * adapter opens and closes the connection itself.
 */
using System.Data;
using System.Data.SqlClient;

namespace WeightSysDB.WeightSysDBClass
{
    //公共方法类
    public static class publ
    {
        //下拉框数据源：查询结果表
        public static DataTable getcombo(string sql)
        {
            DataTable dt = new DataTable();
            SqlDataAdapter da = new SqlDataAdapter(sql, DBConnection.MyConnection());
            da.Fill(dt);
            return dt;
        }
    }
}
