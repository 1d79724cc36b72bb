/*
 * Names the supported languages, each coded as a language-region tag such as "it-IT". Member names
 * use an underscore because a C# identifier cannot contain a hyphen. Serializers therefore write
 * the hyphenated code, while Enum.ToString and Enum.Parse work with the underscore form, so
 * "de_DE" and "de-DE" are not interchangeable.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Types
{
    /// <summary>
    /// Languages with culture, used for multilanguage support
    /// </summary>
    [ValvaRexEnum]
    [DataContract(Name = "Languages")]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Languages
    {
        /// <see cref="LanguagesConstants.de_DE"/>
        [EnumMember(Value = "de-DE")]
        [XmlEnum(LanguagesConstants.de_DE)]
        [ValvaRexValue(LanguagesConstants.de_DE)]
        de_DE,

        /// <see cref="LanguagesConstants.en_GB"/>
        [EnumMember(Value = "en-GB")]
        [XmlEnum(LanguagesConstants.en_GB)]
        [ValvaRexValue(LanguagesConstants.en_GB)]
        en_GB,
        
        /// <see cref="LanguagesConstants.es_ES"/>
        [EnumMember(Value = "es-ES")]
        [XmlEnum(LanguagesConstants.es_ES)]
        [ValvaRexValue(LanguagesConstants.es_ES)]
        es_ES,
        
        /// <see cref="LanguagesConstants.fr_FR"/>
        [EnumMember(Value = "fr-FR")]
        [XmlEnum(LanguagesConstants.fr_FR)]
        [ValvaRexValue(LanguagesConstants.fr_FR)]
        fr_FR,
        
        /// <see cref="LanguagesConstants.it_IT"/>
        [EnumMember(Value = "it-IT")]
        [XmlEnum(LanguagesConstants.it_IT)]
        [ValvaRexValue(LanguagesConstants.it_IT)]
        it_IT,
    }
    
    /// <summary>
    /// Supplies the hyphenated codes to the enum's XmlEnum and ValvaRexValue attributes, and
    /// EnumMember repeats each one as its own literal. Adding a language needs a constant here plus
    /// a matching enum member carrying all three attributes.
    /// </summary>
    [EnumGenerate]
    public static class LanguagesConstants
    {
        /// <see cref="Languages.de_DE"/>
        public const string de_DE = "de-DE";

        /// <see cref="Languages.en_GB"/>
        public const string en_GB = "en-GB";

        /// <see cref="Languages.es_ES"/>
        public const string es_ES = "es-ES";

        /// <see cref="Languages.fr_FR"/>
        public const string fr_FR = "fr-FR";

        /// <see cref="Languages.it_IT"/>
        public const string it_IT = "it-IT";
    }
}
