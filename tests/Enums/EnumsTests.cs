/*
 * Tests for enum code conversion, parsing of parameter lists, XML round trips of settings, and
 * mapping cultures to languages. Each test builds its input in memory, makes one kind of call and
 * checks the result, and no state is shared between tests.
 */
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Model.ModelVariable.Params;
using ValvaRex.Enums.Services.Globalization;
using ValvaRex.Enums.Settings.CustomSettings;
using ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues;
using ValvaRex.Enums.Utils;
using Xunit;

namespace ValvaRex.Tests.Enums
{
    public class EnumsTests
    {
        [Fact]
        public void CodesConvertBothWays()
        {
            // The code string from GetValvaRexValue must parse back to the same member, so the two
            // helpers have to agree on every code.
            string code = AgendaGroupingMode.ObjectGrouping.GetValvaRexValue();
            Assert.Equal(AgendaGroupingMode.ObjectGrouping, code.AsValvaRexValue<AgendaGroupingMode>());
            // The lowercased code must still parse, so lookup is expected to ignore case.
            Assert.Equal(AgendaGroupingMode.ObjectGrouping, code.ToLowerInvariant().AsValvaRexValue<AgendaGroupingMode>());
            // An unknown code gives null from AsValvaRexValue, while the OrDefault variant gives
            // default(T), the member whose value is 0.
            Assert.Null("NOT_A_CODE".AsValvaRexValue<AgendaGroupingMode>());
            Assert.Equal(default(AgendaGroupingMode), "NOT_A_CODE".AsValvaRexValueOrDefault<AgendaGroupingMode>());
        }

        [Fact]
        public void ParamsFromXmlMapIntoFixedListInValueOrder()
        {
            // Entries are split on semicolons, and the blank last entry must be dropped: "A=2;
            // B=1; ;" gives A with 2 and B with 1.
            var xml = "<params><FREE_LIST>A=2; B=1; ;</FREE_LIST></params>";
            var parameters = (Params)new XmlSerializer(typeof(Params)).Deserialize(new StringReader(xml));
            var fixedList = new FixedListParams();
            fixedList.MapValues(parameters);
            // Items are ordered by their numbers rather than by their position in the text, so B
            // (1) comes before A (2).
            Assert.Equal(new[] { "B", "A" }, fixedList.Items);
            // The test expects a list read from FREE_LIST to end up Editable.
            Assert.Equal(GuiModeValues.Editable, fixedList.GuiMode);
        }

        [Fact]
        public void ParametersListIsHtmlDecodedAndKeepsFurtherEquals()
        {
            // "&#59;" is decoded to ";" before splitting, so it separates the pairs. Only the
            // first "=" splits a pair, and spaces are trimmed: "a=b=c" gives a → "b=c", and " d =
            // e" gives d → "e".
            var pairs = Params.FromParametersList("a=b=c&#59; d = e");
            Assert.Equal("b=c", pairs["a"]);
            Assert.Equal("e", pairs["d"]);
            Assert.Throws<System.ArgumentNullException>(() => Params.FromParametersList(null));
        }

        [Fact]
        public void DeviceAgendaSettingsSurviveXmlRoundTrip()
        {
            // One nullable hour field is set and the other is left null, so the round trip checks
            // both cases.
            var settings = new DeviceAgendaSettings
            {
                Title = "Agenda",
                GroupingMode = AgendaGroupingMode.DateGrouping,
                DateModeEventsBackHoursVisibility = 12,
                DateModeEventsForwardHoursVisibility = null,
            };
            var serializer = new XmlSerializer(typeof(DeviceAgendaSettings));
            var writer = new StringWriter();
            serializer.Serialize(writer, settings);

            var read = (DeviceAgendaSettings)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal("Agenda", read.Title);
            Assert.Equal(AgendaGroupingMode.DateGrouping, read.GroupingMode);
            Assert.Equal(12, read.DateModeEventsBackHoursVisibility);
            // A null must come back as null, not as 0.
            Assert.Null(read.DateModeEventsForwardHoursVisibility);
        }

        [Fact]
        public void ALanguageOnlyCultureMapsToItsLanguage()
        {
            // A neutral culture with no region ("it") maps to its language. The invariant culture
            // has no language and maps to null.
            Assert.Equal(Languages.it_IT, new CultureInfo("it").ToLanguage());
            Assert.Null(CultureInfo.InvariantCulture.ToLanguage());
        }
    }
}
