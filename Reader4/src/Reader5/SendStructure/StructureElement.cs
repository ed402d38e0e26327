using System.Collections.Generic;

namespace Reader5.SendStructure
{
    /// <summary>
    /// One object of a client's tree; Level is 0 at the top and grows by one per parent.
    /// </summary>
    public class StructureElement
    {
        public string Key { get; set; }
        public string Text { get; set; }
        public string Path { get; set; }
        public int Level { get; private set; }
        public List<StructureElement> children = new List<StructureElement>();

        public StructureElement(StructureElement parent, string key, string text)
        {
            Key = key;
            Text = text;
            Level = parent == null ? 0 : parent.Level + 1;
            Path = parent == null ? text : parent.Path + "\\" + text;
        }
    }
}
