/*
 * Registers HandleErrorAttribute globally, so unhandled action exceptions go through MVC's error
 * handling.
 */
using System.Web;
using System.Web.Mvc;

namespace tormelor
{
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }
    }
}
