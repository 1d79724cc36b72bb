/*
 * Holds a settable creation date and planned-task flag; CurrentDate reads local time anew on each
 * access.
 */
using System;

namespace ValvaRex.Enums.Formula.Model
{
  public class SystemVariables
  {
    public DateTime CreationDate { get; set; }

    public DateTime CurrentDate
    {
      get
      {
        return DateTime.Now;
      }
    }

    public bool IsPlannedTask { get; set; }
  }
}
