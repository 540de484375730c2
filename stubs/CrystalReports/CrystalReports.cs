// Stand-in for Crystal Reports (engine, report source and web viewer), which can't be had here.
// It holds only the members that POS calls: a report keeps the data it is given, and the viewer
// shows that data as plain HTML (the report's name, then each table with its headers and rows).
// No report layout (.rpt) is read.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CrystalDecisions.Shared
{
    public class ExportOptions
    {
    }

    public class RequestContext
    {
    }
}

namespace CrystalDecisions.ReportSource
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromMinutes(1);
    }

    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class Section
    {
        public Section(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class ReportDefinition
    {
        private readonly List<Section> sections = new List<Section>();

        public ReportDefinition()
        {
            // In Crystal Reports the sections come from the loaded .rpt layout; in this stub every
            // report gets the same five, fixed by name.
            foreach (string name in new[] { "ReportHeader", "PageHeader", "Details", "ReportFooter", "PageFooter" })
                sections.Add(new Section(name));
        }

        public IList<Section> Sections
        {
            get { return sections; }
        }
    }

    public class ReportDocument : Component
    {
        private readonly ReportDefinition definition = new ReportDefinition();

        public DataSet DataSource { get; private set; }

        public ReportDefinition ReportDefinition
        {
            get { return definition; }
        }

        public void SetDataSource(DataSet dataSet)
        {
            DataSource = dataSet;
        }

        /// <summary>Lets go of the report's data.</summary>
        public void Close()
        {
            // Close in this stub only drops the data set; in Crystal Reports it also closes the
            // loaded report and frees its resources.
            DataSource = null;
        }
    }

    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }
    }
}

namespace CrystalDecisions.Web
{
    using CrystalDecisions.CrystalReports.Engine;

    public class CrystalReportViewer : WebControl
    {
        public CrystalReportViewer() : base(HtmlTextWriterTag.Div)
        {
        }

        public object ReportSource { get; set; }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            ReportDocument report = ReportSource as ReportDocument;
            if (report == null)
                return;
            ReportClass named = report as ReportClass;
            string title = named != null && named.ResourceName != null
                ? System.IO.Path.GetFileNameWithoutExtension(named.ResourceName)
                : report.GetType().Name;
            writer.Write("<h2>" + HttpUtility.HtmlEncode(title) + "</h2>");
            if (report.DataSource == null)
                return;
            foreach (DataTable table in report.DataSource.Tables)
            {
                if (table.Rows.Count == 0)
                    continue;
                writer.Write("<table class=\"report\" border=\"1\"><caption>" + HttpUtility.HtmlEncode(table.TableName) + "</caption><tr>");
                foreach (DataColumn column in table.Columns)
                    writer.Write("<th>" + HttpUtility.HtmlEncode(column.ColumnName) + "</th>");
                writer.Write("</tr>");
                foreach (DataRow row in table.Rows)
                {
                    writer.Write("<tr>");
                    foreach (DataColumn column in table.Columns)
                        writer.Write("<td>" + HttpUtility.HtmlEncode(Convert.ToString(row[column])) + "</td>");
                    writer.Write("</tr>");
                }
                writer.Write("</table>");
            }
        }
    }
}
