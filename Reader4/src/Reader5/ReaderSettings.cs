using System.Collections.Generic;

namespace Reader5
{
    /// <summary>
    /// How the reader searches for meters and where it keeps its files.
    /// </summary>
    public class ReaderSettings
    {
        public enum DetectionType { Group, GroupSearch }
        public enum MeterGroup { Telbetor, Single }
        /// <summary>Models for a search by list; the callers pass the list empty.</summary>
        public enum MeterModel { }

        public DetectionType SearchType;
        public List<MeterGroup> SearchGroup = new List<MeterGroup>();
        public List<MeterModel> SearchList = new List<MeterModel>();
        public string DefaultOutputDirectory = "";
        public string LastOpenPath = "";
    }
}
