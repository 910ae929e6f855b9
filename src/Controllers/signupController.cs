/*
 * Handles account sign-up and password reset through the login service, and serves the existing
 * user names and item names as JSON. registerAccount stores a posted account only when it passes
 * the validation rules attached to the login model. Otherwise the visitor is sent back to an empty
 * sign-up form.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using arduinoWebProject.Models;

namespace arduinoWebProject.Controllers
{
    public class signupController : Controller
    {
        // GET: signup
        private  Ilogin logins;
        private Iitem items;
        public signupController(Ilogin logins , Iitem items)
        {
            this.logins = logins;
            this.items = items;
           
        }
        public ActionResult signup()
        {
            // An empty login gives the form a model, so its fields and validation messages can
            // bind.
            login l = new login();
            return View(l);
        }
        [HttpPost]
        public ActionResult registerAccount(login rec)
        {
            // ModelState reflects the loginmetadata attributes, such as the 3 to 50 character user
            // name and the password pattern.
            if (ModelState.IsValid)
            {
                string url = "/login/login";
                logins.registerAccount(rec);
              
                return Redirect(url);
            }
            else
            {
                // A redirect starts a new request, so the entered values and validation messages
                // are not carried back to the form.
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
            // The new password comes from the form field cpwd, not from the bound model. l carries
            // the user name and the current password.
            logins.resetPassword(l,Request["cpwd"]);
            return Redirect("/login/login");
        }
        public JsonResult getusername()
        {
            IList<string> users = logins.getusername();
            return Json(users, JsonRequestBehavior.AllowGet);
        }
        public JsonResult getitem()
        {
            List<string> itemlist = items.getitemnames();
            return Json(itemlist, JsonRequestBehavior.AllowGet);

        }
    }
}
