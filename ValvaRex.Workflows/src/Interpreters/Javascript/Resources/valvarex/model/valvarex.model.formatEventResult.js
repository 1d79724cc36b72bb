valvarex.model.FormatEventResult = valvarex.model.EventResult.extend({});
