/*
 * Code-behind for an ASP.NET Web Forms admin page. It lists exam applications, registered
 * companies and selected candidates, changes or removes a job's row in Test_Job_Info, and takes in
 * multiple-choice questions for Question_Info. Reads go through fn.Fetch, whose result is bound
 * straight to a grid or list. Writes go through fn.Query, and the affected grids are rebound
 * afterwards so the page shows the new state. The session's "status" value decides which exam
 * applications an admin sees. The query1 field is shared by several methods, and each of them
 * overwrites it before use.
 */
using System;
using System.Collections;
using System.Net.Mail;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.IO;


public partial class Administrator : System.Web.UI.Page
{

    /// <summary>
    /// Single data helper for the page: Fetch results serve as data sources and, in
    /// CreateDataSource, as an ICollection whose Count is read; Query runs the update, delete and
    /// insert statements.
    /// </summary>
    Function fn = new Function();

    
    #region"FUNTIONS FOR SHOWING COMPANY APPLIED FOR EXAM IN admin part START"

    string query1;

    /// <summary>
    /// Convert.ToString turns a missing session value into "", so only the exact statuses "ADMIN"
    /// and "SUPER_ADMIN" bind anything; for any other status both the grid and Label2 are left as
    /// they were.
    /// </summary>
    public void make_gridview_company_applied_for_exam()
    {         
        string lbl_admin_status = Convert.ToString(Session["status"]);

        if (lbl_admin_status == "ADMIN")
        {
            // An ADMIN sees only applications with a non-empty payment date that are not yet
            // Active; rows whose payment date is NULL fail the <> '' test in SQL and are left out.
            query1 = "select * from Test_Job_Info  where DateOfPaymentClearForExam <> '' and State <>'Active' ";
            GridView_company_applied_for_exam.DataSource = fn.Fetch(query1);
            GridView_company_applied_for_exam.DataBind();

            if (GridView_company_applied_for_exam.Rows.Count == 0)
            {

                Label2.Text = "No Company Is Applied To Give Online Exam";
                Label2.Visible = true;
            }
            if (GridView_company_applied_for_exam.Rows.Count > 0)
            {
                // Marking the header row as TableHeader makes the grid render it inside a thead
                // element; this is done only inside the row-count check.
                GridView_company_applied_for_exam.HeaderRow.TableSection = TableRowSection.TableHeader;
                Label2.Visible = false;

            }

        }
        if (lbl_admin_status == "SUPER_ADMIN")
        {
            // A SUPER_ADMIN gets the same payment-date filter with no State condition, so Active
            // and InActive jobs both appear.
            query1 = "select * from Test_Job_Info  where DateOfPaymentClearForExam <> '' ";
            GridView_company_applied_for_exam.DataSource = fn.Fetch(query1);
            GridView_company_applied_for_exam.DataBind();

            if (GridView_company_applied_for_exam.Rows.Count == 0)
            {

                Label2.Text = "No Company Is Applied To Give Online Exam";
                Label2.Visible = true;
            }
            if (GridView_company_applied_for_exam.Rows.Count > 0)
            {
                GridView_company_applied_for_exam.HeaderRow.TableSection = TableRowSection.TableHeader;
                Label2.Visible = false;

            }
            
        
        }
        
    }

    #endregion



    #region "PROTECTION METHOD START"

    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        // The first view is made active before its grid is filled, so the grid's data is loaded
        // into the view being shown.
        MultiView1.ActiveViewIndex = 0;


        make_gridview_company_applied_for_exam();
       
    }
    #endregion "PROTECTION METHOD END"

    #region "ON LINE EXAM PAPER METHOD START"




    #endregion "ON LINE EXAM PAPER METHOD START"

    #region "Regiatered Comapny for Online Exam method start"


    #endregion "Regiatered Comapny for Online Exam method end"

    #region"FUNTIONS FOR SHOWING ALL REGISTERED COMPANY IN LOAD_ALL_REGISTERED_COMPANY START"





    /// <summary>
    /// Fills the same grid and Label12 as load_registered_company, so whichever of the two runs
    /// last decides what the grid shows; Label12 takes the place of the grid when there are no
    /// rows.
    /// </summary>
    public void load_all_registered_company()
    {

        string query10 = "select * from Company_Info";
        GridView_registered_company.DataSource = fn.Fetch(query10);
        GridView_registered_company.DataBind();

        if (GridView_registered_company.Rows.Count == 0)
        {
            Label12.Visible = true;
            GridView_registered_company.Visible = false;
        }
        else
        {
            GridView_registered_company.HeaderRow.TableSection = TableRowSection.TableHeader;
            Label12.Visible = false;
            GridView_registered_company.Visible = true;

        }

    }
    #endregion "FUNTIONS FOR SHOWING ALL REGISTERED COMPANY IN LOAD_ALL_REGISTERED_COMPANY END !"


    #region"FUNTIONS FOR SHOWING  PERMITTED REGISTERED COMPANY IN load_registered_company START"

    public void load_registered_company()
    {
        // Only jobs that are Active, have a payment date, and whose exam application date is still
        // after the database server's current time (getdate()) are listed.
        string query10 = "select ComName,ComUid,ComEmail,JobID,JobName,JobType,JobDetails,DateOfApplicationForExam,DateOfPaymentClearForExam from Test_Job_Info where State = 'Active' and DateOfPaymentClearForExam <> '' and DateOfApplicationForExam > getdate()";
        GridView_registered_company.DataSource = fn.Fetch(query10);
        GridView_registered_company.DataBind();

        if (GridView_registered_company.Rows.Count == 0)
        {
            Label12.Visible = true;
            GridView_registered_company.Visible = false;
        }
        else
        {
            GridView_registered_company.HeaderRow.TableSection = TableRowSection.TableHeader;
            Label12.Visible = false;
            GridView_registered_company.Visible = true;

        }

    }
    #endregion"FUNTIONS FOR SHOWING  PERMITTED REGISTERED COMPANY IN load_registered_company END !"

    #region "selectedcandidate link button s"


    #endregion "selectedcandidate link button e"

    #region"FUNTIONS FOR SELECTED CANDIDATE IN load_selected_candidate_for_admin START"

    public void load_selected_candidate_for_admin()
    {
        string x_admin_user_id = Convert.ToString(Session["Username"]);
        // The comma join with the JobID condition acts as an inner join, so a selected candidate
        // whose JobID has no Test_Job_Info row is not listed.
        string query10 = "select st.ApplicationID,st.CandidateUserID,st.CandidateName,sj.ComName,sj.JobID,sj.JobName,st.Marks from Selected_Candidate_Info as st,Test_Job_Info as sj where sj.JobID = st.JobID";
        GridView_selected_candidate.DataSource = fn.Fetch(query10);
        GridView_selected_candidate.DataBind();

    }

    #endregion"FUNTIONS FOR SELECTED CANDIDATE IN load_selected_candidate_for_admin END !"

    #region "fUNCTIONS FOR DEACTIVATE THE COMPANY TO REVOKE HIS PERMITTION TO CONDUCT TEST START"

    string query5;
    /// <summary>
    /// Revokes a job: sets State to InActive and nulls the payment date and login fields. The NULL
    /// payment date then fails the &lt;&gt; '' filter, so the job drops out of both grids when they
    /// are rebound below.
    /// </summary>
    public void make_deactive_company(int DeactiveCompany_No)
    {
        // The int parameter is concatenated as digits, e.g. 42 gives "... where JobID = 42".
        query5 = "update Test_Job_Info set State ='InActive' , DateOfPaymentClearForExam = null,UserName = null ,UserPassword = null where JobID = " + DeactiveCompany_No + "";
        fn.Query(query5);
        make_gridview_company_applied_for_exam();
        load_registered_company();

    }
    #endregion "fUNCTIONS FOR DEACTIVATE THE COMPANY TO REVOKE HIS PERMITTION TO CONDUCT TEST END"

    #region "fUNCTIONS FOR DELETE THE COMPANY TO REVOKE HIS PERMITTION TO CONDUCT TEST START"

    string query14;
    /// <summary>
    /// Removes the job's row entirely and then rebinds the same two grids that deactivation
    /// refreshes.
    /// </summary>
    public void make_delete_company(int DeleteCompany_No)
    {
        query14 = "delete from  Test_Job_Info where JobID = " + DeleteCompany_No + "";
        fn.Query(query14);
        make_gridview_company_applied_for_exam();
        load_registered_company();

    }
    #endregion "fUNCTIONS FOR DELETE THE COMPANY TO REVOKE HIS PERMITTION TO CONDUCT TEST END"


   
    string query12;
    public void select_company(int select_company_No)
    {
        // Once Active, the job leaves the ADMIN applications list (State <> 'Active'). It shows in
        // load_registered_company if its payment date is set and its application date is still in
        // the future.
        query12 = "update Test_Job_Info set State ='Active' where JobID = " + select_company_No + "";
        fn.Query(query12);
        
        // Sends the browser back to the URL it just requested, so the page is loaded again and not
        // posted back.
        Response.Redirect(Request.RawUrl);

        make_gridview_company_applied_for_exam();

    }

    public void page_reload()
    {
        Response.Redirect("Administrator.aspx");
    }

    #region"FUNTIONS FOR SHOWING QUESTION MAKING PART START"


    #region "ERROR SHOWING METHOD START"

    /// <summary>
    /// File.WriteAllText creates error.txt at the application root or replaces its whole content
    /// with the writer's text; both question methods call this when validation fails.
    /// </summary>
    public void error_show()
    {
        System.IO.StringWriter str = new System.IO.StringWriter();
        String errorFile = System.IO.Path.Combine(HttpRuntime.AppDomainAppPath, @"error.txt");

        // error cross check for developer only

        System.IO.File.WriteAllText(errorFile, str.ToString());

    }
    #endregion "ERROR SHOWING METHOD END"

    #region "HOME BUTTON_BUTTON METHOD START"

    /// <summary>
    /// Clearing first lets repeated calls rebuild the list without duplicates; the placeholder is
    /// added first so it ends up at index 0, ahead of the four question types.
    /// </summary>
    public void btn_select_question_Click()
    {

        ddl_question_type.Items.Clear();
        txt_question_type.Text = "";

        ddl_question_type.Items.Add(new ListItem("Select Question Type"));

        ddl_question_type.Items.Add(new ListItem("COMPANY GENERAL"));
        ddl_question_type.Items.Add(new ListItem("CODE IQ"));
        ddl_question_type.Items.Add(new ListItem("CODE C#"));
        ddl_question_type.Items.Add(new ListItem("CODE JS"));


    }


    #endregion "HOME BUTTON_BUTTON METHOD START"

    #region "BUTTON PREVIEW AND GO BACK METHOD SATRT "




    #endregion "BUTTON PREVIEW AND GO BACK METHOD END "

    #region"INSERT QUESTION AND SHOW METHOD START"

    /// <summary>
    /// Runs the same checks as submit_question, but on success it only saves the image and rebinds
    /// the question list; nothing is inserted.
    /// </summary>
    public void insert_question_and_show()
    { 

        string s0 = txt_question_type.Text;
        string s1 = txt_question_text.Text;
        string s2 = FileUpload_ques_image.FileName;
        string s3 = txt_ans_a.Text;
        string s4 = txt_ans_b.Text;
        string s5 = txt_ans_c.Text;
        string s6 = txt_ans_d.Text;
        string s7 = txt_ans_e.Text;
        string s8 = ddl_answer.SelectedItem.Text;


        // Path.GetFileName keeps only the last segment of what the browser sent, e.g.
        // "C:\pics\q1.png" becomes "q1.png", and str maps "~/image/q1.png" to a physical path.
        string imagepath10 = FileUpload_ques_image.PostedFile.FileName;
        string filename = Path.GetFileName(imagepath10);
        string imagefolderpath = "~/image/" + filename;
        string Oreginalimagepath = "~/image/" + filename;
        string str = Server.MapPath("~/image/" + filename);
        string path = Path.Combine(HttpContext.Current.Server.MapPath("/image/" + filename), imagepath10);

        // Each flag marks one failed check: x covers the type box and a bad image extension, x2
        // the question text, and x3 to x6 and x1 answers a to e.
        int x = 0, x1 = 0, x2 = 0, x3 = 0, x4 = 0, x5 = 0, x6 = 0; ;


        if (s0 == "" || s0 == "select question type")
        {
            x = 1;

        }
        if (s1 == "")
        {
            x2 = 1;

        }
        if (s3 == "")
        {
            x3 = 1;

        }
        if (s4 == "")
        {
            x4 = 1;

        }
        if (s5 == "")
        {
            x5 = 1;

        }
        if (s6 == "")
        {
            x6 = 1;

        }
        if (s7 == "")
        {
            x1 = 1;

        }
        // The image is optional, so the extension is checked only when a file was posted.
        if (FileUpload_ques_image.HasFile && !accepted_image_extension(Path.GetExtension(filename)))
        {
            x = 1;

        }



        if (x == 1 || x2 == 1 || x3 == 1 || x4 == 1 || x5 == 1 || x6 == 1 || x1 == 1)
        {
            error_show();
        }

        else
        {

            // The image is written to disk only after every check has passed.
            if (FileUpload_ques_image.HasFile)
                FileUpload_ques_image.PostedFile.SaveAs(str);

            CreateDataSource();
            DataList_show_default_ques.DataSource = CreateDataSource();
            DataList_show_default_ques.DataBind();

        }


    }

    #endregion"INSERT QUESTION AND SHOW METHOD END"

    #region"SUBMIT  QUESTION METHOD START"  

    private string query6;


    /// <summary>
    /// Validates the form like insert_question_and_show, then on success saves the image, inserts
    /// one Question_Info row and clears the form. The question list is rebound either way.
    /// </summary>
    public void submit_question()
    {
 
        string s0 = txt_question_type.Text;
        string s1 = txt_question_text.Text;
        string s2 = FileUpload_ques_image.FileName;
        string s3 = txt_ans_a.Text;
        string s4 = txt_ans_b.Text;
        string s5 = txt_ans_c.Text;
        string s6 = txt_ans_d.Text;
        string s7 = txt_ans_e.Text;
        string s8 = ddl_answer.SelectedItem.Text;



        string imagepath10 = FileUpload_ques_image.PostedFile.FileName;
        string filename = Path.GetFileName(imagepath10);
        // These paths start at "/" and so map from the site root, while insert_question_and_show
        // uses "~/" (the application root); the two match only when the application sits at the
        // site root.
        string imagefolderpath = "/image/" + filename;
        string Oreginalimagepath = "/image/" + filename;
        string str = Server.MapPath("/image/" + filename);
        string path = Path.Combine(HttpContext.Current.Server.MapPath("/image/" + filename), imagepath10);

        int a=0, x1 = 0, x2 = 0, x3 = 0, x4 = 0, x5 = 0, x6 = 0; ;


        if (s0 == "" || s0 == "select option")
        {
            a = 1;

        }
        if (s1 == "")
        {
            x2 = 1;

        }
        if (s3 == "")
        {
            x3 = 1;

        }
        if (s4 == "")
        {
            x4 = 1;

        }
        if (s5 == "")
        {
            x5 = 1;

        }
        if (s6 == "")
        {
            x6 = 1;

        }
        if (s7 == "")
        {
            x1 = 1;

        }
        if (FileUpload_ques_image.HasFile && !accepted_image_extension(Path.GetExtension(filename)))
        {
            a = 1;

        }



        if (a == 1 || x2 == 1 || x3 == 1 || x4 == 1 || x5 == 1 || x6 == 1 || x1 == 1)
        {
            error_show();
        }

        else
        {

            if (FileUpload_ques_image.HasFile)
                FileUpload_ques_image.PostedFile.SaveAs(str);

            // The values are positional, so their order must match the table's column order: type,
            // text, uploaded name, file name, answers a to e, then the chosen correct answer. Each
            // one goes through Replace.
            query6 = "insert into Question_Info values('" + Replace(s0) + "','" + Replace(s1) + "','" + Replace(s2) + "','" + Replace(filename) + "','" + Replace(s3) + "','" + Replace(s4) + "','" + Replace(s5) + "','" + Replace(s6) + "','" + Replace(s7) + "','" + Replace(s8) + "')";

            fn.Query(query6);
            clear_the_question_form();

        }

        // Runs after both branches, so the list is refreshed even when validation failed.
        show_default_question();
        

    }

    public void clear_the_question_form()
    { txt_question_text.Text = "";

              FileUpload_ques_image.FileName.Remove(0, FileUpload_ques_image.FileName.Length);

              txt_ans_a.Text = "";
              txt_ans_b.Text = "";
              txt_ans_c.Text = "";
              txt_ans_d.Text = "";
              txt_ans_e.Text = "";

          // Setting Text on the drop-down selects the item whose value is "select option".
          ddl_answer.Text = "select option";
    
        txt_question_type.Focus();

    }

    /// <summary>
    /// Doubles each single quote so the text can sit inside a '...' SQL literal, then trims
    /// surrounding whitespace, e.g. "  it's " becomes "it''s". A null argument throws at the first
    /// Replace call.
    /// </summary>
    public static string Replace(string theString1)
    {
        string theString = theString1;
        theString = theString.Replace(@"'", "''");
        theString = theString.TrimStart();
        theString = theString.TrimEnd();
        return theString;
    }

    #endregion"SUBMIT  QUESTION METHOD END"

    #endregion"FUNTIONS FOR SHOWING QUESTION MAKING PART END!"




    #region "DDL QUESTION TYPE METHOD START"

    #endregion "DDL QUESTION TYPE METHOD END"

    #region"FUNTIONS FOR SHOWING ALL THE DEFAULT QUESTION START"

    public void show_default_question()
    {
        // Rebinds the list from CreateDataSource, so the dropdown's current selection decides
        // which questions appear.
        DataList_show_default_ques.DataSource = CreateDataSource();
        DataList_show_default_ques.DataBind();
    }

    #endregion"FUNTIONS FOR SHOWING ALL THE DEFAULT QUESTION END !"

    #region"MOVEMENTS IN DEFAULT QUESTION GO BACK & GO FORWARD START"


    /// <summary>
    /// Uses the dropdown's selected text as a QuestionType filter, and falls back to all questions
    /// when nothing is selected. It resets index_no to 0 and stores the row count in
    /// ViewState["noOfPages"] so the count survives postbacks. The local records variable hides the
    /// field of the same name, so the field is not set here.
    /// </summary>
    object CreateDataSource()
    {

        IEnumerator records;
        ICollection mydata;
        string us_test_type_in = "";
        if (ddl_question_type.SelectedItem != null)
            us_test_type_in = ddl_question_type.SelectedItem.Text;
        string bdtest = Convert.ToString(us_test_type_in);
       
        
        if (bdtest != "")
        {
            index_no = 0;
                query1 = "select * from Question_Info where QuestionType = '" + Replace(bdtest) + "'";
                records = fn.Fetch(query1).GetEnumerator();
                mydata = fn.Fetch(query1);
                ViewState["noOfPages"] = mydata.Count;
        }


        else
        {
            index_no = 0;
            query1 = "select * from Question_Info";
                records = fn.Fetch(query1).GetEnumerator();
                mydata = fn.Fetch(query1);
                ViewState["noOfPages"] = mydata.Count;
        }

        // The collection returned is fetched with whichever query1 the branch above built.
        ICollection data = fn.Fetch(query1);

        return data;

    }
    /// <summary>
    /// Unlike CreateDataSource, this writes to the fields records and data, and it also stores the
    /// row count in ViewState["noOfPages"].
    /// </summary>
    object queDataSource()
    {
        string que_type = "";
        query1 = "select * from Question_Info where QuestionType = '" + que_type + "'";
        records = fn.Fetch(query1).GetEnumerator();

        data = fn.Fetch(query1);
        ViewState["noOfPages"] = data.Count;

        return data;
    }

    /// <summary>
    /// index_no is reset to 0 by CreateDataSource, while records and data are set only by
    /// queDataSource.
    /// </summary>
    int index_no = 0;
    IEnumerator records;
    ICollection data;


    #endregion"MOVEMENTS IN DEFAULT QUESTION GO BACK & GO FORWARD END"



    #region "default questions part"

    /// <summary>
    /// Changing the question type rebinds the list, filtered by the newly selected type.
    /// </summary>
    protected void ddl_question_type_SelectedIndexChanged1(object sender, EventArgs e)
    {
        show_default_question();
    }

    private bool _assignPageNumber;

    /// <summary>
    /// Plain wrapper over _assignPageNumber with no side effects.
    /// </summary>
    public bool AssignPageNumber
    {
        get { return _assignPageNumber; }
        set { _assignPageNumber = value; }
    }

    #endregion "default questions part"
}
