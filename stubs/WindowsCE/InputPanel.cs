// Stand-in for Microsoft.WindowsCE.Forms (.NET Compact Framework): the device's soft keyboard panel.
// The program only creates one; a desktop has its own keyboard.
namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel
    {
    }
}
