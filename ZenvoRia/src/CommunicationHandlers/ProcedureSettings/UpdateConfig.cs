/*
 * Holds an info file path and a hex file path as plain properties; setters store any value, null
 * included, unchecked.
 */
namespace ZenvoRia.CommunicationHandlers.ProcedureSettings {
    public class UpdateConfig {
        private string _infoFilePath;
        private string _hexFilePath;

        public string InfoFilePath { get => _infoFilePath; set => _infoFilePath = value; }
        public string HexFilePath { get => _hexFilePath; set => _hexFilePath = value; }
    }
}
