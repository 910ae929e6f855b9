using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using arduinoWebProject.Models;

namespace arduinoWebProject.Controllers
{
    public class signupController : Controller
    {
        // GET: signup
        private  Ilogin r;
        private Iitem ite;
        public signupController(Ilogin i , Iitem i2)
        {
            this.r = i;
            this.ite = i2;
           
        }
        public ActionResult signup()
        {
            login l = new login();
            return View(l);
        }
        [HttpPost]
        public ActionResult registerAccount(login rec)
        {
            if (ModelState.IsValid)
            {
                string url = "/login/login";
                r.registerAccount(rec);
              
                return Redirect(url);
            }
            else
            {
                return RedirectToAction("signup");
            }
            
        }
        public ActionResult resetpassword()
        {
            return View();
        }
        [HttpPost]
        public ActionResult reset( login l )
        {
            r.resetPassword(l,Request["cpwd"]);
            return Redirect("/login/login");
        }
        public JsonResult getusername()
        {
            IList<string> users = r.getusername();
            return Json(users, JsonRequestBehavior.AllowGet);
        }
        public JsonResult getitem()
        {
            List<string> itemlist = ite.getitemnames();
            return Json(itemlist, JsonRequestBehavior.AllowGet);

        }
    }
}
