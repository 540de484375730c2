/*
 * Renders one of three Crystal reports in a single viewer, chosen by a report name kept in the
 * session. Each branch reads its query-string arguments and runs a stored procedure through a
 * parameterized SqlDataAdapter into the matching table of a typed dataset. It then binds a new
 * report to that dataset and hands it to the viewer, and the unload handler closes and disposes
 * it.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using POS.DLL.BO;
using POS.BLL;
using CrystalDecisions.CrystalReports.Engine;

namespace POS
{
    public partial class ShowBillReport : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            // The connection is not opened here, because SqlDataAdapter.Fill opens a closed
            // connection and closes it again when it is done.
            SqlConnection cnn = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["POS_DBConnectionString"].ConnectionString);

            string reportName = string.Empty;
            reportName = SessionManager.userBillReport;

            // A name that matches none of the three branches leaves the viewer without a report.
            if (reportName == "BillReport")
            {

                string OrderNo = Request.QueryString["OrderNo"];
                DataSetPOSAll dsOrderInfo = new DataSetPOSAll();
                SqlDataAdapter sdaOrderInfo = new SqlDataAdapter("EXEC Order_RPT @OrderNo", cnn);
                // A missing query-string value arrives as null and is sent as DBNull.Value
                // instead.
                sdaOrderInfo.SelectCommand.Parameters.AddWithValue("@OrderNo", (object)OrderNo ?? DBNull.Value);

                sdaOrderInfo.Fill(dsOrderInfo.Order_RPT);

                CRPBillDetailed rptBillDocument = new CRPBillDetailed();
                rptBillDocument.SetDataSource(dsOrderInfo);


                CRPViewerBill.ReportSource = rptBillDocument;

            }

            else if (reportName == "AllCustomersInfo")
            {
                string startDate = Request.QueryString["StartDate"];
                string endDate = Request.QueryString["EndDate"];

                DataSetPOSAll ds = new DataSetPOSAll();

                SqlDataAdapter sda = new SqlDataAdapter("EXEC DateWiseCompanyInfo_RPT @StartDate, @EndDate", cnn);
                sda.SelectCommand.Parameters.AddWithValue("@StartDate", (object)startDate ?? DBNull.Value);
                sda.SelectCommand.Parameters.AddWithValue("@EndDate", (object)endDate ?? DBNull.Value);
                sda.Fill(ds.DateWiseCompanyInfo_RPT);

                CRPAllCustomersInfo rptBillDocument = new CRPAllCustomersInfo();

                rptBillDocument.SetDataSource(ds);
                CRPViewerBill.ReportSource = rptBillDocument;

            }
            // This is a separate if rather than an else-if, but the three names differ, so at most
            // one branch fills the viewer.
            if (reportName == "CompanyWiseInfo")
            {

                string custID = Request.QueryString["customerID"];

                DataSetPOSAll ds = new DataSetPOSAll();
                SqlDataAdapter sda = new SqlDataAdapter("EXEC CompanyWiseInfo_RPT @CustomerID", cnn);
                sda.SelectCommand.Parameters.AddWithValue("@CustomerID", (object)custID ?? DBNull.Value);
                sda.Fill(ds.CompanyWiseInfo_RPT);

                CRPCompanyWiseInfo rptBillDocument = new CRPCompanyWiseInfo();
                rptBillDocument.SetDataSource(ds);
                CRPViewerBill.ReportSource = rptBillDocument;

            }
        }

        protected void Page_Unload(object sender, EventArgs e)
        {
            // Close and Dispose free the report engine's resources after the page has rendered,
            // once per request.
            ReportDocument report = CRPViewerBill.ReportSource as ReportDocument;
            if (report != null)
            {
                report.Close();
                report.Dispose();
            }
        }
    }
}
