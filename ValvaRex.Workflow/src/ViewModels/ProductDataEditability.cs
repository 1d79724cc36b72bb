#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
namespace ValvaRex.Workflow.ViewModels {

    internal class ProductDataEditability : IProductDataEditability {

        /// <summary>
        /// Each flag pairs a private backing field with a getter-only property. The field is
        /// written only in the constructor, so a read always returns the value passed at
        /// construction.
        /// </summary>
        private bool _IsEnabledDescription;
        public bool IsEnabledDescription { get => _IsEnabledDescription; }

        private bool _IsEnabledErpCode;
        public bool IsEnabledErpCode { get => _IsEnabledErpCode; }

        private bool _IsEnabledSerialNumber;
        public bool IsEnabledSerialNumber { get => _IsEnabledSerialNumber; }

        private bool _IsEnabledPrice;
        public bool IsEnabledPrice { get => _IsEnabledPrice; }

        /// <summary>
        /// The five discount flags are separate members rather than a list, so another discount
        /// level would need a new field, property, constructor parameter and assignment here.
        /// </summary>
        private bool _IsEnabledDiscount1;
        public bool IsEnabledDiscount1 { get => _IsEnabledDiscount1; }

        private bool _IsEnabledDiscount2;
        public bool IsEnabledDiscount2 { get => _IsEnabledDiscount2; }

        private bool _IsEnabledDiscount3;
        public bool IsEnabledDiscount3 { get => _IsEnabledDiscount3; }

        private bool _IsEnabledDiscount4;
        public bool IsEnabledDiscount4 { get => _IsEnabledDiscount4; }

        private bool _IsEnabledDiscount5;
        public bool IsEnabledDiscount5 { get => _IsEnabledDiscount5; }

        private bool _IsEnabledQuantity;
        public bool IsEnabledQuantity { get => _IsEnabledQuantity; }

        private bool _IsEnabledUnitOfMeasure;
        public bool IsEnabledUnitOfMeasure { get => _IsEnabledUnitOfMeasure; }

        private bool _IsEnabledCalculatedPrice;
        public bool IsEnabledCalculatedPrice { get => _IsEnabledCalculatedPrice; }

        private bool _IsEnabledFinalDiscount;
        public bool IsEnabledFinalDiscount { get => _IsEnabledFinalDiscount; }

        private bool _IsEnabledSubtotal;
        public bool IsEnabledSubtotal { get => _IsEnabledSubtotal; }

        private bool _IsEnabledVat;
        public bool IsEnabledVat { get => _IsEnabledVat; }

        private bool _IsEnabledTotal;
        public bool IsEnabledTotal { get => _IsEnabledTotal; }

        /// <summary>
        /// All sixteen parameters are bool and matched by position, so the compiler cannot catch
        /// two swapped arguments. For example, passing true only as the third argument enables just
        /// the serial number and leaves every other field disabled.
        /// </summary>
        public ProductDataEditability(bool isEnabledDescription, bool isEnabledErpCode, bool isEnabledSerialNumber, bool isEnabledPrice, bool isEnabledDiscount1, bool isEnabledDiscount2, bool isEnabledDiscount3, bool isEnabledDiscount4, bool isEnabledDiscount5, bool isEnabledQuantity, bool isEnabledUnitOfMeasure, bool isEnabledCalculatedPrice, bool isEnabledFinalDiscount, bool isEnabledSubtotal, bool isEnabledVat, bool isEnabledTotal) {
            _IsEnabledDescription = isEnabledDescription;
            _IsEnabledErpCode = isEnabledErpCode;
            _IsEnabledSerialNumber = isEnabledSerialNumber;
            _IsEnabledPrice = isEnabledPrice;
            _IsEnabledDiscount1 = isEnabledDiscount1;
            _IsEnabledDiscount2 = isEnabledDiscount2;
            _IsEnabledDiscount3 = isEnabledDiscount3;
            _IsEnabledDiscount4 = isEnabledDiscount4;
            _IsEnabledDiscount5 = isEnabledDiscount5;
            _IsEnabledQuantity = isEnabledQuantity;
            _IsEnabledUnitOfMeasure = isEnabledUnitOfMeasure;
            _IsEnabledCalculatedPrice = isEnabledCalculatedPrice;
            _IsEnabledFinalDiscount = isEnabledFinalDiscount;
            _IsEnabledSubtotal = isEnabledSubtotal;
            _IsEnabledVat = isEnabledVat;
            _IsEnabledTotal = isEnabledTotal;
        }

    }

}
