valvarex.model.PdfFilenameEventResult = valvarex.model.EventResult.extend({});
