/*
 * Holds a file name given at construction and exposes a packet array and a file-type string. Only
 * the file name is set there, so both getters return null.
 */
namespace ParserLibWrapper {
    public class Wrapper {
        private string _fileType;
        private string _fileName;
        private PacketDescriptorWrapper[] _pdArray;
        private unsafe Parser* _parser;
        private uint _pdArraySize;
        private uint _pdArrayIndex;
        public Wrapper(string fileName) {
            _fileName = fileName;
        }

        /// <summary>
        /// Returns the stored array itself, not a copy.
        /// </summary>
        public PacketDescriptorWrapper[] getPdArray() {
            return _pdArray;
        }

        public string getFileType() {
            return _fileType;
        }
    }
}
