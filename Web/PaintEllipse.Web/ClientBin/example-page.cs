/*
 * ASP.NET Web Forms code-behind page whose load handler is empty, so it adds no server-side logic
 * when loading.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace PaintEllipse.Web.ClientBin
{
    public class example_page : System.Web.UI.Page
    {
        protected HtmlHead Head1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
