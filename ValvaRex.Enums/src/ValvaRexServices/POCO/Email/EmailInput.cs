/*
 * Declares the email input with its mapping of four typed fields, and a server-side request and
 * row. The row repeats those four fields and adds an IdInstance. Every field type derives from
 * Data and adds no members.
 */
namespace ValvaRex.Enums.ValvaRexServices.POCO.Email
{
    #region Client side

    public class EmailInput
    {
        public EmailMapping Mapping { get; set; }
    }

    public class EmailMapping
    {
        public To             To               { get; set; }
        public Subject        Subject          { get; set; }
        public PlainTextContent PlainTextContent { get; set; }
        public HtmlContent    HtmlContent      { get; set; }
    }

    public class HtmlContent : Data
    {

    }

    public class PlainTextContent : Data
    {

    }

    public class Subject : Data
    {

    }

    public class To : Data
    {

    }

    /// <summary>
    /// IdInstance is absent from EmailMapping and appears only on EmailValuedRow.
    /// </summary>
    public class IdInstance : Data
    {

    }

    #endregion

    #region Server side    
    /// <summary>
    /// Pairs the client input with a Report under View; Report's members are not shown here.
    /// </summary>
    public class EmailRequest
    {
        public EmailInput Input { get; set; }
        public Report View { get; set; }
    }

    /// <summary>
    /// Mirrors EmailMapping's four fields with the same types and adds IdInstance, so a row can
    /// carry one more value than the mapping.
    /// </summary>
    public class EmailValuedRow
    {
        public To               To               { get; set; }
        public Subject          Subject          { get; set; }
        public PlainTextContent PlainTextContent { get; set; }
        public HtmlContent      HtmlContent      { get; set; }
        public IdInstance       IdInstance       { get; set; }
    }
    #endregion Server side
}
