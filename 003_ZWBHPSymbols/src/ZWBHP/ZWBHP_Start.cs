using ZwSoft.ZwCAD.Runtime;
using UserPC;
using Aktywator;

namespace ZWBHP
{
    /// <summary>
    /// Started by the host when the plug-in loads: reads the licence state and the texts.
    /// </summary>
    public class ZWBHP_Start : IExtensionApplication
    {
        public void Initialize()
        {
            LicenseReader reader = new LicenseReader(new ZWBoostPack2026());
            reader.Check();
            ZWBHP_App.Initialize(reader.GetState());
            ZWBHP_App.initTexts();
            ZWBHP_App.RegisterHatchSearchPath();
        }

        public void Terminate()
        {
        }
    }
}
