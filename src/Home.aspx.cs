/*
 * Signs an administrator in by passing the typed user id and password to the sp_admin_sign_in
 * stored procedure. A non-empty scalar result counts as success: it is kept in the session with
 * the credentials before the redirect to the panel.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using WRLJOB;

public partial class Home : System.Web.UI.Page
{
    protected TextBox txt_user_id;
    protected TextBox txt_password;
    protected Label lbl_msg;

    protected void btn_sign_in_Click(object sender, EventArgs e)
    {
        string status;
        SqlConnection con = new SqlConnection(GlobalConnection.common());
        SqlCommand cmd = new SqlCommand("sp_admin_sign_in", con);
        cmd.CommandType = CommandType.StoredProcedure;
        try
        {
            con.Open();
            cmd.Parameters.Add("@UserID", SqlDbType.VarChar, 50).Value = txt_user_id.Text;
            cmd.Parameters.Add("@Password", SqlDbType.VarChar, 50).Value = txt_password.Text;
            // Convert.ToString gives "" both for null, when no row comes back, and for DBNull, so
            // either case reads as a failed sign-in below.
            status = Convert.ToString(cmd.ExecuteScalar());
        }
        finally { con.Close(); con.Dispose(); cmd.Dispose(); }
        // An empty status keeps the user on Home with the message and sets no session values.
        if (status == "")
        {
            lbl_msg.Text = "Wrong User ID Or Password";
            return;
        }
        Session["Username"] = txt_user_id.Text;
        Session["Password"] = txt_password.Text;
        Session["status"] = status;
        Response.Redirect("Administrator.aspx");
    }
}
