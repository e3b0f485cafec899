<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<List<string>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Users</h2>
    <ul id="users">
        <% foreach (var user in Model) { %><li><%: user %></li><% } %>
    </ul>
</asp:Content>
