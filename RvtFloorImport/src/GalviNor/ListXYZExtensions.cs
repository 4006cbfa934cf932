using System;
using System.Collections.Generic;

using Autodesk.Revit.DB;

namespace GalviNor
{
#region Extension Methods
    /// <summary>
    /// Various extensions for lists of XYZ
    /// </summary>
    public static class ListXYZExtensions
    {
        /// <summary>
        /// Returns the next vertex in a list after the index position
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        /// <param name="idx">The index of the current vertex</param>
        /// <returns><see cref="XYZ"/> point of the next vertex in the list</returns>
        public static XYZ NextVertex(this IList<XYZ> vertices, int idx)
        {
            return vertices[vertices.NextVertexIdx(idx)];
        }

        /// <summary>
        /// Returns the index of the next vertex in a list after the given index position
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        /// <param name="idx">The index of the current vertex</param>
        /// <returns>The index of the next vertex in the list</returns>
        public static int NextVertexIdx(this IList<XYZ> vertices, int idx)
        {
            // Only the last index wraps, to 0. With 4 vertices, 3 gives 0 and 1 gives 2. No other
            // value is range checked, so idx must already be a valid index.
            if (vertices.Count - 1 != idx)
                return idx+1;

            return 0;
        }

        /// <summary>
        /// Returns the previous vertex in a list after the index position
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        /// <param name="idx">The index of the current vertex</param>
        /// <returns><see cref="XYZ"/> point of the previous vertex in the list</returns>
        public static XYZ PrevVertex(this IList<XYZ> vertices, int idx)
        {
            return vertices[vertices.PrevVertexIdx(idx)];
        }

        /// <summary>
        /// Returns the index of the previous vertex in a list after the given index position
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        /// <param name="idx">The index of the current vertex</param>
        /// <returns>The index of the previous vertex in the list</returns>
        public static int PrevVertexIdx(this IList<XYZ> vertices, int idx)
        {
            // Only index 0 wraps, to Count-1. With 4 vertices, 0 gives 3 and 2 gives 1.
            if (0 != idx)
                return idx-1;

            return vertices.Count-1;
        }

        /// <summary>
        /// Returns the longest edge of a list of vertices
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        /// <param name="ptIndex">The start index of the longest edge</param>
        /// <returns><see cref="XYZ"/> edge of the longest edge in the vertices</returns>
        public static XYZ GetLongestEdge(this IList<XYZ> vertices, out int ptIndex)
        {
            // Returns the edge as a vector from vertices[ptIndex] to the following vertex, not its
            // endpoints. An empty list, or one whose edges all have zero length, gives XYZ.Zero
            // with ptIndex 0.
            XYZ      longestEdge = XYZ.Zero;
            double   max         = 0.0;
            XYZ      point1;
            XYZ      point2;
            int      point2Index;
            ptIndex = 0;
            int      count = vertices.Count;
            for (int i=0; i < count; i++ )
            {
                point1      = vertices[i];
                // The closing edge runs from the last vertex back to vertex 0.
                point2Index = count - 1 == i ? 0 : i+1;
                point2      = vertices[point2Index];

                XYZ edge = point2 - point1;
                double length = edge.GetLength();
                // The strict comparison keeps the first of several equally long edges.
                if (length > max )
                {
                    longestEdge = edge;
                    max = length;
                    ptIndex = i;
                }
            }
            return longestEdge;
        }

        /// <summary>
        /// Returns the 2 longest edges of a list of vertices
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        /// <param name="ptIndex1">The start index of the longest edge</param>
        /// <param name="ptIndex2">The start index of the second longest edge</param>
        /// <returns><see cref="XYZ"/> edge of the longest edge in the vertices</returns>
        public static XYZ Get2LongestEdges(this IList<XYZ> vertices, out int ptIndex1, out int ptIndex2)
        {
            // Only the longest edge comes back as a vector. The second longest is reported by its
            // start index alone.
            XYZ      longestEdge1 = XYZ.Zero;
            double   max1         = 0.0;
            double   max2         = 0.0;
            XYZ      point1;
            XYZ      point2;
            int      point2Index;
            
            ptIndex1 = 0;
            ptIndex2 = 0;
            int count = vertices.Count;
            for (int i=0; i < count; i++ )
            {
                point1      = vertices[i];
                point2Index = count - 1 == i ? 0 : i+1;
                point2      = vertices[point2Index];

                XYZ edge    = point2 - point1;
                double length = edge.GetLength();
                // A new longest edge pushes the previous one down to second place. An edge equal
                // to the longest falls to the else branch and can become second. With lengths 3,
                // 5, 5 the result is ptIndex1 = 1 and ptIndex2 = 2.
                if (length > max1 )
                {
                    longestEdge1 = edge;
                    max2 = max1;
                    ptIndex2 = ptIndex1;
                    max1 = length;
                    ptIndex1 = i;
                }
                else if ( length > max2)
                {
                    max2 = length;
                    ptIndex2 = i;
                }
            }
            return longestEdge1;
        }

        /// <summary>
        /// Returns the next edge along the vertices that is at least the minimum length
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        /// <param name="iStart">The index to start searching from</param>
        /// <param name="minLength">The minimum length of the edge</param>
        /// <param name="ptIndex">The start index of the edge found</param>
        /// <returns><see cref="XYZ"/> edge of the next long edge in the vertices</returns>
        public static XYZ GetNextLongestEdge(this IList<XYZ> vertices, int iStart, double minLength, out int ptIndex)
        {
            // Returns the first edge met going forward from iStart whose length reaches minLength,
            // which is not always the longest one. Each edge is tried at most once. If none
            // qualifies, XYZ.Zero and ptIndex 0 come back.
            XYZ      longestEdge = XYZ.Zero;
            XYZ      point1;
            XYZ      point2;
            ptIndex = 0;
            int      count = vertices.Count;
            int      nextIndex;
            int      startIndex = iStart;
            
            // i only bounds the walk; startIndex carries the position and wraps past the last
            // vertex.
            for (int i = 0; i < count; i ++)
            {
                point1      = vertices[startIndex];
                nextIndex   = count - 1 == startIndex ? 0 : startIndex+1;
                point2      = vertices[nextIndex];
                XYZ edge    = point2 - point1;
                if ( edge.GetLength() >= minLength )
                {
                    longestEdge = edge;
                    ptIndex = startIndex;
                    break;
                }
                startIndex = nextIndex;
            }
            return longestEdge;
        }

        /// <summary>
        /// Returns the previous edge along the vertices that is at least the minimum length
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        /// <param name="iStart">The index to start searching from</param>
        /// <param name="minLength">The minimum length of the edge</param>
        /// <param name="ptIndex">The start index of the edge found</param>
        /// <returns><see cref="XYZ"/> edge of the previous long edge in the vertices</returns>
        public static XYZ GetPrevLongestEdge(this IList<XYZ> vertices, int iStart, double minLength, out int ptIndex)
        {
            // Works like GetNextLongestEdge but walks backward, and ptIndex is still the start of
            // the edge found. If none qualifies, XYZ.Zero and ptIndex 0 come back.
            XYZ      longestEdge = XYZ.Zero;
            XYZ      point1;
            XYZ      point2;
            
            ptIndex = 0;
            int      count = vertices.Count;
            // Starting one past iStart makes the first edge tested the one from iStart to its next
            // vertex. With 4 vertices and iStart 1, edges are tried from 1, 0, 3, then 2.
            int      startIndex = count - 1 == iStart ? 0 : iStart + 1;
            int      prevIndex;
            
            
            for (int i = 0; i < count; i ++ )
            {
                point2    = vertices[startIndex];
                prevIndex = startIndex == 0 ? count -1 : startIndex-1;
                point1    = vertices[prevIndex];
                XYZ edge  = point2 - point1;
                if ( edge.GetLength() >= minLength )
                {
                    longestEdge = edge;
                    ptIndex = prevIndex;
                    break;
                }
                startIndex = prevIndex;
            }
            return longestEdge;
        }

        /// <summary>
        /// Returns the shortest edge of a list of vertices
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        /// <param name="ptIndex">The start index of the shortest edge</param>
        /// <returns><see cref="XYZ"/> edge of the shortest edge in the vertices</returns>
        public static XYZ GetShortestEdge(this IList<XYZ> vertices, out int ptIndex)
        {
            // An edge between duplicate vertices has length zero and so wins here. An empty list
            // gives XYZ.Zero with ptIndex 0.
            XYZ      shortestEdge = XYZ.Zero;
            double   min          = double.MaxValue;
            XYZ      point1;
            XYZ      point2;
            int      point2Index;
            ptIndex = 0;
            int      count = vertices.Count;
            for (int i=0; i < count; i++ )
            {
                point1      = vertices[i];
                point2Index = count - 1 == i ? 0 : i+1;
                point2      = vertices[point2Index];

                XYZ edge = point2 - point1;
                double length = edge.GetLength();
                if (length < min )
                {
                    shortestEdge = edge;
                    min = length;
                    ptIndex = i;
                }
            }
            return shortestEdge;
        }

        /// <summary>
        /// Returns the 2 shortest edges of a list of vertices
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        /// <param name="ptIndex1">The start index of the shortest edge</param>
        /// <param name="ptIndex2">The start index of the second shortest edge</param>
        /// <returns><see cref="XYZ"/> edge of the shortest edge in the vertices</returns>
        public static XYZ Get2ShortestEdges(this IList<XYZ> vertices, out int ptIndex1, out int ptIndex2)
        {
            // As in Get2LongestEdges, only the shortest edge comes back as a vector, and a new
            // minimum demotes the old one to second place.
            XYZ      shortestEdge1 = XYZ.Zero;
            double   min1          = double.MaxValue;
            double   min2          = double.MaxValue;
            XYZ      point1;
            XYZ      point2;
            int      point2Index;
            ptIndex1 = 0;
            ptIndex2 = 0;
            int      count = vertices.Count;
            for (int i=0; i < count; i++ )
            {
                point1      = vertices[i];
                point2Index = count - 1 == i ? 0 : i+1;
                point2      = vertices[point2Index];

                XYZ edge = point2 - point1;
                double length = edge.GetLength();
                if (length < min1 )
                {
                    shortestEdge1 = edge;
                    min2 = min1;
                    ptIndex2 = ptIndex1;
                    min1 = length;
                    ptIndex1 = i;
                }
                else if ( length < min2)
                {
                    min2 = length;
                    ptIndex2 = i;
                }
            }
            return shortestEdge1;
        }

        /// <summary>
        /// Returns the index of the edge closest to the point
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        /// <param name="pt">The point being tested</param>
        /// <param name="tolerance">The internal object tolerance</param>
        /// <returns>The index of the edge closest to the point</returns>
        public static int ClosestEdgeToPt(this IList<XYZ> vertices, XYZ pt, double tolerance)
        {
            // The result is the start index of the nearest edge. Ties keep the lower index, and an
            // empty list gives 0.
            int      ptIndex      = 0;
            XYZ      point1;
            XYZ      point2;
            int      count = vertices.Count;
            double   distance;
            double   min = double.MaxValue;
            
            for ( int i=0; i < count; i ++)
            {
                point1 = vertices[i];
                point2 = vertices.NextVertex(i);
                // An edge whose ends coincide within tolerance cannot make a bound Line, so the
                // distance to its start point stands in for it.
                if ( RevitUtils.IsEqual( point1.X, point2.X, tolerance) &&
                     RevitUtils.IsEqual( point1.Y, point2.Y, tolerance) &&
                     RevitUtils.IsEqual( point1.Z, point2.Z, tolerance))
                {
                    distance = point1.DistanceTo(pt);
                }
                else
                {
                    // A bound Line measures to the segment, so a point beyond either end is
                    // measured to that end.
                    Line line = Line.CreateBound(point1, point2);
                    distance = line.Distance(pt);
                }
                if ( distance < min )
                {
                    ptIndex = i;
                    min = distance;
                }
            }
            return ptIndex;
        }

        /// <summary>
        /// Returns the index of the edge closest to the point
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        /// <param name="pt">The point being tested</param>
        /// <param name="tolerance">The internal object tolerance</param>
        /// <returns>The index of the edge closest to the point</returns>
        public static int ClosestEdgeToPt2D(this IList<XYZ> vertices, XYZ pt, double tolerance)
        {
            // The test point and both ends of each edge go through StripZ, and only X and Y enter
            // the coincidence test below.
            XYZ pt2D = pt.StripZ();
            int      ptIndex      = 0;
            XYZ      point1;
            XYZ      point2;
            int      count = vertices.Count;
            double   distance;
            double   min = double.MaxValue;
            
            for ( int i=0; i < count; i ++)
            {
                point1 = vertices[i].StripZ();
                point2 = vertices.NextVertex(i).StripZ();
                if ( RevitUtils.IsEqual( point1.X, point2.X, tolerance) &&
                     RevitUtils.IsEqual( point1.Y, point2.Y, tolerance))
                {
                    distance = point1.DistanceTo(pt2D);
                }
                else
                {
                    Line line = Line.CreateBound(point1, point2);
                    distance = line.Distance(pt2D);
                }
                if ( distance < min )
                {
                    ptIndex = i;
                    min = distance;
                }
            }
            return ptIndex;
        }

        /// <summary>
        /// Returns the index of the vertex closest to the point
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        /// <param name="pt">The point being tested</param>
        /// <returns>The index of the vertex closest to the point</returns>
        public static int ClosestVertToPt(this IList<XYZ> vertices, XYZ pt)
        {
            // Ties keep the lower index. An empty list gives 0, which is not a valid index.
            int      ptIndex      = 0;
            int      count = vertices.Count;
            double   distance;
            double   min = double.MaxValue;
            
            for ( int i=0; i < count; i ++)
            {
                distance = vertices[i].DistanceTo(pt);
                if ( distance < min )
                {
                    ptIndex = i;
                    min = distance;
                }
            }
            return ptIndex;
        }

        /// <summary>
        /// Returns the index of the vertex closest to the point
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        /// <param name="pt">The point being tested</param>
        /// <returns>The index of the vertex closest to the point</returns>
        public static int ClosestVertToPt2D(this IList<XYZ> vertices, XYZ pt)
        {
            // The test point and each vertex go through StripZ before measuring.
            XYZ pt2D = pt.StripZ();
            int      ptIndex      = 0;
            int      count = vertices.Count;
            double   distance;
            double   min = double.MaxValue;
            
            for ( int i=0; i < count; i ++)
            {
                distance = vertices[i].StripZ().DistanceTo(pt2D);
                if ( distance < min )
                {
                    ptIndex = i;
                    min = distance;
                }
            }
            return ptIndex;
        }

        /// <summary>
        /// Returns the index of the vertex equal to the point
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        /// <param name="pt">The point being tested</param>
        /// <returns>The index of the vertex equal to the point, or -1 if none</returns>
        public static int IndexOf(this IList<XYZ> vertices, XYZ pt)
        {
            // Compares through RevitUtils.IsEqual with a fixed tolerance of 1e-09 and stops at the
            // first match.
            int   returnValue = -1;
            for ( int i = 0; i < vertices.Count; i ++)
            {
                if (RevitUtils.IsEqual(pt, vertices[i], 1e-09))
                {
                    returnValue = i;
                    break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Merges 2 lists of vertices to create a new outer or inner profile of the slab
        /// </summary>
        public static int Merge(this IList<XYZ> vertices, IList<XYZ> newVertices, int currIdx1,  int currIdx2, int nextIdx1, int nextIdx2, bool bRemove = true)
        {
            // Removing currIdx1 first shifts every later vertex down by one, so currIdx2 is
            // reduced when it lay above currIdx1. With currIdx1 2 and currIdx2 5, index 2 and then
            // index 4 are removed.
            if (bRemove)
            {
                vertices.RemoveAt(currIdx1);
                vertices.RemoveAt((currIdx2 > currIdx1 ? currIdx2 - 1 : currIdx2));
            }
            // After removal, new vertices go where currIdx1 stood, one lower if currIdx2 lay
            // before it. Without removal they go right after currIdx1.
            int insertIndex = bRemove ? (currIdx2 < currIdx1 ? currIdx1 - 1 : currIdx1) : currIdx1 + 1;
            // This is decided once. After the first append the insert point stays at the list end,
            // so later vertices keep appending.
            bool bAppend = insertIndex >= vertices.Count;
            // Copies newVertices.Count - 2 vertices, starting after nextIdx1 and wrapping, so
            // nextIdx1 and the vertex before it are left out. With 5 new vertices and nextIdx1 1,
            // indexes 2, 3 and 4 are copied.
            int newIdx = newVertices.NextVertexIdx(nextIdx1);
            for (int i = 0, iCount = (newVertices.Count - 2); i < iCount; i++)
            {
                if ( bAppend )
                    vertices.Add(newVertices[newIdx]);
                else
                    vertices.Insert(insertIndex, newVertices[newIdx]);
                insertIndex ++;
                newIdx = newVertices.NextVertexIdx(newIdx);
            }
            return vertices.Count;
        }
        
        /// <summary>
        /// Merges 2 lists of vertices to create a new outer or inner profile of the slab
        /// </summary>
        public static int Merge(this IList<XYZ> vertices, IList<XYZ> newVertices, int currIdx1, int nextIdx1, int num)
        {
            // Removes num - 2 vertices following currIdx1 and adds newVertices.Count - num in
            // their place. A num of 2 or less removes nothing.
            int numToRemove = num-2;
            int numToAdd    = newVertices.Count - num;
            if ( numToRemove > 0 )
            {
               for( int i = 0; i < numToRemove; i ++)
               {
                    int index = vertices.NextVertexIdx(currIdx1);
                    vertices.RemoveAt(index);
                    // When the removal wraps to the front of the list, currIdx1 is moved down so
                    // it still names the same vertex. With 6 vertices, currIdx1 5 and num 4, index
                    // 0 is removed twice and currIdx1 ends at 3.
                    if ( index < currIdx1)
                        currIdx1 --;
               }
            }
            if ( numToAdd > 0 )
            {
                int insertIndex = currIdx1 + 1;
                bool bAppend = insertIndex >= vertices.Count;
                // Insertion starts after currIdx1 with the vertex that follows nextIdx1, wrapping
                // through newVertices.
                int newIdx = newVertices.NextVertexIdx(nextIdx1);
                for (int i = 0; i < numToAdd  ; i++)
                {
                    if ( bAppend )
                        vertices.Add(newVertices[newIdx]);
                    else
                        vertices.Insert(insertIndex, newVertices[newIdx]);
                    insertIndex ++;
                    newIdx = newVertices.NextVertexIdx(newIdx);
                }
            }
            return vertices.Count;
        }
        
        /// <summary>
        /// Returns the highest vertex
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        /// <returns><see cref="XYZ"/> point of the highest vertex</returns>
        public static XYZ Highest(this IList<XYZ> vertices)
        {
            // Throws on an empty list. Of several vertices at equal height, the first is kept.
            XYZ highPt = vertices[0];
            for (int i = 1; i < vertices.Count; i++ )
            {
                if ( vertices[i].Z > highPt.Z )
                    highPt = vertices[i];
            }

            return highPt;
        }

        /// <summary>
        /// Returns the index of the highest vertex
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        /// <returns>The index of the highest vertex</returns>
        public static int HighestIdx(this IList<XYZ> vertices)
        {
            // Follows the same rules as Highest: an empty list throws and ties keep the first
            // index.
            int highIdx = 0;
            double high = vertices[0].Z;
            for (int i = 1; i < vertices.Count; i++ )
            {
                if ( vertices[i].Z > high )
                { 
                    high = vertices[i].Z;
                    highIdx = i;
                }
            }

            return highIdx;
        }

        /// <summary>
        /// Returns the lowest vertex
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        /// <returns><see cref="XYZ"/> point of the lowest vertex</returns>
        public static XYZ Lowest(this IList<XYZ> vertices)
        {
            // Throws on an empty list. Of several vertices at equal height, the first is kept.
            XYZ lowPt = vertices[0];
            for (int i = 1; i < vertices.Count; i++ )
            {
                if ( vertices[i].Z < lowPt.Z )
                    lowPt = vertices[i];
            }

            return lowPt;
        }

        /// <summary>
        /// Returns the index of the lowest vertex
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        /// <returns>The index of the lowest vertex</returns>
        public static int LowestIdx(this IList<XYZ> vertices)
        {
            // Follows the same rules as Lowest: an empty list throws and ties keep the first
            // index.
            int lowIdx = 0;
            double low = vertices[0].Z;
            for (int i = 1; i < vertices.Count; i++ )
            {
                if ( vertices[i].Z < low )
                {
                    low = vertices[i].Z;
                    lowIdx = i;
                }
            }

            return lowIdx;
        }

        /// <summary>
        /// Returns the centre of mass of the vertices
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        /// <returns><see cref="XYZ"/> point of the centre of mass vertex</returns>
        public static XYZ Centre(this IList<XYZ> vertices)
        {
            // This is the mean of the vertices, not the area centroid, so a cluster of close
            // vertices pulls it toward them. The square (0,0), (2,0), (2,2), (0,2) gives (1,1). An
            // empty list gives NaN in each coordinate.
            double xSum = 0, ySum = 0, zSum = 0;
            for (int i = 0; i < vertices.Count; i++ )
            {   
                xSum += vertices[i].X;
                ySum += vertices[i].Y;
                zSum += vertices[i].Z;
            }
            xSum /= vertices.Count;
            ySum /= vertices.Count;
            zSum /= vertices.Count;

            return new XYZ(xSum, ySum, zSum);
        }

        /// <summary>
        /// Transforms the vertices to a new orientation
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        /// <param name="transform">The transform matrix</param>
        public static void TransformPoints(this IList<XYZ> vertices, Transform transform)
        {
            // Replaces the points in place, so the list must allow element assignment.
            // GetTransformedCopy leaves its input untouched.
            for (int i = 0; i < vertices.Count; i++)
            {
                vertices[i] = transform.OfPoint(vertices[i]);
            }
        }

        /// <summary>
        /// Returns a copy of the vertices transformed to a new orientation
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        /// <param name="transform">The transform matrix</param>
        public static IList<XYZ> GetTransformedCopy(this IList<XYZ> vertices, Transform transform)
        {
            List<XYZ> result = new List<XYZ>();
            for (int i = 0; i < vertices.Count; i++)
            {
                result.Add(transform.OfPoint(vertices[i]));
            }

            return result;
        }

        /// <summary>
        /// Returns the normal of the vertices
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        public static XYZ GetNormal(this IList<XYZ> vertices)
        {
            // Crosses the first edge with the vector to each later vertex until one is not
            // collinear, so the normal follows the winding by the right-hand rule. With exactly
            // two vertices null is returned. If every vertex is collinear with the first two, the
            // zero vector is returned.
            XYZ result = null;
            XYZ first = vertices[0];
            XYZ edge1 = vertices[1] - first;
            for (int i = 2; i < vertices.Count; i++)
            {
                XYZ pt = vertices[i];
                result = edge1.CrossProduct(pt - first);
                if (false == result.IsZeroLength())
                {
                    result = result.Normalize();
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the signed area of the polygon; the sign gives clockwise or counter clockwise
        /// </summary>
        /// <param name="vertices">The list of vertices</param>
        public static double GetSignedPolygonArea(this IList<XYZ> vertices)
        {
            // Uses the shoelace formula on X and Y only, so Z is ignored and the outline is
            // measured in plan. A positive result means counter-clockwise seen from +Z: the unit
            // square (0,0), (1,0), (1,1), (0,1) gives +1.
            int i, n = vertices.Count;
            // The first and last terms are written out so their neighbours wrap around the list.
            // At least two vertices are needed to index them.
            double area = vertices[0].X * (vertices[1].Y - vertices[n - 1].Y);
 
            for (i = 1; i < n - 1; i++)
                area += vertices[i].X * (vertices[i + 1].Y - vertices[i - 1].Y);
 
            area += vertices[n - 1].X * (vertices[0].Y - vertices[n - 2].Y);
            return (area / 2.0);
        }
    }
#endregion
}
