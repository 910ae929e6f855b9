/*
 * Serves the blog page by rendering its view with no model.
 */
using System.Web;
using System.Web.Mvc;

namespace arduinoWebProject.Controllers
{
    public class blogController : Controller
    {
        public ActionResult blog()
        {
            return View();
        }

    }
}
