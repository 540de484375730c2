/*
 * Exposes CrystalReportSalesProduct to the Crystal Reports cache through ICachedReport. Fixed
 * settings describe how it may be cached, and CreateReport supplies fresh instances.
 */
namespace POS
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    
    
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCrystalReportSalesProduct : Component, ICachedReport
    {
        
        public CachedCrystalReportSalesProduct()
        {
        }
    

        #region ICachedReport Members

        /// <summary>
        /// This is true regardless of state. The setter discards writes, as do the setters of the
        /// other two settings.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public virtual bool IsCacheable
        {
            get
            { 
                return true;
            }
            set
            {}
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public virtual bool ShareDBLogonInfo
        {
            get
            { 
                // Returns false for every instance, and writes are ignored.
                return false;
            }
            set
            {}
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT; 
            }
            set
            {}
        }

 
        /// <summary>
        /// Every call returns a new CrystalReportSalesProduct that carries this component's Site.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            CrystalReportSalesProduct rpt = new CrystalReportSalesProduct();
            rpt.Site = this.Site;
            return rpt;
        }

        /// <summary>
        /// This is always null, and the request argument is never read.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null; 
            return key;
        } 
        
        #endregion 
    }
}
