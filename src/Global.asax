<%@ Application Inherits="arduinoWebProject.MvcApplication" Language="C#" %>
