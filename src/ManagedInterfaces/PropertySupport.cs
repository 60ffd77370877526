using System;
using System.Linq.Expressions;

namespace ManagedInterfaces
{
	public static class PropertySupport
	{
		/// <summary>
		/// The name of the property that the lambda reads: () => Title gives "Title".
		/// </summary>
		public static string ExtractPropertyName<T>(Expression<Func<T>> propertyExpression)
		{
			return ((MemberExpression)propertyExpression.Body).Member.Name;
		}
	}
}
