using System.Web;
using System.Web.Mvc;
using arduinoWebProject.Models;
using Microsoft.CSharp.RuntimeBinder;

namespace arduinoWebProject.Controllers
{
    public class buyController : Controller
    {
        // GET: buy
        private  Icart inter;
        private Iitem j2;
        public buyController(Icart i , Iitem j)
        {
            this.inter = i;
            this.j2 = j;
        }
        string i = "2";
        string name="";
        public ActionResult buy()
        {

            name = Session["name"] as string;
            ViewBag.name = name;
            return View(j2.getitems());
        }
        [HttpPost]
        public ActionResult addcart(int id)
        {
            string i = Session["name"] as string;
            
            if (i != null)
            {
                inter.addcart(id, Session["id"] as string);
                return Redirect("/cart/cart");
            }
            else
            {
                return Redirect("/login/login");
            }

          
        }
    }
}
