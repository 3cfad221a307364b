/*
 * Plain material record (name, elastic modulus, density, Poisson ratio and enable flag) that
 * writes itself to and reads itself from a binary stream.
 */
using System.IO;

namespace REX.DReinfSlabCorner.Main
{
    public class SlabGeomMaterial
    {
        public string Name;
        public double ElasticModulus;
        public double Density;
        public double PoissonRatio;
        public bool Enable;

        public SlabGeomMaterial()
        {
        }

        /// <summary>
        /// The field order must match OnLoad exactly. Name must not be null, because
        /// BinaryWriter.Write(string) rejects null.
        /// </summary>
        public bool OnSave(ref BinaryWriter Data)
        {
            Data.Write(Name);
            Data.Write(ElasticModulus);
            Data.Write(Density);
            Data.Write(PoissonRatio);
            Data.Write(Enable);
            return true;
            
        }

        public bool OnLoad(ref BinaryReader Data)
        {
            Name = Data.ReadString();
            ElasticModulus = Data.ReadDouble();
            Density = Data.ReadDouble();
            PoissonRatio = Data.ReadDouble();
            Enable = Data.ReadBoolean();
            return true;
        }
    }

}
