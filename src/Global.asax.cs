/*
 * Application lifecycle handlers. At start they register areas, Web API routes, global filters and
 * MVC routes. At end they shut down the Ninject bootstrapper, which was started before the
 * application.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Http;
using System.Web.Routing;
using arduinoWebProject.Controllers;
namespace arduinoWebProject
{
    public class MvcApplication : System.Web.HttpApplication
    {


		protected void Application_Start()
		{
			AreaRegistration.RegisterAllAreas();
			// Web API routes are added before the MVC routes in the same route table, so paths
			// under api/ are matched by the Web API route first.
			WebApiConfig.Register(GlobalConfiguration.Configuration);
			FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
			RouteConfig.RegisterRoutes(RouteTable.Routes);
		}

		protected void Application_End()
		{
			App_Start.NinjectWebCommon.Stop();
		}
	}
}
