valvarex.application.executeBarcodeScanInMenu(function (menu, barcode, barcodeType) {
{implementation}
}, menu, barcode, barcodeType);
