// Stand-in for the Windows Image Acquisition COM library (scanner device, Windows only).
// Holds the WIA namespace that mdiMenu imports.
namespace WIA
{
}
