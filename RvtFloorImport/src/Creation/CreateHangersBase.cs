/*
 * Places joist hanger family instances in a Revit document from joist data in source units,
 * dividing every coordinate and size by the inherited _scaledown. CreateHangerUsingFamily turns
 * the two joist points into a justified level line and places an instance at its start or end. It
 * then turns the instance in plan to point across the joist, lowers it by the joist depth and may
 * let MoveHanger shift it. GetFamilyType picks the family type from the hanger description, and
 * SetHangerParams fills size and capacity on a placed instance.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace RvtFloorImport.Creation
{
    abstract class CreateHangersBase : CreationBase
    {
        internal CreateHangersBase(Document doc) : base(doc) 
        {
        }
        /// <summary>
        /// Returns null instead of throwing, because the empty catch swallows every exception, so
        /// callers must test the result. Only joistPt1Z sets the height, less the level's
        /// elevation, so both ends share one Z and the line is level.
        /// </summary>
        protected FamilyInstance CreateHangerUsingFamily(Level level, double joistPt1X, double joistPt1Y, double joistPt1Z, double joistPt2X, double joistPt2Y, double joistPt2Z,
            string joistJust, double joistWid, double joistDep, string startHangerModel, string endHangerModel, FamilySymbol familyType, string direction, bool overrideFloorLevel, double floorElevation)
        {
            try
            {
                Line axis_x, rotAxis;

                //Get Daisy Z and scale down
                double daisyZ = joistPt1Z / _scaledown;
                //Subtract the level.

                daisyZ -= level.Elevation;
                //Center Line
                XYZ start = new XYZ(joistPt1X / _scaledown, joistPt1Y / _scaledown, daisyZ);
                XYZ end = new XYZ(joistPt2X / _scaledown, joistPt2Y / _scaledown, daisyZ);
                //To be used to calc vector for justification
                XYZ tempStart = new XYZ(joistPt1X / _scaledown, joistPt1Y / _scaledown, daisyZ);
                XYZ tempEnd = new XYZ(joistPt2X / _scaledown, joistPt2Y / _scaledown, daisyZ);

                //Calculate distx & disty
                double distX = System.Math.Abs(joistPt1X - joistPt2X);
                // The spans are compared unscaled, which picks the same case as scaled values
                // would. The larger span names the axis the joist runs along, and a tie counts as
                // running along X.
                double distY = System.Math.Abs(joistPt1Y - joistPt2Y);

                // shiftHang is half the scaled width, signed by the justification code: "0" gives
                // -wid/2, "2" gives +wid/2 and any other code keeps 0, the centre line. In every
                // branch below, "0" moves the line to the right of travel from point 1 to point 2
                // and "2" to the left. For example, a joist from (0,0) to (0,1000) with width 200
                // and code "0" gets shiftHang = -100/_scaledown, and X - shiftHang moves it
                // +100/_scaledown, right of travel along +Y.
                double shiftHang = 0;
                // A fixed one-unit sideways step used only for tempStart and tempEnd, which set
                // the facing direction, not the position.
                double shiftHangMinus = 1;

                //Calculate justification offset
                if (joistJust == "0")
                {
                    shiftHang = (0 - joistWid / 2) / _scaledown;
                }
                else if (joistJust == "2")
                {
                    shiftHang = (joistWid / 2) / _scaledown;
                }


                //Shift the start & end of the Axis and the start & end of the vector by the
                //calculated justification offset
                if (distX < distY)
                {
                    // tempStart and tempEnd step one unit to opposite sides, so while |shiftHang|
                    // is below 1 the start and end axes point to opposite sides of the joist. The
                    // else branches flip the signs to keep this when the joist runs the other way.
                    if (joistPt1Y < joistPt2Y)
                    {
                        start = new XYZ((joistPt1X / _scaledown) - shiftHang, joistPt1Y / _scaledown, daisyZ);
                        end = new XYZ((joistPt2X / _scaledown) - shiftHang, joistPt2Y / _scaledown, daisyZ);
                        tempStart = new XYZ((joistPt1X / _scaledown) - shiftHangMinus, joistPt1Y / _scaledown, daisyZ);
                        tempEnd = new XYZ((joistPt2X / _scaledown) + shiftHangMinus, joistPt2Y / _scaledown, daisyZ);
                    }
                    else
                    {
                        start = new XYZ((joistPt1X / _scaledown) + shiftHang, joistPt1Y / _scaledown, daisyZ);
                        end = new XYZ((joistPt2X / _scaledown) + shiftHang, joistPt2Y / _scaledown, daisyZ);
                        tempStart = new XYZ((joistPt1X / _scaledown) + shiftHangMinus, joistPt1Y / _scaledown, daisyZ);
                        tempEnd = new XYZ((joistPt2X / _scaledown) - shiftHangMinus, joistPt2Y / _scaledown, daisyZ);
                    }
                }
                else
                {
                    if (joistPt1X < joistPt2X)
                    {
                        start = new XYZ(joistPt1X / _scaledown, (joistPt1Y / _scaledown) + shiftHang, daisyZ);
                        end = new XYZ(joistPt2X / _scaledown, (joistPt2Y / _scaledown) + shiftHang, daisyZ);
                        tempStart = new XYZ(joistPt1X / _scaledown, (joistPt1Y / _scaledown) + shiftHangMinus, daisyZ);
                        tempEnd = new XYZ(joistPt2X / _scaledown, (joistPt2Y / _scaledown) - shiftHangMinus, daisyZ);
                    }
                    else
                    {
                        start = new XYZ(joistPt1X / _scaledown, (joistPt1Y / _scaledown) - shiftHang, daisyZ);
                        end = new XYZ(joistPt2X / _scaledown, (joistPt2Y / _scaledown) - shiftHang, daisyZ);
                        tempStart = new XYZ(joistPt1X / _scaledown, (joistPt1Y / _scaledown) - shiftHangMinus, daisyZ);
                        tempEnd = new XYZ(joistPt2X / _scaledown, (joistPt2Y / _scaledown) + shiftHangMinus, daisyZ);
                    }
                }

                FamilyInstance familyInstance;
                if (direction == "Start")
                {
                    //Create axis line
                    axis_x = Line.CreateBound(start, tempStart);

                    // A one-unit vertical line through the insertion point, so the rotation below
                    // turns the instance in plan without moving it.
                    rotAxis = Line.CreateBound(start, new XYZ(start.X, start.Y, start.Z + 1));

                    familyInstance = _doc.Create.NewFamilyInstance(start, familyType, level, StructuralType.NonStructural);
                }
                else
                {
                    //Create axis line
                    axis_x = Line.CreateBound(end, tempEnd);

                    rotAxis = Line.CreateBound(end, new XYZ(end.X, end.Y, end.Z + 1));

                    familyInstance = _doc.Create.NewFamilyInstance(end, familyType, level, StructuralType.NonStructural);
                }
                //rotate the element
                Location location = familyInstance.Location;

                // baseAngle is π/2 and axisAngle = Atan2(X, Y) is the bearing of axis_x from +Y,
                // so their difference is the usual plan angle from +X. Along +X the instance is
                // not turned; along -X, axisAngle = -π/2 and it turns by π.
                double baseAngle = Math.Atan2(1, 0);
                double axisAngle = Math.Atan2(axis_x.Direction.X, axis_x.Direction.Y);
                double rotationAngle = baseAngle - axisAngle;

                location.Rotate(rotAxis, rotationAngle);

                //Get Daisy depth and scale down
                double depth = joistDep / _scaledown;

                //Move down by the depth, daisy's Z is always the same
                location.Move(new XYZ(0, 0, 0 - depth));



                // Only dashed models are passed on, since MoveHanger reads the size from
                // dash-separated parts; each end checks its own model.
                if (direction == "Start")
                {
                    if (startHangerModel.Contains('-'))
                    {
                        MoveHanger(startHangerModel, joistWid, axis_x.Direction, location);
                    }
                }
                else
                {
                    if (endHangerModel.Contains('-'))
                    {
                        MoveHanger(endHangerModel, joistWid, axis_x.Direction, location);
                    }
                }
                return familyInstance;
            }
            catch
            {
            }
            return null;
        }
        /// <summary>
        /// Passes hanger.FamilyPath and a type name to the base GetFamilyType overload. When the
        /// third dash part is exactly "235" and joistDepth is 240, every "235" in the description
        /// becomes "235-240", so "A-B-235" turns into "A-B-235-240"; other descriptions pass
        /// through unchanged.
        /// </summary>
        protected FamilySymbol GetFamilyType(decimal joistDepth, string direction, XMLObjects.ProductIDDataHanger hanger)
        {
            string hangerDescription = "";
            if (hanger.Description.Contains('-'))
            {
                var dashSplit = hanger.Description.Split('-');
                if (dashSplit.Count() > 2 && dashSplit[2] == "235" && joistDepth == 240)
                {
                    hangerDescription = hanger.Description.Replace("235", "235-240");
                }
                else
                {
                    hangerDescription = hanger.Description;
                }
            }
            else
            {
                hangerDescription = hanger.Description;
            }
            return GetFamilyType(hanger.FamilyPath, hangerDescription, false);
        }
        /// <summary>
        /// Takes the hanger size from the first part after the first dash that parses as a number,
        /// so "A-80-240" gives 80. A failed TryParse writes 0, so if no part parses, nothing moves.
        /// Only a size above twice the unscaled width moves the instance: with width 38, 80 &gt;
        /// 76, and it shifts back against direction in plan by 19/_scaledown. Returns
        /// Location.Move's result, or false when no move is made.
        /// </summary>
        protected bool MoveHanger(string hangerModel, double joistWid, XYZ direction, Location location)
        {
            bool moved = false;
            var hangerSplit = hangerModel.Split('-');
            if (hangerSplit.Count() > 1)
            {
                double hangerSize = 0;
                for (int i = 1; i < hangerSplit.Length; i++)
                {
                    if (double.TryParse(hangerSplit[i], out hangerSize))
                    {
                        break;
                    }
                }
                if (hangerSize > joistWid * 2)
                {
                    double x = 0 - joistWid / _scaledown / 2;
                    double y = 0 - joistWid / _scaledown / 2;
                    //Assign the vector's axis.
                    if (x != 0)
                    {
                        x = direction.X * x;
                    }
                    if (y != 0)
                    {
                        y = direction.Y * y;
                    }
                    //move hanger along the joist direction.
                    moved = location.Move(new XYZ(x, y, 0));
                }
            }
            return moved;
        }
        /// <summary>
        /// Scales Width and Height but passes the capacity as given, choosing the start or end
        /// value by the same "Start" test as placement. The &amp;= operator always evaluates its
        /// right side, so all three sets are attempted even after a failure, and the result is true
        /// only if every one succeeds.
        /// </summary>
        protected bool SetHangerParams(FamilyInstance fi, double width, double depth, double startHangerCapacity, double endHangerCapacity, string direction)
        {
            bool result = true;
            result &= GalviNor.RevitUtils.SetDoubleParam(fi, "Width", width / _scaledown);
            result &= GalviNor.RevitUtils.SetDoubleParam(fi, "Height", depth / _scaledown);
            double capacity = 0;
            if (direction == "Start")
            {
                capacity = startHangerCapacity;
            }
            else
            {
                capacity = endHangerCapacity;
            }
            result &= GalviNor.RevitUtils.SetDoubleParam(fi, "RequiredHangerCapacity", capacity);
            return result;
        }
    }
}
