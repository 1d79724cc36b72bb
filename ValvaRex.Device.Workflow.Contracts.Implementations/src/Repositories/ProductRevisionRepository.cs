/*
 * Reads product revisions from the TaltaTor ProductRevision business object and copies each into a
 * DTO.ProductRevision; a separate method tests category membership through Product. A revision can
 * be reached as the latest one of a product, by its own UiSync, or by code within a
 * category-filtered product set built with FilterBuilder for FilterTypes.Product. All three
 * lookups share the same fourteen-field mapping and return null when nothing is found.
 */
using System;

using TaltaTor.Core.Business;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Repositories
{
    public class ProductRevisionRepository : IProductRevisionRepository
    {
        /// <summary>
        /// Picks the latest revision of the product identified by uiProduct; the business query
        /// decides which revision counts as latest.
        /// </summary>
        public IProductRevision GetLastProductRevision(Guid uiProduct)
        {
            var productRevision = ProductRevision.GetLastProductRevision(uiProduct);

            if (productRevision == null)
            {
                return null;
            }

            // UiProduct identifies the product and UiSync is the value GetProductRevision(Guid)
            // searches by; both are copied, so the DTO carries the key for either lookup. Keep the
            // fourteen arguments in step with the other two lookups.
            return new DTO.ProductRevision(productRevision.UiProduct,
                                           productRevision.CdErpCode,
                                           productRevision.CdBarcode,
                                           productRevision.DsDescription,
                                           productRevision.FlPrice,
                                           productRevision.FlDiscount1,
                                           productRevision.FlDiscount2,
                                           productRevision.FlDiscount3,
                                           productRevision.FlDiscount4,
                                           productRevision.FlDiscount5,
                                           productRevision.FlQty,
                                           productRevision.TxUm,
                                           productRevision.FlVat,
                                           productRevision.UiSync);
        }

        /// <summary>
        /// Looks the revision up by its UiSync value through TryGetProductByUiSync and returns null
        /// when none matches.
        /// </summary>
        public IProductRevision GetProductRevision(Guid uiProductRevision)
        {
            var productRevision = ProductRevision.TryGetProductByUiSync(uiProductRevision);

            if (productRevision == null)
            {
                return null;
            }

            return new DTO.ProductRevision(productRevision.UiProduct,
                                           productRevision.CdErpCode,
                                           productRevision.CdBarcode,
                                           productRevision.DsDescription,
                                           productRevision.FlPrice,
                                           productRevision.FlDiscount1,
                                           productRevision.FlDiscount2,
                                           productRevision.FlDiscount3,
                                           productRevision.FlDiscount4,
                                           productRevision.FlDiscount5,
                                           productRevision.FlQty,
                                           productRevision.TxUm,
                                           productRevision.FlVat,
                                           productRevision.UiSync);
        }

        public IProductRevision GetProductRevision(Enums.Model.ModelVariable.CategoryFilter.CategoryFilterGroup categoryFilter, Enums.Formula.Model.DataContainer dataContainer, string code, long idUser, long idCenter)
        {
            // Builds the filter as ListRepository does, but with FilterTypes.Product. idUser and
            // idCenter feed the builder, while dataContainer and categoryFilter shape the SQL
            // filter.
            string filter = new TaltaTor.Core.Utils.FilterBuilder(TaltaTor.Core.Utils.FilterTypes.Product, idUser, idCenter).CreateSqlFilter(dataContainer, categoryFilter);

            // idCenter is passed here as a long, without the int conversion that the list item
            // queries use.
            var productRevision = ProductRevision.GetProductRevision(filter, code, idCenter);
            if (productRevision == null)
            {
                return null;
            }

            return new DTO.ProductRevision(productRevision.UiProduct,
                                           productRevision.CdErpCode,
                                           productRevision.CdBarcode,
                                           productRevision.DsDescription,
                                           productRevision.FlPrice,
                                           productRevision.FlDiscount1,
                                           productRevision.FlDiscount2,
                                           productRevision.FlDiscount3,
                                           productRevision.FlDiscount4,
                                           productRevision.FlDiscount5,
                                           productRevision.FlQty,
                                           productRevision.TxUm,
                                           productRevision.FlVat,
                                           productRevision.UiSync);
        }


        /// <summary>
        /// Answers membership without building a DTO. The check goes through Product rather than
        /// ProductRevision, with the same product filter as the lookup above.
        /// </summary>
        public bool IsProductInCategory(Enums.Model.ModelVariable.CategoryFilter.CategoryFilterGroup categoryFilter, Enums.Formula.Model.DataContainer dataContainer, Guid uiProduct, long idUser, long idCenter)
        {
            string filter = new TaltaTor.Core.Utils.FilterBuilder(TaltaTor.Core.Utils.FilterTypes.Product, idUser, idCenter).CreateSqlFilter(dataContainer, categoryFilter);
            return Product.IsProductInCategory(filter, uiProduct, idCenter);
        }
    }
}
