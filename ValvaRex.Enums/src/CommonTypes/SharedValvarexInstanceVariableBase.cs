/*
 * Abstract root for the value of a single, non-repeated instance variable, keyed by Code and
 * tagged by Type. Because the JsonConverter attribute sits on this base type, Json.NET sends every
 * property declared as it, such as SharedInstanceBase.Variables, through the nested converter.
 * That converter reads only the integer Type field and returns a new object of the matching
 * subclass, falling back to SharedValvarexInstanceVariableEmpty when no case matches.
 */
namespace ValvaRex.Enums.CommonTypes
{
    using Newtonsoft.Json;

    /// <summary>
    /// Classe base da classe <see cref="SharedValvarexInstanceVariableBase"/>.
    /// </summary>
    [JsonConverter(typeof(ValvarexInstanceBaseConverter))]
    public abstract class SharedValvarexInstanceVariableBase
    {
        public string Code { get; set; }

        /// <summary>
        /// Json.NET writes an enum as its integer by default, which is the form the converter below
        /// reads back.
        /// </summary>
        public SharedValvarexVariableType Type { get; set; }

        /// <summary>
        /// Classe que converte um <see cref="SharedInstanceBase"/> JSON em
        /// <see cref="SharedValvarexInstanceVariableBase"/>.
        /// </summary>
        private class ValvarexInstanceBaseConverter : JsonCreationConverter<SharedValvarexInstanceVariableBase>
        {
            /// <summary>
            /// Cria uma instância.
            ///
            /// Se o <see cref="Newtonsoft.Json.Linq.JObject"/> contiver o campo TIPO serializa essa variável
            /// para a classe correspondente, caso contrário envia o valor como associado à classe base.
            /// </summary>
            /// <param name="objectType"></param>
            /// <param name="jObject"></param>
            /// <returns></returns>
            protected override SharedValvarexInstanceVariableBase Create(System.Type objectType, Newtonsoft.Json.Linq.JObject jObject)
            {
                // A missing Type key, or one spelled in a different case, yields 0 here; the cast
                // accepts any integer, even one with no named member.
                SharedValvarexVariableType type = (SharedValvarexVariableType)jObject.Value<int>(@"Type");
                // Fallback for any Type not listed below; the Empty class declares no Value, so
                // under Json.NET's default settings a value sent with it is ignored.
                SharedValvarexInstanceVariableBase variable = new SharedValvarexInstanceVariableEmpty();
                switch (type)
                {
                    case SharedValvarexVariableType.Barcode:
                        variable = new SharedValvarexInstanceVariableBarcode();
                        break;

                    case SharedValvarexVariableType.CategoryList:
                        variable = new SharedValvarexInstanceVariableCategoryList();
                        break;

                    case SharedValvarexVariableType.CheckBox:
                        variable = new SharedValvarexInstanceVariableCheckBox();
                        break;

                    case SharedValvarexVariableType.Customer:
                        variable = new SharedValvarexInstanceVariableCustomer();
                        break;

                    // Enum member names and class names differ here and for TextDecimal and
                    // TextInteger: DateTime builds the Date class, TextDecimal a double-valued
                    // class and TextInteger an int-valued one.
                    case SharedValvarexVariableType.DateTime:
                        variable = new SharedValvarexInstanceVariableDate();
                        break;

                    case SharedValvarexVariableType.ListItem:
                        variable = new SharedValvarexInstanceVariableListItem();
                        break;

                    case SharedValvarexVariableType.Text:
                        variable = new SharedValvarexInstanceVariableText();
                        break;

                    case SharedValvarexVariableType.TextDecimal:
                        variable = new SharedValvarexInstanceVariableDecimal();
                        break;

                    case SharedValvarexVariableType.TextInteger:
                        variable = new SharedValvarexInstanceVariableInteger();
                        break;

                    // GPS, Photo, Product and Signature map to classes with no Value property, so
                    // only Code and Type can hold data for them.
                    case SharedValvarexVariableType.GPS:
                        variable = new SharedValvarexInstanceVariableGPS();
                        break;

                    case SharedValvarexVariableType.Photo:
                        variable = new SharedValvarexInstanceVariablePhoto();
                        break;

                    case SharedValvarexVariableType.Product:
                        variable = new SharedValvarexInstanceVariableProduct();
                        break;

                    case SharedValvarexVariableType.Signature:
                        variable = new SharedValvarexInstanceVariableSignature();
                        break;
                }

                return variable;
            }
        }
    }
}
