/*
 * Supplies localized strings from a resource table in a separately loaded assembly, and defines
 * the licensed command base class that the plugin's commands derive from. Texts loads its resource
 * manager lazily on the first lookup and keeps it in a static field, so every Texts instance
 * shares it. ZWBHP_cmd keeps the text provider it is given in a static field, which LicErr and the
 * derived commands read. Its Init runs the license check before the base initialization.
 * ShowZWBHP_cmd registers the ShowZWBHP command, which opens the ribbon.
 */
using System;
using System.Reflection;
using System.Resources;
using ZwSoft.ZwCAD.Runtime;
using System.Windows.Forms;
using CalriTor;
using Library;
using ZWBHP_Ribbon;
using ZSet = ZWBHP_Symbols.Library.Library_settings;

namespace ZWBHP
{
    public class Texts : ITextProvider
    {
        private static ResourceManager resourceManager;

        /// <summary>
        /// Returns the resource string for ID. Any exception from the lookup, including one raised
        /// because the resource manager is still null after a failed load, is shown in a message
        /// box and replaced by a text that names the ID.
        /// </summary>
        public string get(string ID)
        {
            string z;
            if (resourceManager == null)
            {
                initResources();
            }
            try
            {
                string c = resourceManager.GetString(ID);
                z = c;
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Question);
                z = "failed to load resource" + ID;
            }
            return z;
        } 
        private void initResources()
        {

            try
            {
                string ass = ZWBHP_App.Path;            
                // The assembly is loaded from the folder in ZWBHP_App.Path. If loading fails, the
                // message is shown and resourceManager stays null, so the next get tries to load
                // it again.
                Assembly assebmly = Assembly.UnsafeLoadFrom(ass + "//SELROVIO.dll");
                resourceManager = new ResourceManager("SELROVIO.Properties.Resources", assebmly);
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }

        }

    }
    public abstract class ZWBHP_cmd : Cmd
    {
        /// <summary>
        /// Every constructor call overwrites this static field, so all commands see the provider of
        /// the most recently created command.
        /// </summary>
        public static ITextProvider texts;

        private const ErrorStatus LicenseFailure = (ErrorStatus)20052;

        /// <summary>
        /// Returns LicenseFailure when there is no license object or it is not active. Only
        /// otherwise does base.Init run, and its status is passed through.
        /// </summary>
        public override ErrorStatus Init()
        {
            if (ZWBHP_App.Lic == null)
                return LicenseFailure;
            if (!ZWBHP_App.Lic.IsActive())
                return LicenseFailure;
            ErrorStatus result = base.Init();
            if (result != ErrorStatus.OK)
                return result;
            return ErrorStatus.OK;
        }
        public void LicErr()
        {
            System.Windows.Forms.MessageBox.Show(texts.get("IDS_LicExpired"), "ZWCAD", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        public ZWBHP_cmd(ITextProvider _texts)
        {
            texts = _texts;
        }
        public override string helppath()
        {
            return ZWBHP_App.Path + "\\Help.chm";
        }

        public override string helpID()
        {
            return null;
        }

    }
    public class ShowZWBHP_cmd : ZWBHP_cmd
    {
        const string _cmdName = "ShowZWBHP";
        public ShowZWBHP_cmd() : base(new Texts()) { }
        public override string cmdname()
        {
            return _cmdName;
        }

        [CommandMethod("ShowZWBHP")]
        public void ShowRibbon()
        {
            RibbonManager.ShowRibbon(new Texts());
        }
    }
}
