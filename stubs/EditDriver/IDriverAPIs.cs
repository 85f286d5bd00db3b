// Stand-in for the editor SDK: the editor's API that a driver reaches its properties through.
namespace BradeVel.BaseClasses.EditDriver
{
    public interface IDriverAPIs
    {
        /// <summary>A property of the driver; null when absent.</summary>
        object this[string strPropertyName] { get; set; }
        /// <summary>Parses an address into an 8 byte item; 0 on success.</summary>
        uint StringToDeviceItem(ushort usModel, string strAddress, ref byte[] arrItem, bool bBit);
        /// <summary>Writes an item as an address; 0 on success, else nonzero and "".</summary>
        uint DeviceItemToString(ushort usModel, byte[] arrItem, ref string strAddress, bool bBit);
        bool IsSystemDeviceItem(byte[] arrItem);
        /// <summary>bIndex 0 system, 1 bit, 2 word.</summary>
        uint GetDefaultAddress(ushort usModel, byte bIndex, ref byte[] arrItem);
        uint GetDefaultProperty(string strPropertyName, out string strValue);
    }
}
