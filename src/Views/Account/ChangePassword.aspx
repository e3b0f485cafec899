<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<ChangePasswordModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Change Password</h2>
    <p>New passwords must be at least <%: ViewData["PasswordLength"] %> characters long.</p>
    <% using (Html.BeginForm()) { %>
        <%= Html.ValidationSummary() %>
        <p><label for="OldPassword">Current password</label> <%= Html.PasswordFor(m => m.OldPassword) %></p>
        <p><label for="NewPassword">New password</label> <%= Html.PasswordFor(m => m.NewPassword) %></p>
        <p><input type="submit" value="Change Password" /></p>
    <% } %>
</asp:Content>
