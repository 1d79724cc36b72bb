/*
 * Checks that ParamsManager reads both an XML params element and semicolon-separated key=value
 * text into string values with typed getters. It also checks that writing the parameters out with
 * ConvertToString and parsing them again gives an equal result. A second test checks that
 * SerializatorFactory supplies JSON and XML serializators for FormulaDefinition that round-trip
 * its fields, and returns null for the Binary type.
 */
using System;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflows.Parameters;
using ValvaRex.Workflows.Serializators;
using Xunit;

namespace ValvaRex.Tests.Workflows
{
    public class ParametersAndSerializatorsTests
    {
        [Fact]
        public void ConvertToParamsReadsXmlAndKeyValueForms()
        {
            var fromXml = ParamsManager.ConvertToParams("<params version=\"0\"><LINES>3</LINES><ALLOW_SCAN>1</ALLOW_SCAN></params>");
            Assert.Equal("3", fromXml["LINES"]);
            Assert.Equal(1, fromXml.GetParameterOrDefault<int>("ALLOW_SCAN"));

            var fromText = ParamsManager.ConvertToParams("LINES=3;MODE=2;");
            Assert.Equal("3", fromText["LINES"]);
            Assert.Equal(2, fromText.GetParameter<int>("MODE"));
            // An absent key yields null rather than an exception.
            Assert.Null(fromText.GetParameter<int>("MISSING"));

            // Writing with ConvertToString and parsing again must give back parameters equal to
            // the originals.
            Assert.Equal(fromXml, ParamsManager.ConvertToParams(ParamsManager.ConvertToString(fromXml)));
            // A key repeated in the text form is rejected.
            Assert.Throws<ArgumentException>(() => ParamsManager.ConvertToParams("A=1;A=2;"));
        }

        [Fact]
        public void XmlAndJsonSerializatorsRoundTrip()
        {
            var definition = new FormulaDefinition { ValueType = ImplementationTypes.Formula, FormulaType = FormulaTypeValues.Sql, Implementation = "{Var.A} > 1" };
            var factory = new SerializatorFactory();

            var json = factory.GetSerializator<FormulaDefinition>(SerializatorType.Json);
            var text = json.Serialize(definition);
            Assert.Contains("\"FORMULA\"", text);
            Assert.Equal("{Var.A} > 1", json.Deserialize(text).Implementation);

            var xml = factory.GetSerializator<FormulaDefinition>(SerializatorType.Xml);
            var read = xml.Deserialize(xml.Serialize(definition));
            Assert.Equal(ImplementationTypes.Formula, read.ValueType);
            Assert.Equal(FormulaTypeValues.Sql, read.FormulaType);

            // An unrelated root element must raise ArgumentException rather than yield an empty
            // object.
            Assert.Throws<ArgumentException>(() => xml.Deserialize("<other />"));
            // Binary has no serializator, so the factory returns null instead of throwing.
            Assert.Null(factory.GetSerializator<FormulaDefinition>(SerializatorType.Binary));
        }
    }
}
