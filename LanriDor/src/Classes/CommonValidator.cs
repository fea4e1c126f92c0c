/*
 * Extension methods that check DataRow column values. The generic overloads cast non-DBNull values
 * and pass them to a predicate, while DBNull yields false. The parse checks read the column's
 * string form as a float or an int. DBNull counts as valid for the positive checks but not for
 * IsValueFloatNumber.
 */
using System;
using System.Data;

namespace LanriDor.Classes
{
	internal static class CommonValidator
	{
		public static bool IsSatisfiedCondition<T>(this DataRow sourceDataRow, string columnName, Func<T, bool> predicate)
		{
			bool result = false;

			var srcValue = sourceDataRow[columnName];
			// The (T) cast unboxes the value, so it throws InvalidCastException when T differs
			// from the stored value type, for example an int column read as long.
			if (srcValue != System.DBNull.Value)
				result = IsSatisfiedCondition<T>((T)(srcValue), predicate);

			return result;
		}

		public static bool IsSatisfiedCondition<T1, T2>(this DataRow sourceDataRow, string columnName1,
			string columnName2, Func<T1, T2, bool> predicate)
		{
			bool result = false;

			var srcValue1 = sourceDataRow[columnName1];
			var srcValue2 = sourceDataRow[columnName2];

			// If either column is DBNull, the result is false and the predicate is never called.
			if (srcValue1 != System.DBNull.Value && srcValue2 != System.DBNull.Value)
			{
				var value1 = (T1)(srcValue1);
				var value2 = (T2)(srcValue2);
				result = predicate(value1, value2);
			}

			return result;
		}

		public static bool IsSatisfiedCondition<T>(this T value, Func<T, bool> predicate)
		{
			return predicate(value);
		}

		public static bool IsValuePositiveSingle(this DataRow dataRow, string columnName)
		{
			bool result = true;

			// An empty cell passes. For example, "2" passes, while "-1.5" and "abc" both fail.
			if (dataRow[columnName] != System.DBNull.Value)
			{
				float test;
				if (!float.TryParse(dataRow[columnName].ToString(), out test) || test < 0)
					result = false;
			}

			return result;
		}

		public static bool IsValueFloatNumber(this DataRow dataRow, string columnName)
		{
			float test;
			// Unlike the positive checks, a DBNull cell fails here.
			if (dataRow[columnName] != System.DBNull.Value && float.TryParse(dataRow[columnName].ToString(), out test))
				return true;

			return false;
		}

		public static bool IsValuePositiveInt(this DataRow dataRow, string columnName)
		{
			bool result = true;

			if (dataRow[columnName] != System.DBNull.Value)
			{
				int test;
				// A cell whose text is "3.0" fails, because int.TryParse rejects decimals.
				if (!int.TryParse(dataRow[columnName].ToString(), out test) || test < 0)
					result = false;
			}

			return result;
		}
	}
}
