/*
 * Loads a two-table XML report from the site's data folder and shows the first table in a RadGrid.
 * Each grid row's nested view holds a RadTreeList of the second table's rows that share that row's
 * ITLS_ID. Both tables are kept as DataViews in Session under keys suffixed with a per-page GUID
 * held in ViewState, so postbacks and rebinding reuse them without rereading the file. A hidden
 * field carrying a pixel height sizes the grid and the tree lists during PreRender.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

namespace RadTreeListInsideRadGrid
{
    public partial class TestWithRadGrid : System.Web.UI.Page
    {
        public DataView LogSessionListView
        {
            // The key includes UniqueIdentifier, so two copies of the page open in one session
            // keep separate views; this returns null until btnSearch_OnClick has filled the
            // current key.
            get { return (DataView)Session["LogSessionListView" + UniqueIdentifier]; }
            set { Session["LogSessionListView" + UniqueIdentifier] = value; }
        }

        public int ITLS_ID
        {
            get
            {
                // Returns -1 when the query string has no ITLS_ID; a non-numeric value makes
                // int.Parse throw.
                return (string.IsNullOrEmpty(Request.QueryString["ITLS_ID"]) ? -1 : int.Parse(Request.QueryString["ITLS_ID"]));
            }
        }

        public DataView LogImportListView
        {
            get { return (DataView)Session["LogImportListView" + UniqueIdentifier]; }
            set { Session["LogImportListView" + UniqueIdentifier] = value; }
        }

        public string UniqueIdentifier
        {
            get
            {
                // The GUID is created on first read and then round-trips in ViewState, so every
                // postback of the same page finds the same Session keys.
                if (ViewState["UniqueIndentifier"] == null)
                {
                    ViewState["UniqueIndentifier"] = Guid.NewGuid();
                }

                return ViewState["UniqueIndentifier"].ToString();
            }
            set
            {
                ViewState["UniqueIndentifier"] = value;
            }
        }

        public Guid SessionGroupingID
        {
            get
            {
                // Stays Guid.Empty when the query string lacks the value; a malformed value makes
                // Guid.Parse throw.
                var result = new Guid();

                if (!string.IsNullOrEmpty(Request.QueryString["SessionGroupingID"]))
                {
                    result = Guid.Parse(Request.QueryString["SessionGroupingID"]);
                }
                return result;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LogSessionListView = null;
                LogImportListView = null;
                // Clearing the identifier makes the next read create a new GUID, so the data
                // loaded below is stored under fresh Session keys.
                UniqueIdentifier = null;
                btnSearch_OnClick(null, null);
            }
        }
        protected void btnSearch_OnClick(object sender, EventArgs e)
        {

            var ds = new DataSet();
            // Table 0 must hold the session rows and table 1 the import rows, with an ITLS_ID
            // column in both.
            ds.ReadXml(Request.MapPath(@".") + @"/data/report");

            LogSessionListView = new DataView(ds.Tables[0]);
            LogImportListView = new DataView(ds.Tables[1]);

            // Rebind raises NeedDataSource, which reads the view stored just above.
            dgrSessionList.Rebind();

        }

        protected void dgrSessionList_OnNeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            dgrSessionList.DataSource = LogSessionListView;
        }

        protected void dgrSessionList_OnPreRender(object sender, EventArgs e)
        {
            // A value of "0" leaves the markup's scroll height; otherwise "600", for example,
            // gives a 600-pixel scroll area.
            if (hidGridHeight.Value != "0")
                dgrSessionList.ClientSettings.Scrolling.ScrollHeight = Unit.Pixel(int.Parse(hidGridHeight.Value));
        }

        protected void rtlLogImportList_OnNeedDataSource(object sender, TreeListNeedDataSourceEventArgs e)
        {
            var list = sender as RadTreeList;

            if (list != null)
            {
                // The tree list must sit inside the grid's nested view, so that its naming
                // container is the GridNestedViewItem whose parent row supplies the key.
                var parentItem = (list.NamingContainer as GridNestedViewItem).ParentItem;

                // The filter is set on the shared Session view, e.g. "ITLS_ID=5" for a parent
                // keyed 5; ToTable then copies just those rows, so the next nested list changing
                // the filter leaves this list's data alone.
                LogImportListView.RowFilter = @"ITLS_ID=" + parentItem.GetDataKeyValue("ITLS_ID");

                list.DataSource = LogImportListView.ToTable();
            }
        }

        protected void rtlLogImportList_OnPreRender(object sender, EventArgs e)
        {
            var list = sender as RadTreeList;
            if (hidGridHeight.Value != "0")
            {
                // With "600" the list is 545 pixels tall and scrolls within 520.
                list.Height = Unit.Pixel(int.Parse(hidGridHeight.Value) - 55);
                list.ClientSettings.Scrolling.ScrollHeight = Unit.Pixel(int.Parse(hidGridHeight.Value) - 80);
            }
        }

        protected void rtlLogImportList_OnItemCommand(object sender, TreeListCommandEventArgs e)
        {

        }
    }
}
