using Autodesk.Revit.DB;

namespace GalviNor
{
    public static class CurveLoopExtensions
    {
        /// <summary>
        /// Finds the number of curves in a curve loop.
        /// </summary>
        /// <param name="curveLoop">The curve loop.</param>
        /// <returns>The number of curves.</returns>
        public static int NumberOfCurves(this CurveLoop curveLoop)
        {
            var curveCount = 0;
            // CurveLoop exposes no count here, so the loop is walked once; cost grows with curve
            // count.
            var curveLoopIterator = curveLoop.GetCurveLoopIterator();
            while (curveLoopIterator.MoveNext())
                curveCount++;

            // An empty loop gives zero.
            return curveCount;
        }
    }
}
