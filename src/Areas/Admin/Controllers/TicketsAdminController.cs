/*
 * Serves the admin dashboard: page actions fill ViewBag for the precompiled views, and data
 * actions return query results as JSON for the page's script. Each query is one of the SQL
 * constants below, alone or with a fixed condition appended, and every request value is bound as
 * an @p parameter through Db.Query, which returns one table per SELECT. The SignedIn filter runs
 * before each action, so actions that read Session["UserId"] rely on Login having set it.
 */
using System.Web.Mvc;
using HelpDesk.Models;
using Newtonsoft.Json;

namespace HelpDesk.Areas.Admin.Controllers
{
    [SignedIn]
    public class TicketsAdminController : Controller
    {
        // A ticket row as the dashboard's script reads it; the caller appends the condition.
        private const string TicketRows = "SELECT t.ticket_id, t.subject, t.brand_name, t.requester AS Requester, "
            + "DATE_FORMAT(t.requested, '%d-%m-%Y %H:%i') AS Requested, g.group_name AS `Group`, u.user_name AS Assignee, "
            + "TIMESTAMPDIFF(DAY, t.requested, NOW()) AS Aging, t.priority AS TPriority, s.status_name AS Status, t.last_status "
            + "FROM tickets t JOIN ticket_groups g ON g.group_id = t.group_id JOIN users u ON u.user_id = t.assignee_id "
            + "JOIN statuses s ON s.status_id = t.last_status WHERE ";

        // For each status, the number of user @p0's tickets in it, and of those 7 days old or more.
        private const string StatusCounts = "SELECT s.status_id, s.status_name AS type, COUNT(t.ticket_id) AS count, "
            + "COUNT(IF(TIMESTAMPDIFF(DAY, t.requested, NOW()) >= 7, 1, NULL)) AS aged FROM statuses s "
            + "LEFT JOIN tickets t ON t.last_status = s.status_id AND t.assignee_id = @p0 "
            + "GROUP BY s.status_id, s.status_name ORDER BY s.status_id";

        // jstree's nodes: groups, their users, and each user's statuses with counts.
        private const string TreeNodes = "SELECT CAST(group_id AS CHAR) AS id, '#' AS parent, group_name AS text, group_name AS leveltext, NULL AS status FROM ticket_groups "
            + "UNION ALL SELECT CONCAT(user_id, '|$|', group_id), group_id, user_name, user_name, '' FROM users "
            + "UNION ALL SELECT CONCAT(u.user_id, '|$|', u.group_id, '|$|', s.status_id), CONCAT(u.user_id, '|$|', u.group_id), "
            + "CONCAT(s.status_name, ' (', COUNT(*), ')'), s.status_name, s.status_id FROM tickets t "
            + "JOIN users u ON u.user_id = t.assignee_id JOIN statuses s ON s.status_id = t.last_status "
            + "GROUP BY u.user_id, u.group_id, s.status_id, s.status_name";

        /// <summary>
        /// type, status, days and filtertype only reach the view through ViewBag; the tree query
        /// ignores them and is rerun on every load.
        /// </summary>
        public ActionResult TicketDashboard(int type = 0, int status = 0, int days = 0, string filtertype = "")
        {
            ViewBag.Type = type;
            ViewBag.Status = status;
            ViewBag.Days = days;
            ViewBag.filtertype = filtertype;
            ViewBag.Json = JsonConvert.SerializeObject(Db.Query(TreeNodes).Tables[0]);
            // Reading TempData consumes the message that ChangePassword left before its redirect,
            // so it shows only once.
            ViewBag.UpdateMessage = TempData["UpdateMessage"];
            return View();
        }

        public ActionResult Home()
        {
            ViewBag.Statuses = Db.Query(StatusCounts, Session["UserId"]).Tables[0];
            return View();
        }

        public ActionResult AdminViewTicket(int ticketid = 0)
        {
            // Unknown ids, including the default 0, match no row and give 404; the inner joins
            // also drop a ticket whose group, assignee or status row is missing.
            var ticket = Db.Query(TicketRows + "t.ticket_id = @p0", ticketid).Tables[0];
            if (ticket.Rows.Count == 0)
            {
                return HttpNotFound();
            }
            ViewBag.Ticket = ticket.Rows[0];
            return View();
        }

        public ActionResult AllUserTickets()
        {
            // Two SELECTs in one batch yield two tables, the user's tickets and then the status
            // counts, both bound to the same @p0.
            return Tables(TicketRows + "t.assignee_id = @p0; " + StatusCounts, Session["UserId"]);
        }

        public ActionResult AllTickets(int user_id = 0)
        {
            return Tables(TicketRows + "t.assignee_id = @p0", user_id);
        }

        public ActionResult Allticketsgroup(int group_id = 0)
        {
            return Tables(TicketRows + "t.group_id = @p0", group_id);
        }

        public ActionResult Allticketswithdate(int days = 0, string filtertype = "")
        {
            // filtertype is matched against the status name, not its id, and days counts whole
            // days elapsed, so days=0 keeps every ticket of that status.
            return Tables(TicketRows + "t.assignee_id = @p0 AND s.status_name = @p1 AND TIMESTAMPDIFF(DAY, t.requested, NOW()) >= @p2",
                Session["UserId"], filtertype, days);
        }

        // The tables of the query as the script reads them: [[rows of the first], [rows of the second], ...].
        private ActionResult Tables(string sql, params object[] values)
        {
            // The column aliases in the SQL become the JSON property names, so renaming one
            // changes what the script reads.
            return Content(JsonConvert.SerializeObject(Db.Query(sql, values).Tables), "application/json");
        }
    }
}
