using System;
using System.Web;
using System.Web.Mvc;

namespace arduinoWebProject.Controllers
{
    public class homeController : Controller
    {
        // GET: Home
        public string name="";

        public ActionResult Index()
        {
            Session["admin"] = "";
            name = Session["name"]as string;
            ViewBag.name = name;
            return View();
        }
     public ActionResult checkWhoIsactivate()
        {

            return RedirectToAction("Index");
        }

     
    }
}
