using System;
using System.Collections.Generic;
using ManagementToolbox.Managers.Settings;

namespace ManagementToolbox.Models
{
    /// <summary>
    /// The result of a bulk operation on one site: counts, the failed items, and how the result
    /// report is laid out.
    /// </summary>
    public class ResultModel
    {
        public ResultModel()
        {
        }

        public ResultModel(Guid siteId, string siteName, IPrivoRio settings)
        {
            SiteId = siteId;
            SiteName = siteName;
            Settings = settings;
        }

        #region Site

        public Guid SiteId { get; set; }
        public string SiteName { get; set; }
        public IPrivoRio Settings { get; set; }

        #endregion

        #region Counts

        public int TotalRecords { get; set; }
        public int TotalComplete { get; set; }
        public int TotalFailed { get; set; }
        public int TotalInvalid { get; set; }

        #endregion

        #region Items

        public List<ResultEntryModel> Results { get; set; } = new List<ResultEntryModel>();
        /// <summary>
        /// Extra data of the operation: the devices of a snapshot report, or the imported rows.
        /// </summary>
        public object Values { get; set; }

        #endregion

        #region Report layout

        /// <summary>
        /// Report columns as (header, ResultEntryModel property); empty gives the default columns.
        /// </summary>
        public List<KeyValuePair<string, string>> ColumnPropertyPairs { get; set; } = new List<KeyValuePair<string, string>>();
        public string ColumnName { get; set; }
        public string GroupingColumnName { get; set; }
        public bool GroupRows { get; set; }
        public bool ShowIpAddress { get; set; }
        /// <summary>
        /// The report has one row per device of Values, with a camera snapshot.
        /// </summary>
        public bool ShowSnapshot { get; set; }

        #endregion
    }
}
