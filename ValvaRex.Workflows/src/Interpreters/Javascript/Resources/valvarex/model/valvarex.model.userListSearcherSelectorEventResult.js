valvarex.model.UserListSearcherSelectorEventResult = valvarex.model.EventResult.extend({});
