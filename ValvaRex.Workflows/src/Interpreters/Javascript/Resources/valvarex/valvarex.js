// Root namespace of the formula library. The host sets System, User, Center, Vars and UserList as globals.
var valvarex = { enums: {}, model: {}, application: {}, events: {} };
