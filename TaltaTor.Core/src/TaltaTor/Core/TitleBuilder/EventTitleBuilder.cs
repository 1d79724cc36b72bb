/*
 * Produces an event's display title. An event linked to a workflow instance takes its title from
 * InstanceTitleBuilder. Otherwise, Elaborate fills the agenda title template from the device
 * settings with a context of User, Model, Event and Vars dictionaries. A missing or empty template
 * falls back to the event's DsTitle. The Vars entry is built from the event objects loaded for the
 * event and the template, with one entry per variable name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TaltaTor.Core.Business;
using ValvaRex.Enums.Settings.CustomSettings;
using TaltaTor.Core.Base;

namespace TaltaTor.Core.TitleBuilder
{
    public class EventTitleBuilder : BaseTitleBuilder
    {
        protected static Dictionary<string, object> GetEventContext(EventInfo model)
        {
            // Pairs each context key with an EventInfo member name for ExtractDictionary; for
            // example, the key Id pairs with IdCurrentRevision and UiSync with UiEvent.
            Dictionary<string, string> mappingEvent = new Dictionary<string, string>()
            {
                {"Id", "IdCurrentRevision"},
                {"IdModel", "IdModel"},
                {"IdUs", "IdUs"},
                {"UiInstance", "UiInstance"},
                {"IdForeignKeySystem", "IdFks"},
                {"Start", "EventStart"},
                {"End", "EventEnd"},
                {"Allday", "EventAllday"},
                {"Note", "Note"},
                {"IsValid", "IsEventValid"},
                {"UiSync", "UiEvent"},
                {"StatusCode", "CdStatusCode"},
                {"StatusDescription", "DsStatus"},
                {"BackgroundColor", "BackgroundColor"},
                {"BorderColor", "BorderColor"},
                {"TextColor", "TextColor"}
            };

            return ExtractDictionary(model, mappingEvent);
        }
        static Dictionary<string, object> GetVarsContext(List<EventObject> eventObjects)
        {
            Dictionary<string, object> ret = new Dictionary<string, object>();

            // Rows are grouped by CdName, so each variable yields one entry and ret.Add never
            // meets a duplicate key. FirstOrDefault cannot return null here because every group
            // has at least one row, and that first row decides the input type.
            var groups = eventObjects.GroupBy(row => row.CdName);
            foreach (var g in groups)
            {
                var varObject = g.FirstOrDefault();

                switch (varObject.CdInputType)
                {
                    case ValvaRex.Enums.Model.ModelVariable.InputTypesConstants.Customer:
                        EntityRevision entityRevision = null;
                        // A customer variable is resolved from its ENTITY row to the latest entity
                        // revision. With no such row, a null revision is passed to
                        // GetCustomerContext.
                        var entityObject = g.Where(row => row.CdVarKey.Equals("ENTITY")).FirstOrDefault();
                        if (entityObject != null)
                        {
                            entityRevision = EntityRevision.TryGetLastEntityRevision(entityObject.UiValue);
                        }

                        ret.Add(varObject.CdName, GetCustomerContext(entityRevision));
                        break;
                    case ValvaRex.Enums.Model.ModelVariable.InputTypesConstants.Product:
                        ProductRevision productRevision = null;
                        var productObject = g.Where(row => row.CdVarKey.Equals("PRODUCT")).FirstOrDefault();
                        if (productObject != null)
                        {
                            productRevision = ProductRevision.GetLastProductRevision(productObject.UiValue);
                        }

                        var tmpDict = GetProductContext(productRevision);

                        // MODE is read from the model variable's parameters, and int.Parse throws
                        // if the value is not an integer.
                        var mode = int.Parse(varObject.ModelVar.Parameters["MODE"]);

                        // In OnlyFromInput or Both mode, the four input fields replace the product
                        // context values. A missing row sets its field to null through ?. instead
                        // of keeping the product's value. Other modes keep the product context as
                        // built.
                        if (mode == (int)ValvaRex.Enums.Model.ProductModes.OnlyFromInput || mode == (int)ValvaRex.Enums.Model.ProductModes.Both)
                        {
                            tmpDict["Barcode"] = g.Where(row => row.CdVarKey.Equals("BARCODE")).FirstOrDefault()?.Value;
                            tmpDict["Description"] = g.Where(row => row.CdVarKey.Equals("DESCRIPTION")).FirstOrDefault()?.Value;
                            tmpDict["Qty"] = g.Where(row => row.CdVarKey.Equals("QTY")).FirstOrDefault()?.Value;
                            tmpDict["Um"] = g.Where(row => row.CdVarKey.Equals("UM")).FirstOrDefault()?.Value;

                        }
                        ret.Add(varObject.CdName, tmpDict);
                        break;
                    // Any other input type maps the variable name to the first row's Value.
                    default:
                        ret.Add(varObject.CdName, varObject.Value);
                        break;
                }
            }
            return ret;
        }
        static Dictionary<string, object> GetVarsContext(EventInfo model, string pattern)
        {
            // The title template itself is passed as the pattern, together with the event's
            // UiEvent.
            List<EventObject> instanceVariables = EventObject.GetEventsObjectsFromUiEventWithPattern(model.UiEvent, pattern);
            return GetVarsContext(instanceVariables);
        }
        public static string GetCompiledTitle(EventInfo eventInfo)
        {
            // A non-empty UiInstance hands the title to the instance builder, so the agenda
            // template is not used for such events.
            if (eventInfo.UiInstance != Guid.Empty)
            {
                var instanceInfo = InstanceInfo.GetInstanceInfo(eventInfo.UiInstance);
                return InstanceTitleBuilder.GetCompiledTitle(instanceInfo);
            }

            var deviceAgendaSettings = App.Instance.CustomSettingsProvider.DeviceAgendaSettings;
            // The ?. operator makes missing settings behave like an empty title, which leads to
            // the DsTitle fallback.
            var realTitle = deviceAgendaSettings?.Title;

            if (string.IsNullOrEmpty(realTitle))
            {
                return eventInfo.DsTitle.ToString();
            }

            var context = new Dictionary<string, object>
            {
                {"User", GetUserContext() },
                {"Model", GetModelContext(eventInfo) },
                {"Event", GetEventContext(eventInfo) },
                {"Vars", GetVarsContext(eventInfo, realTitle) }
            };

            return Elaborate(realTitle, context);
        }
    }
}
