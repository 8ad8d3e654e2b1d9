/*
 * Holds the display options for a site menu module, read once from a settings hashtable and then
 * exposed through read-only properties. The hashtable constructor copies each known key into a
 * private field, with the field initializers acting as defaults. The parameterless constructor
 * keeps those initializers untouched. Four text options are taken with ToString, and the rest go
 * through the WebUtils helpers for bool and int values. Nothing assigns a field after
 * construction, so one instance is a fixed snapshot of the settings it was built from.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI.WebControls;
using mojoPortal.Web.Framework;

namespace jalsaVik
{
    public class MenuConfiguration
    {
        /// <summary>
        /// Leaves every field at its initializer, for example Direction "Horizontal",
        /// DynamicDisplayLevels 100 and UseSuperfish true.
        /// </summary>
        public MenuConfiguration()
        { }

        /// <summary>
        /// A null hashtable makes LoadSettings throw, so no half-filled instance is returned.
        /// </summary>
        public MenuConfiguration(Hashtable settings)
        {
            LoadSettings(settings);
        }


        /// <summary>
        /// These initializers are what an instance reports for any key missing from the settings;
        /// an empty hashtable yields exactly these values.
        /// </summary>
        private string customCssClass = string.Empty;
        private bool enableUnclickableLinks = true;
        private bool useTreeView = false;
        /// <summary>
        /// The style flags are read independently, so nothing here stops UseTreeView, UseSuperfish,
        /// UseArtisteer and UseLavaLamp from all being true at once.
        /// </summary>
        private bool useSuperfish = true;
        private bool useArtisteer = false;
        private bool useLavaLamp = false;
        private bool suppressPageSelection = false;
        private bool treeViewPopulateOnDemand = true;
        /// <summary>
        /// The int options have no range check in this class; whatever the parse helper returns,
        /// including zero or a negative number, is stored and exposed as is.
        /// </summary>
        private int treeViewExpandDepth = 0;
        private bool treeViewShowExpandCollapse = true;
        private bool treeviewPopulateNodesFromClient = true;
        private int startingNodeOffset = 0;
        private int dynamicDisplayLevels = 100;
        private bool topLevelOnly = false;
        /// <summary>
        /// Free text, not checked against any list of directions, so the stored string reaches
        /// callers with its casing and spacing unchanged.
        /// </summary>
        private string direction = "Horizontal";
        private bool includeCornerRounders = false;
        private bool useSpanInLinks = false;
        private bool use3SpansInLinks = false;
        private bool hideMenuOnSiteMap = true;
        private string headerText = string.Empty;
        private string footerText = string.Empty;

        /// <summary>
        /// Looks up a fixed set of keys; other entries in the hashtable are ignored, and a key that
        /// is missing leaves its field as initialized.
        /// </summary>
        private void LoadSettings(Hashtable settings)
        {
            // This check runs before any lookup, so a null hashtable fails with ArgumentException
            // rather than a NullReferenceException from Contains.
            if (settings == null)
            {
                throw new ArgumentException("must pass in a hashtable of settings");
            }

            // Text values are copied only when the key exists; a key present with a null value
            // would throw NullReferenceException from ToString.
            if (settings.Contains("CustomCssClassSetting"))
            {
                customCssClass = settings["CustomCssClassSetting"].ToString();
            }

            if (settings.Contains("HeaderTextSetting"))
            {
                headerText = settings["HeaderTextSetting"].ToString();
            }

            if (settings.Contains("FooterTextSetting"))
            {
                footerText = settings["FooterTextSetting"].ToString();
            }

            if (settings.Contains("DirectionSetting"))
            {
                direction = settings["DirectionSetting"].ToString();
            }

            // Each call passes the field's current value as the last argument; since this method
            // runs only from the constructor, that value is still the initializer.
            enableUnclickableLinks = WebUtils.ParseBoolFromHashtable(settings, "EnableUnclickableLinksSetting", enableUnclickableLinks);
            useTreeView = WebUtils.ParseBoolFromHashtable(settings, "UseTreeViewSetting", useTreeView);
            useSuperfish = WebUtils.ParseBoolFromHashtable(settings, "UseSuperfishSetting", useSuperfish);
            useArtisteer = WebUtils.ParseBoolFromHashtable(settings, "UseArtisteerSetting", useArtisteer);
            useLavaLamp = WebUtils.ParseBoolFromHashtable(settings, "UseLavaLampSetting", useLavaLamp);
            suppressPageSelection = WebUtils.ParseBoolFromHashtable(settings, "SuppressPageSelectionSetting", suppressPageSelection);
            treeViewPopulateOnDemand = WebUtils.ParseBoolFromHashtable(settings, "TreeViewPopulateOnDemandSetting", treeViewPopulateOnDemand);
            // Int options use the Int32 helper with the same pattern, so TreeViewExpandDepth
            // starts from 0 and DynamicDisplayLevels from 100.
            treeViewExpandDepth = WebUtils.ParseInt32FromHashtable(settings, "TreeViewExpandDepthSetting", treeViewExpandDepth);
            treeViewShowExpandCollapse = WebUtils.ParseBoolFromHashtable(settings, "TreeViewShowExpandCollapseSetting", treeViewShowExpandCollapse);
            // The key spells Treeview with a lower-case v, unlike TreeViewPopulateOnDemandSetting,
            // so stored settings must use this exact spelling to be picked up.
            treeviewPopulateNodesFromClient = WebUtils.ParseBoolFromHashtable(settings, "TreeviewPopulateNodesFromClientSetting", treeviewPopulateNodesFromClient);
            startingNodeOffset = WebUtils.ParseInt32FromHashtable(settings, "StartingNodeOffsetSetting", startingNodeOffset);
            dynamicDisplayLevels = WebUtils.ParseInt32FromHashtable(settings, "DynamicDisplayLevelsSetting", dynamicDisplayLevels);
            topLevelOnly = WebUtils.ParseBoolFromHashtable(settings, "TopLevelOnlySetting", topLevelOnly);
            includeCornerRounders = WebUtils.ParseBoolFromHashtable(settings, "IncludeCornerRoundersSetting", includeCornerRounders);
            useSpanInLinks = WebUtils.ParseBoolFromHashtable(settings, "UseSpanInLinksSetting", useSpanInLinks);
            use3SpansInLinks = WebUtils.ParseBoolFromHashtable(settings, "Use3SpansInLinksSetting", use3SpansInLinks);
            hideMenuOnSiteMap = WebUtils.ParseBoolFromHashtable(settings, "HideMenuOnSiteMapSetting", hideMenuOnSiteMap);


        }

        /// <summary>
        /// Gets the custom CSS class applied to the main wrapper DIV
        /// </summary>
        public string CustomCssClass
        {
            get { return customCssClass; }
        }

        public bool EnableUnclickableLinks
        {
            get { return enableUnclickableLinks; }
        }

        public bool UseTreeView
        {
            get { return useTreeView; }
        }

        public bool UseSuperfish
        {
            get { return useSuperfish; }
        }

        public bool UseArtisteer
        {
            get { return useArtisteer; }
        }

        public bool UseLavaLamp
        {
            get { return useLavaLamp; }
        }

        public bool SuppressPageSelection
        {
            get { return suppressPageSelection; }
        }

        public bool TreeViewPopulateOnDemand
        {
            get { return treeViewPopulateOnDemand; }
        }

        public int TreeViewExpandDepth
        {
            get { return treeViewExpandDepth; }
        }

        public bool TreeViewShowExpandCollapse
        {
            get { return treeViewShowExpandCollapse; }
        }

        public bool TreeviewPopulateNodesFromClient
        {
            get { return treeviewPopulateNodesFromClient; }
        }

        public int StartingNodeOffset
        {
            get { return startingNodeOffset; }
        }

        public int DynamicDisplayLevels
        {
            get { return dynamicDisplayLevels; }
        }

        /// <summary>
        ///     If TopLevelOnly is true then only pages that are at the root level of the site should be included.
        /// </summary>
        public bool TopLevelOnly
        {
            get { return topLevelOnly; }
        }

        public string Direction
        {
            get { return direction; }
        }

        public bool IncludeCornerRounders
        {
            get { return includeCornerRounders; }
        }

        public bool UseSpanInLinks
        {
            get { return useSpanInLinks; }
        }

        public bool Use3SpansInLinks
        {
            get { return use3SpansInLinks; }
        }

        public bool HideMenuOnSiteMap
        {
            get { return hideMenuOnSiteMap; }
        }

        public string HeaderText
        {
            get { return headerText; }
        }

        public string FooterText
        {
            get { return footerText; }
        }
    }
}
