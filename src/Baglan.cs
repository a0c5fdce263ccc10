/*
 * Builds SqlDataSource objects on the "baglanti" connection string, each carrying one SQL command
 * for the caller to bind or run, and counts the rows a select returns.
 */
using System.Configuration;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace adminpanel
{
    public static class Baglan
    {
        /// <summary>
        /// Each call makes a fresh source, so commands and parameters set by one caller never reach
        /// another; a missing "baglanti" entry fails here with a null reference.
        /// </summary>
        private static SqlDataSource Kaynak()
        {
            var baglanti = ConfigurationManager.ConnectionStrings["baglanti"];
            return new SqlDataSource(baglanti.ProviderName, baglanti.ConnectionString, "");
        }
        public static SqlDataSource Sec(string sql)
        {
            var ds = Kaynak();
            ds.SelectCommand = sql;
            return ds;
        }
        public static SqlDataSource Ekle(string sql)
        {
            var ds = Kaynak();
            ds.InsertCommand = sql;
            return ds;
        }
        public static SqlDataSource Duzenle(string sql)
        {
            var ds = Kaynak();
            ds.UpdateCommand = sql;
            return ds;
        }
        public static SqlDataSource Sil(string sql)
        {
            var ds = Kaynak();
            ds.DeleteCommand = sql;
            return ds;
        }
        public static int SatirSayisi(SqlDataSource ds)
        {
            // In the default DataSet mode Select returns a DataView, and its Count is the number
            // of rows, so zero means the query matched nothing.
            return ((DataView)ds.Select(DataSourceSelectArguments.Empty)).Count;
        }
    }
}
