valvarex.model.AutoCompilingFilterEventResult = valvarex.model.EventResult.extend({
    defaults: { filterClause: null, orderClause: null, limitClause: null }
});
