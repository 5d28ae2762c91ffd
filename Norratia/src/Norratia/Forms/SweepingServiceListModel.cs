/*
 * Data shapes for the sweeping list: the server reply carries entries of a type plus addresses,
 * and each display group is itself a headed list of POIs.
 */
using System;
using System.Collections.Generic;

namespace Norratia.Forms
{
    public class SweepingServiceElementViewModel : List<PoiModel>
    {
        public String Heading { set; get; }
        public List<PoiModel> AddressesList { get { return this; } }
    }

    public class SweepingServiceListModel
    {
        public string Type { get; set; }
        public List<PoiModel> Addresses { get; set; }
    }

    public class SweepingServiceListResponseResult : CoreForms.ResponseResult
    {
        public List<SweepingServiceListModel> data { get; set; }
    }
}
