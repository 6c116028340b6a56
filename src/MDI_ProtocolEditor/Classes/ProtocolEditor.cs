/*
 * Declares a protocol editor class whose parameterless constructor does nothing.
 */
namespace Gartetix.GartetixX.Editor
{
    public class ProtocolEditor
    {
        public ProtocolEditor()
        {
            
        }
    }
}
