/*
 * A typed Crystal Reports wrapper. The overrides point the ReportClass base at the embedded
 * CrystalReportSalesProduct.rpt resource, and five properties expose the loaded definition's
 * sections by zero-based position.
 */
namespace POS
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    
    
    public class CrystalReportSalesProduct : ReportClass
    {
        
        public CrystalReportSalesProduct()
        {
        }
        
        /// <summary>
        /// This is the short resource name. The setter does nothing, so the value cannot be changed
        /// at run time.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "CrystalReportSalesProduct.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Fixed at true, and writes are ignored.
        /// </summary>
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
                // Must equal the name under which the .rpt file is embedded in the assembly.
                return "POS.CrystalReportSalesProduct.rpt";
            }
            set
            {
                // do nothing
            }
        }


        /// <summary>
        /// Hidden from the designer's property grid and from generated designer code. Section1
        /// through Section5 map to indexes 0 through 4, so the loaded report needs at least five
        /// sections for all five getters to work.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }


        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }


        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// This is the highest index used here. A definition with only four sections has no index
        /// 4.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
    }
}
