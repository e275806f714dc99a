<%@ Application Inherits="term_project.MvcApplication" Language="C#" %>
