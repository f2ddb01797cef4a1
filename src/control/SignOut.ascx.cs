/*
 * Ends the session and sends the browser back to Home.aspx.
 */
using System;

public partial class SignOut : System.Web.UI.UserControl
{
    protected void lnk_btn_signout_Click(object sender, EventArgs e)
    {
        Session.Abandon();
        Response.Redirect("~/Home.aspx");
    }
}
