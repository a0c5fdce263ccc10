namespace adminpanel.yoneticipaneli {
    public partial class kullanicimodul {
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Button Button3;
        protected global::System.Web.UI.WebControls.Repeater rptUrunler;
    }
}
