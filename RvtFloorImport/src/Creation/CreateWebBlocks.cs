/*
 * Places a web block family instance against a joist that is already laid out, taking its position
 * from that joist's ply lines. CreateWebBlock resolves the type by exact name and calls
 * CalcPositionAndOrientation for a point and rotation. It inserts the block through
 * CreateWebBlockUsingFamily in one transaction, then sets size parameters and phase in a second.
 * CalcPositionAndOrientation works in millimetres and converts to feet only at the end.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using GalviNor;
using RvtFloorImport.XMLXObjects;
using RvtFloorImport.XMLObjects;
using System.Collections.Generic;

namespace RvtFloorImport.Creation
{
    internal class CreateWebBlocks : CreationBase
    {
        public CreateWebBlocks(Document doc) : base(doc)
        {
        }

        #region Methods

        internal bool StartProcess(DaisyXMLDataEntitiesWebBlocksWebBlock webBlock, ProductIDDataWebBlock product, JoistInfo joistInfo, out string error, ref List<ElementId> selectedIds, LevelInfo levelInfo)
        {
            return CreateWebBlock(webBlock, product, joistInfo, out error, ref selectedIds, levelInfo);
        }

        /// <summary>
        /// joistInfo.LiJoistPoints must hold at least one entry, and at least Plies entries
        /// whenever a case below picks the last ply. Otherwise indexing throws, and CreateWebBlock
        /// reports the exception.
        /// </summary>
        private void CalcPositionAndOrientation(DaisyXMLDataEntitiesWebBlocksWebBlock webBlock, JoistInfo joistInfo, LevelInfo levelInfo, out XYZ pos, out double rot)
        {
            double x = 0;
            double y = 0;
            double z = 0;
            double offset1 = 0;
            double offset2 = 0;
            double offset3 = 0;
            // The defaults are the first ply, side sign -1 and no base sideways shift.
            double offsetSign = -1;
            int beamIndex = 0;
            // The key joins three one-character codes. For example Justification "1", RefSide "2"
            // and RefEnd "0" give "120": last ply, sign +1 and a base shift of minus half the
            // joist width.
            switch (joistInfo.Justification + webBlock.RefSide + webBlock.RefEnd)
            {
                case "001":
                    offsetSign = 1;
                    break;
                case "020":
                    beamIndex = joistInfo.Plies - 1;
                    offsetSign = 1;
                    offset2 = -joistInfo.Width;
                    break;
                case "021":
                    beamIndex = joistInfo.Plies - 1;
                    offset2 = -joistInfo.Width;
                    break;
                case "100":
                    offset2 = -joistInfo.Width / 2;
                    break;
                case "101":
                    offsetSign = 1;
                    offset2 = -joistInfo.Width / 2;
                    break;
                case "120":
                    beamIndex = joistInfo.Plies - 1;
                    offsetSign = 1;
                    offset2 = -joistInfo.Width / 2;
                    break;
                case "121":
                    beamIndex = joistInfo.Plies - 1;
                    offset2 = -joistInfo.Width / 2;
                    break;
                case "200":
                    beamIndex = joistInfo.Plies - 1;
                    offset2 = -joistInfo.Width;
                    break;
                case "201":
                    beamIndex = joistInfo.Plies - 1;
                    offsetSign = 1;
                    offset2 = -joistInfo.Width;
                    break;
                case "220":
                    offsetSign = 1;
                    break;
                // "000", "221" and any key not listed keep the defaults.
                case "000":
                    break;
                case "221":
                    break;
            }
            // RefEnd "0" measures from End1 toward End2. Any other value measures from End2 toward
            // End1, so rot always points into the joist from the chosen end.
            if (webBlock.RefEnd == "0")
            {
                x = joistInfo.LiJoistPoints[beamIndex].End1.X;
                y = joistInfo.LiJoistPoints[beamIndex].End1.Y;
                z = joistInfo.LiJoistPoints[beamIndex].End1.Z;
                rot = RevitUtils.Angle(joistInfo.LiJoistPoints[beamIndex].End1, joistInfo.LiJoistPoints[beamIndex].End2);
            }
            else
            {
                x = joistInfo.LiJoistPoints[beamIndex].End2.X;
                y = joistInfo.LiJoistPoints[beamIndex].End2.Y;
                z = joistInfo.LiJoistPoints[beamIndex].End2.Z;
                rot = RevitUtils.Angle(joistInfo.LiJoistPoints[beamIndex].End2, joistInfo.LiJoistPoints[beamIndex].End1);
            }
            // This is the distance along the joist to the block centre. Length 200 and Position 50
            // give 150.
            offset1 = (double)(webBlock.Length / 2 + webBlock.Position);
            // The base shift is added to half the block width plus WOffset. A joist width of 90
            // with case "100" gives -45, and a block width of 60 with WOffset 0 then gives -45 +
            // 30 = -15.
            offset2 += (double)(webBlock.Width / 2 + webBlock.WOffset);
            // The importer reads level elevations in metres, so they are scaled by 1000, and the
            // block is measured down from the joist top by its depth.
            offset3 = (double)webBlock.HOffset - levelInfo.dElevation * 1000 - joistInfo.Depth;
            // The end's z is moved by offset3 before any horizontal move.
            pos = new XYZ(x, y, z + offset3);
            // The point moves offset1 along rot from the chosen end.
            pos = RevitUtils.Polar(pos, rot, offset1);
            // The sideways move is a quarter turn off the joist direction, and offsetSign picks
            // left or right.
            pos = RevitUtils.Polar(pos, rot + offsetSign * _hPi, offset2);
            // Dividing by 304.8 converts every coordinate from millimetres to feet in one step.
            pos = pos / _scaledown;
        }
        /// <summary>
        /// Returns false when no family type matches or insertion fails. The first transaction is
        /// committed even when it fails, and a failed parameter or phase step turns the result false
        /// afterwards.
        /// </summary>
        private bool CreateWebBlock(DaisyXMLDataEntitiesWebBlocksWebBlock webBlock, ProductIDDataWebBlock product, JoistInfo joistInfo, out string error, ref List<ElementId> selectedIds, LevelInfo levelInfo)
        {
            error = "";
            bool created = false;
            Level level = _doc.GetElement(levelInfo.idLevel) as Level;
            // true asks for the type name to equal the product description, ignoring case, rather
            // than merely contain it.
            FamilySymbol famSym = GetFamilyType(product.FamilyPath, product.Description, true);
            Transaction tran = new Transaction(_doc);
            FamilyInstance fi = null;
            tran.Start("Add web block");
            try
            {
                if (famSym != null)
                {
                    // Activation happens inside the open transaction, before placement.
                    famSym.Activate();
                    XYZ pos;
                    double rot;
                    CalcPositionAndOrientation(webBlock, joistInfo, levelInfo, out pos, out rot);
                    // The out error from placement replaces the earlier empty string. It becomes
                    // null when insertion succeeds.
                    created = CreateWebBlockUsingFamily(famSym, level, pos, rot, webBlock, out fi, out error);
                    if (fi != null)
                    {
                        selectedIds.Add(fi.Id);
                    }
                }
                else
                {
                    error = "Could not find matching family type.";
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            tran.Commit();
            if (fi != null)
            {
                tran.Start("Add local parameters to web block");
                try
                {
                    // A failed size setter makes the result false, but the phase is still assigned
                    // on the next line.
                    if (!(SetWebBlockParams(fi, webBlock)))
                    {
                        error = "Could not set web block parameters.";
                        created = false;
                    }
                    Importer.phaseUtil.AssignToFloorPhase(fi, false);
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                    created = false;
                }
                tran.Commit();
            }
            return created;
        }

        /// <summary>
        /// Returns true when the instance exists and has been rotated. On an exception fi may still
        /// hold an instance created before the failure.
        /// </summary>
        private bool CreateWebBlockUsingFamily(FamilySymbol famsym, Level level, XYZ pos, double rot, DaisyXMLDataEntitiesWebBlocksWebBlock webBlock, out FamilyInstance fi, out string error)
        {
            bool success = false;
            fi = null;
            error = null;
            try
            {
                // The instance is placed on the level as a brace-type structural element at the
                // computed point.
                fi = _doc.Create.NewFamilyInstance(pos, famsym, level, Autodesk.Revit.DB.Structure.StructuralType.Brace);
                Location location = fi.Location;
                Line axis = Line.CreateUnbound(pos, XYZ.BasisZ);
                // The instance turns by rot radians about a vertical line through its insertion
                // point, so it follows the joist direction.
                location.Rotate(axis, rot);
                success = true;
            }
            catch (Exception ex)
            {
                error = string.Format("Could not insert web block family {0}, {1}", famsym.FamilyName, ex.Message);
            }
            return success;
        }

        /// <summary>
        /// The &amp;= operator runs every setter even after one fails, and the result is true only
        /// if all three succeed.
        /// </summary>
        private bool SetWebBlockParams(FamilyInstance fi, DaisyXMLDataEntitiesWebBlocksWebBlock webBlock)
        {
            bool success = true;
            // Width is written as its absolute value. All three sizes are converted from
            // millimetres to feet.
            success &= RevitUtils.SetDoubleParam(fi, "Width", Math.Abs((double)webBlock.Width / _scaledown));
            success &= RevitUtils.SetDoubleParam(fi, "Length", (double)webBlock.Length / _scaledown);
            success &= RevitUtils.SetDoubleParam(fi, "Height", (double)webBlock.Height / _scaledown);

            return success;
        }        

        #endregion
    }
}
