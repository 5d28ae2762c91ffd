/*
 * Response result whose Data property carries a list of item models.
 */
using System.Collections.Generic;

namespace Norratia.Forms
{
  public class ReportsTypesListResponseResult : CoreForms.ResponseResult
  {
    public List<CoreForms.ItemModel> Data { get; set; }
    public ReportsTypesListResponseResult()
    {
    }
  }
}
