<%@ Control Language="C#" %>
<div style="font-family: Verdana; font-size: 16pt; font-weight: bold; color: #0000C0">WRLJOB</div>
