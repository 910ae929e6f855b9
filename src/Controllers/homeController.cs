/*
 * Renders the home page with the signed-in user's name. checkWhoIsactivate only sends the visitor
 * back to it.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace arduinoWebProject.Controllers
{
    public class homeController : Controller
    {
        // GET: Home

        public ActionResult Index()
        {
            // Clearing the admin flag here means that visiting the home page removes admin access
            // until the next admin sign-in.
            Session["admin"] = "";
            ViewBag.name = Session["name"] as string;
            return View();
        }
     public ActionResult checkWhoIsactivate()
        {

            return RedirectToAction("Index");
        }

     
    }
}
