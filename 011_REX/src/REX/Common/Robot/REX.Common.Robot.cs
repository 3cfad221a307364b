/*
 * Holds reinforcement settings and persists them as a versioned binary record. Write serialises
 * every field in a fixed order into a MemoryStream, and Read deserialises the same order from the
 * stream's start. The REXContext overloads store or fetch that stream in the extension's
 * References dictionary, keyed by the object's full type name. Set copies another instance by
 * writing it to a fresh stream and reading that back. Any change to the field order must be made
 * in Write and Read together, or stored records will be misread.
 */
namespace REX.Common.Robot
{
    using Autodesk.REX.Common;
    using System;
    using System.Collections.Generic;
    using System.IO;

    public class RobotReinfSettings
    {
        public List<int> ElementIDs = new List<int>();
        public List<string> ElementNames = new List<string>();
        public string CultureInfoName = "en-US";
        public bool DontUseSelecton;
        public bool FromRobot;
        public List<int> Indexes = new List<int>();
        public bool IsFreezed;
        public bool IsLongSteelRibbed = true;
        public bool IsReinfObject;
        public bool IsTranSteelRibbed = true;
        public bool ClosestDiam;
        public List<string> Levels = new List<string>();
        public string LongSteelName = "HA 500";
        public double LongSteelStrength = 5E+08;
        public string ReinfCode = "BAEL 91 mod. 99";
        public List<double>REXdiams = new List<double>();
        public List<double>ROBOTdiams = new List<double>();
        public string TranSteelName = "HA 400";
        public double TranSteelStrength = 4E+08;
        /// <summary>
        /// Written first by Write. Read consumes that number but neither checks it nor assigns it
        /// back, so this field keeps its own value after a Read.
        /// </summary>
        public int Version = 1;

        public bool Read(ref System.IO.MemoryStream Stream)
        {
            try
            {
                // Rewinds first, so a stream just filled by Write, whose position is at its end,
                // can be read back directly; Set relies on this.
                Stream.Seek((long) 0L, SeekOrigin.Begin);
                BinaryReader reader = new BinaryReader(Stream);
                reader.ReadInt32();
                this.ReinfCode = reader.ReadString();
                // Each list is cleared before it is refilled, so reading replaces the contents
                // rather than appending to them.
                this.Levels.Clear();
                // Lists are count-prefixed: an int32 count, then that many items. For example,
                // Levels ["L1","L2"] is stored as 2 followed by two length-prefixed strings of 3
                // bytes each.
                int num = reader.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    this.Levels.Add(reader.ReadString());
                }
                this.Indexes.Clear();
                num = reader.ReadInt32();
                for (int j = 0; j < num; j++)
                {
                    this.Indexes.Add(reader.ReadInt32());
                }
                this.ElementNames.Clear();
                num = reader.ReadInt32();
                for (int k = 0; k < num; k++)
                {
                    this.ElementNames.Add(reader.ReadString());
                }
                this.ElementIDs.Clear();
                num = reader.ReadInt32();
                for (int m = 0; m < num; m++)
                {
                    this.ElementIDs.Add(reader.ReadInt32());
                }
                this.IsLongSteelRibbed = reader.ReadBoolean();
                this.LongSteelName = reader.ReadString();
                this.LongSteelStrength = reader.ReadDouble();
                this.IsTranSteelRibbed = reader.ReadBoolean();
                this.TranSteelName = reader.ReadString();
                this.TranSteelStrength = reader.ReadDouble();
                this.FromRobot = reader.ReadBoolean();
                this.IsFreezed = reader.ReadBoolean();
                this.IsReinfObject = reader.ReadBoolean();
                this.DontUseSelecton = reader.ReadBoolean();
                this.CultureInfoName = reader.ReadString();
                this.REXdiams.Clear();
                num = reader.ReadInt32();
                if (num > 0)
                {
                    for (int n = 0; n < num; n++)
                    {
                        this.REXdiams.Add(reader.ReadDouble());
                    }
                }
                this.ROBOTdiams.Clear();
                num = reader.ReadInt32();
                if (num > 0)
                {
                    for (int num5 = 0; num5 < num; num5++)
                    {
                        this.ROBOTdiams.Add(reader.ReadDouble());
                    }
                }
                return true;
            }
            catch
            {
                // Any failure, such as a truncated stream, returns false, but fields read before
                // the failure keep their new values, so the object may be partly updated.
                return false;
            }
        }

        public bool Read(ref REXContext REXCtx)
        {
            // The key is the runtime type's full name, so a subclass instance reads its own entry.
            // A missing entry returns false and leaves every field untouched.
            if (REXCtx.Extension.References.ContainsKey(base.GetType().FullName))
            {
                // The stored value is cast to MemoryStream, so any other object stored under this
                // key throws InvalidCastException.
                MemoryStream stream = (MemoryStream) REXCtx.Extension.References[base.GetType().FullName];
                return this.Read(ref stream);
            }
            return false;
        }

        /// <summary>
        /// The return values of both steps are ignored; a failed round trip leaves this instance
        /// partly or wholly unchanged.
        /// </summary>
        public void Set(REX.Common.Robot.RobotReinfSettings Data)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            Data.Write(ref stream);
            this.Read(ref stream);
        }

        public bool Write(ref System.IO.MemoryStream Stream)
        {
            bool flag;
            try
            {
                // The writer is not disposed, so the caller's stream stays open. Writing starts at
                // the stream's current position, not at its start.
                BinaryWriter writer = new BinaryWriter(Stream);
                writer.Write(this.Version);
                writer.Write(this.ReinfCode);
                writer.Write(this.Levels.Count);
                for (int i = 0; i < this.Levels.Count; i++)
                {
                    // A null string in a list or string field makes BinaryWriter throw; the catch
                    // below turns that into a false result.
                    writer.Write(this.Levels[i]);
                }
                writer.Write(this.Indexes.Count);
                for (int j = 0; j < this.Indexes.Count; j++)
                {
                    writer.Write(this.Indexes[j]);
                }
                writer.Write(this.ElementNames.Count);
                for (int k = 0; k < this.ElementNames.Count; k++)
                {
                    writer.Write(this.ElementNames[k]);
                }
                writer.Write(this.ElementIDs.Count);
                for (int m = 0; m < this.ElementIDs.Count; m++)
                {
                    writer.Write(this.ElementIDs[m]);
                }
                writer.Write(this.IsLongSteelRibbed);
                writer.Write(this.LongSteelName);
                writer.Write(this.LongSteelStrength);
                writer.Write(this.IsTranSteelRibbed);
                writer.Write(this.TranSteelName);
                writer.Write(this.TranSteelStrength);
                writer.Write(this.FromRobot);
                writer.Write(this.IsFreezed);
                writer.Write(this.IsReinfObject);
                writer.Write(this.DontUseSelecton);
                writer.Write(this.CultureInfoName);
                // The two diameter lists end the record, matching the order in which Read takes
                // them.
                writer.Write(this.REXdiams.Count);
                foreach (double num2 in this.REXdiams)
                {
                    double num3 = num2;
                    writer.Write(num3);
                }
                writer.Write(this.ROBOTdiams.Count);
                foreach (double num5 in this.ROBOTdiams)
                {
                    double num6 = num5;
                    writer.Write(num6);
                }
                flag = true;
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        public bool Write(ref REXContext REXCtx)
        {
            // A fresh stream on each call replaces any earlier entry, so the stored record
            // reflects the latest successful Write; if writing fails, References is left as it
            // was.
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
        public string[] SupportedRobotVersions = new string[] { "20.1.3", "20.1.4", "21.0.0" };
    }
}
