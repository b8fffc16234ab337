<%@ Page Language="C#" AutoEventWireup="true" Inherits="PaintEllipse.Web.ClientBin.example_page" %>
<!DOCTYPE html>
<html>
<head runat="server" id="Head1">
    <title>PaintEllipse</title>
</head>
<body>
    <div id="silverlightControlHost">
        <object data="data:application/x-silverlight-2," type="application/x-silverlight-2" width="100%" height="100%">
            <param name="source" value="ClientBin/PaintEllipse.xap" />
            <param name="minRuntimeVersion" value="4.0.50826.0" />
            <param name="autoUpgrade" value="true" />
            <a href="http://go.microsoft.com/fwlink/?LinkID=149156" style="text-decoration:none">
                <img src="http://go.microsoft.com/fwlink/?LinkId=161376" alt="Get Microsoft Silverlight" style="border-style:none" />
            </a>
        </object>
    </div>
</body>
</html>
