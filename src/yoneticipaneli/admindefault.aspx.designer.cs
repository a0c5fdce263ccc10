namespace adminpanel.yoneticipaneli
{
    public partial class admindefault
    {
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
