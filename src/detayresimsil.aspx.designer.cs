namespace adminpanel
{
    public partial class detayresimsil
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Literal ltrmesaj;
        protected global::System.Web.UI.WebControls.Label Label1;
    }
}
