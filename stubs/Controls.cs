// Stand-in for the portal host: the plain panels and decorations a module's markup is built from.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace mojoPortal.Web.Controls
{
    /// <summary>
    /// A module's outer panel: renders the class "moduleN" for its ModuleId ahead of its own classes.
    /// </summary>
    public class ModulePanel : Panel
    {
        public int ModuleId { get; set; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            string ownClasses = CssClass;
            CssClass = ("module" + ModuleId + " " + ownClasses.Trim()).Trim();
            base.AddAttributesToRender(writer);
            CssClass = ownClasses;
        }
    }

    public class mojoPanel : Panel
    {
    }

    public class CornerRounderTop : Control
    {
    }

    public class CornerRounderBottom : Control
    {
    }

    public class ModuleTitleControlCustom : Control
    {
    }
}
