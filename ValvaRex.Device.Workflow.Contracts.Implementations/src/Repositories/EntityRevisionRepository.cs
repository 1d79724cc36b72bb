/*
 * Turns TaltaTor business entity revision rows into workflow DTO.EntityRevision objects, and
 * answers whether an entity belongs to a filtered category. Lookups are keyed three ways: by a
 * center id, by a revision's sync id or entity id, or by a code restricted by a filter. The
 * filtered lookup and the membership check first build a SQL filter with FilterBuilder. That
 * filter comes from the user, the center, the category filter group and the current data container
 * values. The filter then goes to the business layer together with the center id. The class has no
 * fields, so calls share no state and may be made in any order.
 */
using System;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Repositories
{
    /// <summary>
    /// Read-only entity revision lookups. Every method maps the same fields, in the same order,
    /// into EntityRevision, and returns null when the business layer finds nothing.
    /// </summary>
    public class EntityRevisionRepository : IEntityRevisionRepository
    {
        /// <summary>
        /// Unlike the category lookups, idCenter is passed as a long without conversion to int.
        /// </summary>
        public IEntityRevision GetCenterCurrentEntityRevision(long idCenter)
        {
            // Because idCenter flows straight through as a long, a center id outside the int range
            // does not throw OverflowException here as it does in the category lookups.
            var entityRevision = TaltaTor.Core.Business.EntityRevision.GetCenterEntityRevision(idCenter);

            // A null reference is the only not-found signal from these lookups. No exception or
            // empty DTO is produced, so every caller has to check the result for null before using
            // it.
            if (entityRevision == null)
            {
                // Returning null here keeps the contract of all four lookups the same, so callers
                // can treat them alike.
                return null;
            }

            // The 23 positional arguments must keep the DTO constructor's order; many adjacent
            // ones are strings, so a swap compiles and silently moves data. Change this mapping in
            // all four methods together.
            return new DTO.EntityRevision(entityRevision.UiEntity,
                                          entityRevision.UiSync,
                                          entityRevision.IsPerson,
                                          entityRevision.DsBusinessName,
                                          entityRevision.TxFirstName,
                                          entityRevision.TxLastName,
                                          entityRevision.FullName,
                                          entityRevision.CdErpCode,
                                          entityRevision.TxPhone1,
                                          entityRevision.TxFax1,
                                          entityRevision.TxMobile1,
                                          entityRevision.TxEmail,
                                          entityRevision.TxWebSite,
                                          entityRevision.TxTaxCode,
                                          entityRevision.TxVatCode,
                                          entityRevision.CdStatus,
                                          entityRevision.TxAddress,
                                          entityRevision.TxZip,
                                          entityRevision.TxCity,
                                          entityRevision.TxProvince,
                                          entityRevision.TxCountry,
                                          entityRevision.FlLatitude,
                                          entityRevision.FlLongitude);
        }

        /// <summary>
        /// Looks up by the revision's own sync id, not by the entity id; use GetLastEntityRevision
        /// to look up by entity.
        /// </summary>
        public IEntityRevision GetEntityRevision(Guid uiEntityRevision)
        {
            // Despite the Try prefix, this call takes no out parameter. A missing revision shows
            // up only as the null return checked below, the same as in TryGetLastEntityRevision.
            var entityRevision = TaltaTor.Core.Business.EntityRevision.TryGetEntityByUiSync(uiEntityRevision);

            // Null when no revision with this sync id is returned by the business call.
            if (entityRevision == null)
            {
                return null;
            }

            // UiEntity comes first and the revision's own UiSync second. The DTO therefore carries
            // both the entity id that GetLastEntityRevision takes and the revision id that this
            // method takes. A caller can go from one lookup to the other with these values.
            return new DTO.EntityRevision(entityRevision.UiEntity,
                                          entityRevision.UiSync,
                                          entityRevision.IsPerson,
                                          entityRevision.DsBusinessName,
                                          entityRevision.TxFirstName,
                                          entityRevision.TxLastName,
                                          entityRevision.FullName,
                                          entityRevision.CdErpCode,
                                          entityRevision.TxPhone1,
                                          entityRevision.TxFax1,
                                          entityRevision.TxMobile1,
                                          entityRevision.TxEmail,
                                          entityRevision.TxWebSite,
                                          entityRevision.TxTaxCode,
                                          entityRevision.TxVatCode,
                                          entityRevision.CdStatus,
                                          entityRevision.TxAddress,
                                          entityRevision.TxZip,
                                          entityRevision.TxCity,
                                          entityRevision.TxProvince,
                                          entityRevision.TxCountry,
                                          entityRevision.FlLatitude,
                                          entityRevision.FlLongitude);


        }

        /// <summary>
        /// Parameter order here is idCenter then idUser, the reverse of CategoryRepository; named
        /// arguments help avoid mixing them up at call sites.
        /// </summary>
        public IEntityRevision GetEntityRevision(ValvaRex.Enums.Model.ModelVariable.CategoryFilter.CategoryFilterGroup categoryFilter, DataContainer dataContainer, string code, long idCenter, long idUser)
        {
            // Builds the filter with the Customer filter type; the category methods use
            // FilterTypes.CategoryList.
            var filter = new TaltaTor.Core.Utils.FilterBuilder(TaltaTor.Core.Utils.FilterTypes.Customer, idUser, idCenter).CreateSqlFilter(dataContainer, categoryFilter);
            // The arguments go in the order filter, code, center. idCenter is used both by the
            // filter builder above and by this call, so the filter and the lookup always refer to
            // the same center.
            var entityRevision = TaltaTor.Core.Business.EntityRevision.GetEntityRevision(filter,
                                                                                         code,
                                                                                         idCenter);
            // Null is passed on as is. The caller gets no indication of which input, the code or
            // the filter, led to no match.
            if (entityRevision == null)
            {
                // Same not-found contract as the unfiltered lookups.
                return null;
            }

            // The DTO's UiEntity and UiSync come from the revision the business call found, not
            // from the code argument. The code itself is not copied into the result by this
            // repository.
            return new DTO.EntityRevision(entityRevision.UiEntity,
                                          entityRevision.UiSync,
                                          entityRevision.IsPerson,
                                          entityRevision.DsBusinessName,
                                          entityRevision.TxFirstName,
                                          entityRevision.TxLastName,
                                          entityRevision.FullName,
                                          entityRevision.CdErpCode,
                                          entityRevision.TxPhone1,
                                          entityRevision.TxFax1,
                                          entityRevision.TxMobile1,
                                          entityRevision.TxEmail,
                                          entityRevision.TxWebSite,
                                          entityRevision.TxTaxCode,
                                          entityRevision.TxVatCode,
                                          entityRevision.CdStatus,
                                          entityRevision.TxAddress,
                                          entityRevision.TxZip,
                                          entityRevision.TxCity,
                                          entityRevision.TxProvince,
                                          entityRevision.TxCountry,
                                          entityRevision.FlLatitude,
                                          entityRevision.FlLongitude);
        }

        /// <summary>
        /// Takes the entity id and returns that entity's latest revision, mapped like the other
        /// lookups.
        /// </summary>
        public IEntityRevision GetLastEntityRevision(Guid uiEntity)
        {
            // The argument is an entity id, not a revision id. Which revision counts as the last
            // one is decided by the business call, and the returned UiSync tells the caller which
            // revision that was.
            var entityRevision = TaltaTor.Core.Business.EntityRevision.TryGetLastEntityRevision(uiEntity);

            // Null when the business call returns no revision for this entity id.
            if (entityRevision == null)
            {
                return null;
            }

            // Identical mapping to the other three lookups. Changing a field here without changing
            // the others would make the same entity look different depending on how it was looked
            // up.
            return new DTO.EntityRevision(entityRevision.UiEntity,
                                          entityRevision.UiSync,
                                          entityRevision.IsPerson,
                                          entityRevision.DsBusinessName,
                                          entityRevision.TxFirstName,
                                          entityRevision.TxLastName,
                                          entityRevision.FullName,
                                          entityRevision.CdErpCode,
                                          entityRevision.TxPhone1,
                                          entityRevision.TxFax1,
                                          entityRevision.TxMobile1,
                                          entityRevision.TxEmail,
                                          entityRevision.TxWebSite,
                                          entityRevision.TxTaxCode,
                                          entityRevision.TxVatCode,
                                          entityRevision.CdStatus,
                                          entityRevision.TxAddress,
                                          entityRevision.TxZip,
                                          entityRevision.TxCity,
                                          entityRevision.TxProvince,
                                          entityRevision.TxCountry,
                                          entityRevision.FlLatitude,
                                          entityRevision.FlLongitude);
        }

        /// <summary>
        /// Checks membership through Entity, not EntityRevision, using a filter built the same way
        /// as GetEntityRevision.
        /// </summary>
        public bool IsEntityInCategory(ValvaRex.Enums.Model.ModelVariable.CategoryFilter.CategoryFilterGroup categoryFilter, DataContainer dataContainer, Guid uiEntity, long idCenter, long idUser)
        {
            // Uses the same Customer filter type as the filtered GetEntityRevision. FilterBuilder
            // still takes idUser before idCenter, even though this method receives them center
            // first, so the two must not be swapped when the call is edited.
            var filter = new TaltaTor.Core.Utils.FilterBuilder(TaltaTor.Core.Utils.FilterTypes.Customer, idUser, idCenter).CreateSqlFilter(dataContainer, categoryFilter);

            // Takes the entity id rather than a revision sync id, so the UiEntity of any returned
            // revision DTO can be passed here. The bool from the business layer is returned
            // unchanged, with no null case to handle.
            return TaltaTor.Core.Business.Entity.IsEntityInCategory(filter, uiEntity, idCenter);
        }
    }
}
