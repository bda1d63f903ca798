<%@ WebHandler Language="C#" Class="EvreTix.SiteServer.SiteServerHandler" %>
