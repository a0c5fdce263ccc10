namespace adminpanel
{
    public partial class _default
    {
        protected global::System.Web.UI.WebControls.Repeater menux1;
        protected global::System.Web.UI.WebControls.Repeater menux2;
        protected global::System.Web.UI.WebControls.Repeater rptslider;
        protected global::System.Web.UI.WebControls.Repeater listex;
        protected global::System.Web.UI.WebControls.Repeater menux3;
    }
}
