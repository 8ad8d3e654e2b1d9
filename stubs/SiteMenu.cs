// Stand-in for the portal host: its site navigation menu, handing on to System.Web's own Menu or
// TreeView bound to the site map.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace mojoPortal.Web.UI
{
    public class SiteMenu : WebControl
    {
        public string Direction { get; set; }
        public int DynamicDisplayLevels { get; set; }
        public bool HideMenuOnSiteMap { get; set; }
        public bool IncludeCornerRounders { get; set; }
        public int StartingNodeOffset { get; set; }
        public bool SuppressPageSelection { get; set; }
        public bool TopLevelOnly { get; set; }
        public int TreeViewExpandDepth { get; set; }
        public bool TreeviewPopulateNodesFromClient { get; set; }
        public bool TreeViewPopulateOnDemand { get; set; }
        public bool TreeViewShowExpandCollapse { get; set; }
        public bool Use3SpansInLinks { get; set; }
        public bool UseArtisteer { get; set; }
        public bool UseSpanInLinks { get; set; }
        public bool UseSuperfish { get; set; }
        public bool UseTreeView { get; set; }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void CreateChildControls()
        {
            SiteMapDataSource siteMap = new SiteMapDataSource();
            siteMap.ID = "siteMapSource";
            siteMap.StartingNodeOffset = StartingNodeOffset;
            Controls.Add(siteMap);

            if (UseTreeView)
            {
                TreeView tree = new TreeView();
                tree.ExpandDepth = TreeViewExpandDepth;
                tree.ShowExpandCollapse = TreeViewShowExpandCollapse;
                tree.PopulateNodesFromClient = TreeviewPopulateNodesFromClient;
                tree.DataSourceID = siteMap.ID;
                Controls.Add(tree);
            }
            else
            {
                Menu menu = new Menu();
                menu.Orientation = Direction == "Vertical" ? Orientation.Vertical : Orientation.Horizontal;
                menu.MaximumDynamicDisplayLevels = DynamicDisplayLevels;
                menu.DataSourceID = siteMap.ID;
                Controls.Add(menu);
            }
        }
    }
}
