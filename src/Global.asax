<%@ Application Codebehind="Global.asax.cs" Inherits="TheMvcChat.MvcApplication" Language="C#" %>
