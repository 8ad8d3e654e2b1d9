/*
 * These tests run end to end against a running site. Each one fetches Default.aspx with settings
 * passed as query-string keys, then counts or searches for fixed markers in the returned HTML. The
 * assertions expect two menu placements on the page, module1 and module2.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs against the site that test.sh serves; SITE_URL points at it.
    /// </summary>
    public class SiteTests
    {
        private static string Get(string query)
        {
            // When SITE_URL is unset, the tests fall back to a local server on port 8080.
            string site = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/";
            using (WebClient client = new WebClient())
            {
                // The query must be empty or start with "?", because it is appended to the page
                // name as it stands.
                return client.DownloadString(site + "Default.aspx" + query);
            }
        }

        private static int Count(string page, string text)
        {
            // Escaping makes the text match literally, so "$", "(" and "." count as themselves,
            // and Matches counts occurrences that do not overlap.
            return Regex.Matches(page, Regex.Escape(text)).Count;
        }

        [Fact]
        public void SettingsTakeEffectInEachPlacement()
        {
            string page = Get("?HeaderTextSetting=Hello+there&FooterTextSetting=Goodbye&CustomCssClassSetting=mymenu"
                + "&UseArtisteerSetting=true&UseLavaLampSetting=true");

            // The count is 2 because each of the two placements renders its own header and footer.
            Assert.Equal(2, Count(page, ">Hello there</span>"));
            Assert.Equal(2, Count(page, ">Goodbye</span>"));
            Assert.Contains("class=\"module1 mymenu\"", page);
            Assert.Contains("class=\"module2 mymenu\"", page);
            // The wrapper opens right before each menu and closes right after it.
            Assert.Equal(2, Regex.Matches(page, @"<div class='art-nav'><div class='l'></div><div class='r'></div>\s*<div id=""\w+_siteMenu1""").Count);
            Assert.Equal(2, Regex.Matches(page, @"</a>\s*</div>\s*</div>\s*<span id=""\w+_lblFooter""").Count);
            // The script file is expected once even with two placements, while each placement gets
            // its own lavaLamp call aimed at its own "moduleN ul" selector.
            Assert.Equal(1, Count(page, "jquery.lavalamp-1.3.5.min.js"));
            Assert.Equal(1, Count(page, "$('.module1 ul').lavaLamp"));
            Assert.Equal(1, Count(page, "$('.module2 ul').lavaLamp"));
        }

        [Fact]
        public void NoSettingsGiveThePlainMenus()
        {
            string page = Get("");

            Assert.Equal(2, Count(page, "href=\"/Products.aspx\">Products</a>"));
            Assert.Contains("class=\"module1\"", page);
            Assert.DoesNotContain("lavaLamp", page);
            Assert.DoesNotContain("lavalamp", page);
            Assert.DoesNotContain("art-nav", page);
        }

        [Fact]
        public void TreeViewSettingRendersTheTree()
        {
            string page = Get("?UseTreeViewSetting=true");

            // TreeView_ToggleExpand shows that the tree's client script was emitted, and the
            // missing Sys.WebForms.Menu shows that no Menu rendered in its place.
            Assert.Contains("TreeView_ToggleExpand", page);
            Assert.DoesNotContain("Sys.WebForms.Menu", page);
        }
    }
}
