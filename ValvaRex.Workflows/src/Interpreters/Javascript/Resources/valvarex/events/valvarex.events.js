// Result model of each event, by the event's method name.
valvarex.events.models = {
    onValidate: 'ValidateEventResult',
    onFormat: 'FormatEventResult',
    onDefaultValue: 'DefaultValueEventResult',
    onAutoCompiling: 'AutoCompilingEventResult',
    userListSelector: 'SelectUserListEventResult',
    userListItemSelector: 'SelectUserListItemEventResult',
    onPdfFilename: 'PdfFilenameEventResult',
    onAutoCompilingFilter: 'AutoCompilingFilterEventResult',
    userListSearcherSelector: 'UserListSearcherSelectorEventResult',
    userListSearcherFilter: 'UserListSearcherFilterEventResult'
};

valvarex.events.execute = function (methodName, method, args) {
    var model = valvarex.model[valvarex.events.models[methodName]];
    if (model === undefined) {
        throw new Error('No result model for event ' + methodName);
    }
    return valvarex.events.BaseProvider.create(model).execute(method, args);
};
