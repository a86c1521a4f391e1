using System.Globalization;

namespace LanviLor
{
	/// <summary>
	/// One named value to print into the template field of the same name. ToString gives the text
	/// that is printed.
	/// </summary>
	public abstract class FieldData
	{
		public string Name { get; set; }

		public FieldData Clone()
		{
			return (FieldData)MemberwiseClone();
		}
	}

	public class FieldDataString : FieldData
	{
		public string Value { get; set; }

		public override string ToString()
		{
			return Value ?? "";
		}
	}

	public class FieldDataDecimal : FieldData
	{
		public decimal? Value { get; set; }

		/// <summary>
		/// An amount prints with two decimals, such as "1234.50".
		/// </summary>
		public override string ToString()
		{
			return Value?.ToString("0.00", CultureInfo.InvariantCulture) ?? "";
		}
	}

	public class FieldDataBool : FieldData
	{
		public bool? Value { get; set; }

		/// <summary>
		/// A checked box prints as "X"; false and unset print nothing.
		/// </summary>
		public override string ToString()
		{
			return Value == true ? "X" : "";
		}
	}
}
