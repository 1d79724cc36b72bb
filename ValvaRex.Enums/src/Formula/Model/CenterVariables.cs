/*
 * Holds a center's name, contact, tax and address details as plain settable strings, with no logic
 * of its own; DataContainer creates one empty instance for formulas to read.
 */
namespace ValvaRex.Enums.Formula.Model
{
  /// <summary>
  /// Center details exposed to formulas; every field may be null.
  /// </summary>
  public class CenterVariables
  {
    public string Description { get; set; }

    public string BusinessName { get; set; }

    public string Phone { get; set; }

    public string Fax { get; set; }

    public string Mobile { get; set; }

    public string Email { get; set; }

    public string WebSite { get; set; }

    /// <summary>
    /// Tax and Vat are free text; nothing here checks or formats them.
    /// </summary>
    public string Tax { get; set; }

    public string Vat { get; set; }

    public string Address { get; set; }

    public string Zip { get; set; }

    public string City { get; set; }

    public string Province { get; set; }

    public string Country { get; set; }
  }
}
