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
        string i = "2";
        string name="";
        public ActionResult buy()
        {

            name = Session["name"] as string;
            ViewBag.name = name;
            return View(items.getitems());
        }
        [HttpPost]
        public ActionResult addcart(int id)
        {
            string i = Session["name"] as string;
            
            if (i != null)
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
