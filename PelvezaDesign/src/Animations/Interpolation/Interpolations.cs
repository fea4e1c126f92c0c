/*
 * Blends two values a and b by a fraction t for doubles, integers, singles, points and strings.
 * Each class implements the interface method by forwarding to its own public static GetValue, so
 * callers can use either form. The integer, single, point and string variants all end up in
 * DoubleLinear, and integer results are rounded back. Only DoubleCubic and Int32Cubic read the
 * neighbouring values in head and tail; the others ignore them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Pelveza.Collections;


namespace Vrf.Design.Animations.Interpolation
{
	public sealed class DoubleCosine : IInterpolation<Double>
	{
		#region IInterpolation<Double> Members

		Double IInterpolation<Double>.GetValue(Double t, Double a, Double b, IEnumerable<Double> head, IEnumerable<Double> tail)
		{
			return GetValue(a, b, t);
		}

		#endregion

		public static Double GetValue(Double a, Double b, Double t)
		{
			// Remaps t along a half cosine before the linear blend, so the change starts and ends
			// slowly: t = 0, 0.5 and 1 stay put, while t = 0.25 becomes (1 - cos(π/4)) / 2 ≈
			// 0.146.
			t = (1 - Math.Cos(t * Math.PI)) / 2;
			return DoubleLinear.GetValue(a, b, t);
		}
	}

	public sealed class DoubleCubic : IInterpolation<Double>
	{
		#region IInterpolation<Double> Members

		Double IInterpolation<Double>.GetValue(Double t, Double a, Double b, IEnumerable<Double> head, IEnumerable<Double> tail)
		{
			// h and g are the outer control points: the last value of head and the first of tail,
			// with a and b passed as the fallback values.
			var h = head.LastOrDefault(a);
			var g = tail.FirstOrDefault(b);

			return GetValue(h, a, b, g, t);
		}

		#endregion

		public static Double GetValue(Double head, Double a, Double b, Double tail, Double t)
		{
			var t2 = t * t;

			// The coefficients make the cubic pass through a at t = 0 (only D remains) and b at t
			// = 1 (A + B + C + D reduces to b). For evenly spaced data head=0, a=1, b=2, tail=3:
			// A=2, B=-3, C=2, D=1, and t=0.5 gives 0.25 - 0.75 + 1 + 1 = 1.5.
			var A = tail - b - head + a;
			var B = head - a - A;
			var C = b - head;
			var D = a;

			return A * t * t2 + B * t2 + C * t + D;
		}
	}

	public sealed class DoubleLinear : IInterpolation<Double>
	{
		#region IInterpolation<Double> Members

		Double IInterpolation<Double>.GetValue(Double t, Double a, Double b, IEnumerable<Double> head, IEnumerable<Double> tail)
		{
			return GetValue(a, b, t);
		}

		#endregion

		public static Double GetValue(Double a, Double b, Double t)
		{
			// t = 0 gives a and t = 1 gives b; t outside 0..1 extrapolates, e.g. a=10, b=20,
			// t=0.25 gives 12.5.
			return a + (b - a) * t;
		}
	}

	public sealed class Int32Cubic : IInterpolation<Int32>
	{
		#region IInterpolation<Int32> Members

		Int32 IInterpolation<Int32>.GetValue(Double t, Int32 a, Int32 b, IEnumerable<Int32> head, IEnumerable<Int32> tail)
		{
			var h = head.LastOrDefault(a);
			var g = tail.FirstOrDefault(b);

			return GetValue(h, a, b, g, t);
		}

		#endregion

		public static Int32 GetValue(Int32 head, Int32 a, Int32 b, Int32 tail, Double t)
		{
			var value = DoubleCubic.GetValue(head, a, b, tail, t);
			// Math.Round with no mode rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
			return (Int32) Math.Round(value);
		}
	}

	public sealed class Int32Linear : IInterpolation<Int32>
	{
		#region IInterpolation<Int32> Members

		Int32 IInterpolation<Int32>.GetValue(Double t, Int32 a, Int32 b, IEnumerable<Int32> head, IEnumerable<Int32> tail)
		{
			return GetValue(a, b, t);
		}

		#endregion

		public static Int32 GetValue(Int32 a, Int32 b, Double t)
		{
			var value = DoubleLinear.GetValue(a, b, t);
			// Same rounding as the cubic case: Int32Linear.GetValue(0, 5, 0.5) computes 2.5 and
			// returns 2.
			return (Int32) Math.Round(value);
		}
	}

	public sealed class Point2DLinear : IInterpolation<Point2D>
	{
		#region IInterpolation<Point2D> Members

		Point2D IInterpolation<Point2D>.GetValue(Double t, Point2D a, Point2D b, IEnumerable<Point2D> head, IEnumerable<Point2D> tail)
		{
			return GetValue(a, b, t);
		}

		#endregion

		public static Point2D GetValue(Point2D a, Point2D b, Double t)
		{
			var Xa = a.X;
			var Ya = a.Y;
			var Xb = b.X;
			var Yb = b.Y;

			// A coordinate that does not change between a and b is copied directly instead of
			// passing through the blend arithmetic.
			var X = (Xa == Xb) ? Xa : DoubleLinear.GetValue(Xa, Xb, t);
			var Y = (Ya == Yb) ? Ya : DoubleLinear.GetValue(Ya, Yb, t);

			return new Point2D(X, Y);
		}
	}

	public sealed class PointFLinear : IInterpolation<PointF>
	{
		#region IInterpolation<PointF> Members

		PointF IInterpolation<PointF>.GetValue(Double t, PointF a, PointF b, IEnumerable<PointF> head, IEnumerable<PointF> tail)
		{
			return GetValue(a, b, t);
		}

		#endregion

		public static PointF GetValue(PointF a, PointF b, Double t)
		{
			var Xa = a.X;
			var Ya = a.Y;
			var Xb = b.X;
			var Yb = b.Y;

			var X = (Xa == Xb) ? Xa : SingleLinear.GetValue(Xa, Xb, t);
			var Y = (Ya == Yb) ? Ya : SingleLinear.GetValue(Ya, Yb, t);

			return new PointF(X, Y);
		}
	}


	public sealed class PointLinear : IInterpolation<Point>
	{
		#region IInterpolation<Point> Members

		Point IInterpolation<Point>.GetValue(Double t, Point a, Point b, IEnumerable<Point> head, IEnumerable<Point> tail)
		{
			return GetValue(a, b, t);
		}

		#endregion

		public static Point GetValue(Point a, Point b, Double t)
		{
			var Xa = a.X;
			var Ya = a.Y;
			var Xb = b.X;
			var Yb = b.Y;

			var X = (Xa == Xb) ? Xa : Int32Linear.GetValue(Xa, Xb, t);
			var Y = (Ya == Yb) ? Ya : Int32Linear.GetValue(Ya, Yb, t);

			return new Point(X, Y);
		}
	}

	public sealed class SingleLinear : IInterpolation<Single>
	{
		#region IInterpolation<Single> Members

		Single IInterpolation<Single>.GetValue(Double t, Single a, Single b, IEnumerable<Single> head, IEnumerable<Single> tail)
		{
			return GetValue(a, b, t);
		}

		#endregion

		public static Single GetValue(Single a, Single b, Double t)
		{
			var value = DoubleLinear.GetValue(a, b, t);
			// The blend is computed in double and only narrowed to float at the end.
			return (Single) value;
		}
	}

	public sealed class StringLinear : IInterpolation<String>
	{
		#region IInterpolation<String> Members

		String IInterpolation<String>.GetValue(Double t, String a, String b, IEnumerable<String> head, IEnumerable<String> tail)
		{
			return GetValue(a, b, t);
		}

		#endregion

		public static String GetValue(String a, String b, Double t)
		{
			var lenA = a.Length;
			var lenB = b.Length;

			var len = Int32Linear.GetValue(lenA, lenB, t);
			var chars = new Char[len];

			for (var i = 0; i < len; i++)
			{
				var charB = (i < lenB) ? b[i] : 'a';
				Char ch;
				if (Char.IsWhiteSpace(charB)) ch = charB;
				else
				{
					var charA = (i < lenA) ? a[i] : 'a';
					ch = (Char) Int32Linear.GetValue(charA, charB, t);
				}

				chars[i] = ch;
			}

			return new String(chars);
		}
	}
}
