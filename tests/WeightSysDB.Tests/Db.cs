/*
 * Runs the tests' SQL on the program's own connection. Exec opens one connection for a single
 * non-query and disposes it; Table leaves opening and closing to SqlDataAdapter.Fill. Both go
 * through Command, which binds the i-th value to @pi, so three values become @p0, @p1 and @p2.
 */
using System.Data;
using System.Data.SqlClient;
using WeightSysDB.WeightSysDBClass;

namespace WeightSysDB.Tests
{
    // The tests' own statements on the local catalog; the values are the parameters @p0, @p1, ...
    static class Db
    {
        public static void Exec(string sql, params object[] args)
        {
            using (SqlConnection conn = DBConnection.MyConnection())
            {
                SqlCommand cmd = Command(sql, conn, args);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        public static DataTable Table(string sql, params object[] args)
        {
            var t = new DataTable();
            new SqlDataAdapter(Command(sql, DBConnection.MyConnection(), args)).Fill(t);
            return t;
        }

        static SqlCommand Command(string sql, SqlConnection conn, object[] args)
        {
            var cmd = new SqlCommand(sql, conn);
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i]);
            return cmd;
        }
    }
}
