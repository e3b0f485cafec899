<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Create a chat room</h2>
    <% using (Html.BeginForm("Room", "Chat")) { %>
        <%= Html.HttpMethodOverride(HttpVerbs.Put) %>
        <p><label for="room">Name</label> <%= Html.TextBox("room") %></p>
        <p><label for="beskrivelse">Description</label> <%= Html.TextBox("beskrivelse") %></p>
        <p><input type="submit" value="Create" /></p>
    <% } %>
</asp:Content>
