<%@ Page Language="C#" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" >
<head>
    <title>|| Preview Question ||</title>
</head>
<body style="font-family: Verdana; font-size: 9pt">
    <p><b>Question No. <%: Session["ques_no"] %></b></p>
    <p><%: Session["ques_text"] %></p>
    <% if (Session["filepath"] != null) { %><img src="<%: Session["filepath"] %>" alt="" /><% } %>
    <p>A : <%: Session["ans_option_a"] %></p>
    <p>B : <%: Session["ans_option_b"] %></p>
    <p>C : <%: Session["ans_option_c"] %></p>
    <p>D : <%: Session["ans_option_d"] %></p>
    <p>E : <%: Session["ans_option_e"] %></p>
</body>
</html>
