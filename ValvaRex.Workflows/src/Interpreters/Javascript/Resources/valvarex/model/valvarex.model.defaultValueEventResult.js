valvarex.model.DefaultValueEventResult = valvarex.model.EventResult.extend({});
