// Stand-in for Telerik UI for ASP.NET AJAX, which no registry here serves: only what the pages use,
// rendered as plain HTML, with no client-side AJAX.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>
    /// Renders nothing and registers no scripts in this stub, unlike Telerik's RadScriptManager,
    /// which manages the page's client scripts.
    /// </summary>
    public class RadScriptManager : Control { }

    public class RadAjaxManager : Control { }

    public class RadAjaxLoadingPanel : Control { }

    /// <summary>
    /// A plain Panel in this stub, so its contents post back in full, unlike Telerik's
    /// RadAjaxPanel, which updates them through AJAX.
    /// </summary>
    public class RadAjaxPanel : Panel { }

    public class RadScriptBlock : Control { }

    public class GridNeedDataSourceEventArgs : EventArgs { }

    public class TreeListNeedDataSourceEventArgs : EventArgs { }

    public class TreeListCommandEventArgs : EventArgs { }

    public class Scrolling
    {
        public Unit ScrollHeight { get; set; }
    }

    public class ClientSettings
    {
        public Scrolling Scrolling { get; } = new Scrolling();
    }

    public abstract class RadDataBoundControl<TNeedDataSourceEventArgs> : WebControl where TNeedDataSourceEventArgs : EventArgs, new()
    {
        bool bound;

        public event EventHandler<TNeedDataSourceEventArgs> NeedDataSource;

        public object DataSource { get; set; }

        public ClientSettings ClientSettings { get; } = new ClientSettings();

        protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Div;

        public void Rebind()
        {
            NeedDataSource?.Invoke(this, new TNeedDataSourceEventArgs());
            bound = true;
            Controls.Clear();
            CreateItems(DataSource as DataView ?? ((DataTable)DataSource).DefaultView);
        }

        protected abstract void CreateItems(DataView records);

        protected override void OnPreRender(EventArgs e)
        {
            if (!bound)
                Rebind();
            base.OnPreRender(e);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            var scrollHeight = ClientSettings.Scrolling.ScrollHeight;
            // The height applies whenever it is set, whereas Telerik scrolls only when
            // Scrolling.AllowScroll is also true.
            writer.Write(scrollHeight.IsEmpty ? "<div>" : "<div style=\"height:" + scrollHeight + ";overflow:auto\">");
            writer.WriteLine("<table>");
            RenderChildren(writer);
            writer.Write("</table></div>");
        }
    }

    public class DataItemRow : Control
    {
        internal DataRowView DataItem;
        internal string Indent = "";

        protected override void Render(HtmlTextWriter writer)
        {
            var style = Indent;
            writer.Write("<tr>");
            foreach (var value in DataItem.Row.ItemArray)
            {
                writer.Write("<td{0}>{1}</td>", style, HttpUtility.HtmlEncode(value.ToString()));
                style = "";
            }
            writer.WriteLine("</tr>");
        }
    }

    public class GridDataItem : DataItemRow
    {
        internal Dictionary<string, object> DataKeyValues;

        public object GetDataKeyValue(string keyName)
        {
            return DataKeyValues[keyName];
        }
    }

    public class GridNestedViewItem : Control, INamingContainer
    {
        public GridDataItem ParentItem { get; internal set; }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<tr><td colspan=\"{0}\">", ParentItem.DataItem.Row.ItemArray.Length);
            RenderChildren(writer);
            writer.WriteLine("</td></tr>");
        }
    }

    public class GridTableView
    {
        [TypeConverter(typeof(StringArrayConverter))]
        public string[] DataKeyNames { get; set; }

        [TemplateContainer(typeof(GridNestedViewItem))]
        public ITemplate NestedViewTemplate { get; set; }
    }

    public class RadGrid : RadDataBoundControl<GridNeedDataSourceEventArgs>
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridTableView MasterTableView { get; } = new GridTableView();

        protected override void CreateItems(DataView records)
        {
            foreach (DataRowView record in records)
            {
                var item = new GridDataItem { DataItem = record, DataKeyValues = MasterTableView.DataKeyNames.ToDictionary(name => name, name => record[name]) };
                var nestedItem = new GridNestedViewItem { ParentItem = item };
                MasterTableView.NestedViewTemplate.InstantiateIn(nestedItem);
                Controls.Add(item);
                Controls.Add(nestedItem);
            }
        }
    }

    public class RadTreeList : RadDataBoundControl<TreeListNeedDataSourceEventArgs>
    {
        /// <summary>
        /// This stub never raises this event, unlike Telerik, which raises ItemCommand for commands
        /// such as expand and collapse.
        /// </summary>
        public event EventHandler<TreeListCommandEventArgs> ItemCommand;

        [TypeConverter(typeof(StringArrayConverter))]
        public string[] DataKeyNames { get; set; }

        [TypeConverter(typeof(StringArrayConverter))]
        public string[] ParentDataKeyNames { get; set; }

        protected override void CreateItems(DataView records)
        {
            var keys = records.Cast<DataRowView>().Select(record => record[DataKeyNames[0]]).ToList();
            foreach (DataRowView record in records)
                if (!keys.Contains(record[ParentDataKeyNames[0]]))
                    AddItem(records, record, 0);
        }

        void AddItem(DataView records, DataRowView record, int depth)
        {
            Controls.Add(new DataItemRow { DataItem = record, Indent = " style=\"padding-left:" + 20 * depth + "px\"" });
            foreach (DataRowView child in records)
                if (record[DataKeyNames[0]].Equals(child[ParentDataKeyNames[0]]))
                    AddItem(records, child, depth + 1);
        }
    }
}
