/*
 * Gives static access to the assembly's resource strings and objects through one lazily built
 * ResourceManager, looked up with the calling thread's current culture. Every public lookup goes
 * through GetLoader, which creates the shared instance on first use under a lock whose object is
 * itself created without a race. A separate helper applies designer resources to a whole control
 * tree.
 */
using System;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;

namespace PelsaTor.Presentation  {
    /// <summary>
    /// Lazily created singleton that reads strings and objects from the assembly's
    /// "PelsaTor.Presentation.Resource" resources, using the current thread's culture.
    /// </summary>
    public sealed class SR  {
        
        internal SR() {
            // The base name is resolved against this class's own assembly, so the resources must
            // be embedded there.
            resources = new System.Resources.ResourceManager("PelsaTor.Presentation.Resource", GetType().Assembly);
        }
        
        /// <summary>
        /// The outer null test skips the lock once the instance exists. The inner test stops two
        /// threads that both saw null from each building an instance.
        /// </summary>
        private static SR GetLoader() {
            if (loader == null) {
                lock(InternalSyncObject) {
                    if (loader == null) {
                        loader = new SR();
                    }
                }
            }
            return loader;
        }
        
        public static object GetObject(string name) {
            SR sys = GetLoader();
            if ((sys == null)) {
                return null;
            }
            return sys.resources.GetObject(name, Culture);
        }
        
        public static string GetString(string name) {
            SR sys = GetLoader();
            if ((sys == null)) {
                return null;
            }
            return sys.resources.GetString(name, Culture);
        }
        
        /// <summary>
        /// Strings longer than 1024 characters are cut to their first 1021 characters plus "...",
        /// so a 2000-character argument becomes exactly 1024. The shortened value is written back
        /// into args, so an array the caller passed in is changed. With no arguments the raw
        /// resource text is returned without formatting, which leaves any braces as they are.
        /// </summary>
        public static string GetString(string name, params object[] args) {
            SR sys = GetLoader();
            if ((sys == null)) {
                return null;
            }
            string res = sys.resources.GetString(name, Culture);
            if ((args != null) && (args.Length > 0)) {
                for (int i = 0; (i < args.Length); i = (i + 1)) {
                    string value = (args[i] as string);
                    if (((value != null) 
                                && (value.Length > 1024))) {
                        args[i] = (value.Substring(0, 1021) + "...");
                    }
                }
                return string.Format(CultureInfo.CurrentCulture, res, args);
            }
            else {
                return res;
            }
        }
        
        private static CultureInfo Culture {
            get {
                return Thread.CurrentThread.CurrentCulture;
            }
        }
        
        /// <summary>
        /// CompareExchange stores the new object only while the field is still null, so threads
        /// racing here all lock on the same object.
        /// </summary>
        private static object InternalSyncObject {
            get {
                if ((s_InternalSyncObject == null)) {
                    object o = new object();
                    System.Threading.Interlocked.CompareExchange(ref s_InternalSyncObject, o, null);
                }
                return s_InternalSyncObject;
            }
        }
        
        public static ResourceManager Resources {
            get {
                return GetLoader().resources;
            }
        }
        
        /// <summary>
        /// Applies each control's resources by its Name, then recurses into child controls. The
        /// designer keeps nested controls' resources with the container's type, so that type is
        /// the resource source at every level.
        /// </summary>
        public static void ApplyResources(Control.ControlCollection controls, Type ContainerType) {
            ComponentResourceManager resources = new ComponentResourceManager(ContainerType);
            foreach (Control ctrl in controls) {
                resources.ApplyResources(ctrl, ctrl.Name);
                if (ctrl.Controls.Count != 0) {
                    ApplyResources(ctrl.Controls, ContainerType);
                }
            }
        }
        
        private ResourceManager resources;
        
        private static SR loader;

        private static object s_InternalSyncObject;
    }
}
