using System;

namespace ValvaRex.Enums.Formula.Model
{
  /// <summary>
  /// One user list of a step, seen by formulas under its alias.
  /// </summary>
  public class DataContainerUserListVariables
  {
    public string Alias { get; }

    public string UserListCode { get; }

    public string UserListValuesCode { get; }

    public DataContainerUserListVariablesItem Value { get; }

    public DataContainerUserListVariables(string alias, string userListCode, string userListValuesCode, DataContainerUserListVariablesItem value)
    {
      Alias = alias;
      UserListCode = userListCode;
      UserListValuesCode = userListValuesCode;
      Value = value;
    }
  }

  /// <summary>
  /// The code and the fifteen data columns of one user list value.
  /// </summary>
  public class DataContainerUserListVariablesItem
  {
    public string Code { get; set; }

    public string Text1 { get; set; }

    public string Text2 { get; set; }

    public string Text3 { get; set; }

    public int? Integer1 { get; set; }

    public int? Integer2 { get; set; }

    public int? Integer3 { get; set; }

    public double? Numeric1 { get; set; }

    public double? Numeric2 { get; set; }

    public double? Numeric3 { get; set; }

    public bool Bit1 { get; set; }

    public bool Bit2 { get; set; }

    public bool Bit3 { get; set; }

    public DateTime? Date1 { get; set; }

    public DateTime? Date2 { get; set; }

    public DateTime? Date3 { get; set; }
  }
}
