<%@ Control Language="C#" AutoEventWireup="false" Inherits="jalsaVik.MenuModule" %>
<portal:ModulePanel ID="pnlContainer" runat="server">
    <portal:mojoPanel ID="mp1" runat="server">
        <portal:CornerRounderTop ID="ctop1" runat="server" />
        <asp:Panel ID="pnlWrapper" runat="server">
            <portal:ModuleTitleControlCustom ID="Title1" runat="server" />
            <portal:mojoPanel ID="MojoPanel1" runat="server">
                <asp:Label ID="lblHeader" runat="server" />
                <asp:Literal ID="ltrMenuBegin" runat="server" />
                <portal:SiteMenu ID="siteMenu1" runat="server" />
                <asp:Literal ID="ltrMenuEnd" runat="server" />
                <asp:Label ID="lblFooter" runat="server" />
            </portal:mojoPanel>
        </asp:Panel>
        <portal:CornerRounderBottom ID="cbottom1" runat="server" />
    </portal:mojoPanel>
</portal:ModulePanel>
