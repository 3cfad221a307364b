/*
 * Stores drawing options and persists them as a versioned binary record. Write serialises the
 * fields in a fixed order, Read rewinds and reads them back, and the REXContext overloads keep the
 * stream in the extension's References under the full type name. Set copies another instance
 * through a write and read round trip.
 */
namespace REX.Drawing
{
    using Autodesk.REX.Common;
    using System;
    using System.IO;

    public class RCADDrawingData
    {
        public string ASDTemplate = "";
        public string ASDType = "rbcr";
        public string ASDVersion = "2010";
        public bool AddElem = true;
        public string AxisHorizontal = "1";
        public string AxisVertical = "A";
        public string CultureInfoName = "en-US";
        public bool DrawPulledBars;
        public bool DrawReinforcement = true;
        public string ElementName = "Element";
        public int ElementQuantity = 1;
        public string Position = "1.1.1";
        public bool UserPositioning = true;
        /// <summary>
        /// Written as the first int32; Read uses the stored number to decide whether the ASD fields
        /// follow.
        /// </summary>
        public int Version = 2;

        public bool Read(ref System.IO.MemoryStream Stream)
        {
            try
            {
                Stream.Seek((long) 0L, SeekOrigin.Begin);
                BinaryReader reader = new BinaryReader(Stream);
                // The stored version is kept in a local and is not copied into Version.
                int num = reader.ReadInt32();
                this.UserPositioning = reader.ReadBoolean();
                this.AddElem = reader.ReadBoolean();
                this.DrawPulledBars = reader.ReadBoolean();
                this.ElementName = reader.ReadString();
                this.Position = reader.ReadString();
                this.ElementQuantity = reader.ReadInt32();
                this.AxisVertical = reader.ReadString();
                this.AxisHorizontal = reader.ReadString();
                this.CultureInfoName = reader.ReadString();
                // Records with version 1 end after CultureInfoName, so the three ASD fields keep
                // the values this instance already had. On a new object those are "2010", "rbcr"
                // and an empty template.
                if (num > 1)
                {
                    this.ASDVersion = reader.ReadString();
                    this.ASDType = reader.ReadString();
                    this.ASDTemplate = reader.ReadString();
                }
                return true;
            }
            catch
            {
                // A truncated or malformed stream returns false, and any fields read before the
                // failure have already changed.
                return false;
            }
        }

        public bool Read(ref REXContext REXCtx)
        {
            if (REXCtx.Extension.References.ContainsKey(base.GetType().FullName))
            {
                MemoryStream stream = (MemoryStream) REXCtx.Extension.References[base.GetType().FullName];
                return this.Read(ref stream);
            }
            return false;
        }

        public void Set(RCADDrawingData Data)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            Data.Write(ref stream);
            this.Read(ref stream);
        }

        public bool Write(ref System.IO.MemoryStream Stream)
        {
            try
            {
                BinaryWriter writer = new BinaryWriter(Stream);
                // Every field, including the three ASD strings, is always written after Version,
                // whatever value Version holds.
                writer.Write(this.Version);
                writer.Write(this.UserPositioning);
                writer.Write(this.AddElem);
                writer.Write(this.DrawPulledBars);
                writer.Write(this.ElementName);
                writer.Write(this.Position);
                writer.Write(this.ElementQuantity);
                writer.Write(this.AxisVertical);
                writer.Write(this.AxisHorizontal);
                writer.Write(this.CultureInfoName);
                writer.Write(this.ASDVersion);
                writer.Write(this.ASDType);
                writer.Write(this.ASDTemplate);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool Write(ref REXContext REXCtx)
        {
            // A fresh stream on each call replaces any earlier entry under the type name; if
            // writing fails, References is left as it was.
            MemoryStream objValue = new MemoryStream();
            bool flag = this.Write(ref objValue);
            if (flag)
            {
                if (REXCtx.Extension.References.ContainsKey(base.GetType().FullName))
                {
                    REXCtx.Extension.References[base.GetType().FullName] = objValue;
                }
                else
                {
                    REXCtx.Extension.References.Add(base.GetType().FullName, objValue);
                }
                flag = true;
            }
            return flag;
        }
    }

    public class Settings
    {
        public string[] SupportedRCADVersions = new string[] { "7.1.engine", "7.2" };
    }
}
