/*
 * Handles sign-in, sign-out and the admin area. checkAccount asks the login service for a user id
 * and stores the name and id in the session. It also sets an admin flag when the credentials equal
 * those in the app settings, and the other actions read these session keys. The admin flag gates
 * the admin view and image uploads. An upload adds an item row for each posted file and saves the
 * file under ~/Files. Sign-in errors reach the next login page through the session key "e".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using arduinoWebProject.Models;

namespace arduinoWebProject.Controllers
{
    public class loginController : Controller
    {
        private Ilogin logins;
        private Iitem items;
        public loginController(Ilogin logins , Iitem items)
        {
            this.logins = logins;
            this.items = items;
        }
        // GET: login
        public ActionResult login()
        {
            // An error left by a failed checkAccount is shown once and then cleared, so a reload
            // does not repeat it.
            string error = Session["e"] as string;
            ViewBag.error = error;
            Session["e"] = "";
            return View();
            
        }
        public ActionResult logout()
        {
            Session.RemoveAll();
            return Redirect("/home/Index");
        }
        [HttpPost]
        public ActionResult checkAccount(login l)
        {
            
                int s = logins.checkAccount(l);
              

            // This test reads the app settings, not the service result, so s can be 0 here, and
            // the admin session id then becomes "0".
            if(l.uname==WebConfigurationManager.AppSettings["adminName"] && l.pwd==WebConfigurationManager.AppSettings["adminPassword"])
            {
              
               Session["admin"] = "admin";
                Session["name"] = l.uname;
                Session["id"] = s.ToString();
                
                return RedirectToAction("admin");
            }
            else if (s > 0)
            {
                Session["name"] = l.uname;
                Session["id"] = s.ToString();
                return Redirect("/home/Index");
            }
            else if(s==0)
            {
                Session["e"] = "your password or account is invalid";
            }
            

            
            return RedirectToAction("login");
        }
        [HttpPost]
        public ActionResult uploadimage(item I)
        {
            if (Session["admin"] as string != "admin")
            {
                return RedirectToAction("login");
            }
            // Each posted file sets the item's filename to its bare name, with any directory part
            // removed by GetFileName. The item is passed to uploadimage, then the file is written
            // to ~/Files under that name.
            for (int i=0; i < Request.Files.Count;i++)
            {
                var file = Request.Files[i];
                string filename = Path.GetFileName(file.FileName);
                I.filename = filename;
                items.uploadimage(I);
                file.SaveAs(Server.MapPath("~/Files/" + filename));
            }
         
            return RedirectToAction("admin");
        }
        public ActionResult admin()
        {
            if (Session["admin"] as string == "admin")
            {
                return View();
            }
            else
            {
                return RedirectToAction("login");
            }
           
        }
        /// <summary>
        /// Returns every item as JSON. AllowGet lets a plain GET request receive the data.
        /// </summary>
        public JsonResult getitems()
        {
            List<item> results = items.getitems();
            return Json(results, JsonRequestBehavior.AllowGet);
        }
    }
}
