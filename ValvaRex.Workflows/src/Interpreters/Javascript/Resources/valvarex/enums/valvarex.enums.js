// Values are the numbers of the matching C# enums: results are read back by number.
valvarex.enums.OnValidateStatus = { OK: 0, WARNING: 1, ERROR: 2 };
valvarex.enums.OnBarcodeScanStatus = { OK: 0, ERROR: 1 };
valvarex.enums.Menu = { AGENDA: 0, MODEL_LIST: 1 };
