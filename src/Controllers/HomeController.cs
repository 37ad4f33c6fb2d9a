/*
 * Handles sign-in and password change: Login checks the name and the password hash, stores the
 * user's id and name in Session, and redirects into the admin dashboard, while ChangePassword
 * re-checks the current password before storing a new hash.
 */
using System;
using System.Web.Helpers;
using System.Web.Mvc;
using HelpDesk.Models;

namespace HelpDesk.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Login()
        {
            // Visiting the login page signs the user out, because SignedIn only checks
            // Session["UserName"].
            Session.Clear();
            return View();
        }

        [HttpPost]
        public ActionResult Login(string userName, string password)
        {
            var user = Db.Query("SELECT user_id, user_name, password FROM users WHERE user_name = @p0", userName).Tables[0];
            // An unknown user and a wrong password give the same message, and a null password is
            // checked as an empty one.
            if (user.Rows.Count == 0 || !Crypto.VerifyHashedPassword(user.Rows[0]["password"].ToString(), password ?? ""))
            {
                ViewBag.Message = "Invalid user name or password.";
                return View();
            }
            Session["UserId"] = user.Rows[0]["user_id"];
            Session["UserName"] = user.Rows[0]["user_name"];
            return RedirectToAction("TicketDashboard", "TicketsAdmin", new { area = "Admin" });
        }

        [SignedIn]
        public ActionResult ChangePassword()
        {
            return View();
        }

        [HttpPost, SignedIn]
        public ActionResult ChangePassword(string currentPassword, string newPassword)
        {
            var stored = Db.Query("SELECT password FROM users WHERE user_id = @p0", Session["UserId"]).Tables[0].Rows[0][0].ToString();
            // The UPDATE also requires the old hash, so if the password changed after the SELECT,
            // ROW_COUNT() is 0 and the change fails; the conditions short-circuit, so a wrong
            // current password never hashes or writes anything.
            if (!string.IsNullOrEmpty(newPassword) && Crypto.VerifyHashedPassword(stored, currentPassword ?? "") && Convert.ToInt32(Db.Query("UPDATE users SET password = @p2 WHERE user_id = @p0 AND password = @p1; SELECT ROW_COUNT()",
                Session["UserId"], stored, Crypto.HashPassword(newPassword)).Tables[0].Rows[0][0]) == 1)
            {
                TempData["UpdateMessage"] = "Your password has been changed.";
                return RedirectToAction("TicketDashboard", "TicketsAdmin", new { area = "Admin" });
            }
            ViewBag.Message = "The current password is wrong, or the new one is empty.";
            return View();
        }
    }
}
