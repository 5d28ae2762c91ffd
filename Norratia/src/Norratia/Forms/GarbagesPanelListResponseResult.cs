/*
 * Data-transfer classes for a storage-facility summary response. The result extends
 * CoreForms.ResponseResult and carries a Data payload that pairs one garbage legend entry (name,
 * id, color) with a list of facility summaries, each holding coordinates and two value/unit pairs.
 */
using System.Collections.Generic;


namespace Norratia.Forms
{
    public class GarbageLegendResult
    {
        public string GarbageName { get; set; }

        public string Id { get; set; }

        public string GarbageColor { get; set; }
    }


    public class YearAchivedResult
    {
        public string Value { get; set; }

        public string Unit { get; set; }
    }
    
    public class StorageFacilitySummary
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        /// <summary>
        /// Tons and Co2 keep the figure and its unit as separate strings, so no numeric parsing
        /// happens in these classes.
        /// </summary>
        public YearAchivedResult Tons { get; set; }

        public YearAchivedResult Co2 { get; set; }
    }


    public class StoreFacilitySummaryResponseData
    {
        public GarbageLegendResult Garbage { get; set; }

        public List<StorageFacilitySummary> StorageFacilitySummaries { get; set; }
    }

    public class StoreFacilitySummaryResponseResult : CoreForms.ResponseResult
    {
        public StoreFacilitySummaryResponseData Data { get; set; }
    }
}
