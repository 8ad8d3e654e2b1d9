/*
 * Checks that every non-public static string property of the Resources.MenuResource type has a
 * data entry in MenuResource.resx, read from the test's base directory, and that the entry's value
 * is not empty.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using jalsaVik;
using Xunit;

namespace Tests
{
    public class MenuResourceTests
    {
        [Fact]
        public void EveryStringPropertyHasAnEntryInTheResx()
        {
            XDocument resx = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MenuResource.resx"));
            PropertyInfo[] properties = typeof(MenuConfiguration).Assembly.GetType("Resources.MenuResource")
                .GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(string)).ToArray();

            // An empty property list would let the loop pass with nothing checked.
            Assert.NotEmpty(properties);
            foreach (PropertyInfo property in properties)
            {
                // SingleOrDefault throws when two entries share a name, so a duplicate entry also
                // fails the test.
                XElement entry = resx.Root.Elements("data").SingleOrDefault(d => (string)d.Attribute("name") == property.Name);
                Assert.False(entry == null || string.IsNullOrEmpty((string)entry.Element("value")), property.Name);
            }
        }
    }
}
