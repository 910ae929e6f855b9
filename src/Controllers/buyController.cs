/*
 * Lists the shop's items and adds a chosen item to the signed-in user's cart, using the cart and
 * item services supplied through its constructor.
 */
using System.Web;
using System.Web.Mvc;
using arduinoWebProject.Models;
using Microsoft.CSharp.RuntimeBinder;

namespace arduinoWebProject.Controllers
{
    public class buyController : Controller
    {
        // GET: buy
        private  Icart carts;
        private Iitem items;
        public buyController(Icart carts , Iitem items)
        {
            this.carts = carts;
            this.items = items;
        }
        public ActionResult buy()
        {

            // The view receives the session user name, which is null when nobody is signed in.
            ViewBag.name = Session["name"] as string;
            return View(items.getitems());
        }
        [HttpPost]
        public ActionResult addcart(int id)
        {
            string name = Session["name"] as string;
            
            // A session name counts as signed in. The cart row is keyed by the session id string,
            // which addcart parses to an int.
            if (name != null)
            {
                carts.addcart(id, Session["id"] as string);
                return Redirect("/cart/cart");
            }
            else
            {
                return Redirect("/login/login");
            }

          
        }
    }
}
