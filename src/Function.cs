/*
 * Runs SQL text against the database named by GlobalConnection. Fetch fills a DataTable through an
 * adapter and returns its default view. Query opens a connection, executes the statement and
 * discards any rows.
 */
using System.Data;
using System.Data.SqlClient;
using WRLJOB;

public class Function
{
    public DataView Fetch(string query)
    {
        DataTable dt = new DataTable();
        using (SqlDataAdapter adp = new SqlDataAdapter(query, GlobalConnection.common()))
        {
            adp.Fill(dt);
        }
        return dt.DefaultView;
    }

    public void Query(string query)
    {
        using (SqlConnection con = new SqlConnection(GlobalConnection.common()))
        using (SqlCommand cmd = new SqlCommand(query, con))
        {
            con.Open();
            cmd.ExecuteNonQuery();
        }
    }
}
