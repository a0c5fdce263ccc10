namespace adminpanel
{
    public partial class yoneticigirisi
    {
        protected global::System.Web.UI.WebControls.TextBox kadi;
        protected global::System.Web.UI.WebControls.TextBox sifre;
        protected global::System.Web.UI.WebControls.CheckBox ckbHatirla;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
