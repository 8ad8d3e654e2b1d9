/*
 * Renders a site menu module by turning its stored settings into a MenuConfiguration and copying
 * each option onto the embedded SiteMenu control. OnInit hooks Page_Load and switches off view
 * state, so the configuration is rebuilt from Settings on every request. Page_Load runs
 * LoadSettings first, because SetupJavaScript and PopulateControls both read the config that it
 * replaces, while PopulateLabels is an empty virtual hook. When LavaLamp is on, startup scripts
 * include the plugin once per page and apply it per module; Artisteer wraps the menu in extra div
 * markup.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using mojoPortal.Web;
using mojoPortal.Web.Controls;
using mojoPortal.Web.Framework;
using mojoPortal.Web.UI;
using System.Text;

namespace jalsaVik
{
    public class MenuModule : SiteModuleControl
    {
        protected ModulePanel pnlContainer;
        protected mojoPanel mp1;
        protected CornerRounderTop ctop1;
        protected Panel pnlWrapper;
        protected ModuleTitleControlCustom Title1;
        protected mojoPanel MojoPanel1;
        protected Label lblHeader;
        protected Literal ltrMenuBegin;
        protected SiteMenu siteMenu1;
        protected Literal ltrMenuEnd;
        protected Label lblFooter;
        protected CornerRounderBottom cbottom1;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Load += new EventHandler(Page_Load);
            // With view state off, control values do not persist across postbacks, so LoadSettings
            // must reassign them on each request.
            EnableViewState = false;
        }

        /// <summary>
        /// This instance holds only defaults until LoadSettings replaces it, so anything that reads
        /// config earlier sees the initializers.
        /// </summary>
        private MenuConfiguration config = new MenuConfiguration();

        protected virtual void Page_Load(object sender, EventArgs e)
        {
            LoadSettings();
            PopulateLabels();
            SetupJavaScript();
            PopulateControls();

        }

        private void SetupJavaScript()
        {

            if (config.UseLavaLamp)
            {
                StringBuilder script = new StringBuilder();
                script.Append("<script type='text/javascript'>");
                script.Append("$(document).ready(function(){");
                // The selector scopes the call to this module's lists; for example, ModuleId 42
                // gives '.module42 ul', so each menu on a page is set up separately.
                script.Append("$('.module" + ModuleId.ToString() + " ul').lavaLamp({speed: 300});");
                script.Append("});");
                script.Append("</script>");

                // The plugin include uses a fixed key under the Page type, so several menu modules
                // on one page register it once, while each init script is keyed with its ModuleId.
                if (!Page.ClientScript.IsStartupScriptRegistered(typeof(System.Web.UI.Page), "lampscript"))
                {
                    Page.ClientScript.RegisterStartupScript(typeof(System.Web.UI.Page), "lampscript", "<script type='text/javascript' src='/ClientScript/jqmojo/jquery.lavalamp-1.3.5.min.js'></script>");
                }

                if (!Page.ClientScript.IsStartupScriptRegistered(typeof(System.Web.UI.Page), "lamp" + ModuleId.ToString()))
                {
                    Page.ClientScript.RegisterStartupScript(typeof(System.Web.UI.Page), "lamp" + ModuleId.ToString(), script.ToString());
                }
            }
        }

        private void PopulateControls()
        {
            // Only the Artisteer case fills the literals; otherwise this method leaves them
            // unchanged.
            if (config.UseArtisteer)
            {
                ltrMenuBegin.Text = "<div class='art-nav'><div class='l'></div><div class='r'></div>";
                ltrMenuEnd.Text = "</div>";
            }
        }

        protected virtual void PopulateLabels()
        {
        }


        /// <summary>
        /// This is virtual, so an override must still assign config, because the later Page_Load
        /// steps read it.
        /// </summary>
        protected virtual void LoadSettings()
        {
            pnlContainer.ModuleId = this.ModuleId;
            config = new MenuConfiguration(Settings);

            // Appends with a leading space, so the custom class is added to the container's
            // existing classes rather than replacing them.
            if (!config.CustomCssClass.Equals(string.Empty))
            {
                pnlContainer.CssClass += " " + config.CustomCssClass;
            }

            // Options are copied one to one with no cross-checking, so conflicting style flags
            // reach SiteMenu as they were stored.
            siteMenu1.Direction = config.Direction;
            siteMenu1.DynamicDisplayLevels = config.DynamicDisplayLevels;
            siteMenu1.HideMenuOnSiteMap = config.HideMenuOnSiteMap;
            siteMenu1.IncludeCornerRounders = config.IncludeCornerRounders;
            siteMenu1.StartingNodeOffset = config.StartingNodeOffset;
            siteMenu1.SuppressPageSelection = config.SuppressPageSelection;
            siteMenu1.TopLevelOnly = config.TopLevelOnly;
            siteMenu1.TreeViewExpandDepth = config.TreeViewExpandDepth;
            siteMenu1.TreeviewPopulateNodesFromClient = config.TreeviewPopulateNodesFromClient;
            siteMenu1.TreeViewPopulateOnDemand = config.TreeViewPopulateOnDemand;
            siteMenu1.TreeViewShowExpandCollapse = config.TreeViewShowExpandCollapse;
            siteMenu1.Use3SpansInLinks = config.Use3SpansInLinks;
            siteMenu1.UseArtisteer = config.UseArtisteer;
            siteMenu1.UseSpanInLinks = config.UseSpanInLinks;
            siteMenu1.UseSuperfish = config.UseSuperfish;
            siteMenu1.UseTreeView = config.UseTreeView;

            // With the default empty header and footer text, both labels render with no content.
            lblHeader.Text = config.HeaderText;
            lblFooter.Text = config.FooterText;
        }
    }
}
