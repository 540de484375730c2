namespace POS
{
    using System;
    
    
    /// <summary>
    /// Typed wrapper over the embedded report. ShowBillReport binds it to a DataSetPOSAll filled
    /// from CompanyWiseInfo_RPT.
    /// </summary>
    public class CRPCompanyWiseInfo : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        
        public CRPCompanyWiseInfo()
        {
        }
        
        /// <summary>
        /// The setters here and below discard any value, so the report always loads from the same
        /// resource. Renaming the .rpt file or the namespace means changing both name strings.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "CRPCompanyWiseInfo.rpt";
            }
            set
            {
                // Do nothing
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
                // Do nothing
            }
        }
        
        public override string FullResourceName
        {
            get
            {
                // Namespace plus file name; this must match the manifest resource name of the
                // embedded .rpt.
                return "POS.CRPCompanyWiseInfo.rpt";
            }
            set
            {
                // Do nothing
            }
        }
        
        // Define Property(s) for Crystal Designer
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // Section1 to Section5 map to Sections 0 to 4 by position. Reordering or removing
                // sections in the designer changes what each property returns, or makes it throw
                // out of range.
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
    }
    
    /// <summary>
    /// Represents the strongly typed cached report source.
    /// </summary>
    [global::System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedCRPCompanyWiseInfo : global::System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        /// <summary>
        /// Source that CachedReportSource uses to build this report. All setters discard
        /// assignments, so the cache policy below is fixed.
        /// </summary>
        public CachedCRPCompanyWiseInfo()
        {
        }
        
        /// <summary>
        /// Overridden - a a value specifying whether the ReportDocument can be cached.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                // Always cacheable; assigning false has no effect.
                return true;
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Overridden - a a value specifying whether all client sessions will share the job and whether the CachedReportSource will keep 1 or multiple ReportDocuments in the cache.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Overridden - a value that specifying how long CachedReportSource keeps the ReportDocument object in the server's memory after the ReportDocument instantiates.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                // Uses the library's default timeout; a value assigned here is ignored.
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Creates the ReportDocument which is cached by the CachedReportSource object.
        /// </summary>
        /// <returns>a ReportDocument object </returns>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            // Each call builds a new document.
            CRPCompanyWiseInfo rptDoc = new CRPCompanyWiseInfo();
            // The component's Site is handed on, so the report sees the same container services.
            rptDoc.Site = this.Site;
            return rptDoc;
        }
        
        /// <summary>
        /// Used by ReportSourc object to get the customized cache key.
        /// </summary>
        /// <param name="request">Crystal ReportSource's ReportDocument instantiation request context</param>
        /// <returns>string that uniquely represent the cached report in the cache engine.</returns>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            // Always null: no part of the request contributes a customized key.
            string key = null;
            return key;
        }
    }
}
