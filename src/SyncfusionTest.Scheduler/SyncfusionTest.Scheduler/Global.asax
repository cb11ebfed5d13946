<%@ Application Inherits="SyncfusionTest.Scheduler.MvcApplication" Language="C#" %>
