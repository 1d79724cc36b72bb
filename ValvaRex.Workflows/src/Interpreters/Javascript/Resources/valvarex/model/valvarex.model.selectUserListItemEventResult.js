valvarex.model.SelectUserListItemEventResult = valvarex.model.EventResult.extend({});
