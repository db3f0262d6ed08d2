/*
 * Builds each new, unopened SqlConnection from GlobalDefination.KSCon_str; callers open and close
 * it themselves.
 */
using System.Data.SqlClient;

namespace WeightSysDB.WeightSysDBClass
{
    //数据库连接类
    public static class DBConnection
    {
        //本地数据库的新连接（未打开）
        public static SqlConnection MyConnection()
        {
            return new SqlConnection(GlobalDefination.KSCon_str);
        }
    }
}
