/*
 * Tracks battery and power-plan state for a window and raises PowerModeChanged whenever it
 * changes. The constructor chooses how to listen based on the OS major version. Above 5, it
 * registers the given window handle for power-setting broadcasts, which arrive through WndProc.
 * Otherwise it subscribes to SystemEvents.PowerModeChanged. Both paths call UpdateBatteryStatus
 * before raising the event, so subscribers read fresh values from the properties.
 * UpdateBatteryStatus reads the plan name from the power APIs or the registry, and copies the rest
 * from GetSystemPowerStatus into fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PelsaTor.Presentation
{
	public class Battery
	{
		/// <summary>
		/// These are passed by ref to RegisterPowerSettingNotification, which is why they are
		/// writable static fields rather than readonly ones.
		/// </summary>
		private static Guid GUID_ACDC_POWER_SOURCE               = new Guid(0x5D3E9A59, 0xE9D5, 0x4B00, 0xA6, 0xBD, 0xFF, 0x34, 0xFF, 0x51, 0x65, 0x48);
		private static Guid GUID_BATTERY_PERCENTAGE_REMAINING    = new Guid("A7AD8041-B45A-4CAE-87A3-EECBB468A9E1");
		private static Guid GUID_POWERSCHEME_PERSONALITY         = new Guid(0x245D8541, 0x3943, 0x4422, 0xB0, 0x25, 0x13, 0xA7, 0x84, 0xF6, 0x79, 0xB7);
		/// <summary>
		/// A flag of 0 marks the recipient as a window handle, so notifications arrive as
		/// WM_POWERBROADCAST messages.
		/// </summary>
		private const int DEVICE_NOTIFY_WINDOW_HANDLE = 0;
		private const int WM_POWERBROADCAST = 0x0218;

		[DllImport("User32", EntryPoint = "RegisterPowerSettingNotification", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
		private static extern IntPtr RegisterPowerSettingNotification(IntPtr hRecipient,ref Guid PowerSettingGuid, Int32 Flags);

		[DllImport("Kernel32", EntryPoint = "GetSystemPowerStatus")]
		private static extern bool GetSystemPowerStatus(SystemPowerStatus sps);

		[DllImport("powrprof.dll", EntryPoint = "PowerGetActiveScheme")]
		public static extern uint PowerGetActiveScheme(IntPtr UserRootPowerKey, ref IntPtr ActivePolicyGuid);
		[DllImport("powrprof.dll", EntryPoint = "PowerReadFriendlyName")]
		public static extern uint PowerReadFriendlyName(IntPtr RootPowerKey, IntPtr SchemeGuid, IntPtr SubGroupOfPowerSettingGuid, IntPtr PowerSettingGuid, IntPtr Buffer, ref uint BufferSize);

		private string powerScheme;
		private byte batteryLifePercent;
		private int batteryLifeTime;
		private ACLineStatus acStatus;
		private BatteryFlag batteryFlag;
		private readonly bool isVista;

		public Battery(IntPtr Handle)
		{
			// Major version 6 and above selects power-setting notifications; 5 and below fall back
			// to SystemEvents.
			isVista = Environment.OSVersion.Version.Major > 5;
			if (isVista == false) Microsoft.Win32.SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
			else
				RegisterForPowerNotifications(Handle);
			// Filled once here so the properties hold values before the first notification.
			UpdateBatteryStatus();
		}

		public WndProcDelegate WndProcDelegate
		{
			// On the registered path PowerModeChanged is raised only from WndProc, so the host
			// window must pass its messages to this delegate. Each get returns a new delegate
			// instance.
			get { return new WndProcDelegate(WndProc); }
		}

		public string PowerScheme
		{
			get { return powerScheme; }
		}

		public short PercentsRemain
		{
			get { return batteryLifePercent; }
		}

		public TimeSpan TimeRemain
		{
			get { return SecondsToTimeSpan(batteryLifeTime); }
		}

		public ACLineStatus ACStatus
		{
			get { return acStatus; }
		}

		public BatteryFlag BatteryFlag
		{
			get { return batteryFlag; }
		}
		
		public event EventHandler PowerModeChanged;

		private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
		{
			UpdateBatteryStatus();
			if (PowerModeChanged != null)
			{
				PowerModeChanged(this, EventArgs.Empty);
			}
		}

		protected void WndProc(ref Message m)
		{
			// Any WM_POWERBROADCAST triggers a full refresh; other messages are ignored.
			if (m.Msg == WM_POWERBROADCAST)
			{
				UpdateBatteryStatus();
				if (PowerModeChanged != null)
				{
					PowerModeChanged(this, EventArgs.Empty);
				}
			}
		}

		private static void RegisterForPowerNotifications(IntPtr hwnd)
		{
			RegisterPowerSettingNotification(hwnd, ref GUID_ACDC_POWER_SOURCE, DEVICE_NOTIFY_WINDOW_HANDLE);
			RegisterPowerSettingNotification(hwnd, ref GUID_BATTERY_PERCENTAGE_REMAINING, DEVICE_NOTIFY_WINDOW_HANDLE);
			RegisterPowerSettingNotification(hwnd, ref GUID_POWERSCHEME_PERSONALITY, DEVICE_NOTIFY_WINDOW_HANDLE);
		}

		/// <summary>
		/// Gets and sets battery status.
		/// </summary>
		public void UpdateBatteryStatus()
		{
			if (isVista)
				powerScheme = GetCurrentPowerSchemeVistaAPI();
			else
				powerScheme = GetCurrentPowerSchemeXP();
			
			SystemPowerStatus ps = new SystemPowerStatus();
			GetSystemPowerStatus(ps);
			batteryLifePercent = ps._BatteryLifePercent;
			batteryLifeTime = ps._BatteryLifeTime;
			acStatus = ps._ACLineStatus;
			batteryFlag = ps._BatteryFlag;
		}

		// Get current power scheme from registry, XP or lower only
		private static string GetCurrentPowerSchemeXP()
		{
			using (RegistryKey pwrCfgKey = Registry.CurrentUser.OpenSubKey(@"Control Panel\PowerCfg")) //The result you want in localized Windows presented in HKEY_CURRENT_USER\ControlPanel\PowerCfg
			{
				if (pwrCfgKey == null)
				{
					return String.Empty;
				}
				// The CurrentPowerPolicy value names the subkey under PowerPolicies whose Name
				// value is returned.
				RegistryKey policyKey = pwrCfgKey.OpenSubKey(String.Concat(@"PowerPolicies\", pwrCfgKey.GetValue("CurrentPowerPolicy")));
				try
				{
					if (policyKey != null)
					{
						return policyKey.GetValue("Name").ToString();
					}
				}
				finally
				{
					if (policyKey != null) 
						policyKey.Dispose();
				}
				
				// Reached when the policy subkey cannot be opened.
				return String.Empty;
			}
		}

		// Get current power scheme as per Vista power APIs
		private static string GetCurrentPowerSchemeVistaAPI()
		{
			//get active policy
			IntPtr ptrActiveGuid = IntPtr.Zero;
			// On success the system writes a pointer to a GUID buffer it allocated, which is freed
			// on each path below.
			uint Result = PowerGetActiveScheme(IntPtr.Zero, ref ptrActiveGuid);
			if (Result == 0) //Success 
			{
				// The first call passes a null buffer with size 0 to learn the required byte
				// count.
				uint buffSize = 0;
				//read friendly name
				Result = PowerReadFriendlyName(IntPtr.Zero, ptrActiveGuid, IntPtr.Zero, IntPtr.Zero, 
				                               IntPtr.Zero, ref buffSize);
				if (Result == 0) //Success
				{

					IntPtr ptrFriendlyName = Marshal.AllocHGlobal((int) buffSize);
					Result = PowerReadFriendlyName(IntPtr.Zero, ptrActiveGuid, IntPtr.Zero, IntPtr.Zero, 
					                               ptrFriendlyName, ref buffSize);
					if (Result == 0) //Success
					{
						string name = Marshal.PtrToStringUni(ptrFriendlyName);
						Marshal.FreeHGlobal(ptrFriendlyName);
						Marshal.FreeHGlobal(ptrActiveGuid);
						return name;
					}
					Marshal.FreeHGlobal(ptrFriendlyName);
				}
				// The system allocated the GUID buffer; FreeHGlobal releases it with LocalFree.
				Marshal.FreeHGlobal(ptrActiveGuid);
			} 

			// if the return value is not 0
			throw new Exception(String.Format(SR.GetString("Battery_ErrorReadPowerScheme"), Result));
		}

		private static TimeSpan SecondsToTimeSpan(int seconds)
		{
			// Seconds are truncated to whole minutes: 3725 gives 1 hour and (3725 - 3600) / 60 = 2
			// minutes, so 1:02:00. A negative count yields zero.
			return (seconds >= 0)
				? new TimeSpan(seconds / 3600, (seconds - ((seconds / 3600) * 3600)) / 60, 0)
				: TimeSpan.Zero;
		}
	}
}
