// Stand-in for System.Web.Optimization (package Microsoft.AspNet.Web.Optimization, not served here):
// the compiled view only names the namespace in a using directive and calls nothing in it.
namespace System.Web.Optimization
{
}
