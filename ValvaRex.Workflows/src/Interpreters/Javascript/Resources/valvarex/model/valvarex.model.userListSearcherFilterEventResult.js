valvarex.model.UserListSearcherFilterEventResult = valvarex.model.EventResult.extend({
    defaults: { filterClause: null, orderClause: null, limitClause: null }
});
