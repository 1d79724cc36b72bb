using System.Collections.Generic;

namespace ValvaRex.Enums.Formula.Model
{
  /// <summary>
  /// The data a formula sees: system, center and user details, the variables and the user lists.
  /// Variables and UserListVariables start empty, so a container built for a formula with no
  /// variables can still be read.
  /// </summary>
  public class DataContainer : IDataContainer
  {
    public SystemVariables SystemVariables { get; set; }

    public CenterVariables CenterVariables { get; set; }

    public UserVariables UserVariables { get; set; }

    public List<DataContainerVariable> Variables { get; set; }

    public List<DataContainerUserListVariables> UserListVariables { get; set; }

    public DataContainer()
    {
      SystemVariables = new SystemVariables();
      CenterVariables = new CenterVariables();
      UserVariables = new UserVariables();
      Variables = new List<DataContainerVariable>();
      UserListVariables = new List<DataContainerUserListVariables>();
    }
  }
}
