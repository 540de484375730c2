/*
 * Shows a sales-product Crystal report. The load handler binds a new report to data and to the
 * viewer, and the unload handler closes and disposes that same report object at the end of each
 * request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace POS
{
    public partial class Reports : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            CrystalReportSalesProduct report = new CrystalReportSalesProduct();
            // The DataSet is filled with no grid control passed to the fill call.
            report.SetDataSource(new POS.BLL.GridViewListAll().FillSellsProductInfo(null));
            CrystalReportViewerSalesProduct.ReportSource = report;
        }

        protected void Page_Unload(object sender, EventArgs e)
        {
            ReportDocument report = CrystalReportViewerSalesProduct.ReportSource as ReportDocument;
            if (report != null)
            {
                report.Close();
                report.Dispose();
            }
        }
        
    }
}
