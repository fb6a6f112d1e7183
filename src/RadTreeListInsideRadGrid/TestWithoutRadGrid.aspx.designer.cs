namespace RadTreeListInsideRadGrid
{
    public partial class TestWithoutRadGrid
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::Telerik.Web.UI.RadScriptManager RadScriptManager;

        protected global::Telerik.Web.UI.RadAjaxLoadingPanel LoadingPanel;

        protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMain;

        protected global::Telerik.Web.UI.RadAjaxPanel RadAjaxPanel1;

        protected global::Telerik.Web.UI.RadTreeList rtlLogImportList;

        protected global::System.Web.UI.WebControls.HiddenField hidGridHeight;
    }
}
