// Application events: a barcode scanned in a menu (menu, barcode, barcodeType).
valvarex.application.BarcodeScanEventResult = valvarex.model.EventResult.extend({
    defaults: { barcode: null, message: null, status: valvarex.enums.OnBarcodeScanStatus.OK, model: null, variableName: null }
});

// The method returns the result fields (or a result); the barcode defaults to the scanned one.
valvarex.application.executeBarcodeScanInMenu = function (method, menu, barcode, barcodeType) {
    var returned = method(menu, barcode, barcodeType);
    if (valvarex.model.EventResult.isPrototypeOf(returned)) {
        return returned;
    }
    var result = valvarex.application.BarcodeScanEventResult.create(returned !== null && typeof returned === 'object' ? returned : {});
    if (result.barcode === null) {
        result.barcode = barcode;
    }
    return result;
};
