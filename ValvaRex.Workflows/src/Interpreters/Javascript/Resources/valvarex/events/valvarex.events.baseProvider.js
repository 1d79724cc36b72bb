// Runs an event method and turns what it returns into the event's result model:
// a model is kept, a plain object gives the fields, any other value is the value.
valvarex.events.BaseProvider = Base.extend({
    initialize: function (model) {
        this.model = model;
    },
    execute: function (method, args) {
        return this.toResult(method.apply(null, args));
    },
    toResult: function (returned) {
        if (valvarex.model.EventResult.isPrototypeOf(returned)) {
            return returned;
        }
        if (returned !== null && typeof returned === 'object' && !(returned instanceof Date)) {
            return this.model.create(returned);
        }
        return this.model.create({ value: returned === undefined ? null : returned });
    }
});
