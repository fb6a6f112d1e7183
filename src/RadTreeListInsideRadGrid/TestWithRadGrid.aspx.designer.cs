namespace RadTreeListInsideRadGrid
{
    public partial class TestWithRadGrid
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::Telerik.Web.UI.RadScriptManager RadScriptManager;

        protected global::Telerik.Web.UI.RadAjaxLoadingPanel LoadingPanel;

        protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager;

        protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMain;

        protected global::Telerik.Web.UI.RadAjaxPanel RadAjaxPanel1;

        protected global::Telerik.Web.UI.RadGrid dgrSessionList;

        protected global::System.Web.UI.WebControls.HiddenField hidGridHeight;
    }
}
