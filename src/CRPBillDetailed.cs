/*
 * Typed Crystal Reports class bound to the layout CRPBillDetailed.rpt. Its three overridden
 * properties return fixed values, and their setters discard what is assigned, so the resource
 * names cannot be changed at runtime.
 */
namespace POS
{
    using CrystalDecisions.CrystalReports.Engine;
    
    
    public class CRPBillDetailed : ReportClass
    {
        
        public CRPBillDetailed()
        {
        }
        
        public override string ResourceName
        {
            get
            {
                return "CRPBillDetailed.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing
            }
        }
        
        public override string FullResourceName
        {
            get
            {
                return "POS.CRPBillDetailed.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
