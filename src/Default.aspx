<%@ Page Language="C#" MasterPageFile="~/WebStore/UI/layout.Master" Title="Home" %>
<script runat="server">
    // Does the portal host's part: two placements of the menu module, each given the query
    // string's pairs as its settings.
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        for (int moduleId = 1; moduleId <= 2; moduleId++)
        {
            mojoPortal.Web.SiteModuleControl module = (mojoPortal.Web.SiteModuleControl)LoadControl("~/jalsaVik/MenuModule.ascx");
            module.ModuleId = moduleId;
            foreach (string key in Request.QueryString)
            {
                module.Settings[key] = Request.QueryString[key];
            }
            Modules.Controls.Add(module);
        }
    }
</script>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:PlaceHolder ID="Modules" runat="server" />
</asp:Content>
