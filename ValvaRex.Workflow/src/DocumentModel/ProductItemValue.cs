/*
 * Pairs an optional registry product with an optional product value, and either or both may be
 * missing. Equality is judged half by half: a half matches when both sides lack it or when this
 * side's object equals the other's. Agenda values have their own rule, which matches registry
 * products by their Product alone, and the hash reads only that Product and the product value.
 */
using System;
using ValvaRex.Workflow.Contracts;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.DocumentModel
{
  internal class ProductItemValue : IProductItemValue
  {
    public IRegistryProductValue RegistryProductValue { get; }
    public IProductValue ProductValue { get; }

    public ProductItemValue()
    {
      this.RegistryProductValue = null;
      this.ProductValue = null;
    }

    public ProductItemValue(IRegistryProductValue registryProductValue)
    {
      this.RegistryProductValue = registryProductValue;
      this.ProductValue = null;
    }

    public ProductItemValue(IProductValue productValue)
    {
      this.RegistryProductValue = null;
      this.ProductValue = productValue;
    }

    public ProductItemValue(IRegistryProductValue registryProductValue, IProductValue productValue)
    {
      this.RegistryProductValue = registryProductValue;
      this.ProductValue = productValue;
    }

    public override bool Equals(object other)
    {
      // Agenda values are routed first so that they get the Product-based registry rule below
      // instead of the item rule.
      if (other is IProductAgendaItemValue)
        return this.Equals(other as IProductAgendaItemValue);

      return this.Equals(other as IProductItemValue);
    }

    public virtual IItemValue Clone()
    {
      // The clone holds the same registry and product objects as this value rather than copies of
      // them.
      return new ProductItemValue(this.RegistryProductValue, this.ProductValue);
    }

    public virtual bool Equals(IProductItemValue other)
    {
      if (other == null)
        return false;

      var bothRegistryProductValuesAreNull = (this.RegistryProductValue == null && other.RegistryProductValue == null);
      // When only the other side has a registry product, both this flag and the both-null flag are
      // false, so the values differ; when only this side has one, its Equals receives null and
      // decides.
      var productsRegistryAreEqual = (this.RegistryProductValue != null && (this.RegistryProductValue.Equals(other.RegistryProductValue)));
      var bothProductValuesAreNull = (this.ProductValue == null && other.ProductValue == null);
      var productsValuesAreEquals = (this.ProductValue != null && (this.ProductValue.Equals(other.ProductValue)));

      var registryProductsOk = bothRegistryProductValuesAreNull || productsRegistryAreEqual;
      var productsValuesOk = bothProductValuesAreNull || productsValuesAreEquals;

      return registryProductsOk && productsValuesOk;
    }

    public virtual bool Equals(IProductAgendaItemValue other)
    {
      if (other == null)
        return false;

      var bothRegistryProductValuesAreNull = (this.RegistryProductValue == null && other.RegistryProductValue == null);
      // Registry products are compared by their Product through ==, so their other fields play no
      // part in agenda comparisons.
      var productsRegistryAreEqual = (this.RegistryProductValue != null && other.RegistryProductValue != null && (this.RegistryProductValue.Product == other.RegistryProductValue.Product));
      var bothProductValuesAreNull = (this.ProductValue == null && other.ProductValue == null);
      var productsValuesAreEquals = (this.ProductValue != null && (this.ProductValue.Equals(other.ProductValue)));

      var registryProductsOk = bothRegistryProductValuesAreNull || productsRegistryAreEqual;
      var productsValuesOk = bothProductValuesAreNull || productsValuesAreEquals;

      return registryProductsOk && productsValuesOk;
    }


    public static bool operator ==(ProductItemValue a, IProductItemValue b)
    {
      // ReferenceEquals keeps the null checks out of these overloads; a null left side matches
      // only a null right side.
      return (object.ReferenceEquals(a, null) && b == null) || (!object.ReferenceEquals(a, null) && a.Equals(b));
    }

    public static bool operator !=(ProductItemValue a, IProductItemValue b)
    {
      return !(a == b);
    }

    public static bool operator ==(ProductItemValue a, IProductAgendaItemValue b)
    {
      return (object.ReferenceEquals(a, null) && b == null) || (!object.ReferenceEquals(a, null) && a.Equals(b));
    }

    public static bool operator !=(ProductItemValue a, IProductAgendaItemValue b)
    {
      return !(a == b);
    }

    public override int GetHashCode()
    {
      // Multiplication binds tighter than xor, so this is (registry Product hash * 7) xor product
      // value hash, with each missing part counting as 0; a value with neither part hashes to 0.
      return (this.RegistryProductValue?.Product.GetHashCode() ?? 0)*7 ^ (this.ProductValue?.GetHashCode() ?? 0);
    }
  }
}
