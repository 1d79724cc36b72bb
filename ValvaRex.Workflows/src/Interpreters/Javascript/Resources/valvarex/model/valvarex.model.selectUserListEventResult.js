valvarex.model.SelectUserListEventResult = valvarex.model.EventResult.extend({});
