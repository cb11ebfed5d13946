/*
 * When the application starts, registers the global MVC filters first, then the route table.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace SyncfusionTest.Scheduler
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }
    }
}
