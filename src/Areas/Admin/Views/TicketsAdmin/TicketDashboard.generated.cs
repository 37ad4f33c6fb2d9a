#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 1 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
    using System.Web.Mvc.Html;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "3.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/TicketsAdmin/TicketDashboard.cshtml")]
    public class _Page_Areas_Admin_Views_TicketsAdmin_TicketDashboard_cshtml : System.Web.Mvc.WebViewPage<dynamic>
    {
        public _Page_Areas_Admin_Views_TicketsAdmin_TicketDashboard_cshtml()
        {
        }
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        public override void Execute()
        {
            
            #line 2 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
  
    ViewBag.Title = "TicketDashboard";
    Layout = "~/Areas/Admin/Views/Shared/_LayoutAdminDet.cshtml";

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<style");

WriteLiteral(" type=\"text/css\"");

WriteLiteral(">\r\n    /*.pb-5, .py-5 {\r\n        padding-bottom: 0rem !important\r\n    }*/\r\n    .scroller {\r\n       /* width: 300px;*/\r\n        height: 250px;\r\n        overflow-y: auto;\r\n    }\r\n\r\n\r\n</style>\r\n\r\n\r\n<link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"https://cdnjs.cloudflare.com/ajax/libs/jstree/3.2.1/themes/default/style." +
"min.css\"");

WriteLiteral(" />\r\n<link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"https://cdn.datatables.net/1.10.23/css/jquery.dataTables.min.css\"");

WriteLiteral(" />\r\n<style>\r\n    .dataTables_wrapper .dataTables_paginate .paginate_button:hover " +
"{\r\n        background: #00BAF2;\r\n    }\r\n\r\n   \r\n    .dataTables_filter {\r\n        dis" +
"play: none;\r\n    }\r\n</style>\r\n");

            
            #line 48 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
DefineSection("LeftSection", () => {

WriteLiteral("\r\n    <div");

WriteLiteral(" class=\"logo_section hidden-xs\"");

WriteLiteral(">\r\n        ");

WriteLiteral("\r\n        <div");

WriteLiteral(" class=\"main_logo\"");

WriteLiteral(">\r\n            <img");

WriteAttribute("src", Tuple.Create(" src=\"", 870), Tuple.Create("\"", 897)
, Tuple.Create(Tuple.Create("", 876), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/logo.png"), 876), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"Paytm Brimetec Logo\"");

WriteLiteral(">\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"mt-5 hidden-xs hidden_md\"");

WriteLiteral("></div>\r\n    <div");

WriteLiteral(" class=\"pt-3\"");

WriteLiteral(">\r\n        ");

WriteLiteral("\r\n\r\n        <h3");

WriteLiteral(" class=\"side_heading mt-3\"");

WriteLiteral(">Ticket (Users Level)</h3>\r\n        <div");

WriteLiteral(" class=\"dashboard_info scroller\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" id=\"jstree\"");

WriteLiteral("></div>\r\n        </div>\r\n        <h3");

WriteLiteral(" class=\"side_heading mt-3\"");

WriteLiteral(">Ticket (Status Level)</h3>\r\n        <div");

WriteLiteral(" id=\"divmyticket\"");

WriteLiteral(" class=\"tickets_info\"");

WriteLiteral(">\r\n\r\n        </div>\r\n\r\n    </div>\r\n       \r\n");

});

            
            #line 92 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
 

            
            #line default
            #line hidden
WriteLiteral("<div");

WriteLiteral(" class=\"pl-3 pr-3 pt-2\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"pt-3 w-100 hidden-xs\"");

WriteLiteral("></div>\r\n    <div");

WriteLiteral(" class=\"top_section d-flex align-items-center justify-content-between\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"pt-2 hidden_lg\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"d-flex align-items-center justify-content-start\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" id=\"toggle_menu\"");

WriteLiteral(" class=\"sidemenu\"");

WriteLiteral("><img");

WriteAttribute("src", Tuple.Create(" src=\"", 2206), Tuple.Create("\"", 2238)
, Tuple.Create(Tuple.Create("", 2212), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/side_menu.svg"), 2212), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"\"");

WriteLiteral("></a>\r\n                <div");

WriteLiteral(" class=\"logo_section\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"main_logo\"");

WriteLiteral(">\r\n                        <img");

WriteAttribute("src", Tuple.Create(" src=\"", 2388), Tuple.Create("\"", 2415)
, Tuple.Create(Tuple.Create("", 2394), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/logo.png"), 2394), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"Paytm Brimetec Logo\"");

WriteLiteral(">\r\n                    </div>\r\n                </div>\r\n            </div>\r\n  " +
"      </div>\r\n        <div");

WriteLiteral(" class=\"top_search hidden-xs\"");

WriteLiteral(">\r\n            <input");

WriteLiteral(" type=\"search\"");

WriteLiteral(" id=\"txtsearch\"");

WriteLiteral(" class=\"form-control\"");

WriteLiteral(" placeholder=\"Search...\"");

WriteLiteral(">\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"top_nav\"");

WriteLiteral(">\r\n            <nav");

WriteLiteral(" class=\"navbar navbar-expand-lg navbar-light bg-light pr-0\"");

WriteLiteral(">\r\n                ");

WriteLiteral("\r\n                <ul");

WriteLiteral(" class=\"\"");

WriteLiteral(">\r\n\r\n                    <li");

WriteLiteral(" class=\"nav-item\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" onclick=\"bindtree();\"");

WriteLiteral(" class=\"nav-link refresh_btn d-flex align-items-center justify-content-center\"");

WriteLiteral("><img");

WriteAttribute("src", Tuple.Create(" src=\"", 3231), Tuple.Create("\"", 3265)
, Tuple.Create(Tuple.Create("", 3237), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/refresh_btn.svg"), 3237), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"\"");

WriteLiteral(" title=\"Refresh\"");

WriteLiteral("></a>\r\n                    </li>\r\n                    <li");

WriteLiteral(" class=\"nav-item active\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" class=\"nav-link\"");

WriteAttribute("href", Tuple.Create(" href=\"", 3434), Tuple.Create("\"", 3499)
, Tuple.Create(Tuple.Create("", 3441), Tuple.Create<System.Object, System.Int32>(Url.Action("Home", "TicketsAdmin", new { area = "Admin" }), 3441), false)
);

WriteLiteral(">\r\n                            <img");

WriteAttribute("src", Tuple.Create(" src=\"", 3535), Tuple.Create("\"", 3567)
, Tuple.Create(Tuple.Create("", 3541), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/home_icon.svg"), 3541), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"Home\"");

WriteLiteral(" title=\"Home\"");

WriteLiteral(">\r\n                        </a>\r\n                    </li>\r\n                   " +
" <li");

WriteLiteral(" class=\"nav-item dropdown\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" class=\"nav-link\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" id=\"navbarDropdownMenuLink\"");

WriteLiteral(" role=\"button\"");

WriteLiteral(" data-toggle=\"dropdown\"");

WriteLiteral(" aria-haspopup=\"true\"");

WriteLiteral(" aria-expanded=\"false\"");

WriteLiteral(">\r\n                            <img");

WriteAttribute("src", Tuple.Create(" src=\"", 3917), Tuple.Create("\"", 3952)
, Tuple.Create(Tuple.Create("", 3923), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/profile_icon.svg"), 3923), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"Profile\"");

WriteLiteral(" title=\"User Actions\"");

WriteLiteral(">\r\n                        </a>\r\n                        <div");

WriteLiteral(" class=\"dropdown-menu dropdown-menu-right\"");

WriteLiteral(" aria-labelledby=\"navbarDropdownMenuLink\"");

WriteLiteral(">\r\n");

            
            #line 136 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
                            
            
            #line default
            #line hidden
            
            #line 136 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
                             if (Session["UserName"] != null)
                            {
                                
            
            #line default
            #line hidden
WriteLiteral("                                <div");

WriteLiteral(" style=\"text-align:center;text-transform:capitalize;\"");

WriteLiteral(">");

            
            #line 138 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
                                                                                  Write(Session["UserName"].ToString().ToLower());

            
            #line default
            #line hidden
WriteLiteral(" </div>\r\n");

            
            #line 139 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
                            }
                        
            
            #line default
            #line hidden
WriteLiteral("                            <div");

WriteLiteral(" class=\"dropdown-divider\"");

WriteLiteral("></div>\r\n                            <a");

WriteLiteral(" class=\"dropdown-item\"");

WriteAttribute("href", Tuple.Create(" href=\"", 4536), Tuple.Create("\"", 4605)
, Tuple.Create(Tuple.Create("", 4543), Tuple.Create<System.Object, System.Int32>(Url.Action("ChangePassword", "Home", new { area = "" }, null), 4543), false)
);

WriteLiteral(">Change Password</a>\r\n                            <a");

WriteLiteral(" class=\"dropdown-item\"");

WriteAttribute("href", Tuple.Create(" href=\"", 4680), Tuple.Create("\"", 4733)
, Tuple.Create(Tuple.Create("", 4687), Tuple.Create<System.Object, System.Int32>(Url.Action("Login", "Home", new { area = "" }), 4687), false)
);

WriteLiteral(">Logout</a>\r\n                        </div>\r\n                    </li>\r\n         " +
"       </ul>\r\n            </nav>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"top_section mt-4 d-flex align-items-start justify-content-between\"");

WriteLiteral(">\r\n        <div>\r\n            <h3");

WriteLiteral(" class=\"top_heading\"");

WriteLiteral("></h3>\r\n            <p");

WriteLiteral(" class=\"ticket_count\"");

WriteLiteral("></p>\r\n");

            
            #line 161 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
             if (ViewBag.UpdateMessage != null)
            {
                
            
            #line default
            #line hidden
WriteLiteral("                <div");

WriteLiteral(" class=\"alert alert-primary alert-dismissible fade show\"");

WriteLiteral(" role=\"alert\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 165 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
               Write(Html.Raw(ViewBag.UpdateMessage));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"close\"");

WriteLiteral(" data-dismiss=\"alert\"");

WriteLiteral(" aria-label=\"Close\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" aria-hidden=\"true\"");

WriteLiteral(">&times;</span>\r\n                    </button>\r\n                </div>\r\n");

            
            #line 169 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("        </div>\r\n\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"main_block mt-2\"");

WriteLiteral(">\r\n        ");

WriteLiteral("\r\n        <div");

WriteLiteral(" class=\"table-responsive\"");

WriteLiteral(" id=\"divdata\"");

WriteLiteral(" style=\"overflow: visible; padding-top: 50px\"");

WriteLiteral(" >\r\n\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n");

            
            #line 186 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
DefineSection("scripts", () => {

WriteLiteral("\r\n\r\n   \r\n\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n        $(document).ready(function () {\r\n            bindtree();\r\n        });\r\n\r" +
"\n\r\n        function bindtree() {\r\n\r\n            $(\'#jstree\').jstree({\r\n                \"c" +
"ore\": {\r\n                    \"themes\": {\r\n                        \"icons\": false,\r\n    " +
"                    \"variant\": \"large\"\r\n                    },\r\n                    \"d" +
"ata\": ");

            
            #line 206 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
                 Write(Html.Raw(ViewBag.Json));

            
            #line default
            #line hidden
WriteLiteral(@",
                    },
                ""plugins"": [""wholerow""],
            }).bind(""select_node.jstree"", function (e, data) {


                //var val = """";
                if (data.node.original.parent == ""#"") {
                    getdatagroup(data.node.id, data.node.original.leveltext); // called when group level clicked
                }
                else {
                    getdata(data.node.id, data.node.original.status, data.node.original.leveltext); // called when send specific status
                }


               // getdatagroup
            });
            getdefault();
        }


        var alluserdata = null;
        function getdefault() {

            $.getJSON('");

            
            #line 231 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
                 Write(Url.Action("AllUserTickets", "TicketsAdmin", new { area = "Admin" }));

            
            #line default
            #line hidden
WriteLiteral(@"',
                function (data) {
                    alluserdata = data;
                    var myticket = """";

                    $('#divmyticket').html("""");
                    myticket += ""<ul>"";
                    $.each(alluserdata[1], function (i, v) {
                        //buttons += ""<a href='#' class='card-footer-item card-footer-item-bordered text-muted' onclick='getdata(1);'><strong>"" + v.count + ""</strong> <span class='d-block'>"" + v.type + ""</span></a>"";
                        myticket += ""<li><a href='#' statusid="" + v.status_id + "" onclick='getalldata(this,\"""" + v.type +""\"");'><span>"" + v.type + ""</span><span>"" + v.count + ""</span></a></li>"";
                    });
                    myticket += ""</ul>"";
                    $('#divmyticket').append(myticket);

                    switch (parseInt(");

            
            #line 250 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
                            Write(ViewBag.Type);

            
            #line default
            #line hidden
WriteLiteral(")) {\r\n                        case 1:\r\n                            if (parseInt(");

            
            #line 252 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
                                    Write(ViewBag.Status);

            
            #line default
            #line hidden
WriteLiteral(") != 0) {\r\n                                $(\"#divmyticket\").find(\"a[statusid=");

            
            #line 253 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
                                                                        Write(ViewBag.Status);

            
            #line default
            #line hidden
WriteLiteral("]\").click();\r\n                            }\r\n                            break;\r\n" +
"                        case 2:\r\n\r\n                            getdatawithdate(\"");

            
            #line 257 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
                                       Write(ViewBag.Days);

            
            #line default
            #line hidden
WriteLiteral("\",\"");

            
            #line 257 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
                                                  Write(ViewBag.filtertype);

            
            #line default
            #line hidden
WriteLiteral("\");\r\n                            break;\r\n                        default:\r\n       " +
"                     $(\"#divmyticket\").find(\"a:first\").click();\r\n                    }" +
"\r\n\r\n\r\n\r\n                });\r\n\r\n\r\n\r\n            $(\'#txtsearch\').keyup(function () {\r\n   " +
"             //table.search($(this).val()).draw();\r\n\r\n                var val = $(this)" +
".val().toUpperCase();\r\n                $(\"#tblAllTickets\").find(\"tbody\").eq(0).find(\"t" +
"r\").css(\"display\", \"none\");\r\n\r\n                var tbl = $(\"#tblAllTickets>tbody>tr\");\r" +
"\n                var tr;\r\n                for (var i = 0; i < tbl.length; i++) {\r\n    " +
"                tr = $(tbl[i]);\r\n                    for (var j = 0; j < $(tr).find(\"td\")" +
".length; j++) {\r\n                        if ($(tr).find(\"td\").eq(j).attr(\"Searchable\") =" +
"= \"1\") {\r\n                            var tdText = $(tr).find(\"td\").eq(j).html().toUppe" +
"rCase();\r\n                            if (tdText.indexOf(val) > -1) {\r\n                    " +
"            $(tr).css(\"display\", \"table-row\");\r\n                            }\r\n          " +
"              }\r\n                    }\r\n                }\r\n            });\r\n\r\n        }" +
"\r\n\r\n\r\n        function getalldata(sender,typename) {\r\n\r\n            var val = $(sende" +
"r).attr(\'statusid\');\r\n\r\n            $(\'#divmyticket\').find(\'a\').removeClass(\'active\')" +
"\r\n\r\n            $(sender).addClass(\'active\');\r\n\r\n            var json = alluserdata[0].f" +
"ilter(function (n, i) {\r\n                return n.last_status == val;\r\n            });\r" +
"\n\r\n            $(\".top_heading\").html(\"<span style=\'text-transform:capitalize;\'>\"+\"");

            
            #line 312 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
                                                                                    Write(Session["UserName"].ToString().ToLower());

            
            #line default
            #line hidden
WriteLiteral("\" +\"</span> - \"+ typename + \" Tickets\" + \"\");\r\n            $(\".ticket_count\").htm" +
"l(json.length + \" Tickets\");\r\n\r\n            binddata(json);\r\n\r\n        }\r\n\r\n\r\n     " +
"   var alldata = null;\r\n        function getdata(uid, status,typename) {\r\n\r\n\r\n       " +
"     $.getJSON(\'");

            
            #line 323 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
                 Write(Url.Action("AllTickets", "TicketsAdmin", new { area = "Admin" }));

            
            #line default
            #line hidden
WriteLiteral("\', { user_id: uid.split(\"|$|\")[0] },\r\n                function (data) {\r\n\r\n     " +
"               alldata = data;\r\n\r\n                    var json = null;\r\n                 " +
"   if (status != \"\") {\r\n                         json = alldata[0].filter(function (n," +
" i) {\r\n                            return n.last_status == status;\r\n                        " +
"});\r\n                    }\r\n                    else {\r\n                        //json " +
"= alldata[0];\r\n                        json = alldata[0].filter(function (n, i) {\r\n       " +
"                     return n.last_status == \"1\";\r\n                        });\r\n\r\n      " +
"              }\r\n\r\n                     $(\".top_heading\").html(\"<span style=\'text-transform" +
":capitalize;\'>\"+\"");

            
            #line 350 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
                                                                                         Write(Session["UserName"].ToString().ToLower());

            
            #line default
            #line hidden
WriteLiteral("\" +\"</span> - \"+ typename + \" Tickets\" + \"\");\r\n                     $(\".ticket" +
"_count\").html(json.length + \" Tickets\");\r\n                    binddata(json);\r\n\r\n\r\n\r" +
"\n                });\r\n\r\n        }\r\n\r\n\r\n        function getdatagroup(uid,typename) {\r" +
"\n\r\n             $.getJSON(\'");

            
            #line 366 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
                 Write(Url.Action("Allticketsgroup", "TicketsAdmin", new { area = "Admin" }));

            
            #line default
            #line hidden
WriteLiteral("\', { group_id: uid },\r\n                 function (data) {\r\n\r\n                " +
"    var json = null;\r\n                    json = data[0].filter(function (n, i) {\r\n " +
"                       return n.last_status == \"1\";\r\n                    });\r\n\r\n\r\n    " +
"                $(\".top_heading\").html(\"<span style=\'text-transform:capitalize;\'>\"+\"");

            
            #line 375 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
                                                                                       Write(Session["UserName"].ToString().ToLower());

            
            #line default
            #line hidden
WriteLiteral("\" +\"</span> - \"+ typename + \" Tickets\" + \"\");\r\n                    $(\".ticket" +
"_count\").html(json.length + \" Tickets\");\r\n\r\n                    binddata(json);\r\n\r\n     " +
"           });\r\n\r\n        }\r\n\r\n\r\n        function getdatawithdate(days,filtertype) {\r\n " +
"           \r\n               $.getJSON(\'");

            
            #line 385 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
                     Write(Url.Action("Allticketswithdate", "TicketsAdmin", new { area = "Admin" }));

            
            #line default
            #line hidden
WriteLiteral("\', { days : days,filtertype:filtertype },\r\n                   function (data) {\r\n\r" +
"\n                    var json = data[0];\r\n                    $(\".top_heading\").html(\"" +
"<span style=\'text-transform:capitalize;\'>\" + \"");

            
            #line 391 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
                                                                                         Write(Session["UserName"].ToString().ToLower());

            
            #line default
            #line hidden
WriteLiteral("\" + \"</span> - \" + filtertype + \" Tickets\" + \"\");\r\n                    $(\".ticke" +
"t_count\").html(json.length + \" Tickets\");\r\n\r\n                   \r\n                 " +
"   binddata(json);\r\n\r\n                });\r\n\r\n        }\r\n\r\n\r\n        function htmlencode(text) {\r\n            return $(\"<div>\").text(String(text)).html().replace(/'/g, \"&#39;\");\r\n        }\r\n\r\n        function binddata" +
"(json) {\r\n            \r\n            var table = \"<table id=\'tblAllTickets\' class=\'table" +
" thead_row nowrap\' style=\'width:100%\'> <thead><tr><th></th><th></th><th>ID</th><th>Subje" +
"ct</th><th>Brand</th><th>Requester</th><th>Requested</th><th>Group</th><th>Assignee</th><" +
"th>Aging</th></tr></thead><tbody>\";\r\n            for (var i = 0; i < json.length; i++) " +
"{\r\n\r\n                var row = \"\";\r\n                row = \"<tr onclick=\'viewticket(thi" +
"s);\' ticket=\'\" + json[i].ticket_id + \"\' requester=\'\" + htmlencode(json[i].Requester) + \"\' assignee=\'" +
"\" + htmlencode(json[i].Assignee) + \"\'>\";\r\n\r\n                //var last_status = \"\";\r\n              " +
"  //if (json[i].last_status == \"2\") {\r\n                //    last_status = \'<span clas" +
"s=\"ticket_type open\">O</span>\';\r\n                //}\r\n                //else if (json" +
"[i].last_status == \"3\") {\r\n                //    last_status = \'<span class=\"ticket_typ" +
"e open\">P</span>\';\r\n                //}\r\n\r\n                if (json[i].TPriority == \"L\") {" +
"\r\n                    row += \"<td><span class=\'ticket_type priority_low\'>\" + json[i].TPrio" +
"rity + \"</span></td>\";\r\n                }\r\n                else if (json[i].TPriority == \"M" +
"\") {\r\n                    row += \"<td><span class=\'ticket_type priority_medium\'>\" + json[i" +
"].TPriority + \"</span></td>\";\r\n                }\r\n                else if (json[i].TPriority =" +
"= \"H\") {\r\n                    row += \"<td><span class=\'ticket_type priority_high\'>\" + json" +
"[i].TPriority + \"</span></td>\";\r\n                }\r\n                row += \"<td><span class" +
"=\'ticket_type open\'>\" + json[i].Status + \"</span></td>\";\r\n                row += \"<td Sear" +
"chable=\'1\'>#\" + json[i].ticket_id + \"</td>\";\r\n                row += \"<td Searchable=\'" +
"1\'>\" + htmlencode(json[i].subject) + \"</td>\";\r\n                row += \"<td Searchable=\'1\'>\" + htmlencode(json[i]" +
".brand_name) + \"</td>\";\r\n                row += \"<td>\" + htmlencode(json[i].Requester) + \"</td>\";\r\n    " +
"            row += \"<td>\" + json[i].Requested + \"</td>\";\r\n                row += \"<td>\" + " +
"json[i].Group + \"</td>\";\r\n                row += \"<td>\" + htmlencode(json[i].Assignee) + \"</td>\";\r\n  " +
"              row += \"<td>\" + json[i].Aging + \"</td>\";\r\n                row += \"</tr>\";\r\n" +
"                table += row;\r\n\r\n            }\r\n\r\n            table += \"</tbody>\";\r\n   " +
"         table += \"</table>\";\r\n            $(\"#divdata\").html(table);\r\n            //$(" +
"\"#divtktcount\").html(json.length + \" tickets\");\r\n\r\n\r\n            var otable = $(\'#tblAl" +
"lTickets\').DataTable({                \r\n                \"paging\": true,\r\n              " +
"  \"scrollY\": \'52vh\',\r\n                \"lengthMenu\": [[100, 200, -1], [100, 200, \"All\"]]" +
",\r\n                \"pageLength\": 200,\r\n                \'info\': false,\r\n                \'o" +
"rder\': [],//[1, \"desc\"]\r\n                \'columnDefs\': [{\r\n                    \'targets\': [" +
"0,1,9],\r\n                    \'orderable\': false,\r\n                }],\r\n                \"oLa" +
"nguage\": {\r\n                    \"sEmptyTable\": \"No ticket avilable\"\r\n                }," +
"\r\n                language: {\r\n                    paginate: {\r\n                        ne" +
"xt: \'&#8594;\', // or \'→\'\r\n                        previous: \'&#8592;\' // or \'←\'\r\n        " +
"            }\r\n                },\r\n                \"scrollX\": true\r\n            });\r" +
"\n\r\n            $(\'#txtsearch\').on(\'keyup\', function () {\r\n                otable.sear" +
"ch($(\'#txtsearch\').val()).draw();\r\n            });\r\n        }\r\n\r\n\r\n        function vie" +
"wticket(sender) {\r\n\r\n             var ticketid = $(sender).attr(\"ticket\");\r\n           " +
"  var uid = $(sender).attr(\"assignee\");\r\n\r\n             window.location.href = \'");

            
            #line 450 "..\..\Areas\Admin\Views\TicketsAdmin\TicketDashboard.cshtml"
                                Write(Url.Action("AdminViewTicket", "TicketsAdmin", new { area = "Admin"}));

            
            #line default
            #line hidden
WriteLiteral("?ticketid=\' + ticketid +\'&user_id=\'+uid;\r\n\r\n            \r\n        }\r\n\r\n\r\n    <" +
"/script>\r\n    ");

WriteLiteral("\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"https://cdnjs.cloudflare.com/ajax/libs/jstree/3.2.1/jstree.min.js\"");

WriteLiteral("></script>\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"https://cdn.datatables.net/1.10.23/js/jquery.dataTables.min.js\"");

WriteLiteral("></script>\r\n");

});

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
