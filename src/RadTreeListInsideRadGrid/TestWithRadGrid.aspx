<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TestWithRadGrid.aspx.cs" Inherits="RadTreeListInsideRadGrid.TestWithRadGrid" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Import sessions</title>
</head>
<body>
    <form id="form1" runat="server">
        <telerik:RadScriptManager ID="RadScriptManager" runat="server" />
        <telerik:RadAjaxLoadingPanel ID="LoadingPanel" runat="server" />
        <telerik:RadAjaxManager ID="RadAjaxManager" runat="server" />
        <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
            <script>
                window.onload = window.onresize = function () {
                    var height = document.getElementById("<%= hidGridHeight.ClientID %>");
                    var value = "" + document.getElementById("<%= divMain.ClientID %>").offsetHeight;
                    if (height.value != value) {
                        height.value = value;
                        document.forms[0].submit();
                    }
                };
            </script>
        </telerik:RadScriptBlock>
        <div id="divMain" runat="server" style="height: 95vh">
            <telerik:RadAjaxPanel ID="RadAjaxPanel1" runat="server">
                <telerik:RadGrid ID="dgrSessionList" runat="server" OnNeedDataSource="dgrSessionList_OnNeedDataSource" OnPreRender="dgrSessionList_OnPreRender">
                    <MasterTableView DataKeyNames="ITLS_ID">
                        <NestedViewTemplate>
                            <telerik:RadTreeList ID="rtlLogImportList" runat="server" DataKeyNames="ITL_ID" ParentDataKeyNames="ITL_PARENT_ID"
                                OnNeedDataSource="rtlLogImportList_OnNeedDataSource" OnPreRender="rtlLogImportList_OnPreRender" OnItemCommand="rtlLogImportList_OnItemCommand" />
                        </NestedViewTemplate>
                    </MasterTableView>
                </telerik:RadGrid>
                <asp:HiddenField ID="hidGridHeight" runat="server" Value="0" />
            </telerik:RadAjaxPanel>
        </div>
    </form>
</body>
</html>
