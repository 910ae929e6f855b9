/*
 * Shows and edits the signed-in user's cart. It takes the user id from the session and sends
 * anyone without a usable id to the login page.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using arduinoWebProject.Models;

namespace arduinoWebProject.Controllers
{
    public class cartController : Controller
    {
        private Icart carts;
        public cartController(Icart carts)
        {
            this.carts = carts;
        }
        // GET: cart
        public ActionResult cart()
        {
          // A missing or non-numeric session id fails the parse, for example after logout, when
          // the session is empty. The visitor then goes to login and no cart query runs.
          if (!int.TryParse(Session["id"]as string, out int uid))
            {
                return Redirect("/login/login");
            }

            List<item> results = carts.getcart(uid);
            return View(results);
            
        }
        public ActionResult removecart(int id)
        {
          
            // Without a valid session id nothing is removed, but the redirect to cart still
            // happens, and cart then sends the visitor to login.
            if (int.TryParse(Session["id"]as string, out int uid))
            {
                carts.removecart(id, uid);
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
