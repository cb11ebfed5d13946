/*
 * Adds HandleErrorAttribute to the global filter collection so it applies to every MVC action.
 */
using System.Web;
using System.Web.Mvc;

namespace SyncfusionTest.Scheduler
{
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }
    }
}
