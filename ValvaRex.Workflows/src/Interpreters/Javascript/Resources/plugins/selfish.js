// Prototype helper: Base.extend(members) derives a prototype, X.create(...) builds an object through initialize.
var Base = {
    create: function () {
        var object = Object.create(this);
        object.initialize.apply(object, arguments);
        return object;
    },
    initialize: function () {
    },
    extend: function (members) {
        var derived = Object.create(this);
        for (var name in members) {
            derived[name] = members[name];
        }
        return derived;
    }
};
