<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<LogOnModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Log On</h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.ValidationSummary() %>
        <p><label for="UserName">User name</label> <%= Html.TextBoxFor(m => m.UserName) %></p>
        <p><label for="Password">Password</label> <%= Html.PasswordFor(m => m.Password) %></p>
        <p><%= Html.CheckBoxFor(m => m.RememberMe) %> <label for="RememberMe">Remember me</label></p>
        <p><input type="submit" value="Log On" /></p>
    <% } %>
</asp:Content>
