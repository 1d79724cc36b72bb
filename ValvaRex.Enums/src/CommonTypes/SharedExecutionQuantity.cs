/*
 * One decimal quantity paired with its LimitsUnitsOfMeasure unit.
 */
using ValvaRex.Enums.Model.Services;

namespace ValvaRex.Enums.CommonTypes
{
    public class SharedExecutionQuantity
    {
        public decimal Quantity { get; set; }

        public LimitsUnitsOfMeasure UnitOfMeasure { get; set; }
    }
}
