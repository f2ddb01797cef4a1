//------------------------------------------------------------------------------
// The controls of Administrator.aspx that the code-behind uses.
//------------------------------------------------------------------------------

public partial class Administrator
{
    protected global::System.Web.UI.WebControls.Label lbl_msg;
    protected global::System.Web.UI.WebControls.MultiView MultiView1;
    protected global::System.Web.UI.WebControls.GridView GridView_company_applied_for_exam;
    protected global::System.Web.UI.WebControls.Label Label2;
    protected global::System.Web.UI.WebControls.TextBox txt_question_type;
    protected global::System.Web.UI.WebControls.Label lbl_question_no;
    protected global::System.Web.UI.WebControls.TextBox txt_question_text;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload_ques_image;
    protected global::System.Web.UI.WebControls.TextBox txt_ans_a;
    protected global::System.Web.UI.WebControls.TextBox txt_ans_b;
    protected global::System.Web.UI.WebControls.TextBox txt_ans_c;
    protected global::System.Web.UI.WebControls.TextBox txt_ans_d;
    protected global::System.Web.UI.WebControls.TextBox txt_ans_e;
    protected global::System.Web.UI.WebControls.DropDownList ddl_answer;
    protected global::System.Web.UI.WebControls.Literal Literal1;
    protected global::System.Web.UI.WebControls.DropDownList ddl_question_type;
    protected global::System.Web.UI.WebControls.DataList DataList_show_default_ques;
    protected global::System.Web.UI.WebControls.LinkButton lnkbtn_previous;
    protected global::System.Web.UI.WebControls.LinkButton lnkbtn_next;
    protected global::System.Web.UI.WebControls.GridView GridView_registered_company;
    protected global::System.Web.UI.WebControls.Label Label12;
    protected global::System.Web.UI.WebControls.GridView GridView_selected_candidate;
}
