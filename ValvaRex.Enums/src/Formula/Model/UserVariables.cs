/*
 * A plain container for a user's first name, last name, phone, mobile and email.
 */
namespace ValvaRex.Enums.Formula.Model
{
  public class UserVariables
  {
    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string Phone { get; set; }

    public string Mobile { get; set; }

    public string Email { get; set; }
  }
}
