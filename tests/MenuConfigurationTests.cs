/*
 * These tests pin down how MenuConfiguration reads a settings Hashtable: an empty table gives
 * fixed defaults, keys that are present replace them, and a number that does not parse keeps its
 * default. They also check that a null table, or a null value under a text key, makes the
 * constructor throw.
 */
using System;
using System.Collections;
using jalsaVik;
using Xunit;

namespace Tests
{
    public class MenuConfigurationTests
    {
        [Fact]
        public void EmptyTableGivesTheDefaults()
        {
            MenuConfiguration config = new MenuConfiguration(new Hashtable());

            Assert.Equal("Horizontal", config.Direction);
            Assert.True(config.UseSuperfish);
            Assert.False(config.UseTreeView);
            // These are the defaults for an empty table: 100 display levels, Superfish and
            // HideMenuOnSiteMap on, TreeView off, and empty header and footer text.
            Assert.Equal(100, config.DynamicDisplayLevels);
            Assert.True(config.HideMenuOnSiteMap);
            Assert.Equal(string.Empty, config.HeaderText);
            Assert.Equal(string.Empty, config.FooterText);
        }

        [Fact]
        public void KeysPresentOverrideTheDefaults()
        {
            Hashtable settings = new Hashtable();
            // Each key is the setting name followed by "Setting", and its value is given as a
            // string, in the same form the page's query string supplies.
            settings["UseSuperfishSetting"] = "false";
            settings["DynamicDisplayLevelsSetting"] = "3";
            settings["DirectionSetting"] = "Vertical";

            MenuConfiguration config = new MenuConfiguration(settings);

            Assert.False(config.UseSuperfish);
            Assert.Equal(3, config.DynamicDisplayLevels);
            Assert.Equal("Vertical", config.Direction);
        }

        [Fact]
        public void NumberThatDoesNotParseKeepsTheDefault()
        {
            Hashtable settings = new Hashtable();
            // "many" is not a whole number, so the default of 100 stays.
            settings["DynamicDisplayLevelsSetting"] = "many";

            Assert.Equal(100, new MenuConfiguration(settings).DynamicDisplayLevels);
        }

        [Fact]
        public void NullTableOrNullStringValueThrows()
        {
            // A null table and a null value throw different exception types.
            Assert.Throws<ArgumentException>(() => new MenuConfiguration(null));

            Hashtable settings = new Hashtable();
            settings["HeaderTextSetting"] = null;
            Assert.Throws<NullReferenceException>(() => new MenuConfiguration(settings));
        }
    }
}
