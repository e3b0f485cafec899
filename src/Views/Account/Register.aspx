<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<RegisterModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Register</h2>
    <p>Passwords must be at least <%: ViewData["PasswordLength"] %> characters long.</p>
    <% using (Html.BeginForm()) { %>
        <%= Html.ValidationSummary() %>
        <p><label for="UserName">User name</label> <%= Html.TextBoxFor(m => m.UserName) %></p>
        <p><label for="Email">E-mail</label> <%= Html.TextBoxFor(m => m.Email) %></p>
        <p><label for="Password">Password</label> <%= Html.PasswordFor(m => m.Password) %></p>
        <p><input type="submit" value="Register" /></p>
    <% } %>
</asp:Content>
