#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
namespace ValvaRex.Workflow.ViewModels{
    internal class ProductDataVisibility : IProductDataVisibility
    {
        /// <summary>
        /// Each flag has a backing field and a getter-only property. Because there is no setter,
        /// the value cannot change after construction, and a view that needs different visibility
        /// needs a new instance.
        /// </summary>
        private bool _IsVisibleDescription;
        public bool IsVisibleDescription { get => _IsVisibleDescription; }
       
        private bool _IsVisibleErpCode;
        public bool IsVisibleErpCode { get => _IsVisibleErpCode; }
       
        private bool _IsVisibleSerialNumber;
        public bool IsVisibleSerialNumber { get => _IsVisibleSerialNumber; }
       
        private bool _IsVisiblePrice;
        public bool IsVisiblePrice { get => _IsVisiblePrice; }
       
        private bool _IsVisibleDiscount1;
        public bool IsVisibleDiscount1 { get => _IsVisibleDiscount1; }
       
        private bool _IsVisibleDiscount2;
        public bool IsVisibleDiscount2 { get => _IsVisibleDiscount2; }
       
        private bool _IsVisibleDiscount3;
        public bool IsVisibleDiscount3 { get => _IsVisibleDiscount3; }
       
        private bool _IsVisibleDiscount4;
        public bool IsVisibleDiscount4 { get => _IsVisibleDiscount4; }
       
        private bool _IsVisibleDiscount5;
        public bool IsVisibleDiscount5 { get => _IsVisibleDiscount5; }
       
        private bool _IsVisibleQuantity;
        public bool IsVisibleQuantity { get => _IsVisibleQuantity; }
       
        private bool _IsVisibleUnitOfMeasure;
        public bool IsVisibleUnitOfMeasure { get => _IsVisibleUnitOfMeasure; }
       
        private bool _IsVisibleCalculatedPrice;
        public bool IsVisibleCalculatedPrice { get => _IsVisibleCalculatedPrice; }
       
        private bool _IsVisibleFinalDiscount;
        public bool IsVisibleFinalDiscount { get => _IsVisibleFinalDiscount; }
       
        private bool _IsVisibleSubtotal;
        public bool IsVisibleSubtotal { get => _IsVisibleSubtotal; }
       
        private bool _IsVisibleVat;
        public bool IsVisibleVat { get => _IsVisibleVat; }
       
        private bool _IsVisibleTotal;
        public bool IsVisibleTotal { get => _IsVisibleTotal; }

       
        /// <summary>
        /// The parameters follow the same field order as the editability constructor and are all
        /// bool, so arguments are matched only by position. Naming them at the call site, for
        /// example isVisibleVat: false, guards against a swapped pair.
        /// </summary>
        public ProductDataVisibility(bool isVisibleDescription, bool isVisibleErpCode, bool isVisibleSerialNumber, bool isVisiblePrice, bool isVisibleDiscount1, bool isVisibleDiscount2, bool isVisibleDiscount3, bool isVisibleDiscount4, bool isVisibleDiscount5, bool isVisibleQuantity, bool isVisibleUnitOfMeasure, bool isVisibleCalculatedPrice, bool isVisibleFinalDiscount, bool isVisibleSubtotal, bool isVisibleVat, bool isVisibleTotal)
        {
            _IsVisibleDescription = isVisibleDescription;
            _IsVisibleErpCode = isVisibleErpCode;
            _IsVisibleSerialNumber = isVisibleSerialNumber;
            _IsVisiblePrice = isVisiblePrice;
            _IsVisibleDiscount1 = isVisibleDiscount1;
            _IsVisibleDiscount2 = isVisibleDiscount2;
            _IsVisibleDiscount3 = isVisibleDiscount3;
            _IsVisibleDiscount4 = isVisibleDiscount4;
            _IsVisibleDiscount5 = isVisibleDiscount5;
            _IsVisibleQuantity = isVisibleQuantity;
            _IsVisibleUnitOfMeasure = isVisibleUnitOfMeasure;
            _IsVisibleCalculatedPrice = isVisibleCalculatedPrice;
            _IsVisibleFinalDiscount = isVisibleFinalDiscount;
            _IsVisibleSubtotal = isVisibleSubtotal;
            _IsVisibleVat = isVisibleVat;
            _IsVisibleTotal = isVisibleTotal;
        }


    }
}
