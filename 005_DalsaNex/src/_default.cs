/*
 * Web Forms page code-behind with an empty load handler and one form field.
 */
using System;
using System.Web;


namespace DalsaNex
{
    public class _default : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm downloadform;
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }

}
