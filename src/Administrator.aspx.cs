/*
 * Runs an administrator page for an online exam system. On first load it checks the session, picks
 * the welcome view, works out the next question number and fills the company grids. Each link
 * button switches MultiView1 to another view and loads that view's data through a stored procedure
 * on a new SqlConnection. Question paging keeps its offset and total in ViewState so they survive
 * postbacks. Company actions run one procedure inside a transaction and commit only when rows are
 * affected. A question's image is uploaded before the insert so its saved path reaches it through
 * Session.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.IO;
using WRLJOB;
using System.Web.SessionState;
using System.Data.SqlClient;

public partial class Administrator : System.Web.UI.Page, IRequiresSessionState
{
    /// <summary>
    /// Offset of the first question row shown, kept in ViewState; Convert.ToInt32 turns a missing
    /// entry into 0, so paging starts at row 0.
    /// </summary>
    private int ques_offset { get { return Convert.ToInt32(ViewState["ques_offset"]); } set { ViewState["ques_offset"] = value; } }
    /// <summary>
    /// Total question rows from the last default_ques_display call, also kept in ViewState and 0
    /// when unset.
    /// </summary>
    private int count { get { return Convert.ToInt32(ViewState["count"]); } set { ViewState["count"] = value; } }
    /// <summary>
    /// Read once for each page instance, so once per request, and shared by every data method
    /// below.
    /// </summary>
    private string conn = GlobalConnection .common ();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Redirects only when both session values are empty or absent, because Convert.ToString
        // maps a missing entry to an empty string.
        if ((Convert.ToString(Session["Username"]) == "") && (Convert.ToString(Session["Password"]) == ""))
        {
            // This overload ends the response, so nothing after it runs for this request.
            Response.Redirect("Home.aspx");
        }
        else
        {
            // Setup runs only on the first request; postbacks rely on control state restored from
            // ViewState.
            if (!IsPostBack)
            {
                string adm_user_id = Convert.ToString(Session["Username"]);
                string adm_password = Convert.ToString(Session["Password"]);

                lbl_msg.Text = "Welcome To Administrator Panel : " + adm_user_id ;

                MultiView1.ActiveViewIndex = 0;
                sp_return_question_no();
                make_gridview_company_applied_for_exam();
                show_registerd_for_exam_company();
                // Set after the loads above; the check below then disables the previous link on
                // first display.
                ques_offset = 0;
            }
            // Runs on every request before any click handler, so the link follows the offset
            // restored from ViewState; the paging handlers set it again after they change the
            // offset.
            if (ques_offset == 0)
            {
                lnkbtn_previous.Enabled = false;
            }
            else
            {
                lnkbtn_previous.Enabled = true;
            }
        }
    }   
    protected void lnk_btn_sigout_Click(object sender, EventArgs e)
    {
        
    }
    /// <summary>
    /// View 1 holds the question entry form.
    /// </summary>
    protected void lnk_btn_insert_question_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 1;
    }
    /// <summary>
    /// Saves the posted image under the Image folder with a unique name and records its relative
    /// path in Session. Example: "C:\pics\q1.jpg" gives name "q1" and extension ".jpg", saved as
    /// q1_ followed by 32 hex digits and ".jpg".
    /// </summary>
    private void image_upload()
    {
        string uploadMessage = "";
        if (FileUpload_ques_image.PostedFile.FileName == "")
        {
            lbl_msg.Text = "Select A File";
            // Returning here leaves any earlier Session["filepath"] as it was.
            return;
        }
        string file_input = FileUpload_ques_image.FileName;
        // Keeps only what follows the last backslash; LastIndexOf returns -1 when there is none,
        // so +1 keeps the whole name.
        string file_name = file_input.Substring(file_input.LastIndexOf("\\") + 1);
        string file_extension = "";
        string file_name_only = "";
        // A name that starts with its only dot, such as ".jpg", is treated as having no extension
        // and so is rejected.
        if (file_name.LastIndexOf('.') > 0)
        {
            file_name_only = file_name.Substring(0, file_name.LastIndexOf('.'));
            file_extension = file_name.Substring(file_name.LastIndexOf('.'));
        }
        else
        {
            file_name_only = file_name;
            file_extension = "";
        }
        if (accepted_image_extension(file_extension))
        {
            string uploadfilename;
            // The GUID in "N" format is 32 hex digits with no hyphens, so two uploads of the same
            // name get different files.
            uploadfilename = file_name_only + "_" + Guid.NewGuid().ToString("N") + file_extension;
            try
            {
                FileUpload_ques_image.PostedFile.SaveAs(Server.MapPath(".") + "\\Image\\" + uploadfilename);
                // The path is stored relative to the application folder; insert_question reads it
                // and then removes it.
                Session["filepath"] = @"Image\" + uploadfilename;
                Session["filename"] = file_name_only;
                uploadMessage = "File Uploaded Successfully";
            }
            catch (Exception exp)
            {
                // A save failure is shown in the label instead of being thrown.
                uploadMessage = exp.Message;
            }
        }
        else
            uploadMessage = "Format Not Supported";
        lbl_msg.Text = uploadMessage;
    }
    private static bool accepted_image_extension(string file_extension)
    {
        // The comparison is case-sensitive, so ".Jpg" or ".JPEG" fail.
        return file_extension == ".jpg" || file_extension == ".JPG" || file_extension == ".jpeg" || file_extension == ".text";
    }
    protected void lnkbtn_admin_question_Click(object sender, EventArgs e)
    {
        // View 2 lists the questions and lets the admin filter them by type.
        MultiView1.ActiveViewIndex = 2;
        default_ques_display();
        fetch_ques_type();
    }
    /// <summary>
    /// Loads one two-row page of questions, starting at ques_offset, into the DataList and
    /// refreshes count with the full total.
    /// </summary>
    private void default_ques_display()
    {
        SqlConnection con = new SqlConnection(conn);
        SqlCommand cmd = null;
        DataSet ds = null;
        SqlDataAdapter adp = null;
        cmd = new SqlCommand ("sp_show_default_questions",con);
        cmd.CommandType = CommandType.StoredProcedure; 
        try
        {
            con.Open();
            ds = new DataSet();
            adp = new SqlDataAdapter();
            adp.SelectCommand = cmd;
            

            // The adapter runs the procedure but keeps only 2 rows starting at ques_offset; an
            // offset of 4 keeps rows 4 and 5.
            adp.Fill(ds, ques_offset, 2, "QuestionUpload");
            // Runs the procedure a second time to load every row, used only to get the total.
            adp.Fill(ds, "AllQuestions");
            count = ds.Tables["AllQuestions"].Rows.Count;
            // When the page is empty, the DataList keeps its previous binding.
            if (ds.Tables["QuestionUpload"].Rows.Count > 0)
            {
                // With no DataMember set, binding a DataSet uses its first table, which is the
                // paged QuestionUpload.
                DataList_show_default_ques.DataSource = ds;
                DataList_show_default_ques.DataBind();
            }
        }
        catch (Exception exp)
        {
            lbl_msg.Text = exp.Message;
        }
        finally
        {
            // Runs whether or not the query failed; adp and ds are null-checked because a failure
            // in Open leaves them unset.
            con.Close();
            cmd.Dispose();
            con.Dispose();
            adp?.Dispose();
            ds?.Dispose();
        }
    }
    /// <summary>
    /// Fills the question type dropdown from a stored procedure.
    /// </summary>
    private void fetch_ques_type()
    {
         SqlConnection con = new SqlConnection(conn);
         SqlCommand cmd = null;
         SqlDataAdapter adp = null;
         DataSet ds = null;
        cmd = new SqlCommand("sp_show_question_type",con);
         cmd.CommandType = CommandType.StoredProcedure;
        try
        {
            con.Open();
            adp = new SqlDataAdapter();
            ds = new DataSet();
            adp.SelectCommand = cmd;
            adp.Fill(ds);
            if (ds.Tables[0].Rows.Count > 0)
            {
                ddl_question_type.DataSource = ds;
                ddl_question_type.DataBind();
               // The prompt is inserted after DataBind, so binding does not remove it, and it sits
               // at index 0.
               ddl_question_type.Items.Insert (0,"Select Question type");
            }
        }
        catch (Exception exp)
        {
            lbl_msg.Text = exp.Message;
        }
        finally
        {
            con.Close();
            cmd.Dispose();
            con.Dispose();
            adp?.Dispose();
            ds?.Dispose();
        }
    }
    protected void lnkbtn_company_registered_Click(object sender, EventArgs e)
    {
        // View 3 lists the companies registered for the exam.
        MultiView1.ActiveViewIndex = 3;
        show_registerd_for_exam_company();
    }
    /// <summary>
    /// Shows the registered companies grid, or shows Label12 instead when the procedure returns no
    /// rows.
    /// </summary>
    private void show_registerd_for_exam_company()
    {
        SqlConnection con = new SqlConnection(conn);
        SqlCommand cmd = null; 
        SqlDataAdapter adp = null;
        DataSet ds = null;
        con.Open();
        cmd = new SqlCommand("sp_registered_com_4_exam",con);
        cmd.CommandType = CommandType.StoredProcedure;
        try
        {
            adp = new SqlDataAdapter();
            ds = new DataSet();
            adp.SelectCommand = cmd;
            adp.Fill(ds);
            if (ds.Tables[0].Rows.Count > 0)
            {
                GridView_registered_company.Visible = true;
                Label12.Visible = false;
                GridView_registered_company.DataSource = ds;
                GridView_registered_company.DataBind();
            }
            else
            {
                GridView_registered_company.Visible = false ;
                Label12.Visible = true;
            }
        }
        catch(Exception exp)
        {
            lbl_msg.Text = exp.Message;
        }
        finally 
        {
            con.Close();
            cmd.Dispose();
            con.Dispose();
            adp.Dispose();
            ds.Dispose();
        }
    }
    protected void lnkbtn_selected_candidate_Click(object sender, EventArgs e)
    {
        // View 4 lists the selected candidates.
        MultiView1.ActiveViewIndex = 4;
        selected_Candidate();
    }
    private void selected_Candidate()
    {
        SqlConnection con = new SqlConnection(conn);
        SqlCommand cmd = null;
        SqlDataAdapter adp = null;
        DataSet ds = null;
        try
        {
            con.Open();
            cmd = new SqlCommand("sp_selected_candidate_details",con );
            cmd.CommandType = CommandType.StoredProcedure;
             adp = new SqlDataAdapter();
             ds = new DataSet();
            adp.SelectCommand = cmd;
            adp.Fill(ds);
            if (ds.Tables[0].Rows.Count > 0)
            {
                GridView_selected_candidate.DataSource = ds;
                GridView_selected_candidate.DataBind();
            }
        }
        catch (Exception exp)
        {
            lbl_msg.Text = exp.Message;
        }
        finally 
        {
            con.Close();
            con.Dispose ();
            cmd?.Dispose();
            adp?.Dispose();
            ds?.Dispose();
        }
    }
    /// <summary>
    /// Handles the grid's "select" command. CommandArgument carries the row index, cell 2 of that
    /// row supplies the job id, and the activation commits only when the procedure reports affected
    /// rows.
    /// </summary>
    protected void select(object sender, GridViewCommandEventArgs e)
    {
        SqlCommand cmd = null;
        SqlTransaction trans = null;
        if (e.CommandName == "select")
        {
            int idx = Convert.ToInt32(e.CommandArgument);
            string jobid = GridView_company_applied_for_exam.Rows[idx].Cells[2].Text;
            SqlConnection con = new SqlConnection(conn);
            try
            {
                con.Open();
                trans = con.BeginTransaction();
                cmd = new SqlCommand("sp_activate_company_for_online_exam",con );
                cmd.Transaction = trans;
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter jid = cmd.Parameters.Add("@jobid", SqlDbType.VarChar, 50);
                jid.Value =jobid ;
                int temp = cmd.ExecuteNonQuery();
                if (temp > 0)
                {
                    // Disables cell 5 of that row and recolours it to show the company is already
                    // activated.
                    GridView_company_applied_for_exam.Rows[idx].Cells[5].Enabled = false;
                    GridView_company_applied_for_exam.Rows[idx].Cells[5].ForeColor = System.Drawing.Color.SaddleBrown;
                    trans.Commit();
                }
                else
                {
                    trans.Rollback();
                }
            }
            catch (Exception exp)
            {
                lbl_msg.Text = exp.Message;
                // Any failure after BeginTransaction undoes the activation.
                trans?.Rollback();  }
            finally { con.Close(); con.Dispose(); cmd?.Dispose(); trans?.Dispose(); }
            }
    }
    /// <summary>
    /// Fills the grid of companies that applied for the online exam, or shows Label2 when there are
    /// none.
    /// </summary>
    private void show_company_applied_for_exam()
    {
        SqlConnection con = new SqlConnection(conn); SqlCommand cmd = null; 
        DataSet ds = null; 
        SqlDataAdapter adp = null;
        try
        {
            con.Open();
            cmd = new SqlCommand("sp_show_comapny_applied_4_online_exam", con);
            cmd.CommandType = CommandType.StoredProcedure; 
            ds = new DataSet(); 
            adp = new SqlDataAdapter();
            adp.SelectCommand = cmd;
            adp.Fill(ds);
            if (ds.Tables[0].Rows.Count > 0)
            {
                GridView_company_applied_for_exam.DataSource = ds;
                GridView_company_applied_for_exam.DataBind();

            }
            else
            {
                Label2.Visible = true;
            }
        }
        catch (Exception exp)
        {
            lbl_msg.Text = exp.Message;
        }
        finally
        { con.Close(); con.Dispose(); cmd?.Dispose(); adp?.Dispose(); ds?.Dispose(); }
    }
    protected void btn_submit_Click(object sender, EventArgs e)
    {
        insert_question();
    }
    /// <summary>
    /// Upload runs first so that Session["filepath"] holds this question's image. The question
    /// number is then recounted, so it becomes the stored count plus one.
    /// </summary>
    private void insert_question()
    {
       image_upload();
       sp_return_question_no ();
       string ques_type = txt_question_type.Text;
       // Int64.Parse throws on text that is not numeric.
       long ques_no = Int64.Parse (lbl_question_no.Text);
       
      string ques_text = txt_question_text.Text;
      string filepath = Convert.ToString(Session["filepath"]);
      // Removing the path means a later insert without a new successful upload gets an empty path.
      Session.Remove("filepath");
       string ans_option_a = txt_ans_a.Text;
       string ans_option_b = txt_ans_b.Text;
       string ans_option_c = txt_ans_c.Text;
       string ans_option_d = txt_ans_d.Text;
       string ans_option_e = txt_ans_e.Text;
       string ans = ddl_answer.Text ;
        // Passes the form values to insert_ques in the order shown.
        insert_question  obj_insert_ques = new insert_question();
        /*insert into the data base*/
        obj_insert_ques.insert_ques(ques_type,ques_no,ques_text ,filepath ,ans_option_a,ans_option_b,ans_option_c,ans_option_d,ans_option_e,ans);
        txt_question_text.Text = "";
          txt_question_type.Text = "";
            txt_ans_a.Text = "";
            txt_ans_b.Text = "";
            txt_ans_c.Text = "";
           txt_ans_d.Text = "";
           txt_ans_e.Text = "";
           // Resets the answer dropdown to its first item.
           ddl_answer.SelectedIndex = 0;
    }
    /// <summary>
    /// Handles row deletion in the registered companies grid, using the job id from cell 3 of the
    /// deleted row.
    /// </summary>
    protected void Delete(object sender, GridViewDeleteEventArgs e)
    {
        int idx = e.RowIndex;
        string jobid = GridView_registered_company.Rows[idx].Cells[3].Text;
        SqlCommand cmd = null;
        SqlTransaction tran = null;
        SqlConnection con = new SqlConnection(conn);
        try
        {
            con.Open();
            tran = con.BeginTransaction();
            cmd = new SqlCommand("sp_delete_company_job",con);
            cmd.Transaction = tran;
            cmd.CommandType = CommandType.StoredProcedure;
            SqlParameter jid = cmd.Parameters.Add("@jobid", SqlDbType.VarChar, 50);
            jid.Value = jobid;
            int temp = cmd.ExecuteNonQuery();
            if (temp != 0)
            {
                tran.Commit();
                // Rebinding after the commit removes the deleted row from the grid.
                show_registerd_for_exam_company();
            }
            else
            {
                // When no rows are affected, Label12 is shown and the transaction is rolled back.
                Label12.Visible = true;
                tran.Rollback();
            }
        }
        catch (Exception exp)
        {
            lbl_msg.Text = exp.Message;
            tran?.Rollback();
        }
        finally { con.Close(); con.Dispose(); cmd?.Dispose(); tran?.Dispose(); }
    }
    /// <summary>
    /// Handles the "Deactivate" command. The row index comes from CommandArgument and the job id
    /// from cell 3, as in Delete.
    /// </summary>
    protected void Deactivate(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "Deactivate")
        {
            int idx = Convert.ToInt32(e.CommandArgument);
            string jobid = GridView_registered_company.Rows[idx].Cells[3].Text;
            SqlCommand cmd = null; 
            SqlTransaction tran = null;
            SqlConnection con = new SqlConnection(conn);
            try
            {
                
                con.Open();
                tran = con.BeginTransaction();
                cmd = new SqlCommand("sp_deactivate_registered_company",con );
                cmd.Transaction = tran;
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter jid = cmd.Parameters.Add("@jobid", SqlDbType.VarChar, 50);
                jid.Value = jobid;
                int temp = cmd.ExecuteNonQuery();
                // Cell 6 is disabled before the result is checked, so it also happens when the
                // change is rolled back.
                GridView_registered_company.Rows[idx].Cells[6].Enabled = false;
                if (temp != 0)
                {
                    tran.Commit();
                    show_registerd_for_exam_company();
                }
                else
                {
                    Label12.Visible = true; 
                    tran.Rollback();
                }
            }
            catch (Exception exp)
            {
                lbl_msg.Text = exp.Message;
                tran?.Rollback();
            }
            finally { con.Close(); con.Dispose(); cmd?.Dispose(); tran?.Dispose(); }
        }
    }
    /// <summary>
    /// Copies the form values into Session for preview_question.aspx and uploads the image. It then
    /// writes a script into Literal1 that opens the preview in a new window when the response
    /// loads.
    /// </summary>
    protected void lk_preview_Click(object sender, EventArgs e)
    {
        Session["ques_no"] = lbl_question_no.Text;
        Session["ques_text"] = txt_question_text.Text;
        Session["ans_option_a"] = txt_ans_a.Text;
        Session["ans_option_b"] = txt_ans_b.Text;
        Session["ans_option_c"] = txt_ans_c.Text;
        Session["ans_option_d"] = txt_ans_d.Text;
        Session["ans_option_e"] = txt_ans_e.Text;
        image_upload();
        Literal1.Text = "<script language=javascript>window.open('preview_question.aspx')</script>";
    }
    /// <summary>
    /// Asks the procedure for the question count under CompanyID "Administrator" and shows the next
    /// number. Seven stored questions give "8", and zero gives "1".
    /// </summary>
    private void sp_return_question_no()
    {
        SqlCommand cmd = null;
        SqlConnection con = new SqlConnection(conn);
        cmd = new SqlCommand("sp_oe_return_question_no",con );
        cmd.CommandType = CommandType.StoredProcedure;
        try
        {
            con.Open();
            SqlParameter company_id = cmd.Parameters.Add("@CompanyID", SqlDbType.VarChar, 50);
            company_id.Value = "Administrator";
            // ExecuteScalar returns the first column of the first row; the cast needs an int, and
            // a null result throws, which the catch below reports.
            int ques_count = (int)cmd.ExecuteScalar();
            if (ques_count == 0)
            {
                lbl_question_no.Text = "No Question Found";
                lbl_question_no.Text = "1"; //this is inly for the first time
            }
            else
            {
                lbl_question_no.Text = (ques_count + 1).ToString();
            }
        }
        catch (Exception exp)
        {
           lbl_msg.Text = exp.Message;
        }
        finally { con.Close(); con.Dispose(); cmd.Dispose(); }
    }
    /// <summary>
    /// Moves forward one page of two and disables next once the last page is reached. With count 5,
    /// last_page_size is 2 - 1 = 1, and offset 4 meets 4 &gt;= 5 - 1, so the last page shows only
    /// row 4. With count 6 the last page is offset 4, showing rows 4 and 5.
    /// </summary>
    protected void lnkbtn_next_Click(object sender, EventArgs e)
    {
        ques_offset = ques_offset + 2;
        int last_page_size = 2 - count % 2;
        if (ques_offset >= count - last_page_size)
        {

            lnkbtn_next.Enabled = false;
        }
        // Reloads the page at the new offset, which also refreshes count.
        default_ques_display();
        if (ques_offset == 0)
        {
            lnkbtn_previous.Enabled = false;
        }
        else
        {
            lnkbtn_previous.Enabled = true;
        }

    }
    /// <summary>
    /// Moves back one page of two.
    /// </summary>
    protected void lnkbtn_previous_Click(object sender, EventArgs e)
    {
        ques_offset = ques_offset - 2;
        count = count - 2;
        if (ques_offset == 0)
        {
            lnkbtn_previous.Enabled = false;
        }
        // default_ques_display overwrites count with the fresh total, so the check below uses that
        // total rather than the value reduced above. Moving from offset 4 to offset 2 with 6 rows
        // gives 2 == 6 - 2, which is false, so next is enabled.
        default_ques_display();
        int last_page_size = 2 - count % 2;
        if (ques_offset == count - last_page_size)
        {
            lnkbtn_next.Enabled = false;
        }
        else
        {
            lnkbtn_next.Enabled = true;
        }
        
    }
    /// <summary>
    /// Shows every question of the selected type in the same DataList, without paging. An empty
    /// result leaves the list as it was.
    /// </summary>
    protected void ddl_question_type_SelectedIndexChanged(object sender, EventArgs e)
    {
        SqlCommand cmd  = null ;
        SqlDataAdapter adp = null ;
        DataSet ds  = null ;

        SqlConnection con = new SqlConnection(conn);
        cmd = new SqlCommand ("sp_show_question",con);
        cmd.CommandType  = CommandType.StoredProcedure ;
        try
        {
            con.Open();
            SqlParameter ques_type = cmd.Parameters.Add ("@question_type",SqlDbType.VarChar ,50);
            // The selected item's text is passed as the type.
            ques_type.Value = ddl_question_type.SelectedItem.ToString();
            ds = new DataSet();
           adp = new SqlDataAdapter();
           adp.SelectCommand = cmd;
            adp.Fill(ds);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataList_show_default_ques.DataSource = ds;
                DataList_show_default_ques.DataBind();
            }
        }
        catch (Exception exp)
        {
            lbl_msg.Text = exp.Message;
        }
        finally
        { con.Close(); con.Dispose(); cmd.Dispose(); adp?.Dispose(); ds?.Dispose(); }

    }
}
