/*
 * Abstract root for variables inside a repeater, adding Position to Code and Type so several rows
 * can share one Code. This hierarchy does not derive from SharedValvarexInstanceVariableBase, so
 * it needs its own JsonConverter, which applies to SharedInstanceBase.RepeatedVariables. The
 * nested converter mirrors the single-variable one: it reads the integer Type field, builds the
 * matching Repeater subclass and falls back to SharedValvarexInstanceVariableEmptyRepeater.
 */
namespace ValvaRex.Enums.CommonTypes
{
    using Newtonsoft.Json;

    /// <summary>
    /// Classe base da classe <see cref="SharedValvarexInstanceVariableBaseRepeater"/>.
    /// </summary>
    [JsonConverter(typeof(ValvarexInstanceBaseConverterRepeater))]
    public abstract class SharedValvarexInstanceVariableBaseRepeater
    {
        public string Code { get; set; }

        /// <summary>
        /// Read back by the converter as an integer only, the same as the single-variable Type.
        /// </summary>
        public SharedValvarexVariableType Type { get; set; }

        /// <summary>
        /// Position tells rows of the same Code apart; it is echoed back in
        /// SharedValvarexRepeaterVariableWrong feedback.
        /// </summary>
        public int Position { get; set; }

        /// <summary>
        /// Classe que converte um <see cref="SharedInstanceBase"/> JSON em
        /// <see cref="SharedValvarexInstanceVariableBaseRepeater"/>.
        /// </summary>
        private class ValvarexInstanceBaseConverterRepeater : JsonCreationConverter<SharedValvarexInstanceVariableBaseRepeater>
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
            protected override SharedValvarexInstanceVariableBaseRepeater Create(System.Type objectType, Newtonsoft.Json.Linq.JObject jObject)
            {
                // Same lookup as the single-variable converter: a missing or differently cased key
                // gives 0. Position is not read here, and a row whose JSON lacks Position keeps
                // the int default 0.
                SharedValvarexVariableType type = (SharedValvarexVariableType)jObject.Value<int>(@"Type");
                // Fallback for unlisted Type values; the Empty repeater holds only the inherited
                // Code, Type and Position.
                SharedValvarexInstanceVariableBaseRepeater variable = new SharedValvarexInstanceVariableEmptyRepeater();
                // Both switches list the same thirteen members; a type added to only one of them
                // turns into the Empty class on the other side.
                switch (type)
                {
                    case SharedValvarexVariableType.Barcode:
                        variable = new SharedValvarexInstanceVariableBarcodeRepeater();
                        break;

                    case SharedValvarexVariableType.CategoryList:
                        variable = new SharedValvarexInstanceVariableCategoryListRepeater();
                        break;

                    case SharedValvarexVariableType.CheckBox:
                        variable = new SharedValvarexInstanceVariableCheckBoxRepeater();
                        break;

                    case SharedValvarexVariableType.Customer:
                        variable = new SharedValvarexInstanceVariableCustomerRepeater();
                        break;

                    // DateTime maps to the Date repeater, TextDecimal to one with a double? value
                    // and TextInteger to one with an int? value.
                    case SharedValvarexVariableType.DateTime:
                        variable = new SharedValvarexInstanceVariableDateRepeater();
                        break;

                    case SharedValvarexVariableType.ListItem:
                        variable = new SharedValvarexInstanceVariableListItemRepeater();
                        break;

                    case SharedValvarexVariableType.Text:
                        variable = new SharedValvarexInstanceVariableTextRepeater();
                        break;

                    case SharedValvarexVariableType.TextDecimal:
                        variable = new SharedValvarexInstanceVariableDecimalRepeater();
                        break;

                    case SharedValvarexVariableType.TextInteger:
                        variable = new SharedValvarexInstanceVariableIntegerRepeater();
                        break;

                    // The GPS, Photo, Product and Signature repeaters declare no Value, so only
                    // the inherited Code, Type and Position hold data.
                    case SharedValvarexVariableType.GPS:
                        variable = new SharedValvarexInstanceVariableGPSRepeater();
                        break;

                    case SharedValvarexVariableType.Photo:
                        variable = new SharedValvarexInstanceVariablePhotoRepeater();
                        break;

                    case SharedValvarexVariableType.Product:
                        variable = new SharedValvarexInstanceVariableProductRepeater();
                        break;

                    case SharedValvarexVariableType.Signature:
                        variable = new SharedValvarexInstanceVariableSignatureRepeater();
                        break;
                }

                // Only Type is read in this method; it does not set Code, Position or Value on the
                // returned object.
                return variable;
            }
        }
    }
}
