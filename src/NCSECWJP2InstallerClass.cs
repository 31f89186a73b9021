using System.Runtime.InteropServices;
using System.Configuration.Install;
using System.Collections;
using System.ComponentModel;

namespace ECWJP2Toolbar
{
	/// <summary>
	/// Summary description for ECWJP2InstallerClass.
	/// </summary>
	[RunInstaller(true)]
	public class NCSECWJP2InstallerClass : System.Configuration.Install.Installer
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        public NCSECWJP2InstallerClass()
        {
            InitializeComponent();
            
        }

		public override void Install(IDictionary stateSaver)
		{
			// The base install runs first. SetCodeBase records the assembly's file path in its COM
			// registration, so the host can load it from outside the GAC.
			base.Install(stateSaver);
			System.Runtime.InteropServices.RegistrationServices regAssembly = new RegistrationServices();
			
            // Register assemblies
            regAssembly.RegisterAssembly(this.GetType().Assembly,
                            AssemblyRegistrationFlags.SetCodeBase);
			
		}

		public override void Uninstall(IDictionary savedState)
		{
			// Removes the COM registration that Install added, after the base uninstall has run.
			base.Uninstall(savedState);
			System.Runtime.InteropServices.RegistrationServices regAssembly = new RegistrationServices();
			regAssembly.UnregisterAssembly(this.GetType().Assembly);
			
		}

	}
}
