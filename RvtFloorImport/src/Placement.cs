/*
 * Turns a member's two end points and width, given in millimetres, into a closed four-edge outline
 * in Revit feet plus three reference values for placing it. One static method picks the dominant
 * axis from the larger of the X and Y spans, then the direction of travel along it, then which
 * side of the end-point line the width lies on, then the Direction and joistLogic options. Every
 * leaf builds the same corner order and edge loop, differing only in offsets and in which corners
 * seed the direction line, the vertical line and the extra point. Nothing is kept between calls;
 * all results leave through out parameters.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RvtFloorImport
{
    /// <summary>
    /// Holds no state, so GetLocation can be called in any order, each call rebuilding its outputs
    /// from its arguments alone.
    /// </summary>
    static class Placement
    {

        /// <summary>
        /// X and Y arrive in millimetres and leave in feet; Z values are copied without conversion,
        /// except where a branch fixes them at 0. ReferenceFace is matched case-sensitively against
        /// "Left" and "Right", and any other value, null included, gives a centred outline.
        /// Direction counts as "Start" only on an exact match. profileJoist gets four lines forming
        /// a closed loop, currentDirection is one outline edge (possibly reversed), upDirection is
        /// a 1-foot vertical line from one corner, and secondProfile is a point at Z 0.
        /// </summary>
        public static void GetLocation(double Point1_x, double Point1_y, double Point1_z, double Point2_x, double Point2_y, double Point2_z, string ReferenceFace, double Width, out List<Curve> profileJoist, string Direction, out Line currentDirection, out Line upDirection, out XYZ secondProfile, bool joistLogic)
        {

            // Dividing a millimetre value by this gives feet, the unit of Revit's internal XYZ
            // coordinates: 3048 mm becomes 10 ft, and a Width of 200 becomes about 0.656 ft.
            double mmPerFoot = 304.8;
            // Placeholders for the out values; every branch below overwrites currentDir, upDir and
            // secondProfilePoint, so this null and this origin never reach the caller.
            Line currentDir = null;
            Line upDir = null;
            List<Curve> profile = new List<Curve>();
            XYZ secondProfilePoint = new XYZ();

            // Absolute spans between the end points; only their comparison is used, to pick the
            // axis the member runs along.
            double diffx = Point1_x - Point2_x;
            if (diffx < 0)
            {
                diffx = -diffx;
            }
            double diffy = Point1_y - Point2_y;
            if (diffy < 0)
            {
                diffy = -diffy;
            }

            // A member that spans more in Y than in X takes this branch and gets its width in X.
            // Equal spans, including two identical points, fall to the X-run branch. Example:
            // (0,0) to (500,3048) gives diffx 500 and diffy 3048, so the member runs along Y.
            if (diffx < diffy)
            {
                // End points ascending in Y. In the else branch Point1_y is strictly greater,
                // because diffy exceeds diffx here and so cannot be zero.
                if (Point1_y < Point2_y)
                {
                    // Left face: the outline extends Width in +X from the end-point line, which
                    // becomes edge pl1.
                    if (ReferenceFace == "Left")
                    {
                        // Example: Point1 (0,0), Point2 (0,3048) and Width 200 give corners (0,0),
                        // (0,10), (0.656,10) and (0.656,0) in feet, running up the reference edge
                        // and back down the offset edge.
                        XYZ p1_1 = new XYZ((Point1_x) / mmPerFoot, (Point1_y) / mmPerFoot, Point1_z);
                        XYZ p1_2 = new XYZ((Point2_x) / mmPerFoot, (Point2_y) / mmPerFoot, Point2_z);
                        XYZ p1_3 = new XYZ((Point2_x + Width) / mmPerFoot, (Point2_y) / mmPerFoot, Point2_z);
                        XYZ p1_4 = new XYZ((Point1_x + Width) / mmPerFoot, (Point1_y) / mmPerFoot, Point1_z);
                        // Each edge starts where the previous one ends, so the four lines close a
                        // loop. Line.CreateBound rejects points closer than Revit's short-curve
                        // tolerance, so a zero Width or coincident end points throw here.
                        Line pl1 = Line.CreateBound(p1_1, p1_2);
                        Line pl2 = Line.CreateBound(p1_2, p1_3);
                        Line pl3 = Line.CreateBound(p1_3, p1_4);
                        Line pl4 = Line.CreateBound(p1_4, p1_1);

                        profile.Add(pl1);
                        profile.Add(pl2);
                        profile.Add(pl3);
                        profile.Add(pl4);

                        // The same list is assigned again at the end of the method, so this early
                        // assignment does not change what the caller receives.
                        profileJoist = profile;

                        // Only the exact string "Start" selects this branch; any other value, null
                        // included, takes the end case.
                        if (Direction == "Start")
                        {
                            // Start case: currentDir crosses the width from the offset corner at
                            // Point1 back to Point1, pointing -X, and the vertical line rises 1 ft
                            // from that offset corner. With the example above, secondProfilePoint
                            // is ((0 + 300) / 304.8, 0, 0) = (0.984, 0, 0).
                            currentDir = Line.CreateBound(p1_4, p1_1);
                            upDir = Line.CreateBound(p1_4, new XYZ(p1_4.X, p1_4.Y, p1_4.Z + 1));
                            secondProfilePoint = new XYZ((Point2_x + Width * 1.5) / mmPerFoot, ((Point1_y) / mmPerFoot), 0);
                        }
                        else
                        {
                            // End case: with the example, the point is ((0 + 100) / 304.8, 10, 0)
                            // = (0.328, 10, 0), mid-width at the Point2 end. Both lines are
                            // anchored at p1_2, with currentDir running the far edge in +X.
                            secondProfilePoint = new XYZ((Point1_x + Width * 0.5) / mmPerFoot, ((Point2_y) / mmPerFoot), 0);

                            currentDir = Line.CreateBound(p1_2, p1_3);
                            upDir = Line.CreateBound(p1_2, new XYZ(p1_2.X, p1_2.Y, p1_2.Z + 1));
                        }
                    }
                    else if (ReferenceFace == "Right")
                    {
                        XYZ p1_1 = new XYZ((Point1_x) / mmPerFoot, (Point1_y) / mmPerFoot, Point1_z);
                        XYZ p1_2 = new XYZ((Point2_x) / mmPerFoot, (Point2_y) / mmPerFoot, Point2_z);
                        XYZ p1_3 = new XYZ((Point2_x - Width) / mmPerFoot, (Point2_y) / mmPerFoot, Point2_z);
                        XYZ p1_4 = new XYZ((Point1_x - Width) / mmPerFoot, (Point1_y) / mmPerFoot, Point1_z);

                        Line pl1 = Line.CreateBound(p1_1, p1_2);
                        Line pl2 = Line.CreateBound(p1_2, p1_3);
                        Line pl3 = Line.CreateBound(p1_3, p1_4);
                        Line pl4 = Line.CreateBound(p1_4, p1_1);

                        profile.Add(pl1);
                        profile.Add(pl2);
                        profile.Add(pl3);
                        profile.Add(pl4);

                        profileJoist = profile;

                        if (Direction == "Start")
                        {
                            // currentDir is the far edge from p1_2 to p1_3, pointing -X, while the
                            // vertical starts at p1_4 at the Point1 end, so these two outputs are
                            // anchored at different corners.
                            currentDir = Line.CreateBound(p1_2, p1_3);
                            upDir = Line.CreateBound(p1_4, new XYZ(p1_4.X, p1_4.Y, p1_4.Z + 1));
                            // Example: Point2_x 0 and Width 200 give X = -300 / 304.8 = -0.984 ft
                            // at Point1's Y.
                            secondProfilePoint = new XYZ((Point2_x - Width * 1.5) / mmPerFoot, ((Point1_y) / mmPerFoot), 0);
                        }
                        else
                        {
                            // End case: the Point1-end edge from p1_4 back to p1_1, pointing +X
                            // here, with the vertical at p1_2 and the point at mid-width (-0.328
                            // ft for the example) at Point2's Y.
                            currentDir = Line.CreateBound(p1_4, p1_1);
                            upDir = Line.CreateBound(p1_2, new XYZ(p1_2.X, p1_2.Y, p1_2.Z + 1));
                            secondProfilePoint = new XYZ((Point1_x - Width * 0.5) / mmPerFoot, ((Point2_y) / mmPerFoot), 0);
                        }
                    }
                    else
                    {
                        // Centred case: the outline straddles the reference line by Width / 2 on
                        // each side in X. With Width 200, the corners sit 100 mm, or 0.328 ft,
                        // either side. Z is fixed at 0 here rather than taken from the points.
                        XYZ p1_1 = new XYZ((Point1_x - Width / 2) / mmPerFoot, (Point1_y) / mmPerFoot, 0);
                        XYZ p1_2 = new XYZ((Point2_x - Width / 2) / mmPerFoot, (Point2_y) / mmPerFoot, 0);
                        XYZ p1_3 = new XYZ((Point2_x + Width / 2) / mmPerFoot, (Point2_y) / mmPerFoot, 0);
                        XYZ p1_4 = new XYZ((Point1_x + Width / 2) / mmPerFoot, (Point1_y) / mmPerFoot, 0);

                        Line pl1 = Line.CreateBound(p1_1, p1_2);
                        Line pl2 = Line.CreateBound(p1_2, p1_3);
                        Line pl3 = Line.CreateBound(p1_3, p1_4);
                        Line pl4 = Line.CreateBound(p1_4, p1_1);

                        profile.Add(pl1);
                        profile.Add(pl2);
                        profile.Add(pl3);
                        profile.Add(pl4);

                        profileJoist = profile;

                        // In the centred Start case, joistLogic chooses between a line across the
                        // width and a line back along the length.
                        if (Direction == "Start")
                        {
                            if (Point1_y < Point2_y)
                            {
                                // joistLogic true: currentDir crosses the Point1 end from p1_1 to
                                // p1_4, pointing +X, with the vertical at p1_4. Width 200 with
                                // Point1 (0,0) puts secondProfilePoint at (-0.328, 0.328, 0).
                                if (joistLogic == true)
                                {
                                    currentDir = Line.CreateBound(p1_1, p1_4);
                                    upDir = Line.CreateBound(p1_4, new XYZ(p1_4.X, p1_4.Y, p1_4.Z + 1));
                                    secondProfilePoint = new XYZ((Point1_x - Width / 2) / mmPerFoot, ((Point1_y + Width / 2)) / mmPerFoot, 0);
                                }
                                else
                                {
                                    // joistLogic false: currentDir runs back down the -X long edge
                                    // from p1_2 to p1_1 and the vertical rises from p1_1; the
                                    // extra point matches the joistLogic true case.
                                    currentDir = Line.CreateBound(p1_2, p1_1);
                                    upDir = Line.CreateBound(p1_1, new XYZ(p1_1.X, p1_1.Y, p1_1.Z + 1));
                                    secondProfilePoint = new XYZ((Point1_x - Width / 2) / mmPerFoot, ((Point1_y + Width / 2)) / mmPerFoot, 0);
                                }
                            }
                            else
                            {
                                if (joistLogic == true)
                                {
                                    currentDir = Line.CreateBound(p1_4, p1_1);
                                    upDir = Line.CreateBound(p1_4, new XYZ(p1_4.X, p1_4.Y, p1_4.Z + 1));
                                    secondProfilePoint = new XYZ((Point1_x - Width / 2) / mmPerFoot, (Point1_y + Width / 2) / mmPerFoot, 0);
                                }
                                else
                                {
                                    currentDir = Line.CreateBound(p1_2, p1_1);
                                    upDir = Line.CreateBound(p1_1, new XYZ(p1_1.X, p1_1.Y, p1_1.Z + 1));
                                    secondProfilePoint = new XYZ((Point1_x - Width / 2) / mmPerFoot, (Point1_y + Width / 2) / mmPerFoot, 0);
                                }
                            }
                        }
                        else
                        {
                            // Centred end case: the Y order decides which way the Point1-end edge
                            // runs, and the vertical is anchored at p1_4 either way.
                            if (Point1_y < Point2_y)
                            {
                                currentDir = Line.CreateBound(p1_4, p1_1);
                                upDir = Line.CreateBound(p1_4, new XYZ(p1_4.X, p1_4.Y, p1_4.Z + 1));
                                secondProfilePoint = new XYZ((Point1_x - Width / 2) / mmPerFoot, (Point1_y + Width / 2) / mmPerFoot, 0);
                            }
                            else
                            {
                                currentDir = Line.CreateBound(p1_1, p1_4);
                                upDir = Line.CreateBound(p1_4, new XYZ(p1_4.X, p1_4.Y, p1_4.Z + 1));
                                secondProfilePoint = new XYZ((Point1_x - Width / 2) / mmPerFoot, (Point1_y + Width / 2) / mmPerFoot, 0);
                            }
                        }
                    }
                }
                else
                {
                    // Descending in Y: the Left and Right faces build the same corners and pick
                    // the same lines as in the ascending case, because their offsets depend only
                    // on the face.
                    if (ReferenceFace == "Left")
                    {

                        XYZ p1_1 = new XYZ((Point1_x) / mmPerFoot, (Point1_y) / mmPerFoot, Point1_z);
                        XYZ p1_2 = new XYZ((Point2_x) / mmPerFoot, (Point2_y) / mmPerFoot, Point2_z);
                        XYZ p1_3 = new XYZ((Point2_x + Width) / mmPerFoot, (Point2_y) / mmPerFoot, Point2_z);
                        XYZ p1_4 = new XYZ((Point1_x + Width) / mmPerFoot, (Point1_y) / mmPerFoot, Point1_z);
                        Line pl1 = Line.CreateBound(p1_1, p1_2);
                        Line pl2 = Line.CreateBound(p1_2, p1_3);
                        Line pl3 = Line.CreateBound(p1_3, p1_4);
                        Line pl4 = Line.CreateBound(p1_4, p1_1);

                        profile.Add(pl1);
                        profile.Add(pl2);
                        profile.Add(pl3);
                        profile.Add(pl4);

                        profileJoist = profile;

                        if (Direction == "Start")
                        {
                            currentDir = Line.CreateBound(p1_4, p1_1);
                            upDir = Line.CreateBound(p1_4, new XYZ(p1_4.X, p1_4.Y, p1_4.Z + 1));
                            secondProfilePoint = new XYZ((Point2_x + Width * 1.5) / mmPerFoot, ((Point1_y) / mmPerFoot), 0);
                        }
                        else
                        {
                            currentDir = Line.CreateBound(p1_2, p1_3);
                            upDir = Line.CreateBound(p1_2, new XYZ(p1_2.X, p1_2.Y, p1_2.Z + 1));
                            secondProfilePoint = new XYZ((Point1_x + Width * 0.5) / mmPerFoot, ((Point2_y) / mmPerFoot), 0);
                        }
                    }
                    else if (ReferenceFace == "Right")
                    {
                        XYZ p1_1 = new XYZ((Point1_x) / mmPerFoot, (Point1_y) / mmPerFoot, Point1_z);
                        XYZ p1_2 = new XYZ((Point2_x) / mmPerFoot, (Point2_y) / mmPerFoot, Point2_z);
                        XYZ p1_3 = new XYZ((Point2_x - Width) / mmPerFoot, (Point2_y) / mmPerFoot, Point2_z);
                        XYZ p1_4 = new XYZ((Point1_x - Width) / mmPerFoot, (Point1_y) / mmPerFoot, Point1_z);

                        Line pl1 = Line.CreateBound(p1_1, p1_2);
                        Line pl2 = Line.CreateBound(p1_2, p1_3);
                        Line pl3 = Line.CreateBound(p1_3, p1_4);
                        Line pl4 = Line.CreateBound(p1_4, p1_1);

                        profile.Add(pl1);
                        profile.Add(pl2);
                        profile.Add(pl3);
                        profile.Add(pl4);

                        profileJoist = profile;

                        if (Direction == "Start")
                        {
                            currentDir = Line.CreateBound(p1_2, p1_3);
                            upDir = Line.CreateBound(p1_4, new XYZ(p1_4.X, p1_4.Y, p1_4.Z + 1));
                            secondProfilePoint = new XYZ((Point2_x - Width * 1.5) / mmPerFoot, ((Point1_y) / mmPerFoot), 0);
                        }
                        else
                        {
                            currentDir = Line.CreateBound(p1_4, p1_1);
                            upDir = Line.CreateBound(p1_2, new XYZ(p1_2.X, p1_2.Y, p1_2.Z + 1));
                            secondProfilePoint = new XYZ((Point1_x - Width * 0.5) / mmPerFoot, ((Point2_y) / mmPerFoot), 0);
                        }
                    }
                    else
                    {
                        // Unlike the ascending centred outline, this one keeps Point1_z and
                        // Point2_z as corner heights.
                        XYZ p1_1 = new XYZ((Point1_x - Width / 2) / mmPerFoot, (Point1_y) / mmPerFoot, Point1_z);
                        XYZ p1_2 = new XYZ((Point2_x - Width / 2) / mmPerFoot, (Point2_y) / mmPerFoot, Point2_z);
                        XYZ p1_3 = new XYZ((Point2_x + Width / 2) / mmPerFoot, (Point2_y) / mmPerFoot, Point2_z);
                        XYZ p1_4 = new XYZ((Point1_x + Width / 2) / mmPerFoot, (Point1_y) / mmPerFoot, Point1_z);

                        Line pl1 = Line.CreateBound(p1_1, p1_2);
                        Line pl2 = Line.CreateBound(p1_2, p1_3);
                        Line pl3 = Line.CreateBound(p1_3, p1_4);
                        Line pl4 = Line.CreateBound(p1_4, p1_1);

                        profile.Add(pl1);
                        profile.Add(pl2);
                        profile.Add(pl3);
                        profile.Add(pl4);

                        profileJoist = profile;

                        // currentDir is the Point1-end edge from p1_1 to p1_4 in every sub-case
                        // below; only the vertical anchor and the extra point vary.
                        if (Direction == "Start")
                        {
                            if (Point1_y < Point2_y)
                            {
                                if (joistLogic == true)
                                {
                                    currentDir = Line.CreateBound(p1_1, p1_4);
                                    upDir = Line.CreateBound(p1_4, new XYZ(p1_4.X, p1_4.Y, p1_4.Z + 1));
                                    secondProfilePoint = new XYZ((Point1_x + Width / 2) / mmPerFoot, ((Point1_y + Width / 2)) / mmPerFoot, 0);
                                }
                                else
                                {
                                    currentDir = Line.CreateBound(p1_1, p1_4);
                                    upDir = Line.CreateBound(p1_1, new XYZ(p1_1.X, p1_1.Y, p1_1.Z + 1));
                                    // Width * 0 leaves both terms unchanged, so the point is
                                    // (Point2_x, Point1_y) in feet at Z 0.
                                    secondProfilePoint = new XYZ((Point2_x - Width * 0) / mmPerFoot, ((Point1_y - Width * 0)) / mmPerFoot, 0);
                                }
                            }
                            else
                            {
                                // Both joistLogic values give the same result here: the vertical
                                // at p1_4 and the point half a width along +X and +Y from Point1.
                                // Example: Point1 (0,3048) with Width 200 gives (0.328, 10.328,
                                // 0).
                                if (joistLogic == true)
                                {
                                    currentDir = Line.CreateBound(p1_1, p1_4);
                                    upDir = Line.CreateBound(p1_4, new XYZ(p1_4.X, p1_4.Y, p1_4.Z + 1));
                                    secondProfilePoint = new XYZ((Point1_x + Width / 2) / mmPerFoot, (Point1_y + Width / 2) / mmPerFoot, 0);
                                }
                                else
                                {
                                    currentDir = Line.CreateBound(p1_1, p1_4);
                                    upDir = Line.CreateBound(p1_4, new XYZ(p1_4.X, p1_4.Y, p1_4.Z + 1));
                                    secondProfilePoint = new XYZ((Point1_x + Width / 2) / mmPerFoot, (Point1_y + Width / 2) / mmPerFoot, 0);
                                }
                            }
                        }
                        else
                        {
                            // End case: both lines are shared, from p1_4 back to p1_1 with the
                            // vertical at p1_2. The extra point lies half a width below Point1's
                            // Y, on the -X side of Point2 when ascending and on the +X side
                            // otherwise.
                            currentDir = Line.CreateBound(p1_4, p1_1);
                            upDir = Line.CreateBound(p1_2, new XYZ(p1_2.X, p1_2.Y, p1_2.Z + 1));
                            if (Point1_y < Point2_y)
                            {
                                secondProfilePoint = new XYZ((Point2_x - Width / 2) / mmPerFoot, (Point1_y - Width / 2) / mmPerFoot, 0);
                            }
                            else
                            {
                                secondProfilePoint = new XYZ((Point2_x + Width / 2) / mmPerFoot, (Point1_y - Width / 2) / mmPerFoot, 0);
                            }

                        }
                    }
                }
            }
            else
            {
                // X-run branch: width offsets move into Y. Point1_x < Point2_x is the ascending
                // case. In the else branch, equal X values occur only when both points coincide,
                // since diffx is at least diffy here.
                if (Point1_x < Point2_x)
                {
                    // Left face when travelling +X: the outline extends Width in -Y. Example:
                    // (0,0) to (3048,0) with Width 200 gives corners (0,0), (10,0), (10,-0.656)
                    // and (0,-0.656).
                    if (ReferenceFace == "Left")
                    {

                        XYZ p1_1 = new XYZ((Point1_x) / mmPerFoot, (Point1_y) / mmPerFoot, Point1_z);
                        XYZ p1_2 = new XYZ((Point2_x) / mmPerFoot, (Point2_y) / mmPerFoot, Point2_z);
                        XYZ p1_3 = new XYZ((Point2_x) / mmPerFoot, ((Point2_y - Width)) / mmPerFoot, Point2_z);
                        XYZ p1_4 = new XYZ((Point1_x) / mmPerFoot, (((Point1_y - Width)) / mmPerFoot), Point1_z);
                        Line pl1 = Line.CreateBound(p1_1, p1_2);
                        Line pl2 = Line.CreateBound(p1_2, p1_3);
                        Line pl3 = Line.CreateBound(p1_3, p1_4);
                        Line pl4 = Line.CreateBound(p1_4, p1_1);

                        profile.Add(pl1);
                        profile.Add(pl2);
                        profile.Add(pl3);
                        profile.Add(pl4);

                        profileJoist = profile;


                        // Direction is ignored here: currentDir runs from p1_4 to p1_1, pointing
                        // +Y, with the vertical at p1_1. For Width 200 the point is (0.328, 0.328)
                        // ft from Point1.
                        currentDir = Line.CreateBound(p1_4, p1_1);
                        upDir = Line.CreateBound(p1_1, new XYZ(p1_1.X, p1_1.Y, p1_1.Z + 1));
                        secondProfilePoint = new XYZ((Point1_x + Width / 2) / mmPerFoot, (Point1_y + Width / 2) / mmPerFoot, 0);

                    }
                    else if (ReferenceFace == "Right")
                    {
                        // Right face when travelling +X: Width is added in +Y.
                        XYZ p1_1 = new XYZ((Point1_x) / mmPerFoot, (Point1_y) / mmPerFoot, Point1_z);
                        XYZ p1_2 = new XYZ((Point2_x) / mmPerFoot, (Point2_y) / mmPerFoot, Point2_z);
                        XYZ p1_3 = new XYZ((Point2_x) / mmPerFoot, ((Point2_y + Width)) / mmPerFoot, Point2_z);
                        XYZ p1_4 = new XYZ((Point1_x) / mmPerFoot, (((Point1_y + Width)) / mmPerFoot), Point1_z);

                        Line pl1 = Line.CreateBound(p1_1, p1_2);
                        Line pl2 = Line.CreateBound(p1_2, p1_3);
                        Line pl3 = Line.CreateBound(p1_3, p1_4);
                        Line pl4 = Line.CreateBound(p1_4, p1_1);

                        profile.Add(pl1);
                        profile.Add(pl2);
                        profile.Add(pl3);
                        profile.Add(pl4);

                        profileJoist = profile;

                        if (Direction == "Start")
                        {
                            // Start and end differ only in currentDir: the Point1-end edge p1_4 to
                            // p1_1, or the Point2-end edge p1_2 to p1_3. With Width 200 the point
                            // is +0.328 ft in X and -0.656 ft in Y from Point1, a full width on
                            // the side away from the outline.
                            currentDir = Line.CreateBound(p1_4, p1_1);
                            upDir = Line.CreateBound(p1_1, new XYZ(p1_1.X, p1_1.Y, p1_1.Z + 1));
                            secondProfilePoint = new XYZ((Point1_x + Width / 2) / mmPerFoot, (Point1_y - Width) / mmPerFoot, 0);
                        }
                        else
                        {
                            currentDir = Line.CreateBound(p1_2, p1_3);
                            upDir = Line.CreateBound(p1_1, new XYZ(p1_1.X, p1_1.Y, p1_1.Z + 1));
                            secondProfilePoint = new XYZ((Point1_x + Width / 2) / mmPerFoot, (Point1_y - Width) / mmPerFoot, 0);
                        }
                    }
                    else
                    {
                        // Centred X-run: corners sit Width / 2 on either side of the end-point
                        // line in Y, and the loop starts on the +Y side.
                        XYZ p1_1 = new XYZ((Point1_x) / mmPerFoot, (Point1_y + Width / 2) / mmPerFoot, Point1_z);
                        XYZ p1_2 = new XYZ((Point2_x) / mmPerFoot, (Point2_y + Width / 2) / mmPerFoot, Point2_z);
                        XYZ p1_3 = new XYZ((Point2_x) / mmPerFoot, (Point2_y - Width / 2) / mmPerFoot, Point2_z);
                        XYZ p1_4 = new XYZ((Point1_x) / mmPerFoot, (Point1_y - Width / 2) / mmPerFoot, Point1_z);

                        Line pl1 = Line.CreateBound(p1_1, p1_2);
                        Line pl2 = Line.CreateBound(p1_2, p1_3);
                        Line pl3 = Line.CreateBound(p1_3, p1_4);
                        Line pl4 = Line.CreateBound(p1_4, p1_1);

                        profile.Add(pl1);
                        profile.Add(pl2);
                        profile.Add(pl3);
                        profile.Add(pl4);

                        profileJoist = profile;

                        // Direction is ignored; with Width 200 the point lies 400 mm (1.312 ft)
                        // along +X and 100 mm (0.328 ft) along +Y from Point1.
                        currentDir = Line.CreateBound(p1_4, p1_1);
                        upDir = Line.CreateBound(p1_1, new XYZ(p1_1.X, p1_1.Y, p1_1.Z + 1));
                        secondProfilePoint = new XYZ((Point1_x + Width * 2) / mmPerFoot, (Point1_y + Width / 2) / mmPerFoot, 0);

                    }
                }
                else
                {
                    // Descending in X: Left adds Width in +Y and Right subtracts it, the reverse
                    // of the ascending case.
                    if (ReferenceFace == "Left")
                    {
                        XYZ p1_1 = new XYZ(Point1_x / mmPerFoot, Point1_y / mmPerFoot, Point1_z);
                        XYZ p1_2 = new XYZ(Point2_x / mmPerFoot, Point2_y / mmPerFoot, Point2_z);
                        XYZ p1_3 = new XYZ(Point2_x / mmPerFoot, (Point2_y + Width) / mmPerFoot, Point2_z);
                        XYZ p1_4 = new XYZ(Point1_x / mmPerFoot, (Point1_y + Width) / mmPerFoot, Point1_z);
                        Line pl1 = Line.CreateBound(p1_1, p1_2);
                        Line pl2 = Line.CreateBound(p1_2, p1_3);
                        Line pl3 = Line.CreateBound(p1_3, p1_4);
                        Line pl4 = Line.CreateBound(p1_4, p1_1);

                        profile.Add(pl1);
                        profile.Add(pl2);
                        profile.Add(pl3);
                        profile.Add(pl4);

                        profileJoist = profile;

                        // Direction is ignored for this face: currentDir is the Point1-end edge
                        // from p1_1 to p1_4, the vertical rises at p1_4, and the point is half a
                        // width along +X and +Y from Point1.
                        currentDir = Line.CreateBound(p1_1, p1_4);
                        upDir = Line.CreateBound(p1_4, new XYZ(p1_4.X, p1_4.Y, p1_4.Z + 1));
                        secondProfilePoint = new XYZ((Point1_x + Width / 2) / mmPerFoot, (Point1_y + Width / 2) / mmPerFoot, 0);
                    }
                    else if (ReferenceFace == "Right")
                    {
                        XYZ p1_1 = new XYZ(Point1_x / mmPerFoot, Point1_y / mmPerFoot, Point1_z);
                        XYZ p1_2 = new XYZ(Point2_x / mmPerFoot, Point2_y / mmPerFoot, Point2_z);

                        XYZ p1_3 = new XYZ(Point2_x / mmPerFoot, (Point2_y - Width) / mmPerFoot, Point2_z);
                        XYZ p1_4 = new XYZ(Point1_x / mmPerFoot, (Point1_y - Width) / mmPerFoot, Point1_z);

                        Line pl1 = Line.CreateBound(p1_1, p1_2);
                        Line pl2 = Line.CreateBound(p1_2, p1_3);
                        Line pl3 = Line.CreateBound(p1_3, p1_4);
                        Line pl4 = Line.CreateBound(p1_4, p1_1);

                        profile.Add(pl1);
                        profile.Add(pl2);
                        profile.Add(pl3);
                        profile.Add(pl4);

                        profileJoist = profile;

                        // Same line choice and point as the Left face, but p1_4 now lies on the -Y
                        // side, so currentDir points -Y instead of +Y.
                        currentDir = Line.CreateBound(p1_1, p1_4);
                        upDir = Line.CreateBound(p1_4, new XYZ(p1_4.X, p1_4.Y, p1_4.Z + 1));
                        secondProfilePoint = new XYZ((Point1_x + Width / 2) / mmPerFoot, (Point1_y + Width / 2) / mmPerFoot, 0);
                    }
                    else
                    {
                        // The centred descending X-run starts its loop on the -Y side, the
                        // opposite corner order to the ascending centred outline.
                        XYZ p1_1 = new XYZ(Point1_x / mmPerFoot, (Point1_y - Width / 2) / mmPerFoot, Point1_z);
                        XYZ p1_2 = new XYZ(Point2_x / mmPerFoot, (Point2_y - Width / 2) / mmPerFoot, Point2_z);

                        XYZ p1_3 = new XYZ(Point2_x / mmPerFoot, (Point2_y + Width / 2) / mmPerFoot, Point2_z);
                        XYZ p1_4 = new XYZ(Point1_x / mmPerFoot, (Point1_y + Width / 2) / mmPerFoot, Point1_z);

                        Line pl1 = Line.CreateBound(p1_1, p1_2);
                        Line pl2 = Line.CreateBound(p1_2, p1_3);
                        Line pl3 = Line.CreateBound(p1_3, p1_4);
                        Line pl4 = Line.CreateBound(p1_4, p1_1);

                        profile.Add(pl1);
                        profile.Add(pl2);
                        profile.Add(pl3);
                        profile.Add(pl4);

                        profileJoist = profile;

                        if (Direction == "Start")
                        {
                            // Width * 0 leaves the point exactly at Point1 in feet with Z 0, so
                            // (3048, 0) gives (10, 0, 0). currentDir runs back along the -Y long
                            // edge from p1_2 to p1_1.
                            if (Point1_y < Point2_y)
                            {
                                currentDir = Line.CreateBound(p1_2, p1_1);
                                upDir = Line.CreateBound(p1_1, new XYZ(p1_1.X, p1_1.Y, p1_1.Z + 1));
                                secondProfilePoint = new XYZ((Point1_x + Width * 0) / mmPerFoot, (Point1_y + Width * 0) / mmPerFoot, 0);
                            }
                            else
                            {
                                // joistLogic true switches to the Point1-end edge from p1_1 to
                                // p1_4, with the vertical at p1_4 and the point half a width along
                                // +X and +Y. false gives the same result as the ascending sub-case
                                // above.
                                if (joistLogic == true)
                                {
                                    currentDir = Line.CreateBound(p1_1, p1_4);
                                    upDir = Line.CreateBound(p1_4, new XYZ(p1_4.X, p1_4.Y, p1_4.Z + 1));
                                    secondProfilePoint = new XYZ((Point1_x + Width / 2) / mmPerFoot, (Point1_y + Width / 2) / mmPerFoot, 0);
                                }
                                else
                                {
                                    currentDir = Line.CreateBound(p1_2, p1_1);
                                    upDir = Line.CreateBound(p1_1, new XYZ(p1_1.X, p1_1.Y, p1_1.Z + 1));
                                    secondProfilePoint = new XYZ((Point1_x + Width * 0) / mmPerFoot, (Point1_y + Width * 0) / mmPerFoot, 0);
                                }
                            }
                        }
                        else
                        {
                            // Matches the descending centred Y-run end case: shared lines from
                            // p1_4 to p1_1 with the vertical at p1_2, and the Y order of the end
                            // points picks which side of Point2 the point takes in X.
                            currentDir = Line.CreateBound(p1_4, p1_1);
                            upDir = Line.CreateBound(p1_2, new XYZ(p1_2.X, p1_2.Y, p1_2.Z + 1));
                            if (Point1_y < Point2_y)
                            {
                                secondProfilePoint = new XYZ((Point2_x - Width / 2) / mmPerFoot, (Point1_y - Width / 2) / mmPerFoot, 0);
                            }
                            else
                            {
                                secondProfilePoint = new XYZ((Point2_x + Width / 2) / mmPerFoot, (Point1_y - Width / 2) / mmPerFoot, 0);
                            }

                        }
                    }
                }
            }

            // These final assignments set every out parameter in one place, which C# requires
            // before the method returns; profile is the same list that each branch already
            // assigned.
            profileJoist = profile;
            currentDirection = currentDir;
            upDirection = upDir;
            secondProfile = secondProfilePoint;
        }
    }
}
