<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Administrator.aspx.cs" Inherits="Administrator" EnableViewStateMac="false" %>

<%@ Register Src="control/Header1.ascx" TagName="Header1" TagPrefix="uc1" %>
<%@ Register Src="control/SignOut.ascx" TagName="SignOut" TagPrefix="uc2" %>
<%@ Register Src="control/Footer.ascx" TagName="Footer" TagPrefix="uc3" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>|| Welcome To Adminstrator Panel ||</title>
    <link href="style/style.css" type="text/css" rel="stylesheet" />
    <link href="style/style1.css" type="text/css" rel="stylesheet" />
    <link href="style/style2.css" type="text/css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
    <div style="text-align: center">
        <br />
        <uc1:Header1 ID="Header1_1" runat="server" />
        <br />
        <table>
            <tr>
                <td colspan="4" style="height: 21px">
                                        <asp:Label ID="lbl_msg" runat="server" Font-Bold="True" Font-Names="Verdana" Font-Size="7pt" ForeColor="Red"></asp:Label>&nbsp;
                </td>
                <td style="width: 102px; height: 21px">
                    <uc2:SignOut ID="SignOut1" runat="server" />
                </td>
            </tr>
            <tr>
                <td valign="top">
                    <table>
                        <tr>
                            <td colspan="3" style="width: 6px">
                                <asp:Label ID="Label17" runat="server" BackColor="White" Font-Bold="True" Font-Names="Verdana" Font-Size="11pt" Text="COMPANY" Width="158px"></asp:Label></td>
                        </tr>
                        <tr>
                            <td align="center" colspan="3" style="vertical-align: middle; width: 6px; text-align: center">
                                <asp:LinkButton ID="lnkbtn_applied_company_4_online_exam" runat="server" BackColor="White" Font-Bold="True" Font-Names="Verdana" Font-Size="7pt" Font-Underline="False" Height="14px" ToolTip="Click Here To Show Company applied For Onlne Exam" Width="157px" OnClick="LinkButton1_Click">Comapny for Online Exam</asp:LinkButton></td>
                        </tr>
                        <tr>
                            <td colspan="3" style="width: 6px; height: 14px">
                                <asp:LinkButton ID="lnk_btn_insert_question" runat="server" BackColor="White" Font-Bold="True" Font-Names="Verdana" Font-Size="7pt" Font-Underline="False" Height="16px" ToolTip="Click Here To Input Question" Width="157px" OnClick="lnk_btn_insert_question_Click">Insert Question</asp:LinkButton></td>
                        </tr>
                        <tr>
                            <td colspan="3" style="width: 6px; height: 13px">
                                <asp:LinkButton ID="lnkbtn_admin_question" runat="server" BackColor="White" Font-Bold="True" Font-Names="Verdana" Font-Size="7pt" Font-Underline="False" Height="16px" ToolTip="Click Here To See The Uploaded Question" Width="157px" OnClick="lnkbtn_admin_question_Click">See Upload Question</asp:LinkButton></td>
                        </tr>
                        <tr>
                            <td colspan="3" style="width: 6px">
                                <asp:LinkButton ID="lnkbtn_company_registered" runat="server" BackColor="White" Font-Bold="True" Font-Names="Verdana" Font-Size="7pt" Font-Underline="False" Height="16px" ToolTip="Click Here To Give Permission And Show Company Registration Details" Width="157px" OnClick="lnkbtn_company_registered_Click">Registered Company</asp:LinkButton></td>
                        </tr>
                        <tr>
                            <td colspan="3" style="width: 6px">
                                <asp:Label ID="Label18" runat="server" BackColor="White" Font-Bold="True" Font-Names="Verdana" Font-Size="11pt" Text="CANDIDATE" Width="157px"></asp:Label></td>
                        </tr>
                        <tr>
                            <td colspan="3" style="width: 6px">
                                <asp:LinkButton ID="lnkbtn_selected_candidate" runat="server" BackColor="White" Font-Bold="True" Font-Names="Verdana" Font-Size="7pt" Font-Underline="False" Height="16px" ToolTip="Click Here To Show Selected Candidate Details" Width="157px" OnClick="lnkbtn_selected_candidate_Click">Selected Candidate</asp:LinkButton></td>
                        </tr>
                    </table>
                    &nbsp; &nbsp; &nbsp; &nbsp;&nbsp;</td>
                <td colspan="3" style="height: 2453px" valign="top">
                    <asp:MultiView ID="MultiView1" runat="server">
                        <asp:View ID="View1" runat="server">
                            <div>
                                <table>
                                    <tr>
                                        <td colspan="3" style="width: 548px">
                                            <asp:Label ID="Label11" runat="server" Font-Bold="True" Font-Names="Verdana" Font-Size="9pt" ForeColor="#0000C0" Text="Company Applied For Examination" Width="483px"></asp:Label></td>
                                    </tr>
                                    <tr>
                                        <td colspan="3" style="width: 548px">
                                            <asp:GridView ID="GridView_company_applied_for_exam" runat="server" AllowPaging="True" AutoGenerateColumns="False" Font-Names="Verdana" Font-Size="7pt" Height="105px" ToolTip="Click Here To Give Permission The Company To Take The Exam" Width="464px" OnRowCommand="select">
                                                <Columns>
                                                    <asp:BoundField DataField="ComName" HeaderText="Company Name ">
                                                        <ItemStyle Font-Bold="False" Font-Names="Verdana" Font-Size="X-Small" />
                                                        <HeaderStyle Font-Bold="True" Font-Names="Verdana" Font-Size="X-Small" />
                                                    </asp:BoundField>
                                                    <asp:BoundField DataField="ComUid" HeaderText="Company ID">
                                                        <ItemStyle Font-Bold="False" Font-Names="Verdana" Font-Size="X-Small" />
                                                        <HeaderStyle Font-Bold="True" Font-Names="Verdana" Font-Size="X-Small" />
                                                    </asp:BoundField>
                                                    <asp:BoundField DataField="JobID" HeaderText="Job ID">
                                                        <ItemStyle Font-Names="Verdana" Font-Size="X-Small" />
                                                    </asp:BoundField>
                                                    <asp:BoundField DataField="DateOfApplicationForExam" HeaderText="Date Of Application">
                                                        <ItemStyle Font-Bold="False" Font-Names="Verdana" Font-Size="X-Small" />
                                                        <HeaderStyle Font-Bold="True" Font-Names="Verdana" Font-Size="X-Small" />
                                                    </asp:BoundField>
                                                    <asp:BoundField DataField="DateOfPaymentClearForExam" HeaderText="Payment Clear Date" />
                                                    <asp:ButtonField CommandName="select" DataTextField="JobID" DataTextFormatString="select" Text="Select">
                                                        <ItemStyle Font-Bold="True" Font-Names="Verdana" Font-Size="X-Small" ForeColor="#0000C0" />
                                                        <HeaderStyle Font-Bold="True" Font-Names="Verdana" Font-Size="X-Small" />
                                                    </asp:ButtonField>
                                                </Columns>
                                            </asp:GridView>
                                        </td>
                                    </tr>
                                    <tr>
                                        <td colspan="3" style="width: 548px">
                                            <asp:Label ID="Label2" runat="server" Font-Bold="True" Font-Names="Verdana" Font-Size="8pt" ForeColor="Red" Text="***No Current Online Exam***" Visible="False" Width="545px"></asp:Label></td>
                                    </tr>
                                </table>
                            </div>
                        </asp:View>
                        <asp:View ID="View2" runat="server">
                            <table>
                                <tr>
                                    <td colspan="4">
                                        <asp:Label ID="Label1" runat="server" Font-Bold="True" Font-Names="Verdana" Font-Size="10pt" ForeColor="#0000C0" Text="Insert Questions" Width="499px"></asp:Label></td>
                                </tr>
                                <tr>
                                    <td align="left" style="width: 100px">
                                        <asp:Label ID="Label5" runat="server" Font-Bold="True" Font-Names="Verdana" Font-Size="7pt" Text="Question Type"></asp:Label></td>
                                    <td style="width: 12px">
                                        <strong>:</strong></td>
                                    <td align="left" style="width: 100px">
                                        <asp:TextBox ID="txt_question_type" runat="server" Font-Names="Verdana" Font-Size="7pt" ToolTip="Give Question Type" Width="226px"></asp:TextBox></td>
                                </tr>
                                <tr>
                                    <td align="left" style="width: 100px">
                                        <asp:Label ID="Label4" runat="server" Font-Bold="True" Font-Names="Verdana" Font-Size="7pt" Text="Question No."></asp:Label></td>
                                    <td style="width: 12px">
                                        <strong>:</strong></td>
                                    <td align="left" style="width: 100px">
                                        <asp:Label ID="lbl_question_no" runat="server" Font-Names="Verdana" Font-Size="7pt" ForeColor="#404040"></asp:Label></td>
                                </tr>
                                <tr>
                                    <td align="left" style="width: 100px">
                                        <asp:Label ID="Label3" runat="server" Font-Bold="True" Font-Names="Verdana" Font-Size="7pt" Text="Question Text"></asp:Label></td>
                                    <td style="width: 12px">
                                        <strong>:</strong></td>
                                    <td align="left" style="width: 100px">
                                        <asp:TextBox ID="txt_question_text" runat="server" Font-Names="Verdana" Font-Size="7pt" TextMode="MultiLine" ToolTip="Type The Question " Width="226px"></asp:TextBox></td>
                                </tr>
                                <tr>
                                    <td align="left" style="width: 100px">
                                        <asp:Label ID="Label7" runat="server" Font-Bold="True" Font-Names="Verdana" Font-Size="7pt" Text="Question Image" Width="114px"></asp:Label></td>
                                    <td style="width: 12px">
                                        <strong>:</strong></td>
                                    <td align="left" style="width: 100px">
                                        <asp:FileUpload ID="FileUpload_ques_image" runat="server" Font-Bold="True" Font-Names="Verdana" Font-Size="7pt" ToolTip="Select Question Image If Needed" /></td>
                                </tr>
                                <tr>
                                    <td align="left" colspan="3">
                                        <asp:Label ID="Label9" runat="server" Font-Bold="True" Font-Names="Verdana" Font-Size="7pt" Text="Select Answer Option"></asp:Label></td>
                                </tr>
                                <tr>
                                    <td align="left" style="width: 100px">
                                        <asp:Label ID="Label13" runat="server" Font-Names="Verdana" Font-Size="7pt" Text="A"></asp:Label></td>
                                    <td style="width: 12px">
                                        <strong>:</strong></td>
                                    <td align="left" style="width: 100px">
                                        <asp:TextBox ID="txt_ans_a" runat="server" Font-Names="Verdana" Font-Size="7pt" TextMode="MultiLine" ToolTip="Type The First Option"></asp:TextBox></td>
                                </tr>
                                <tr>
                                    <td align="left" style="width: 100px">
                                        <asp:Label ID="Label14" runat="server" Font-Names="Verdana" Font-Size="7pt" Text="B"></asp:Label></td>
                                    <td style="width: 12px">
                                        <strong>:</strong></td>
                                    <td align="left" style="width: 100px">
                                        <asp:TextBox ID="txt_ans_b" runat="server" Font-Names="Verdana" Font-Size="7pt" TextMode="MultiLine" ToolTip="Type The Second Option"></asp:TextBox></td>
                                </tr>
                                <tr>
                                    <td align="left" style="width: 100px">
                                        <asp:Label ID="Label15" runat="server" Font-Names="Verdana" Font-Size="7pt" Text="C"></asp:Label></td>
                                    <td style="width: 12px">
                                        <strong>:</strong></td>
                                    <td align="left" style="width: 100px">
                                        <asp:TextBox ID="txt_ans_c" runat="server" Font-Names="Verdana" Font-Size="7pt" TextMode="MultiLine" ToolTip="Type The Third Option"></asp:TextBox></td>
                                </tr>
                                <tr>
                                    <td align="left" style="width: 100px">
                                        <asp:Label ID="Label16" runat="server" Font-Names="Verdana" Font-Size="7pt" Text="D"></asp:Label></td>
                                    <td style="width: 12px">
                                        <strong>:</strong></td>
                                    <td align="left" style="width: 100px">
                                        <asp:TextBox ID="txt_ans_d" runat="server" Font-Names="Verdana" Font-Size="7pt" TextMode="MultiLine" ToolTip="Type The Forth Option"></asp:TextBox></td>
                                </tr>
                                <tr>
                                    <td align="left" style="width: 100px">
                                        <asp:Label ID="Label10" runat="server" Font-Names="Verdana" Font-Size="7pt" Text="E"></asp:Label></td>
                                    <td style="width: 12px">
                                        <strong>:</strong></td>
                                    <td align="left" style="width: 100px">
                                        <asp:TextBox ID="txt_ans_e" runat="server" Font-Names="Verdana" Font-Size="7pt" TextMode="MultiLine" ToolTip="Type The Fifth Option"></asp:TextBox></td>
                                </tr>
                                <tr>
                                    <td align="left" style="width: 100px">
                                        <asp:Label ID="Label8" runat="server" Font-Bold="True" Font-Names="Verdana" Font-Size="7pt" Text="Answer"></asp:Label></td>
                                    <td style="width: 12px">
                                        <strong>:</strong></td>
                                    <td align="left" style="width: 100px">
                                        <asp:DropDownList ID="ddl_answer" runat="server" Font-Names="Verdana" Font-Size="7pt" ToolTip="Select The Answer Which Was Correct Option" Width="144px">
                                            <asp:ListItem>select option</asp:ListItem>
                                            <asp:ListItem>a</asp:ListItem>
                                            <asp:ListItem>b</asp:ListItem>
                                            <asp:ListItem>c</asp:ListItem>
                                            <asp:ListItem>d</asp:ListItem>
                                            <asp:ListItem>e</asp:ListItem>
                                        </asp:DropDownList></td>
                                </tr>
                                <tr>
                                    <td style="width: 100px">
                                    </td>
                                    <td style="width: 12px">
                                        <asp:LinkButton ID="lk_preview" runat="server" Font-Bold="True" Font-Names="Verdana" Font-Size="7pt" Font-Underline="False" OnClick="lk_preview_Click">Preview</asp:LinkButton>
                                        <asp:Literal ID="Literal1" runat="server"></asp:Literal></td>
                                    <td style="width: 100px">
                                        <asp:Button ID="btn_submit" runat="server" Font-Names="Verdana" Font-Size="7pt" Text="Submit Question" ToolTip="Click Here To Submit Question" Font-Bold="True" OnClick="btn_submit_Click" /></td>
                                </tr>
                            </table>
                        </asp:View>
                        <asp:View ID="View3" runat="server">
                            <table>
                                <tr>
                                    <td colspan="3" style="width: 594px">
                                        <asp:Label ID="Label20" runat="server" Font-Bold="True" Font-Names="Verdana" Font-Size="10pt" ForeColor="Navy" Text="Default Question Sets" Width="591px"></asp:Label></td>
                                </tr>
                                <tr>
                                    <td colspan="3" style="width: 594px; height: 18px">
                                        <asp:Label ID="Label27" runat="server" Font-Bold="True" Font-Names="Verdana" Font-Size="7pt" Text="Select Question Type :"></asp:Label>
                                        <asp:DropDownList ID="ddl_question_type" runat="server" AutoPostBack="True" DataTextField="QuestionType" Font-Names="Verdana" Font-Size="7pt" ToolTip="Select The QuestionType " OnSelectedIndexChanged="ddl_question_type_SelectedIndexChanged">
                                        </asp:DropDownList></td>
                                </tr>
                                <tr>
                                    <td colspan="3" style="width: 594px">
                                        <asp:DataList ID="DataList_show_default_ques" runat="server" CellPadding="4" Font-Names="Verdana" Font-Size="X-Small" ForeColor="#333333">
                                            <FooterStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                                            <SelectedItemStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                                            <AlternatingItemStyle BackColor="White" />
                                            <ItemStyle BackColor="#EFF3FB" />
                                            <HeaderStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                                            <ItemTemplate>
                                                <table>
                                                    <tr>
                                                        <td align="left" style="width: 100px">
                                                            <asp:Label ID="lbl_question_no" runat="server" Text='<%# Eval("QuestionNo") %>'></asp:Label></td>
                                                        <td align="left" colspan="5">
                                                            <asp:Label ID="lbl_ques" runat="server" Height="40px" Text='<%# Bind("QuestionText") %>' Width="368px"></asp:Label>
                                                            <asp:Image ID="Image_ques" runat="server" Height="66px" ImageUrl='<%# Eval("QuestionImage") %>' Width="151px" /></td>
                                                    </tr>
                                                    <tr>
                                                        <td style="width: 100px">
                                                        </td>
                                                        <td align="left" style="width: 100px">
                                                            <asp:CheckBox ID="chk_option" runat="server" Text="A" /></td>
                                                        <td align="left" style="width: 100px">
                                                            <asp:CheckBox ID="chk_option2" runat="server" Text="B" /></td>
                                                        <td align="left" style="width: 100px">
                                                            <asp:CheckBox ID="chk_option3" runat="server" Text="C" /></td>
                                                        <td align="left" style="width: 100px">
                                                            <asp:CheckBox ID="chk_option4" runat="server" Text="D" /></td>
                                                        <td align="left" style="width: 100px">
                                                            &nbsp;<asp:CheckBox ID="chk_option5" runat="server" Text="E" /></td>
                                                    </tr>
                                                    <tr>
                                                        <td style="width: 100px">
                                                        </td>
                                                        <td align="left" style="width: 100px">
                                                            <asp:Label ID="lbl_ans_option_a" runat="server" Text='<%# Bind("Ans_option_a") %>'></asp:Label></td>
                                                        <td align="left" style="width: 100px">
                                                            <asp:Label ID="lbl_ans_option_b" runat="server" Text='<%# Bind("Ans_option_b") %>'></asp:Label></td>
                                                        <td align="left" style="width: 100px">
                                                            <asp:Label ID="lbl_ans_option_c" runat="server" Text='<%# Bind("Ans_option_c") %>'></asp:Label></td>
                                                        <td align="left" style="width: 100px">
                                                            <asp:Label ID="lbl_ans_option_d" runat="server" Text='<%# Bind("Ans_option_d") %>'></asp:Label></td>
                                                        <td align="left" style="width: 100px">
                                                            <asp:Label ID="lbl_ans_option_e" runat="server" Text='<%# Bind("Ans_option_e") %>'></asp:Label></td>
                                                    </tr>
                                                    <tr>
                                                        <td style="width: 100px">
                                                        </td>
                                                        <td align="left" style="width: 100px">
                                                            <asp:Label ID="Label21" runat="server" Text="Answer"></asp:Label></td>
                                                        <td align="left" style="width: 100px">
                                                            <asp:Label ID="lbl_answer_option" runat="server" Text='<%# Eval("Answer") %>'></asp:Label></td>
                                                    </tr>
                                                </table>
                                            </ItemTemplate>
                                        </asp:DataList>
                                        <asp:LinkButton ID="lnkbtn_previous" runat="server" Font-Names="Verdana" Font-Size="7pt" Font-Underline="False" ToolTip="Click Here To Go Previous Question" OnClick="lnkbtn_previous_Click">&lt; Previous</asp:LinkButton>
                                        <asp:LinkButton ID="lnkbtn_next" runat="server" Font-Names="Verdana" Font-Size="7pt" Font-Underline="False" ToolTip="Click Here To Go Next Question" OnClick="lnkbtn_next_Click">Next ></asp:LinkButton></td>
                                </tr>
                            </table>
                        </asp:View>
                        <asp:View ID="View4" runat="server">
                            <table>
                                <tr>
                                    <td align="center" style="width: 100px; height: 18px">
                                        <asp:Label ID="Label6" runat="server" Font-Bold="True" Font-Names="Verdana" Font-Size="10pt" ForeColor="#0000C0" Text="Registered Company for Examinations" Width="538px"></asp:Label></td>
                                </tr>
                                <tr>
                                    <td align="center" style="width: 100px">
                                        <asp:GridView ID="GridView_registered_company" runat="server" AllowPaging="True" AutoGenerateColumns="False" Font-Bold="True" Font-Names="Verdana" Font-Size="7pt" Height="1px" ToolTip="Click Here To Withdrawn The Permission from The Company" Visible="False" OnRowCommand="Deactivate" OnRowDeleting="Delete">
                                            <Columns>
                                                <asp:BoundField DataField="ComName" HeaderText="Com Name">
                                                    <ItemStyle Font-Bold="False" />
                                                </asp:BoundField>
                                                <asp:BoundField DataField="ComUid" HeaderText="Company ID">
                                                    <ItemStyle Font-Bold="False" />
                                                </asp:BoundField>
                                                <asp:BoundField DataField="ComEmail" HeaderText="Email ID">
                                                    <ItemStyle Font-Bold="False" />
                                                </asp:BoundField>
                                                <asp:BoundField DataField="JobID" HeaderText="Job ID">
                                                    <ItemStyle Font-Bold="False" />
                                                </asp:BoundField>
                                                <asp:BoundField DataField="JobName" HeaderText="Job Name">
                                                    <ItemStyle Font-Bold="False" />
                                                </asp:BoundField>
                                                <asp:BoundField DataField="JobType" HeaderText="Job Type">
                                                    <ItemStyle Font-Bold="False" />
                                                </asp:BoundField>
                                                <asp:ButtonField CommandName="Deactivate" DataTextField="JobID" DataTextFormatString="Deactivate" Text="Deactivate">
                                                    <ItemStyle Font-Bold="True" ForeColor="#0000C0" />
                                                </asp:ButtonField>
                                                <asp:ButtonField CommandName="Delete" DataTextField="JobID" DataTextFormatString="Delete" Text="Delete Job">
                                                    <ItemStyle Font-Bold="True" ForeColor="#0000C0" />
                                                </asp:ButtonField>
                                            </Columns>
                                        </asp:GridView>
                                    </td>
                                </tr>
                                <tr>
                                    <td align="center" style="width: 100px; height: 18px">
                                        <asp:Label ID="Label12" runat="server" Font-Bold="True" Font-Names="Verdana" Font-Size="8pt" ForeColor="Red" Text="*** There isn't any registered company ***" Visible="False" Width="563px"></asp:Label></td>
                                </tr>
                            </table>
                        </asp:View>
                        <asp:View ID="View5" runat="server">
                            <table>
                                <tr>
                                    <td style="width: 100px">
                                        <asp:Label ID="Label19" runat="server" Font-Bold="True" Font-Names="Verdana" Font-Size="10pt" ForeColor="#0000C0" Text="Selected Candidate Details" Width="538px"></asp:Label></td>
                                </tr>
                                <tr>
                                    <td style="width: 100px">
                                        <asp:GridView ID="GridView_selected_candidate" runat="server" AutoGenerateColumns="False" Font-Bold="True" Font-Names="Verdana" Font-Size="7pt" Height="1px">
                                            <Columns>
                                                <asp:BoundField DataField="ApplicationID" HeaderText="Application ID">
                                                    <ItemStyle Font-Bold="False" />
                                                </asp:BoundField>
                                                <asp:BoundField DataField="CandidateUserID" HeaderText="Candidate ID">
                                                    <ItemStyle Font-Bold="False" />
                                                </asp:BoundField>
                                                <asp:BoundField DataField="CandidateName" HeaderText="Name">
                                                    <ItemStyle Font-Bold="False" />
                                                </asp:BoundField>
                                                <asp:BoundField DataField="ComName" HeaderText="Comapny Name">
                                                    <ItemStyle Font-Bold="False" />
                                                </asp:BoundField>
                                                <asp:BoundField DataField="JobID" HeaderText="Job ID">
                                                    <ItemStyle Font-Bold="False" />
                                                </asp:BoundField>
                                                <asp:BoundField DataField="JobName" HeaderText="Job Name">
                                                    <ItemStyle Font-Bold="False" />
                                                </asp:BoundField>
                                                <asp:BoundField DataField="Marks" HeaderText="Marks">
                                                    <ItemStyle Font-Bold="False" />
                                                </asp:BoundField>
                                            </Columns>
                                        </asp:GridView>
                                    </td>
                                </tr>
                            </table>
                        </asp:View>
                    </asp:MultiView>
                </td>
                <td style="height: 2453px; width: 102px;">
                </td>
            </tr>
        </table>
    </div>
        <uc3:Footer ID="Footer1" runat="server" />
    </form>
</body>
</html>
