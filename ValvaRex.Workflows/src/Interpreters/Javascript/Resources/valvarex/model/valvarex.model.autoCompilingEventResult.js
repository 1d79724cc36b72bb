valvarex.model.AutoCompilingEventResult = valvarex.model.EventResult.extend({});
