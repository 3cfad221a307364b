/*
 * Common base of slab geometry elements, nodes and edges among them. It holds the marker, enable
 * flag, owning slab and element type, plus empty hooks for deletion, saving, loading and reference
 * restoring that subclasses may override. The constructors chain, so every element starts with
 * RevitId -1 and Enable true before the arguments are applied.
 */
using System.Collections.Generic;
using System.IO;

namespace REX.DReinfSlabCorner.Main
{
    public abstract class SlabGeomElement
    {
        public int Marker;
        public int ModelMarker;
        public bool Enable;
        public SlabGeom ParentSlab;
        public EElementType ElType;
        public int RevitId;

        public SlabGeomElement()
        {
            RevitId = -1;
            Enable = true;
        }
        public SlabGeomElement(SlabGeom argSlab):this()
        {
            ParentSlab = argSlab;
        }
        
        public SlabGeomElement(SlabGeom argSlab, bool argEnable, int argMarker)
            : this(argSlab)
        {
            Enable = argEnable;
            Marker = argMarker;
        }

        public virtual void DeleteMe() { }
        
        public virtual bool OnSave(ref BinaryWriter Data)
        {
            return true;
        }
        
        public virtual bool OnLoad(ref BinaryReader Data)
        {
            return true;
        }
        
        /// <summary>
        /// Reads an Int32 count followed by that many Int32 markers; a zero or negative count
        /// yields an empty list.
        /// </summary>
        public List<int> ReadTableMarker(ref BinaryReader Data)
        {
            int Length;
            List<int> temptable;

            Length = Data.ReadInt32();
            temptable = new List<int>();
            for (int i = 0; i < Length; i++)
            {
                temptable.Add (Data.ReadInt32());
            }
            return temptable;
        }

        public virtual bool RestoreMyReference() { return true; }
        
        public virtual SlabGeomElement GetParent() { return null; }
    }
}
