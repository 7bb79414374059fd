using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Resources;


using PelsaTor;
using PelsaTor.Common;

namespace PelsaTor.Presentation
{
	/// <summary>
	/// 
	///  Summary description for TorritixSecurityDevices.
	/// 
	///  The content control for the Security Devices portion of the System Overview.  
	///  It displays the security devices installed in or connected to the system.  
	/// 
	/// </summary>
	public partial class TorritixSecurityDevices : UserControl
	{
		public TorritixSecurityDevices()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		
		#region InstalledDevices
		/// <summary>
		/// Hidden from the property grid. The text lives only in the label, so reading it back
		/// returns whatever the label now shows.
		/// </summary>
		[Browsable(false)]
		public string InstalledDevices
		{
			get
			{
				return torritixInstalledDevicesLabel.Text;
			}
			set
			{
				torritixInstalledDevicesLabel.Text = value;
			}
		}
		
		#endregion InstalledDevices
	}
}
