/*
 * Plain value record of offsets, spacing, elongation, cover, an index, an anchor point and an
 * attribute field, with no behaviour.
 */
using System;
using System.Windows.Forms;
using Autodesk.Revit.Geometry;
using AttributeFields;

namespace RebarAnchors
{
    internal struct RebarAnchorData
    {
        public double StartOffset, EndOffset, Spacing, Elongation, Cover;
        public int Index;
        public XYZ Anchor;
        public AttributeField Attribute;
    }
}
