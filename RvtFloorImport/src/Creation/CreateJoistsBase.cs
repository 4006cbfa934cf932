/*
 * Builds structural joists in a Revit document from imported plan data and cuts holes in them.
 * CreateJoistUsingLine places a beam family instance along a scaled line and zeroes its end
 * cutbacks. It then calls WallCheck up to twice to set the start and end profile offsets from the
 * imported walls that the joist's ends land on. CreateHole turns a hole's position and size along
 * a joist into a point, fetches or loads a void cutter family through RetrieveOrLoadCuttingSymbol,
 * and hands placement and sizing to CutBeamWithFamilyVoid, while GetAllJoistPoints spreads
 * multi-ply joists side by side. The methods share _doc, _scaledown, _hPi and _familyCache from
 * CreationBase, and WallCheck and CutBeamWithFamilyVoid run inside a transaction that their caller
 * has already started.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB;
using RvtFloorImport.XMLXObjects;
using Autodesk.Revit.DB.Electrical;

namespace RvtFloorImport.Creation
{
    /// <summary>
    /// Abstract, so it is only used through derived classes; it declares no fields of its own and
    /// works through the document, scaling and cache members inherited from CreationBase.
    /// </summary>
    internal abstract class CreateJoistsBase : CreationBase
    {
        internal CreateJoistsBase(Document doc) : base(doc) { }

        #region new way - place a hole cutter
        /// <summary>
        /// Cuts one hole into a joist. holeHorizPos is the distance along the joist from end1, and
        /// holeVertPos is the distance down from end1's height. Both, like holeWidth, holeHeight
        /// and the joist ends, are divided by _scaledown before use. The beam is found again
        /// through its UniqueId rather than used directly, and nothing is created when that lookup
        /// fails.
        /// </summary>
        protected void CreateHole(double holeHorizPos, double holeVertPos,
            double holeWidth, double holeHeight, string holeType,
            XYZ end1, XYZ end2, FamilyInstance beam, string shift,
            double joistWid, bool newLevel, Level level1, ref List<ElementId> elementIDList, double deckingThk)
        {
            // A height of -1 means the same as the width, so a round hole of width 100 gets height
            // 100 before the range check below.
            if (holeHeight == -1) holeHeight = holeWidth;
            // Any zero or negative position or size leaves the joist untouched, with no error or
            // message.
            if ((holeHorizPos > 0) && (holeVertPos > 0) && (holeWidth > 0) && (holeHeight > 0))
            {
                CurveArray curveArray = new CurveArray();

                XYZ holeStart = new XYZ((end1.X + holeHorizPos) / _scaledown,
                 end1.Y / _scaledown, end1.Z / _scaledown);

                XYZ holeEnd = new XYZ((end1.X + holeHorizPos) / _scaledown,
                    end1.Y / _scaledown, (end1.Z - holeVertPos) / _scaledown);

                XYZ holeTopEnd = new XYZ((end1.X + holeHorizPos + holeWidth) / _scaledown,
                    end1.Y / _scaledown, (end1.Z - holeVertPos) / _scaledown);

                XYZ holeTopStart = new XYZ((end1.X + holeHorizPos + holeWidth) / _scaledown,
                    end1.Y / _scaledown, (end1.Z) / _scaledown);


                // The joist ends are scaled by _scaledown the same way as the hole sizes.
                XYZ bStart = new XYZ((end1.X) / _scaledown, (end1.Y) / _scaledown, (end1.Z) / _scaledown);
                XYZ bEnd = new XYZ((end2.X) / _scaledown, (end2.Y) / _scaledown, (end2.Z) / _scaledown);
                BoundingBoxXYZ bb = beam.get_BoundingBox(null);
                var bbMax = bb.Max;
                var bbMin = bb.Min;

                // This is the joist's plan direction in radians from the X axis. The hole point is
                // walked holeHorizPos along it from the start: for a joist running along +Y, dir
                // is π/2, so the whole offset goes into Y and X stays at bStart.X.
                double dir = Math.Atan2(bEnd.Y - bStart.Y, bEnd.X - bStart.X);
                double newX = bStart.X + ((holeHorizPos / _scaledown) * Math.Cos(dir));
                double newY = bStart.Y + ((holeHorizPos / _scaledown) * Math.Sin(dir));
                // The point's height is end1's height taken relative to level1's elevation, the
                // level the cutter is placed on. The downward move by holeVertPos happens later,
                // in CutBeamWithFamilyVoid.
                double newZ = (end1.Z) / _scaledown;
                newZ = newZ - level1.Elevation;
                XYZ newPt = new XYZ(newX, newY, newZ);
                
                //create the cutter & check exists then create
                string cutFamId = "";
                string cutFamName = "";
                string cutFamPath = "";
                int cutType = 1;
                // holeType "0" is read as Round. Only "Round" and "Rectangular" select a cutter
                // family; any other text keeps cutType 1 with empty family path, name and type
                // strings.
                if (holeType == "0") holeType = "Round";
                if (holeType == "Round")
                {
                    // Round cutters are looked up with an empty type name, while the rectangular
                    // one uses its family name as the type name. All three strings go straight
                    // into RetrieveOrLoadCuttingSymbol.
                    cutType = 1;
                    cutFamPath = @"Voids\RoundHoleCutter.rfa";
                    cutFamName = "RoundHoleCutter";
                    cutFamId = "";
                }
                if (holeType == "Rectangular")
                {
                    cutType = 3;
                    cutFamPath = @"Voids\RectangularHoleCutter.rfa";
                    cutFamName = "RectangularHoleCutter";
                    cutFamId = "RectangularHoleCutter";
                }
                FamilySymbol cuttingSymbol = null;
                // The cutter symbol is fetched, loaded if needed and activated in its own
                // committed transaction, because a family symbol has to be active before instances
                // of it are placed. Loading a family also needs an open transaction.
                Transaction activateTrans = new Transaction(_doc);
                activateTrans.Start("Activate hole cutter");
                // Any failure while loading or activating is swallowed, leaving cuttingSymbol null
                // or inactive, and the transaction is committed either way.
                try { cuttingSymbol = RetrieveOrLoadCuttingSymbol(cutFamPath, cutFamName, cutFamId); if (!cuttingSymbol.IsActive) { cuttingSymbol.Activate(); } }
                catch { }
                activateTrans.Commit();

                FamilyInstance fi = null;
                int idnum = Convert.ToInt32(beam.Id.ToString());

                string uniqueId = beam.UniqueId;
                string[] idParts = uniqueId.Split('-');
                int idPartCount = idParts.Count();
                // A Revit UniqueId is a GUID, which has five dash-separated groups, plus one more
                // segment. Any other number of parts skips the hole entirely.
                if (idPartCount == 6)
                {
                    var hex = idParts[5];
                    // The last UniqueId segment is parsed as hex and written back as 8 lower-case
                    // hex digits, the form Revit gives it, before the lookup with GetElement.
                    Int64 lastPartValue = Convert.ToInt64(hex, 16);
                    var lastPartHex = lastPartValue.ToString("x8");
                    string normalisedUniqueId = idParts[0] + "-" + idParts[1] + "-" + idParts[2] + "-" + idParts[3] + "-" + idParts[4] + "-" + lastPartHex;

                    var elem = _doc.GetElement(normalisedUniqueId);

                    // CutBeamWithFamilyVoid needs a FamilyInstance; any other result of the
                    // lookup, including null, ends without a hole.
                    if (elem is FamilyInstance)
                    {
                        fi = elem as FamilyInstance;
                        if (null != fi)
                        {
                            // This is a one-unit vertical line through the hole point, which
                            // CutBeamWithFamilyVoid uses as the axis to rotate the cutter about.
                            Line upLine = Line.CreateBound(newPt, new XYZ(newPt.X, newPt.Y, newPt.Z + 1));
                            // The joist's own scaled line, whose direction sets how far the cutter
                            // is rotated.
                            Line dirn = Line.CreateBound(bStart, bEnd);
                            // Cutter placement, the void cut and all parameter writes happen
                            // inside this one transaction; CutBeamWithFamilyVoid opens none of its
                            // own.
                            Transaction cutTrans = new Transaction(_doc);
                            cutTrans.Start("Create hole in beam");
                            try
                            {
                                // The cutter is first placed at the top of the joist and then
                                // moved down by holeVertPos, passed here as a negative height.
                                // The hole width is passed as the depth, which sets the round
                                // cutter's radius.
                                CutBeamWithFamilyVoid(fi, cuttingSymbol, level1, newPt, (holeVertPos * -1), ref elementIDList, dirn, upLine, shift, joistWid, holeWidth, joistWid, cutType, holeWidth, holeHeight);
                            }
                            catch { }
                            // Committed whether or not the cut threw, so anything created before
                            // an exception is kept.
                            cutTrans.Commit();
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Places one joist as a structural beam between end1 and end2, scaled by _scaledown, on
        /// level and returns it. The same Transaction object is started and committed five times in
        /// turn: creation with justification, optional width and depth, zero cutbacks, then two
        /// rounds of wall trimming. Each step therefore sees the committed result of the one
        /// before. joistWid and joistDep are used only when bbo is true, and walls only by
        /// WallCheck.
        /// </summary>
        protected FamilyInstance CreateJoistUsingLine(DaisyXMLDataEntitiesWalls walls, Level level, double joistWid,double joistDep, string justification, FamilySymbol beamType, XYZ end1, XYZ end2, bool bbo)
        {
            XYZ edge1 = end1 / _scaledown;
            XYZ edge2 = end2 / _scaledown;
            FamilyInstance fi = null;
            Line curve = Line.CreateBound(edge1, edge2);
            var checkTransaction = new Transaction(_doc);
            // Failures raised while the creation step commits go to a FailureHandler, whose
            // ErrorMessage and ErrorSeverity are read after Commit. SetClearAfterRollback has
            // failures cleared if the transaction rolls back.
            var failureHandlingOptions = checkTransaction.GetFailureHandlingOptions();
            var failureProcessor = new FailureHandler();
            failureHandlingOptions.SetFailuresPreprocessor(failureProcessor);
            failureHandlingOptions.SetClearAfterRollback(true);
            checkTransaction.SetFailureHandlingOptions(failureHandlingOptions);

            checkTransaction.Start("Add joist family");
            try
            {
                fi = _doc.Create.NewFamilyInstance(curve, beamType, level, StructuralType.Beam);
                // Maps the imported justification code to Z_JUSTIFICATION: "2" to 3, "1" to 1 and
                // "0" to 0. Any other code leaves the family's default.
                switch (justification)
                {
                    case "2": GalviNor.RevitUtils.SetIntParam(fi, BuiltInParameter.Z_JUSTIFICATION, 3); break;
                    case "1": GalviNor.RevitUtils.SetIntParam(fi, BuiltInParameter.Z_JUSTIFICATION, 1); break;
                    case "0": GalviNor.RevitUtils.SetIntParam(fi, BuiltInParameter.Z_JUSTIFICATION, 0); break;
                }
                // Z_OFFSET_JUSTIFY is set to 0 whatever the justification code.
                GalviNor.RevitUtils.SetIntParam(fi, BuiltInParameter.Z_OFFSET_JUSTIFY, 0);
            }
            catch {}
            checkTransaction.Commit();

            // Any message from the handler is shown to the user, except the warning about a
            // slightly off-axis beam, which is ignored.
            if (failureProcessor.ErrorMessage != "" && failureProcessor.ErrorMessage != "Beam or Brace is slightly off axis and may cause inaccuracies.")
            {
                System.Windows.Forms.MessageBox.Show(failureProcessor.ErrorSeverity + " - " + failureProcessor.ErrorMessage);
            }


            // With bbo set, the family's "b" and "d" parameters take the joist width and depth,
            // scaled like the end points.
            if (bbo)
            {
                checkTransaction.Start("Set BBO dims");
                try
                {
                    GalviNor.RevitUtils.SetDoubleParam(fi, "b", (joistWid / _scaledown)); //b
                    GalviNor.RevitUtils.SetDoubleParam(fi, "d", (joistDep / _scaledown)); //d
                }
                catch { }
                checkTransaction.Commit();
            }
            // Start and end cutbacks are zeroed first, so the lengths read next are measured with
            // no profile offsets applied and WallCheck starts from zero.
            checkTransaction.Start("Set cutbacks");
            try
            {
                GalviNor.RevitUtils.SetDoubleParam(fi, BuiltInParameter.START_END_PROFILE_OFFSET_AT_START, 0);
                GalviNor.RevitUtils.SetDoubleParam(fi, BuiltInParameter.START_END_PROFILE_OFFSET_AT_END, 0);
            }
            catch { }
            checkTransaction.Commit();
            double cutLen = 0;
            double curveLen = 0;
            checkTransaction.Start("Check length against walls");
            try
            {
                bool isOK = false;
                // STRUCTURAL_FRAME_CUT_LENGTH is the beam's cut length and CURVE_ELEM_LENGTH the
                // length of its placing line. Any difference sends the joist to WallCheck with
                // reverse false, which makes the both-ends branch there negate its offsets.
                cutLen = GalviNor.RevitUtils.GetDoubleParam(fi, BuiltInParameter.STRUCTURAL_FRAME_CUT_LENGTH, out isOK);//es
                curveLen = GalviNor.RevitUtils.GetDoubleParam(fi, BuiltInParameter.CURVE_ELEM_LENGTH, out isOK);
                if (cutLen != curveLen)
                {
                    WallCheck(fi, walls, edge1, edge2, false, cutLen, curveLen);
                }
            }
            catch { }
            checkTransaction.Commit();

            checkTransaction.Start("Second check of length against walls");
            double cutLen2 = 0;
            double curveLen2 = 0;
            try
            {
                bool isOK = false;
                cutLen2 = GalviNor.RevitUtils.GetDoubleParam(fi, BuiltInParameter.STRUCTURAL_FRAME_CUT_LENGTH, out isOK);//es
                curveLen2 = GalviNor.RevitUtils.GetDoubleParam(fi, BuiltInParameter.CURVE_ELEM_LENGTH, out isOK);
                //if extended or shortened by 1mm then try resizing again in the 
                //hope of more accurately matching the wall - this is a tidy up step
                if (cutLen2 + 0.001 < curveLen2)
                {
                    // The second pass uses reverse true, so offsets are written as computed. It
                    // passes the new cut length together with the first pass's curve length. A
                    // difference within 0.001 either way makes no call: a cut of 5.0000 against a
                    // curve of 5.0005 leaves the joist as it is.
                    WallCheck(fi, walls, edge1, edge2, true, cutLen2, curveLen);
                }
                else if (cutLen2 - 0.001 > curveLen2)
                {
                    WallCheck(fi, walls, edge1, edge2, true, cutLen2, curveLen);
                }
            }
            catch { }
            checkTransaction.Commit();
            return fi;
        }
        /// <summary>
        /// Finds which imported walls the joist's two ends fall on and sets the start and end
        /// profile offsets so the ends meet them. cutLength is the current cut length and
        /// curveLength the curve length; the offsets are derived from their difference.
        /// </summary>
        protected void WallCheck(FamilyInstance fi, DaisyXMLDataEntitiesWalls walls, XYZ one, XYZ two, bool reverse, double cutLength, double curveLength)
        {
            // extendedLeft and extendedRight become 1 once an imported wall is found at the
            // joist's start or end. leftOverlap and rightOverlap then hold that wall's scaled
            // thickness, and overlapAngle and overlapAngle2 hold its direction angle from the X
            // axis.
            int extendedLeft = 0;
            int extendedRight = 0;
            double leftOverlap = 0;
            double rightOverlap = 0;
            double overlapAngle = 0;
            double overlapAngle2 = 0;

            // Every Wall in the document is visited, and the imported-wall scan below sits inside
            // this loop.
            FilteredElementCollector colWalls = new FilteredElementCollector(_doc);
            foreach (Element iWall in colWalls.OfClass(typeof(Wall)).ToElements())
            {
                Wall wall = iWall as Wall;
                BoundingBoxXYZ bb = wall.get_BoundingBox(null);
                var bbMax = bb.Max;
                var bbMin = bb.Min;

                foreach (GeometryObject geomObj in wall.get_Geometry(new Options())) //solid for each layer for this wall
                {
                    Solid wallSolid = geomObj as Solid;
                    if (null != wallSolid)
                    {
                        one.Subtract(two);
                        two.Subtract(one);
                        Curve curveBack = Line.CreateBound(new XYZ(one.X, one.Y - 0.1, 0),
                          new XYZ(one.X, one.Y, 0));
                        Curve curveFront = Line.CreateBound(new XYZ(two.X, two.Y - 0.1, 0),
                          new XYZ(two.X, two.Y, 0));
                        SolidCurveIntersectionOptions intersectionOptions = new SolidCurveIntersectionOptions();
                        SolidCurveIntersection curveIntersectBack =
                          wallSolid.IntersectWithCurve(curveBack, intersectionOptions);
                        for (int idx = 0; idx <= curveIntersectBack.SegmentCount - 1; idx++)
                        {
                        }

                        SolidCurveIntersection curveIntersectFront =
                          wallSolid.IntersectWithCurve(curveFront, intersectionOptions);
                        for (int idx = 0; idx <= curveIntersectFront.SegmentCount - 1; idx++)
                        {
                        }
                    }
                }

                // These are sample points as fractions of the way from one to two, all at one's
                // height: 0.5 is the midpoint, 0.001 and 0.999 lie just inside each end, and
                // -0.001 and 1.001 lie just past them. For one = (0,0) and two = (10,0) they are
                // (5,0), (0.01,0), (9.99,0), (-0.01,0) and (10.01,0).
                double midScale = 0.5;
                double nearStartScale = 0.001;
                double nearEndScale = 0.999;
                double pastEndScale = 1.001;
                double beforeStartScale = -0.001;

                XYZ midPoint = new XYZ(one.X + midScale * (two.X - one.X),
                  one.Y + midScale * (two.Y - one.Y), one.Z);

                XYZ leftPoint = new XYZ(one.X + nearStartScale * (two.X - one.X),
                  one.Y + nearStartScale * (two.Y - one.Y), one.Z);

                XYZ rightPoint = new XYZ(one.X + nearEndScale * (two.X - one.X),
                  one.Y + nearEndScale * (two.Y - one.Y), one.Z);

                XYZ alignedLeftPoint = new XYZ(one.X + beforeStartScale * (two.X - one.X),
                  one.Y + beforeStartScale * (two.Y - one.Y), one.Z);

                XYZ alignedRightPoint = new XYZ(one.X + pastEndScale * (two.X - one.X),
                  one.Y + pastEndScale * (two.Y - one.Y), one.Z);

                // Each test line runs from a point at one end to the midpoint. A wall line
                // crossing anywhere on the start half counts for the start, and anywhere on the
                // end half for the end. The inside lines and the past-end lines differ only right
                // at the end itself.
                Curve leftCurve = Line.CreateBound(leftPoint, midPoint);
                Curve rightCurve = Line.CreateBound(rightPoint, midPoint);
                Curve alignedLeftCurve = Line.CreateBound(alignedLeftPoint, midPoint);
                Curve alignedRightCurve = Line.CreateBound(alignedRightPoint, midPoint);

                // Imported walls are scanned only while neither end has been matched. The first
                // Revit wall does the whole scan, and later Revit walls repeat it only if nothing
                // was found.
                if ((extendedLeft == 0) && (extendedRight == 0))
                {
                    foreach (DaisyXMLDataEntitiesWallsWall dw in walls.Wall)
                    {
                        // The imported wall's centre line is scaled and laid at the joist's
                        // height, so every crossing test below is in one horizontal plane.
                        Line wallCentreLine = Line.CreateBound(new XYZ((double)dw.Point1_x / _scaledown, (double)dw.Point1_y / _scaledown, one.Z),
                          new XYZ((double)dw.Point2_x / _scaledown, (double)dw.Point2_y / _scaledown, one.Z));

                        // normal1 is the horizontal perpendicular to the wall, and the wall line
                        // is shifted along it by the full OverallThickness: towards -normal1 for
                        // "Left" justification and +normal1 for anything else. For a wall running
                        // along +X, normal1 is +Y, so a "Left" wall of thickness 200 moves
                        // 200/_scaledown towards -Y.
                        XYZ normal1 = XYZ.BasisZ.CrossProduct(wallCentreLine.Direction).Normalize();
                        double diff = 0;
                        if (dw.Justification == "Left")
                            diff = -(double)dw.OverallThickness;
                        else
                            diff = (double)dw.OverallThickness;

                        XYZ moveVector1 = normal1.Multiply(diff / _scaledown);
                        XYZ wallActualStart = wallCentreLine.GetEndPoint(0).Add(moveVector1);
                        XYZ wallActualEnd = wallCentreLine.GetEndPoint(1).Add(moveVector1);
                        Line wallLine = Line.CreateBound(wallActualStart, wallActualEnd);
                        // wallDir and wallDir2 point in opposite senses along the shifted wall, so
                        // wallAngle and wallAngle2 add up to π. A wall drawn from (0,0) to (10,0)
                        // gives wallAngle π and wallAngle2 0.
                        XYZ wallDir = wallActualStart - wallActualEnd;
                        XYZ wallDir2 = wallActualEnd - wallActualStart;
                        double wallAngle = wallDir.AngleTo(XYZ.BasisX);
                        double wallAngle2 = wallDir2.AngleTo(XYZ.BasisX);

                        // Both the shifted line and the centre line are tested against the inside
                        // and past-end lines at each end. An end counts as on a wall when it
                        // crosses either line.
                        SetComparisonResult backIntersectOutside = leftCurve.Intersect(wallLine);
                        SetComparisonResult frontIntersectOutside = rightCurve.Intersect(wallLine);
                        SetComparisonResult backIntersectInside = alignedLeftCurve.Intersect(wallLine);
                        SetComparisonResult frontIntersectInside = alignedRightCurve.Intersect(wallLine);

                        SetComparisonResult backIntersectOutside2 = leftCurve.Intersect(wallCentreLine);
                        SetComparisonResult frontIntersectOutside2 = rightCurve.Intersect(wallCentreLine);
                        SetComparisonResult backIntersectInside2 = alignedLeftCurve.Intersect(wallCentreLine);
                        SetComparisonResult frontIntersectInside2 = alignedRightCurve.Intersect(wallCentreLine);

                        int intCount = 0;
                        if (backIntersectOutside == SetComparisonResult.Overlap) { intCount++; } else if (backIntersectInside == SetComparisonResult.Overlap) { intCount++; }
                        if (backIntersectOutside2 == SetComparisonResult.Overlap) { intCount++; } else if (backIntersectInside2 == SetComparisonResult.Overlap) { intCount++; }

                        // Any of the four start tests marks the start. The overlap becomes the
                        // wall's scaled thickness, and overlapAngle is replaced only by a positive
                        // wallAngle. A later imported wall that also matches overwrites these
                        // values.
                        if (backIntersectOutside == SetComparisonResult.Overlap)
                        {
                            extendedLeft = 1;
                            if (wallAngle > 0)
                            {
                                overlapAngle = wallAngle;
                            }
                            leftOverlap = (double)dw.OverallThickness / _scaledown;
                        }
                        else if (backIntersectInside == SetComparisonResult.Overlap)
                        {
                            extendedLeft = 1;
                            if (wallAngle > 0)
                            {
                                overlapAngle = wallAngle;
                            }
                            leftOverlap = (double)dw.OverallThickness / _scaledown;
                        }
                        if (backIntersectOutside2 == SetComparisonResult.Overlap)
                        {
                            extendedLeft = 1;
                            if (wallAngle > 0)
                            {
                                overlapAngle = wallAngle;
                            }
                            leftOverlap = (double)dw.OverallThickness / _scaledown;
                        }
                        else if (backIntersectInside2 == SetComparisonResult.Overlap)
                        {
                            extendedLeft = 1;
                            if (wallAngle > 0)
                            {
                                overlapAngle = wallAngle;
                            }
                            leftOverlap = (double)dw.OverallThickness / _scaledown;
                        }

                        intCount = 0;
                        if (frontIntersectOutside == SetComparisonResult.Overlap) { intCount++; } else if (frontIntersectInside == SetComparisonResult.Overlap) { intCount++; }
                        if (frontIntersectOutside2 == SetComparisonResult.Overlap) { intCount++; } else if (frontIntersectInside2 == SetComparisonResult.Overlap) { intCount++; }

                        // The end is marked the same way, but overlapAngle2 ends up as wallAngle2,
                        // the opposite-sense angle, and is set only when wallAngle is positive.
                        if (frontIntersectOutside == SetComparisonResult.Overlap)
                        {
                            extendedRight = 1;
                            if (wallAngle > 0)
                            {
                                overlapAngle2 = wallAngle;
                                overlapAngle2 = wallAngle2;
                            }
                            rightOverlap = (double)dw.OverallThickness / _scaledown;
                        }
                        else if (frontIntersectInside == SetComparisonResult.Overlap)
                        {
                            extendedRight = 1;
                            if (wallAngle > 0)
                            {
                                overlapAngle2 = wallAngle;
                                overlapAngle2 = wallAngle2;
                            }
                            rightOverlap = (double)dw.OverallThickness / _scaledown;
                        }
                        if (frontIntersectOutside2 == SetComparisonResult.Overlap)
                        {
                            extendedRight = 1;
                            if (wallAngle > 0)
                            {
                                overlapAngle2 = wallAngle;
                                overlapAngle2 = wallAngle2;
                            }
                            rightOverlap = (double)dw.OverallThickness / _scaledown;
                        }
                        else if (frontIntersectInside2 == SetComparisonResult.Overlap)
                        {
                            extendedRight = 1;
                            if (wallAngle > 0)
                            {
                                overlapAngle2 = wallAngle;
                                overlapAngle2 = wallAngle2;
                            }
                            rightOverlap = (double)dw.OverallThickness / _scaledown;
                        }
                    }
                }
            }
            // From here the offsets are written from what was found: both ends matched, one end
            // matched, or none. joistLen and revitLen start as the cutLength and curveLength the
            // caller passed.
            double cutBy = 0;
            double joistLen = cutLength;
            double revitLen = curveLength;
            bool shouldAdjust = true;
            // With both ends on walls, the length difference cutLength - curveLength is shared
            // between start and end in proportion to the two overlaps. When overlapAngle allows,
            // the overlaps are first widened by the fill step below.
            if ((extendedLeft == 1) && (extendedRight == 1))
            {
                shouldAdjust = false;
                // The fill step runs only when overlapAngle is strictly between 0.1 and 3.13
                // radians. Angles above _hPi are replaced by 2 × _hPi minus the angle.
                if ((overlapAngle > 0.1) && (overlapAngle < 3.13))
                {
                    if (overlapAngle > _hPi)
                    {
                        overlapAngle -= _hPi;
                        overlapAngle = _hPi - overlapAngle;
                    }
                    if (overlapAngle2 > _hPi)
                    {
                        overlapAngle2 -= _hPi;
                        overlapAngle2 = _hPi - overlapAngle2;
                    }

                    double leftPercent = 0;
                    double rightPercent = 0;
                    double overlapV1 = 0;
                    double overlapV2 = 0;

                    // areaToFill is the length difference left after the average wall overlap, and
                    // only a positive value is shared out. With cutLength 5.2, curveLength 5.0 and
                    // overlaps 0.1 and 0.3, cutBy is 0.2 and the average is 0.2, so areaToFill is
                    // 0 and nothing is added.
                    double averageOverlap = (leftOverlap + rightOverlap) / 2;

                    cutBy = joistLen - revitLen;
                    double areaToFill = cutBy - averageOverlap;

                    // The smaller overlap as a percentage of the larger decides the split. Above
                    // 50 the split is even; otherwise the larger side takes the rest. Only on the
                    // start side, a share under 32 is raised by a 4.5th of itself: overlaps 0.25
                    // and 1.0 give 25, which is raised to about 30.6, leaving 69.4 for the end.
                    if (leftOverlap < rightOverlap)
                    {
                        leftPercent = (leftOverlap * 100 / rightOverlap);
                        if (leftPercent > 50)
                        {
                            leftPercent = 50;
                            rightPercent = 50;
                        }
                        else
                        {
                            if (leftPercent < 32)
                            {
                                leftPercent = leftPercent + (leftPercent / 4.5);
                            }
                            rightPercent = 100 - leftPercent;
                        }
                    }
                    else if (leftOverlap > rightOverlap)
                    {
                        rightPercent = (rightOverlap * 100 / leftOverlap);
                        if (rightPercent > 50)
                        {
                            leftPercent = 50;
                            rightPercent = 50;
                        }
                        else
                        {
                            leftPercent = 100 - rightPercent;
                        }
                    }
                    else
                    {
                        // Equal overlaps, including both zero, split evenly.
                        leftPercent = 50;
                        rightPercent = 50;
                    }
                    cutBy = joistLen - revitLen;
                    // Each side's overlap grows by its percentage of areaToFill. With areaToFill
                    // 0.4 and a 30/70 split, 0.12 goes to the start and 0.28 to the end.
                    if (areaToFill > 0)
                    {
                        overlapV1 = (areaToFill / 100) * leftPercent;
                        overlapV2 = (areaToFill / 100) * rightPercent;
                    }


                    leftOverlap = leftOverlap + overlapV1;
                    rightOverlap = rightOverlap + overlapV2;

                }
                // This runs for every both-ends case, with or without the fill above. Overlaps of
                // 1 and 3 with cutBy -0.4 give shares of 25 and 75 percent, so revitA is -0.1 and
                // revitB -0.3. Nothing is written when cutBy or the total overlap is zero.
                cutBy = joistLen - revitLen;
                if (cutBy != 0)
                {
                    double totalO = leftOverlap + rightOverlap;

                    if (totalO != 0)
                    {
                        double condA = 100 / totalO;
                        double rollA = condA * leftOverlap;
                        double rollB = condA * rightOverlap;

                        double revitA = (cutBy / 100) * rollA;
                        double revitB = (cutBy / 100) * rollB;

                        cutBy = cutBy / 2;

                        // On the first pass, with reverse false, both offsets are negated, so the
                        // example above writes 0.1 at the start and 0.3 at the end.
                        if (!reverse)
                        {
                            cutBy = cutBy * -1;
                            revitA = revitA * -1;
                            revitB = revitB * -1;
                        }

                        // The current offsets are read only for their success flags. When both
                        // parameters can be read, each end gets its own share; when only one can,
                        // that end takes the whole difference, revitA + revitB.
                        bool isOKwa = false;
                        bool isOKwb = false;
                        GalviNor.RevitUtils.GetDoubleParam(fi, BuiltInParameter.START_END_PROFILE_OFFSET_AT_START, out isOKwa);//es
                        GalviNor.RevitUtils.GetDoubleParam(fi, BuiltInParameter.START_END_PROFILE_OFFSET_AT_END, out isOKwb);//ee

                        if ((isOKwa == true) && (isOKwb == true))
                        {
                            GalviNor.RevitUtils.SetDoubleParam(fi, BuiltInParameter.START_END_PROFILE_OFFSET_AT_START, revitA);
                            GalviNor.RevitUtils.SetDoubleParam(fi, BuiltInParameter.START_END_PROFILE_OFFSET_AT_END, revitB);
                        }
                        else
                            if (isOKwa == true)
                        {
                            GalviNor.RevitUtils.SetDoubleParam(fi, BuiltInParameter.START_END_PROFILE_OFFSET_AT_START, revitA + revitB);
                        }
                        else
                                if (isOKwb == true)
                        {
                            GalviNor.RevitUtils.SetDoubleParam(fi, BuiltInParameter.START_END_PROFILE_OFFSET_AT_END, revitB + revitA);
                        }
                    }
                }
            }
            else
            {
                // With only the start on a wall, the start alone takes the offset. The lengths are
                // read again from the element instead of taken from the arguments, and the offset
                // is curve length minus cut length: a cut of 4.9 with a curve of 5.0 writes 0.1.
                if ((extendedLeft % 2) != 0)
                {
                    shouldAdjust = false;

                    bool isOK1;
                    joistLen = GalviNor.RevitUtils.GetDoubleParam(fi, BuiltInParameter.STRUCTURAL_FRAME_CUT_LENGTH, out isOK1);//es
                    revitLen = GalviNor.RevitUtils.GetDoubleParam(fi, BuiltInParameter.CURVE_ELEM_LENGTH, out isOK1);

                    cutBy = (joistLen - revitLen) * -1;
                    GalviNor.RevitUtils.SetDoubleParam(fi, BuiltInParameter.START_END_PROFILE_OFFSET_AT_START, cutBy);
                }
                // The same applies when only the end is on a wall, and the offset goes to the end.
                if ((extendedRight % 2) != 0)
                {
                    shouldAdjust = false;

                    bool isOK1;
                    joistLen = GalviNor.RevitUtils.GetDoubleParam(fi, BuiltInParameter.STRUCTURAL_FRAME_CUT_LENGTH, out isOK1);//es
                    revitLen = GalviNor.RevitUtils.GetDoubleParam(fi, BuiltInParameter.CURVE_ELEM_LENGTH, out isOK1);

                    cutBy = (joistLen - revitLen) * -1;
                    GalviNor.RevitUtils.SetDoubleParam(fi, BuiltInParameter.START_END_PROFILE_OFFSET_AT_END, cutBy);
                }
            }

            // When neither end was matched, shouldAdjust is still true. An offset parameter is
            // written only when exactly one of the two can be read, and it gets half of
            // curveLength - cutLength: a curve of 5.0 with a cut of 4.8 gives 0.1. When both or
            // neither can be read, nothing is written.
            if (shouldAdjust)
            {
                bool isOK2a = false;
                bool isOK2b = false;
                GalviNor.RevitUtils.GetDoubleParam(fi, BuiltInParameter.START_END_PROFILE_OFFSET_AT_START, out isOK2a);//es
                GalviNor.RevitUtils.GetDoubleParam(fi, BuiltInParameter.START_END_PROFILE_OFFSET_AT_END, out isOK2b);//ee
                if ((!isOK2a) || (!isOK2b))
                {
                    if (isOK2a)
                    {
                        GalviNor.RevitUtils.SetDoubleParam(fi, BuiltInParameter.START_END_PROFILE_OFFSET_AT_START, ((revitLen - joistLen) / 2));
                    }
                    else if (isOK2b)
                    {
                        GalviNor.RevitUtils.SetDoubleParam(fi, BuiltInParameter.START_END_PROFILE_OFFSET_AT_END, ((revitLen - joistLen) / 2));
                    }
                }
            }
        }
        protected void CreateNotch(XYZ end1, XYZ end2, FamilyInstance beam, string shift, bool newlevel, Level level1, ref List<ElementId> ElementIDList, double deckingWidth)
        {
        }
        /// <summary>
        /// Places a cutter instance at position and cuts beam with it, so it has to run inside an
        /// open transaction. height is a vertical move that is scaled here, so callers pass it
        /// unscaled, and a negative value moves down. The new instance's id is appended to
        /// elementIDList.
        /// </summary>
        protected void CutBeamWithFamilyVoid(FamilyInstance beam, FamilySymbol cuttingSymbol, Level level1, XYZ position, double height, ref List<ElementId> elementIDList, Line currentDirection, Line upDirection, string shift, double joistWid, double depth, double length, int cutType, double holeWidth, double holeHeight)
        {
            FamilyInstance instance = _doc.Create.NewFamilyInstance(position, cuttingSymbol, level1, StructuralType.NonStructural);

            Location loc = instance.Location;
            // π/2 minus atan2(x, y) of the joist direction gives that direction's angle from the X
            // axis: a joist along +Y gives π/2 and one along +X gives 0. The cutter is rotated by
            // that angle about the vertical upDirection line.
            double DirAngle = Math.Atan2(1, 0) - Math.Atan2(currentDirection.Direction.X, currentDirection.Direction.Y);
            loc.Rotate(upDirection, DirAngle);

            // CreateHole passes -holeVertPos, so the cutter moves down from the top of the joist
            // by the hole's vertical position.
            loc.Move(new XYZ(0.0, 0.0, (height / _scaledown)));
            Importer.phaseUtil.AssignToFloorPhase(instance, false);
            // The document is regenerated so the moved and rotated cutter is up to date before the
            // void cut is added.
            _doc.Regenerate();

            elementIDList.Add((instance.Id));
            InstanceVoidCutUtils.AddInstanceVoidCut(_doc, beam, _doc.GetElement(instance.Id));
            // cutType picks which parameters are written: 0 rebate, 1 round, 2 obround, 3
            // rectangle. Any other value sets none, and CreateHole only passes 1 or 3.
            switch (cutType)
            {
                case 0: //rebate

                    // For a rebate, depth sets "Depth" and half of length sets "Width".
                    GalviNor.RevitUtils.SetDoubleParam(instance, "Depth", (depth / _scaledown));
                    GalviNor.RevitUtils.SetDoubleParam(instance, "Width", (length / _scaledown / 2));
                    // For rebates, "right" gives a negative full joist width backward, and the
                    // centred default gives minus half backward and plus half forward. The other
                    // cut types use positive values for both.
                    switch (shift)
                    {
                        case "left": GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Backward", 0);
                            GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Forward", (joistWid / _scaledown));
                            break;
                        case "right": GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Backward", (joistWid / _scaledown) * -1);
                            GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Forward", 0);
                            break;
                        default: GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Backward", (joistWid / _scaledown / 2) * -1);
                            GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Forward", (joistWid / _scaledown / 2));
                            break;
                    }
                    break;

                case 1: //Round
                    // The radius is half of depth: a hole width of 100 from CreateHole gives a
                    // radius of 50 before scaling.
                    GalviNor.RevitUtils.SetDoubleParam(instance, "Radius", (depth / 2 / _scaledown));

                    // "left" puts the whole joist width forward, "right" puts it all backward, and
                    // anything else splits it half each way.
                    switch (shift)
                    {
                        case "left": GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Backward", 0);
                            GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Forward", (joistWid / _scaledown));
                            break;
                        case "right": GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Backward", (joistWid) / _scaledown);
                            GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Forward", 0);
                            break;
                        default: GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Backward", (joistWid / _scaledown / 2));
                            GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Forward", (joistWid / _scaledown / 2));
                            break;
                    }
                    break;
                case 2: //Obround
                    GalviNor.RevitUtils.SetDoubleParam(instance, "Width", (holeWidth / 2 / _scaledown));
                    // A height not above the width is raised to width + 1, so the obround is
                    // always taller than wide: 80 by 80 becomes 80 by 81 before halving.
                    if(holeHeight <= holeWidth)
                    {
                        holeHeight = holeWidth + 1;
                    }
                    GalviNor.RevitUtils.SetDoubleParam(instance, "Height", (holeHeight / 2 / _scaledown));

                    switch (shift)
                    {
                        case "left": GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Backward", 0);
                            GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Forward", (joistWid / _scaledown));
                            break;
                        case "right": GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Backward", (joistWid) / _scaledown);
                            GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Forward", 0);
                            break;
                        default: GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Backward", (joistWid / _scaledown / 2));
                            GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Forward", (joistWid / _scaledown / 2));
                            break;
                    }
                    break;
                case 3: //Rectangle  
                    // A rectangle is written as half its width and half its height.
                    GalviNor.RevitUtils.SetDoubleParam(instance, "Width", (holeWidth / 2 / _scaledown));
                    GalviNor.RevitUtils.SetDoubleParam(instance, "Height", (holeHeight / 2 / _scaledown));
                    switch (shift)
                    {
                        case "left": GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Backward", 0);
                            GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Forward", (joistWid / _scaledown));
                            break;
                        case "right": GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Backward", (joistWid) / _scaledown);
                            GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Forward", 0);
                            break;
                        default: GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Backward", (joistWid / _scaledown / 2));
                            GalviNor.RevitUtils.SetDoubleParam(instance, "Offset Forward", (joistWid / _scaledown / 2));
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// Returns one pair of end points per ply. With one ply, or zero or fewer, the ends come
        /// back unchanged. For more plies, each extra ply is offset by joistWid times its index
        /// along baseAngle.
        /// </summary>
        protected List<JoistPoints> GetAllJoistPoints(double joistPt1X, double joistPt1Y, double joistPt1Z, double joistPt2X, double joistPt2Y, double joistPt2Z, int plies, double joistWid, string justification)
        {
            List<JoistPoints> jList = new List<JoistPoints>();
            XYZ end1 = new XYZ(joistPt1X, joistPt1Y, joistPt1Z);
            XYZ end2 = new XYZ(joistPt2X, joistPt2Y, joistPt2Z);
            if (plies > 1)
            {
                double sideways = joistWid;
                // baseAngle is the Angle helper's result for the two ends, less _hPi; it is the
                // direction in which plies are stacked.
                double baseAngle = GalviNor.RevitUtils.Angle(end1, end2) - _hPi;


                // "1" centres the group by first pushing both ends the opposite way by half the
                // group's extra width. For 3 plies of width 50, the first ply moves 50 back and
                // the plies then sit at 0, 50 and 100 from it, so the middle one lies on the given
                // line. "2" and any unlisted code flip the stacking direction, and "0" stacks
                // forward from the given line.
                switch (justification)
                {
                    case "1":
                        double push = joistWid * (plies - 1) / 2;
                        double opAngle = baseAngle + Math.PI;
                        end1 = GalviNor.RevitUtils.Polar(end1, opAngle, push);
                        end2 = GalviNor.RevitUtils.Polar(end2, opAngle, push);
                        break; //centre
                    case "2":
                    default: sideways = -sideways; break; //right - reverse direction of ply spacing
                    case "0": break; //left
                }
                for (int c = 0; c < plies; c++)
                {
                    JoistPoints jp = new JoistPoints();
                    if (c == 0)
                    {
                        jp.End1 = end1;
                        jp.End2 = end2;
                    }
                    else
                    {
                        jp.End1 = GalviNor.RevitUtils.Polar(end1, baseAngle, (sideways * c));
                        jp.End2 = GalviNor.RevitUtils.Polar(end2, baseAngle, (sideways * c));
                    }
                    jList.Add(jp);
                }
            }
            else
            {
                JoistPoints jp = new JoistPoints();
                jp.End1 = end1;
                jp.End2 = end2;
                jList.Add(jp);
            }
            return jList;
        }
        /// <summary>
        /// Looks up the beam symbol through GetFamilyType with its third argument false, whereas
        /// cutter symbols pass true.
        /// </summary>
        protected FamilySymbol GetBeamType(string familyName, string typeName)
        {
            return GetFamilyType(familyName, typeName, false);
        }

        /// <summary>
        /// Returns the cutter symbol found by GetFamilyType, or else loads the family from the path
        /// given by AddFamily.GetLibPath and takes the first id its symbol set yields. A loaded
        /// symbol is added to _familyCache under (familyName, typeName). Null comes back when the
        /// lookup misses and the load fails, or when the loaded family has no symbols. LoadFamily
        /// needs the open transaction that CreateHole provides.
        /// </summary>
        protected FamilySymbol RetrieveOrLoadCuttingSymbol(string familyPath, string familyName, string typeName)
        {
            FamilySymbol cuttingSymbol = GetFamilyType(familyName, typeName, true);
            
            Family cuttingFamily;

            if (null == cuttingSymbol && _doc.LoadFamily(AddFamily.GetLibPath(familyPath), out cuttingFamily))
            { 
                foreach (ElementId symbolId in cuttingFamily.GetFamilySymbolIds()) 
                {
                    cuttingSymbol = cuttingFamily.Document.GetElement(symbolId) as FamilySymbol;
                    _familyCache.Add(new Tuple<string, string>(familyName, typeName), cuttingSymbol);
                    break;
                }
            }

           
            return cuttingSymbol;
        }
    }
}
