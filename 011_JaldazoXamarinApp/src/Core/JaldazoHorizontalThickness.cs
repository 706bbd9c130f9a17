/*
 * Holds a left and right spacing as a pair of doubles. A type converter lets XAML write it as one
 * number or as "left,right". A single number sets both sides. The converter parses only integers
 * in the invariant culture and throws InvalidOperationException for anything it cannot read.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Core
{
	[TypeConverter(typeof(JaldazoHorizontalThicknessTypeConverter))]
	public struct JaldazoHorizontalThickness
	{

		public JaldazoHorizontalThickness(double left, double right)
		{
			Left = left;
			Right = right;
		}

		public JaldazoHorizontalThickness(double uniformSize) : this(uniformSize, uniformSize)
		{
		}

		public bool IsUniformSize => Left == Right;

		public double Left { get; }
		public double Right { get; }

		/// <summary>
		/// Lets a plain double be used where this type is expected; for example, 8 becomes Left =
		/// 8, Right = 8.
		/// </summary>
		public static implicit operator JaldazoHorizontalThickness(double uniformSize)
		{
			return new JaldazoHorizontalThickness(uniformSize);
		}
	}

	[TypeConversion(typeof(JaldazoHorizontalThickness))]
	public class JaldazoHorizontalThicknessTypeConverter : TypeConverter
	{
		public override object ConvertFromInvariantString(string value)
		{
			if (value == null)
			{
				throw new InvalidOperationException(string.Format("Cannot convert {0} to {1}", value,
					typeof(JaldazoHorizontalThickness)));
			}

			value = value.Trim();

			// Example: " 4, 12" trims to "4, 12" and splits into "4" and " 12".
			// NumberStyles.Number allows the leading space, so the result is Left 4, Right 12.
			// Three or more parts throw.
			if (value.Contains(","))
			{
				var split = value.Split(new[] {','});

				switch (split.Length)
				{
					case 1:
						if (Int32.TryParse(split[0], NumberStyles.Number, CultureInfo.InvariantCulture, out int widthandheight))
							return new JaldazoHorizontalThickness(widthandheight);
						break;
					case 2:
						if (Int32.TryParse(split[0], NumberStyles.Number, CultureInfo.InvariantCulture, out int left)
						&& Int32.TryParse(split[1], NumberStyles.Number, CultureInfo.InvariantCulture, out int right))
							return new JaldazoHorizontalThickness(left, right);
						break;
					default:
						throw new InvalidOperationException(string.Format("Cannot convert {0} to {1}", value, typeof(JaldazoHorizontalThickness)));
				}
			}
			else
			{
				if (Int32.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out int uniformSize))
					return new JaldazoHorizontalThickness(uniformSize);
			}

			// Reached whenever parsing fails in a branch, for example "abc" or an empty string.
			throw new InvalidOperationException(string.Format("Cannot convert {0} to {1}", value, typeof(JaldazoHorizontalThickness)));
		}
	}
}
