<%@ Application Inherits="tormelor.MvcApplication" Language="C#" %>
