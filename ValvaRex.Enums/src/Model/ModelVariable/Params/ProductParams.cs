/*
 * Turns the flat Params settings into the product view of a variable: GUI mode, recomputation
 * flag, usage mode, and two grouped objects telling which product columns are shown and which are
 * editable. The constructor starts with every column hidden and locked and every extra section
 * hidden; MapValues then replaces each value from Params. Extra section visibility comes from
 * parsing InfoVisibilitySettings, and only keys present there change the current values.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace ValvaRex.Enums.Model.ModelVariable.Params
{
    public class ProductParams : IParams
    {
        private GuiModeValues _GuiMode;
        private bool _IsRecomputingEnabler;
        private ProductModes _UsageMode;
        private ProductParamsVisibility _ProductParamsVisibility;
        private ProductParamsEditability _ProductParamsEditability;
        private bool _DocumentsVisible;

        /// <summary>
        /// Fed by the Infos key of InfoVisibilitySettings.
        /// </summary>
        private bool _AdditionalDataVisible;

        private bool _CategoriesVisible;

        public GuiModeValues GuiMode
        {
            get { return _GuiMode; }
        }

        public bool IsRecomputingEnabler
        {
            get { return _IsRecomputingEnabler; }
        }

        public ProductModes UsageMode
        {
            get { return _UsageMode; }
        }

        public ProductParamsEditability ProductParamsEditability
        {
            get { return _ProductParamsEditability; }
        }

        public ProductParamsVisibility ProductParamsVisibility
        {
            get { return _ProductParamsVisibility; }
        }

        public bool DocumentsVisible => _DocumentsVisible;

        public bool AdditionalDataVisible => _AdditionalDataVisible;

        public bool CategoriesVisible => _CategoriesVisible;

        /// <summary>
        /// Until MapValues runs, both column objects report every column hidden and locked,
        /// although the matching Params settings all start true.
        /// </summary>
        public ProductParams()
        {
            _GuiMode = GuiModeValues.Editable;
            _IsRecomputingEnabler = false;
            _UsageMode = ProductModes.OnlyFromRegistry;
            _ProductParamsEditability = new ProductParamsEditability();
            _ProductParamsVisibility = new ProductParamsVisibility();
            _AdditionalDataVisible = false;
            _DocumentsVisible = false;
            _CategoriesVisible = false;
        }

        public void MapValues(Params parameters)
        {
            // No null check comes first, so a null argument throws NullReferenceException on this
            // read.
            _GuiMode = parameters.GuiMode ?? GuiModeValues.Editable;
            _IsRecomputingEnabler = parameters.IsRecomputingEnabler;
            // When MODE is absent, GetValueOrDefault gives the ProductModes value 0, which is
            // OnlyFromRegistry only if that member is 0.
            _UsageMode = parameters.ProductUsageMode.GetValueOrDefault();
            // A new object is built on each call, so instances handed out earlier by the getters
            // keep their old values; BR_E feeds IsEnabledSerialNumber and CD_E feeds
            // IsEnabledErpCode.
            _ProductParamsEditability = new ProductParamsEditability()
            {
                IsEnabledDiscount1 = parameters.Discount1Editable,
                IsEnabledDiscount2 = parameters.Discount2Editable,
                IsEnabledDiscount3 = parameters.Discount3Editable,
                IsEnabledDiscount4 = parameters.Discount4Editable,
                IsEnabledDiscount5 = parameters.Discount5Editable,
                IsEnabledDescription = parameters.DescriptionEditable,
                IsEnabledErpCode = parameters.ProductCodeEditable,
                IsEnabledFinalDiscount = parameters.FinalDiscountEditable,
                IsEnabledPrice = parameters.PriceEditable,
                IsEnabledQuantity = parameters.QuantityEditable,
                IsEnabledSerialNumber = parameters.BarcodeEditable,
                IsEnabledSubtotal = parameters.SubtotalEditable,
                IsEnabledTotal = parameters.TotalEditable,
                IsEnabledUnitOfMeasure = parameters.UmEditable,
                IsEnabledVat = parameters.VatEditable,
                IsEnabledFinalPrice = parameters.FinalPriceEditable
            };
            _ProductParamsVisibility = new ProductParamsVisibility()
            {
                IsVisibleDiscount1 = parameters.Discount1Visible,
                IsVisibleDiscount2 = parameters.Discount2Visible,
                IsVisibleDiscount3 = parameters.Discount3Visible,
                IsVisibleDiscount4 = parameters.Discount4Visible,
                IsVisibleDiscount5 = parameters.Discount5Visible,
                IsVisibleDescription = parameters.DescriptionVisible,
                IsVisibleErpCode = parameters.ProductCodeVisible,
                IsVisibleFinalDiscount = parameters.FinalDiscountVisible,
                IsVisiblePrice = parameters.PriceVisible,
                IsVisibleQuantity = parameters.QuantityVisible,
                IsVisibleSerialNumber = parameters.BarcodeVisible,
                IsVisibleSubtotal = parameters.SubtotalVisible,
                IsVisibleTotal = parameters.TotalVisible,
                IsVisibleUnitOfMeasure = parameters.UmVisible,
                IsVisibleVat = parameters.VatVisible,
                IsVisibleFinalPrice = parameters.FinalPriceVisible
            };

            // With null settings text the three section flags keep what they held: false after
            // construction, or the values from an earlier call.
            if (parameters.InfoVisibilitySettings != null)
            {
                // Convert.ToBoolean accepts True or False in any letter case and throws
                // FormatException for anything else, such as "1" or an empty value, which leaves
                // all three section flags unchanged.
                var settings = Params.FromParametersList(parameters.InfoVisibilitySettings)
                    .ToDictionary(kvp => kvp.Key, kvp => Convert.ToBoolean(kvp.Value));

                // Keys match case-sensitively, so "documents=true" is ignored; an absent key
                // leaves its flag as it was.
                if (settings.ContainsKey("Documents"))
                {
                    _DocumentsVisible = settings["Documents"];
                }

                if (settings.ContainsKey("Infos"))
                {
                    _AdditionalDataVisible = settings["Infos"];
                }

                if (settings.ContainsKey("Categories"))
                {
                    _CategoriesVisible = settings["Categories"];
                }
            }
        }
    }
}
