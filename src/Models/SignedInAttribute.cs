using System.Web.Mvc;
using System.Web.Routing;

namespace HelpDesk.Models
{
    // Sends a visitor without a session to Login: the pages write Session["UserName"].
    public class SignedInAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (filterContext.HttpContext.Session["UserName"] == null)
            {
                // area is set empty so that a redirect from inside Admin reaches Home/Login.
                filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary(new { area = "", controller = "Home", action = "Login" }));
            }
        }
    }
}
