namespace ValvaRex.Enums.ErrorCodes.ValidationCodes
{
    /// <summary>
    /// Codes of the field validation errors; they are the keys of the engine's validation messages
    /// (1000 mandatory, 1001 programmed value, 1002 serial number).
    /// </summary>
    public enum ViewModelValidationCode
    {
        InvalidMandatoryValue = 1000,
        InvalidValueOnFixedValue = 1001,
        InvalidSerialNumberValueFromFormula = 1002
    }
}
