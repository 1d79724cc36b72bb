/*
 * Produces a workflow instance's display title by having Elaborate fill the device instances title
 * template with User, Model, Instance and Vars dictionaries. With no template, the model title
 * DsModelTitle is returned as a string. Variables are loaded for the instance and template, then
 * grouped by name. Customer and product variables are looked up by UiSync from their revision
 * rows, whereas the event builder fetches the latest revisions. EventTitleBuilder also calls
 * GetCompiledTitle for events tied to an instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TaltaTor.Core.Base;
using TaltaTor.Core.Business;
using ValvaRex.Enums.Settings.CustomSettings;

namespace TaltaTor.Core.TitleBuilder
{
    public class InstanceTitleBuilder : BaseTitleBuilder
    {
        static Dictionary<string, object> GetInstanceContext(InstanceInfo model)
        {
            // Pairs context keys with InstanceInfo member names for ExtractDictionary, for example
            // Id with IdModelRev and Title with DsModelTitle. IdModel has no pair here and is
            // added below.
            Dictionary<string, string> mappingInstance = new Dictionary<string, string>()
            {
                { "Id", "IdModelRev" },
                { "IdUs", "IdUsOperator" },
                { "UiInstance", "UiInstance" },
                { "Start", "DtBegin" },
                { "End", "DtEnd" },
                { "StatusCode", "CdStatus" },
                { "Title", "DsModelTitle" }
            };

            Dictionary<string, object> ret = ExtractDictionary(model, mappingInstance);

            // IdModel comes from the model revision looked up by IdModelRev, which costs one extra
            // lookup per call.
            var modelRev = ModelRevision.GetModelRevision(model.IdModelRev);
            ret["IdModel"] = modelRev.IdModel;
            return ret;

        }

        static Dictionary<string, object> GetVarsContext(List<InstanceVariable> instanceVariables)
        {
            Dictionary<string, object> ret = new Dictionary<string, object>();

            // Grouping by CdName gives one entry per variable, so ret.Add sees no duplicate. The
            // first row of each group supplies the input type through its ModelVar.
            var groups = instanceVariables.GroupBy(row => row.CdName);
            foreach(var g in groups)
            {
                var varObject = g.FirstOrDefault();

                switch (varObject.ModelVar.CdInputType)
                {
                    case ValvaRex.Enums.Model.ModelVariable.InputTypesConstants.Customer:
                        EntityRevision entityRevision = null;
                        // The ENTITY_REVISION row's UiValue is looked up as a UiSync, which
                        // selects that particular revision. With no such row, the customer context
                        // is built from null.
                        var entityObject = g.Where(row => row.CdVarKey.Equals("ENTITY_REVISION")).FirstOrDefault();
                        if (entityObject != null)
                        {
                            entityRevision = EntityRevision.TryGetEntityByUiSync(entityObject.UiValue);
                        }

                        ret.Add(varObject.CdName, GetCustomerContext(entityRevision));
                        break;
                    case ValvaRex.Enums.Model.ModelVariable.InputTypesConstants.Product:
                        ProductRevision productRevision = null;
                        var productObject = g.Where(row => row.CdVarKey.Equals("PRODUCT_REVISION")).FirstOrDefault();
                        if (productObject != null)
                        {
                            productRevision = ProductRevision.TryGetProductByUiSync(productObject.UiValue);
                        }
                        var tmpDict = GetProductContext(productRevision);

                        // int.Parse throws if the MODE parameter is not an integer.
                        var mode = int.Parse(varObject.ModelVar.Parameters["MODE"]);

                        // OnlyFromInput and Both overwrite Barcode, Description, Qty and Um with
                        // the instance's input rows, using null where a row is missing.
                        if (mode == (int)ValvaRex.Enums.Model.ProductModes.OnlyFromInput || mode == (int)ValvaRex.Enums.Model.ProductModes.Both)
                        {
                            tmpDict["Barcode"] = g.Where(row => row.CdVarKey.Equals("BARCODE")).FirstOrDefault()?.Value;
                            tmpDict["Description"] = g.Where(row => row.CdVarKey.Equals("DESCRIPTION")).FirstOrDefault()?.Value;
                            tmpDict["Qty"] = g.Where(row => row.CdVarKey.Equals("QTY")).FirstOrDefault()?.Value;
                            tmpDict["Um"] = g.Where(row => row.CdVarKey.Equals("UM")).FirstOrDefault()?.Value;

                         }
                        ret.Add(varObject.CdName, tmpDict);
                        break;
                    default:
                        ret.Add(varObject.CdName, varObject.Value);
                        break;
                }
            }
            return ret;
        }

        static Dictionary<string, object> GetVarsContext(InstanceInfo model, string pattern)
        {
            // The template is passed as the pattern together with the instance's UiInstance.
            List<InstanceVariable> instanceVariables = InstanceVariable.GetInstanceVariablesWithPattern(model.UiInstance, pattern);
            return GetVarsContext(instanceVariables);
        }

        public static string GetCompiledTitle(InstanceInfo instanceInfo)
        {
            var deviceInstancesSettings = App.Instance.CustomSettingsProvider.DeviceInstancesSettings;
            // Null settings and an empty Title both lead to the DsModelTitle fallback.
            var realTitle = deviceInstancesSettings?.Title;

            if (string.IsNullOrEmpty(realTitle))
            {
                return instanceInfo.DsModelTitle.ToString();
            }

            var context = new Dictionary<string, object>
            {
                {"User", GetUserContext() },
                {"Model", GetModelContext(instanceInfo) },
                {"Instance", GetInstanceContext(instanceInfo) },
                {"Vars", GetVarsContext(instanceInfo, realTitle) }
            };

            return Elaborate(realTitle, context);

        }
    }
}
