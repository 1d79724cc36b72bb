/*
 * Step, row and column position of one repeated-variable cell.
 */
namespace ValvaRex.Enums.CommonTypes
{
    public class SharedVariableWebRepAgenda
    {
        public long IdStep { get; set; }
        public long IdRow { get; set; }
        public long IdCol { get; set; }
    }
}
