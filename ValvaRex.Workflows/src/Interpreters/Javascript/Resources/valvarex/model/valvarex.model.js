// Base of the event results. Every own field is read back into the C# property of the same name
// (case ignored): the defaults of the model first, then the given fields.
valvarex.model.EventResult = Base.extend({
    defaults: { value: null },
    initialize: function (fields) {
        var name;
        for (name in this.defaults) {
            this[name] = this.defaults[name];
        }
        for (name in fields) {
            this[name] = fields[name];
        }
    }
});
