/*
 * Wraps a section's parameters with a section transform and a face transform, and exposes the
 * stored Contour as Revit point arrays or flat double arrays, either as stored or converted into
 * section-local or face coordinates. Every contour getter rebuilds its result from Contour on each
 * access through GeometryTools.CoordinateConverter, so nothing is cached and later changes to
 * Contour or to a transform show up at once. Both constructors end with ClearAll, so the
 * transforms start as new objects until replaced through transformSect or transformFace.
 */
using System;
using System.Text;

namespace REX.Common.Revit.Geometry
{
  public class ParamSection : REX.Common.Geometry.REXSectionParams, IDisposable
  {
    #region vars

    private TransformRvt mTraSection = null;
    private TransformRvt mTraFace = null;

    #endregion

    #region constructor/destructors

    public ParamSection()
      : base()
    {
      ClearAll();
    }

    /// <summary>
    /// Assigns each of the five section fields from sectParams, then gives this instance its own
    /// new transforms through ClearAll.
    /// </summary>
    public ParamSection(REX.Common.Geometry.REXSectionParams sectParams)
    {
      angle = sectParams.angle;
      Contour = sectParams.Contour;
      Dimens = sectParams.Dimens;
      turned = sectParams.turned;
      type = sectParams.type;

      ClearAll();
    }

    #endregion

    #region init

    public void ClearAll()
    {
      mTraSection = new TransformRvt();
      mTraFace = new TransformRvt();
    }

    #endregion

    #region contour

    /// <summary>
    /// Uses the section transform; the face-coordinate variants below use mTraFace instead.
    /// </summary>
    public Autodesk.Revit.Geometry.XYZArray rvtContourLocalCoord
    {
      get
      {
        return GeometryTools.CoordinateConverter.ContourInParamSect(rvtContour, mTraSection);
      }
    }

    public Autodesk.Revit.Geometry.XYZArray rvtContourFaceCoord
    {
      get
      {
        return GeometryTools.CoordinateConverter.ContourInParamFace(rvtContour, mTraFace);
      }
    }

    public Autodesk.Revit.Geometry.XYZArray rvtContour
    {
      get
      {
        if (Contour != null)
        {
          return GeometryTools.CoordinateConverter.Convert(Contour);
        }
        // With no Contour an empty array is returned, so callers get an empty result rather than
        // null.
        return new Autodesk.Revit.Geometry.XYZArray();
      }
      set
      {
        Contour = GeometryTools.CoordinateConverter.ToContour(value);
      }
    }

    public double[] dblContourLocalCoord
    {
      get
      {
        return GeometryTools.CoordinateConverter.Convert(GeometryTools.CoordinateConverter.ContourInParamSect(rvtContour, mTraSection));
      }
    }

    public double[] dblContourFaceCoord
    {
      get
      {
        return GeometryTools.CoordinateConverter.Convert(GeometryTools.CoordinateConverter.ContourInParamFace(rvtContour, mTraFace));
      }
    }

    public double[] dblContour
    {
      get
      {
        if (rvtContour != null)
        {
          return GeometryTools.CoordinateConverter.Convert(rvtContour);
        }
        return null;
      }
      set
      {
        // The flat array is turned into points by FromIndex before ToContour stores it, the
        // reverse of the path the getter takes.
        Contour = GeometryTools.CoordinateConverter.ToContour(GeometryTools.CoordinateConverter.FromIndex(value));
      }
    }

    public Autodesk.Revit.Geometry.XYZArray rvtConvertLocalCoord(Autodesk.Revit.Geometry.XYZArray contour)
    {
      return GeometryTools.CoordinateConverter.ContourInParamSect(contour, mTraSection);
    }

    public Autodesk.Revit.Geometry.XYZArray rvtConvertFaceCoord(Autodesk.Revit.Geometry.XYZArray contour)
    {
      return GeometryTools.CoordinateConverter.ContourInParamFace(contour, mTraFace);
    }

    public double[] dblConvertLocalCoord(double[] contour)
    {
      // A TransformDbl is built from the current section transform on every call, so a transform
      // assigned later is picked up.
      TransformDbl Trans = new TransformDbl(mTraSection);
      return GeometryTools.CoordinateConverter.ContourInParamSect(contour, Trans);
    }

    public double[] dblConvertFaceCoord(double[] contour)
    {
      TransformDbl Trans = new TransformDbl(mTraFace);
      return GeometryTools.CoordinateConverter.ContourInParamFace(contour, Trans);
    }

    #endregion

    #region transform

    public TransformRvt transformSect
    {
      get
      {
        return mTraSection;
      }
      set
      {
        mTraSection = value;
      }
    }

    public TransformRvt transformFace
    {
      get
      {
        return mTraFace;
      }
      set
      {
        mTraFace = value;
      }
    }

    #endregion

    #region dispose

    /// <summary>
    /// Drops both transforms and the contour data; afterwards rvtContour yields an empty array.
    /// </summary>
    public void Dispose()
    {
      mTraSection = null;
      mTraFace = null;
      base.Clear();
      Contour = null;
      Dimens = null;
    }

    #endregion

  }
}
