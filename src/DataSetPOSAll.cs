namespace POS
{
    using System.Data;

    /// <summary>
    /// The reports' data set: one table for each report procedure, filled by ShowBillReport.
    /// </summary>
    public class DataSetPOSAll : DataSet
    {
        public DataSetPOSAll()
        {
            DataSetName = "DataSetPOSAll";
            Tables.Add("Order_RPT");
            Tables.Add("DateWiseCompanyInfo_RPT");
            Tables.Add("CompanyWiseInfo_RPT");
        }

        public DataTable Order_RPT
        {
            get { return Tables["Order_RPT"]; }
        }

        public DataTable DateWiseCompanyInfo_RPT
        {
            get { return Tables["DateWiseCompanyInfo_RPT"]; }
        }

        public DataTable CompanyWiseInfo_RPT
        {
            get { return Tables["CompanyWiseInfo_RPT"]; }
        }
    }
}
