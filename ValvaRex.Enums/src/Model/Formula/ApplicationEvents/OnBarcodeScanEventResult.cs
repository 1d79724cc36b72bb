/*
 * Result of a barcode scan event: the scanned code, a message, a status, and the model and
 * variable involved.
 */
using ValvaRex.Enums.Model.Formula.Enums;

namespace ValvaRex.Enums.Model.Formula.ApplicationEvents
{
    public class OnBarcodeScanEventResult
    {
        public string Barcode { get; set; }
        public string Message { get; set; }
        public OnBarcodeScanStatus Status { get; set; }
        public string Model { get; set; }
        public string VariableName { get; set; }
    }
}
