// Stand-in for WIA, the Windows Image Acquisition COM library (a scanner is a device, Windows only).
// Only the members panSkaner calls: one scanner device, and a scan is a blank white A4 page image.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace WIA
{
    public enum WiaDeviceType { UnspecifiedDeviceType = 0, ScannerDeviceType = 1, CameraDeviceType = 2, VideoDeviceType = 3 }

    public static class FormatID
    {
        public const string wiaFormatPNG = "{B96B3CAF-0728-11D3-9D7B-0000F81EF32E}";
    }

    // with one device the selection picks it without asking
    public class CommonDialogClass
    {
        public Device ShowSelectDevice(WiaDeviceType DeviceType, bool AlwaysSelectDevice, bool CancelError) { return new Device(); }
    }

    public class DeviceManagerClass
    {
        public DeviceInfos DeviceInfos { get { return new DeviceInfos { new DeviceInfo() }; } }
    }

    public class DeviceInfos : List<DeviceInfo> { }

    public class DeviceInfo
    {
        public string DeviceID { get { return "{6BDD1FC6-810F-11D0-BEC7-08002BE2092F}\\0000"; } }
        public Device Connect() { return new Device(); }
    }

    public class Device
    {
        public string DeviceID { get { return new DeviceInfo().DeviceID; } }
        public Properties Properties { get { return new Properties(); } }
        public Items Items { get { return new Items(); } }
    }

    // only the property "Name"
    public class Properties { public Property this[object Index] { get { return new Property(); } } }
    public class Property { public object get_Value() { return "Skaner WIA"; } }

    public class Items { public Item this[int Index] { get { return new Item(); } } }
    public class Item { public object Transfer(string FormatID) { return new ImageFile(); } }

    public class ImageFile
    {
        // A4 at 150 dpi
        public void SaveFile(string Filename)
        {
            using (Bitmap strona = new Bitmap(1240, 1754))
            {
                strona.SetResolution(150, 150);
                using (Graphics g = Graphics.FromImage(strona)) g.Clear(Color.White);
                strona.Save(Filename, ImageFormat.Png);
            }
        }
    }
}
