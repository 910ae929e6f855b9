/*
 * Serves the contact page by rendering its view with no model.
 */
using System.Web;
using System.Web.Mvc;

namespace arduinoWebProject.Controllers
{
    public class contactusController : Controller
    {
        public ActionResult contactus()
        {
            return View();
        }

    }
}
