/*
 * Four Chrome GPU modes, numbered 0 to 3, with Disabled as 0.
 */
namespace IronPdf.Engines.Chrome
{
    public enum ChromeGpuModes
    {
        Disabled = 0,
        Hardware = 1,
        HardwareFull = 2,
        Software = 3
    }
}
