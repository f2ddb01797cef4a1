<%@ Control Language="C#" %>
<div style="font-family: Verdana; font-size: 7pt; text-align: center">WRLJOB</div>
