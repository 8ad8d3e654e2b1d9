// Stand-in for the portal host: the base class of a module that the host loads into its pages.
using System.Collections;
using System.Web.UI;

namespace mojoPortal.Web
{
    public class SiteModuleControl : UserControl
    {
        private Hashtable settings = new Hashtable();

        /// <summary>
        /// The placement's id, handed in by the host.
        /// </summary>
        public int ModuleId { get; set; }

        /// <summary>
        /// The placement's settings, filled in by the host; never null.
        /// </summary>
        public Hashtable Settings
        {
            get { return settings; }
        }
    }
}
