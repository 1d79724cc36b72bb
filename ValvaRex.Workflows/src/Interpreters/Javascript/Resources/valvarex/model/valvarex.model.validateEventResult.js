valvarex.model.ValidateEventResult = valvarex.model.EventResult.extend({
    defaults: { status: valvarex.enums.OnValidateStatus.OK, message: null, gotoNextStep: false, value: null }
});
