// Stand-in for the analysis program (not the real program): the project's components (RC beams,
// columns, footings) grouped by level, and the structure model, which the parts only probe.
using System;
using System.Collections.Generic;
using RobotOM;

namespace AnalysisStub
{
    /// <summary>Components of the project by level; the program's RC modules put them on one level.</summary>
    public class ComponentManager : RobotProjectComponentMngr
    {
        readonly List<ProjectComponent> components = new List<ProjectComponent>();
        readonly List<string> levels = new List<string> { "1" };

        public int LevelCount { get { return levels.Count; } }

        /// <summary>Name of a level, numbered from 1.</summary>
        public string GetLevelName(int level_idx)
        {
            return levels[level_idx - 1];
        }

        /// <summary>The components of one type on the named level.</summary>
        public IRobotCollection Get(IRobotProjectComponentType cmpnt_type, string level_name)
        {
            return new ObjectCollection(components.FindAll(c => c.Type == cmpnt_type && c.Level == level_name));
        }

        internal IEnumerable<ProjectComponent> All { get { return components; } }

        internal void Add(IRobotProjectComponentType type, string name, object data)
        {
            components.Add(new ProjectComponent(type, name, levels[0], data));
        }

        internal void Clear()
        {
            components.Clear();
        }
    }

    /// <summary>A read-only collection, numbered from 1 to Count.</summary>
    public class ObjectCollection : IRobotCollection
    {
        readonly IList<object> items;

        public ObjectCollection(IEnumerable<object> items)
        {
            this.items = new List<object>(items);
        }

        public int Count { get { return items.Count; } }

        public object Get(int idx)
        {
            return items[idx - 1];
        }
    }

    /// <summary>One component; Data is the component's own object (BeamComponent, ColumnComponent...).</summary>
    public class ProjectComponent : RobotProjectComponent
    {
        public ProjectComponent(IRobotProjectComponentType type, string name, string level, object data)
        {
            Type = type;
            Name = name;
            Level = level;
            Data = data;
        }

        public IRobotProjectComponentType Type { get; private set; }

        public string Name { get; private set; }

        public string Level { get; private set; }

        public object Data { get; private set; }
    }

    /// <summary>
    /// The structure model. The parts only ask for it to see that a project is open; its editing
    /// members are not part of the stand-in.
    /// </summary>
    public class AnalysisStructure : IRobotStructure
    {
        public RobotStructureCache CreateCache() { throw NotSupported(); }

        public RobotStructureApplyInfo ApplyCache(RobotStructureCache _struct_cache) { throw NotSupported(); }

        public void ExportXml(string _input_xml, string _output_xml) { throw NotSupported(); }

        public void Clear() { throw NotSupported(); }

        public void Merge(RobotStructureMergeData _data, object _params) { throw NotSupported(); }

        static Exception NotSupported()
        {
            return new NotSupportedException("The analysis program stand-in has no structure model.");
        }
    }
}
