/*
 * Four widget type codes, each equal to its member name: WELCOME, MODELS, CUSTOMERS and PRODUCTS.
 */
namespace ValvaRex.Enums.Business.Widgets
{
    [EnumGenerate]
    [JavascriptExport]
    public class WidgetTypeConstants
    {
        public const string WELCOME = @"WELCOME";
        public const string MODELS = @"MODELS";
        public const string CUSTOMERS = @"CUSTOMERS";
        public const string PRODUCTS = @"PRODUCTS";
    }
}
