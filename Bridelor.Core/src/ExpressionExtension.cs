using System;
using System.Linq.Expressions;

namespace Bridelor.Core
{
    /// <summary>
    /// Reads a property name from a lambda, so change notifications name the property without a
    /// string literal: PropertyName(() => this.ID) gives "ID".
    /// </summary>
    public static class ExpressionExtension
    {
        public static string PropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            return ((MemberExpression)propertyExpression.Body).Member.Name;
        }
    }
}
