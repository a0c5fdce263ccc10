namespace adminpanel.yoneticipaneli {
    public partial class kullanicisil {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Literal ltrmesaj;
        protected global::System.Web.UI.WebControls.Label Label1;
    }
}
