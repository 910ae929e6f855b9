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
          if (!int.TryParse(Session["id"]as string, out uid))
            {
                return Redirect("/login/login");
            }

            List<item> results = new List<item>();
            results = inter.getcart(uid);
            return View(results);
            
        }
        public ActionResult removecart(int id)
        {
          
            if (int.TryParse(Session["id"]as string, out uid))
            {
                inter.removecart(id, uid);
            }
            return RedirectToAction("cart");
        }
        [HttpPost]
        public ActionResult countinue()
        {
            return Redirect("/buy/buy");
        }
    }
}
