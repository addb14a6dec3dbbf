/*
 * Holds one application's state as the update agent tracks it: its name, its version, whether a
 * patch is available and whether the update succeeded. Every value is a plain get/set over a
 * private field, with no checks or side effects. ToString returns only the name, so anything that
 * formats an App as text shows its name.
 */
namespace IxneLia.UpdateAgent
{
    public class App
    {
        private string mv_AppName;
        private string mv_AppVersion;
        private bool mv_PatchAvailable;
        private bool mv_UpdateSuccessful;

        public App()
        {
        }

        public string AppName
        {
            get
            {
                return mv_AppName;
            }
            set
            {
                mv_AppName = value;
            }
        }

        public string AppVersion
        {
            get
            {
                return mv_AppVersion;
            }
            set
            {
                mv_AppVersion = value;
            }
        }

        public bool PatchAvailable
        {
            get
            {
                return mv_PatchAvailable;
            }
            set
            {
                mv_PatchAvailable = value;
            }
        }

        public bool UpdateSuccesful
        {
            get
            {
                // The property name UpdateSuccesful differs in spelling from its field
                // mv_UpdateSuccessful, and callers must use the property's spelling.
                return mv_UpdateSuccessful;
            }
            set
            {
                mv_UpdateSuccessful = value;
            }
        }
        public override string ToString()
        {
            return AppName;
        }
    }
}
