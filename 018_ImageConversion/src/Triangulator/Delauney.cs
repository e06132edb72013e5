using System;
using System.Collections.Generic;
using Triangulator.Geometry;

namespace Triangulator
{
	/// <summary>
	/// Delaunay triangulation of a point set (Bowyer-Watson): no point lies
	/// inside the circumcircle of any triangle.
	/// </summary>
	public class Delauney
	{
		/// <summary>
		/// Triangulates the points; the triangles hold indices into the list.
		/// Fewer than three points give no triangle.
		/// </summary>
		public static List<Triangle> Triangulate(List<Point> points)
		{
			List<Triangle> result = new List<Triangle>();
			int n = points.Count;
			if (n < 3)
				return result;

			double xmin = points[0].X, xmax = xmin, ymin = points[0].Y, ymax = ymin;
			foreach (Point p in points)
			{
				xmin = Math.Min(xmin, p.X); xmax = Math.Max(xmax, p.X);
				ymin = Math.Min(ymin, p.Y); ymax = Math.Max(ymax, p.Y);
			}
			double d = Math.Max(xmax - xmin, ymax - ymin);
			if (d == 0.0)
				d = 1.0;
			double xmid = (xmin + xmax) / 2.0, ymid = (ymin + ymax) / 2.0;

			// The working list holds the points and, at n to n + 2, a triangle enclosing them all.
			List<Point> all = new List<Point>(points);
			all.Add(new Point(xmid - 20 * d, ymid - d));
			all.Add(new Point(xmid, ymid + 20 * d));
			all.Add(new Point(xmid + 20 * d, ymid - d));

			List<Triangle> triangles = new List<Triangle>();
			triangles.Add(new Triangle(n, n + 1, n + 2));

			for (int i = 0; i < n; i++)
			{
				List<int[]> edges = new List<int[]>();
				for (int j = triangles.Count - 1; j >= 0; j--)
				{
					Triangle t = triangles[j];
					if (InCircle(all[i], all[t.p1], all[t.p2], all[t.p3]))
					{
						edges.Add(new int[] { t.p1, t.p2 });
						edges.Add(new int[] { t.p2, t.p3 });
						edges.Add(new int[] { t.p3, t.p1 });
						triangles.RemoveAt(j);
					}
				}
				// Edges shared by two removed triangles lie inside the hole and go.
				for (int j = edges.Count - 1; j >= 0; j--)
				{
					for (int k = j - 1; k >= 0; k--)
					{
						if ((edges[j][0] == edges[k][1] && edges[j][1] == edges[k][0]) ||
							(edges[j][0] == edges[k][0] && edges[j][1] == edges[k][1]))
						{
							edges.RemoveAt(j);
							edges.RemoveAt(k);
							j--;
							break;
						}
					}
				}
				foreach (int[] e in edges)
					triangles.Add(new Triangle(e[0], e[1], i));
			}

			foreach (Triangle t in triangles)
			{
				if (t.p1 < n && t.p2 < n && t.p3 < n)
					result.Add(t);
			}
			return result;
		}

		/// <summary>
		/// Whether p lies inside the circumcircle of a, b, c
		/// </summary>
		private static bool InCircle(Point p, Point a, Point b, Point c)
		{
			double ax = a.X - p.X, ay = a.Y - p.Y;
			double bx = b.X - p.X, by = b.Y - p.Y;
			double cx = c.X - p.X, cy = c.Y - p.Y;
			double det = (ax * ax + ay * ay) * (bx * cy - cx * by)
				- (bx * bx + by * by) * (ax * cy - cx * ay)
				+ (cx * cx + cy * cy) * (ax * by - bx * ay);
			double orient = (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X);
			return orient > 0 ? det > 0 : det < 0;
		}
	}
}
