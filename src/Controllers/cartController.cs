using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using arduinoWebProject.Models;

namespace arduinoWebProject.Controllers
{
    public class cartController : Controller
    {
        private int uid;
        private Icart inter;
        public cartController(Icart i)
        {
            inter = i;
        }
        // GET: cart
        public ActionResult cart()
        {
          uid =int.Parse(Session["id"]as string );

            List<item> results = new List<item>();
            results = inter.getcart(uid);
            return View(results);
            
        }
        public ActionResult removecart(int id)
        {
          
            inter.removecart(id);
            return RedirectToAction("cart");
        }
        [HttpPost]
        public ActionResult countinue()
        {
            return Redirect("/buy/buy");
        }
    }
}
