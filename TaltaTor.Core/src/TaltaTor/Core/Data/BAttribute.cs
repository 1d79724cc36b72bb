using System;
using System.Linq.Expressions;
using System.Reflection;

namespace TaltaTor.Core.Data
{
    /// <summary>
    /// Reads the mapping attributes of a business object's members.
    /// </summary>
    public static class BAttribute
    {
        /// <summary>
        /// The column name in the BField attribute of the member the expression selects, e.g.
        /// GetColumnName&lt;EntityInfo&gt;(s =&gt; s.UiEntity) gives "UI_ENTITY".
        /// </summary>
        public static string GetColumnName<T>(Expression<Func<T, object>> expression)
        {
            Expression body = expression.Body;
            if (body is UnaryExpression unary && unary.NodeType == ExpressionType.Convert)
                body = unary.Operand;
            MemberExpression member = body as MemberExpression;
            if (member == null)
                throw new ArgumentException("The expression must select a field or property of " + typeof(T).Name, nameof(expression));
            BFieldAttribute attribute = member.Member.GetCustomAttribute<BFieldAttribute>();
            if (attribute == null)
                throw new ArgumentException(typeof(T).Name + "." + member.Member.Name + " has no BField attribute", nameof(expression));
            return attribute.DbFieldName;
        }
    }
}
