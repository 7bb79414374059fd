#pragma warning disable 1591

namespace PelsaTor.Presentation.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelsaTor.Presentation.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap bkgrd_centered_610 {
            get {
                object obj = ResourceManager.GetObject("bkgrd_centered_610", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap blkheader_logo_660 {
            get {
                object obj = ResourceManager.GetObject("blkheader_logo_660", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string DCPHelp {
            get {
                return ResourceManager.GetString("DCPHelp", resourceCulture);
            }
        }

        internal static string DCPHelp_ar {
            get {
                return ResourceManager.GetString("DCPHelp_ar", resourceCulture);
            }
        }

        internal static string DCPHelp_cs {
            get {
                return ResourceManager.GetString("DCPHelp_cs", resourceCulture);
            }
        }

        internal static string DCPHelp_da {
            get {
                return ResourceManager.GetString("DCPHelp_da", resourceCulture);
            }
        }

        internal static string DCPHelp_de {
            get {
                return ResourceManager.GetString("DCPHelp_de", resourceCulture);
            }
        }

        internal static string DCPHelp_el {
            get {
                return ResourceManager.GetString("DCPHelp_el", resourceCulture);
            }
        }

        internal static string DCPHelp_es {
            get {
                return ResourceManager.GetString("DCPHelp_es", resourceCulture);
            }
        }

        internal static string DCPHelp_fi {
            get {
                return ResourceManager.GetString("DCPHelp_fi", resourceCulture);
            }
        }

        internal static string DCPHelp_fr {
            get {
                return ResourceManager.GetString("DCPHelp_fr", resourceCulture);
            }
        }

        internal static string DCPHelp_he {
            get {
                return ResourceManager.GetString("DCPHelp_he", resourceCulture);
            }
        }

        internal static string DCPHelp_hr {
            get {
                return ResourceManager.GetString("DCPHelp_hr", resourceCulture);
            }
        }

        internal static string DCPHelp_hu {
            get {
                return ResourceManager.GetString("DCPHelp_hu", resourceCulture);
            }
        }

        internal static string DCPHelp_it {
            get {
                return ResourceManager.GetString("DCPHelp_it", resourceCulture);
            }
        }

        internal static string DCPHelp_ja {
            get {
                return ResourceManager.GetString("DCPHelp_ja", resourceCulture);
            }
        }

        internal static string DCPHelp_ko {
            get {
                return ResourceManager.GetString("DCPHelp_ko", resourceCulture);
            }
        }

        internal static string DCPHelp_nl {
            get {
                return ResourceManager.GetString("DCPHelp_nl", resourceCulture);
            }
        }

        internal static string DCPHelp_no {
            get {
                return ResourceManager.GetString("DCPHelp_no", resourceCulture);
            }
        }

        internal static string DCPHelp_pl {
            get {
                return ResourceManager.GetString("DCPHelp_pl", resourceCulture);
            }
        }

        internal static string DCPHelp_pt {
            get {
                return ResourceManager.GetString("DCPHelp_pt", resourceCulture);
            }
        }

        internal static string DCPHelp_pt_PTB {
            get {
                return ResourceManager.GetString("DCPHelp_pt_PTB", resourceCulture);
            }
        }

        internal static string DCPHelp_ro {
            get {
                return ResourceManager.GetString("DCPHelp_ro", resourceCulture);
            }
        }

        internal static string DCPHelp_ru {
            get {
                return ResourceManager.GetString("DCPHelp_ru", resourceCulture);
            }
        }

        internal static string DCPHelp_sk {
            get {
                return ResourceManager.GetString("DCPHelp_sk", resourceCulture);
            }
        }

        internal static string DCPHelp_sl {
            get {
                return ResourceManager.GetString("DCPHelp_sl", resourceCulture);
            }
        }

        internal static string DCPHelp_sv {
            get {
                return ResourceManager.GetString("DCPHelp_sv", resourceCulture);
            }
        }

        internal static string DCPHelp_th {
            get {
                return ResourceManager.GetString("DCPHelp_th", resourceCulture);
            }
        }

        internal static string DCPHelp_tr {
            get {
                return ResourceManager.GetString("DCPHelp_tr", resourceCulture);
            }
        }

        internal static string DCPHelp_zh_CHS {
            get {
                return ResourceManager.GetString("DCPHelp_zh_CHS", resourceCulture);
            }
        }

        internal static string DCPHelp_zh_CHT {
            get {
                return ResourceManager.GetString("DCPHelp_zh_CHT", resourceCulture);
            }
        }

        internal static string DCPHelp_zh_ZHH {
            get {
                return ResourceManager.GetString("DCPHelp_zh_ZHH", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap graybutton_midsection37px {
            get {
                object obj = ResourceManager.GetObject("graybutton_midsection37px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon iconapp_so {
            get {
                object obj = ResourceManager.GetObject("iconapp_so", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon iconapp_so_act {
            get {
                object obj = ResourceManager.GetObject("iconapp_so_act", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap icondia_adb_32_1 {
            get {
                object obj = ResourceManager.GetObject("icondia_adb_32_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icondia_dialup_32 {
            get {
                object obj = ResourceManager.GetObject("icondia_dialup_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icondia_ethernet_32 {
            get {
                object obj = ResourceManager.GetObject("icondia_ethernet_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icondia_mobilebroad_32 {
            get {
                object obj = ResourceManager.GetObject("icondia_mobilebroad_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icondia_network_sat_32 {
            get {
                object obj = ResourceManager.GetObject("icondia_network_sat_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icondia_nonetwork_32 {
            get {
                object obj = ResourceManager.GetObject("icondia_nonetwork_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icondia_pluggedin_32 {
            get {
                object obj = ResourceManager.GetObject("icondia_pluggedin_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icondia_pluggedin_32_NoCharge {
            get {
                object obj = ResourceManager.GetObject("icondia_pluggedin_32_NoCharge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icondia_router_32 {
            get {
                object obj = ResourceManager.GetObject("icondia_router_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icondia_shield_32 {
            get {
                object obj = ResourceManager.GetObject("icondia_shield_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iconstat_batt_1_32 {
            get {
                object obj = ResourceManager.GetObject("iconstat_batt_1_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iconstat_batt_2_32 {
            get {
                object obj = ResourceManager.GetObject("iconstat_batt_2_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iconstat_batt_3_32 {
            get {
                object obj = ResourceManager.GetObject("iconstat_batt_3_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iconstat_batt_4_32 {
            get {
                object obj = ResourceManager.GetObject("iconstat_batt_4_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iconstat_no_batt_32 {
            get {
                object obj = ResourceManager.GetObject("iconstat_no_batt_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap info_static {
            get {
                object obj = ResourceManager.GetObject("info_static", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap info_static_ar {
            get {
                object obj = ResourceManager.GetObject("info_static_ar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap leftnav3_active {
            get {
                object obj = ResourceManager.GetObject("leftnav3_active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string SupportedDevices {
            get {
                return ResourceManager.GetString("SupportedDevices", resourceCulture);
            }
        }

        internal static string SystemOverviewPluginTitle {
            get {
                return ResourceManager.GetString("SystemOverviewPluginTitle", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
