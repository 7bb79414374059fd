using System;
using System.Text;
using System.Reflection;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Resources;

namespace PelsaTor.Presentation
{
    /// <summary>
    /// Lazily created single instance over the "PelsaTor.Presentation.Resource" resources of this
    /// assembly; every lookup uses the current thread's culture.
    /// </summary>
    public sealed class SR
    {
        private ResourceManager resources;
        private static SR loader = null;
        private static object s_InternalSyncObject;

        internal SR()
        {
            resources = new ResourceManager("PelsaTor.Presentation.Resource", this.GetType().Assembly);
        }

        private static SR GetLoader()
        {
            if (loader == null)
            {
                lock (InternalSyncObject)
                {
                    // Checked again inside the lock so that two threads that both saw null still
                    // create only one SR.
                    if (loader == null)
                        loader = new SR();
                }
            }
            return loader;
        }

        public static object GetObject(string name)
        {
            SR sys = GetLoader();
            return sys == null ? null : sys.resources.GetObject(name, SR.Culture);
        }

        public static string GetString(string name)
        {
            SR sys = GetLoader();
            return sys == null ? null : sys.resources.GetString(name, SR.Culture);
        }

        public static string GetString(string name, params object[] args)
        {
            SR sys = GetLoader();
            if (sys == null)
                return null;
            string format = sys.resources.GetString(name, SR.Culture);
            // With no arguments the text is returned unformatted, so braces in it are left as they
            // are.
            if (args != null && args.Length > 0)
            {
                for (int i = 0; i < args.Length; ++i)
                {
                    string s = args[i] as string;
                    // Strings over 1024 characters are cut to 1021 plus "...", giving exactly
                    // 1024. The caller's array is changed in place.
                    if (s != null && s.Length > 1024)
                        args[i] = s.Substring(0, 1021) + "...";
                }
                return string.Format((IFormatProvider)CultureInfo.CurrentCulture, format, args);
            }
            return format;
        }

        private static System.Globalization.CultureInfo Culture
        {
            get { return System.Threading.Thread.CurrentThread.CurrentCulture; }
        }

        private static Object InternalSyncObject
        {
            get
            {
                if (s_InternalSyncObject == null)
                {
                    Object o = new Object();
                    // If two threads race, only the first object is stored and both return that
                    // same one.
                    System.Threading.Interlocked.CompareExchange(ref s_InternalSyncObject, o, null);
                }
                return s_InternalSyncObject;
            }
        }

        public static ResourceManager Resources
        {
            get { return SR.GetLoader().resources; }
        }

        /// <summary>
        /// Applies globalized resources to all the controls in the given collection recursively 
        /// </summary>
        public static void ApplyResources(Control.ControlCollection controls, Type ContainerType)
        {
            ComponentResourceManager resources = new ComponentResourceManager(ContainerType);

            foreach (Control c in controls)
            {
                resources.ApplyResources(c, c.Name);
                // Nested controls read resources under their own type, so a child user control
                // uses its own resource file.
                if (c.Controls.Count > 0)
                    ApplyResources(c.Controls, c.GetType());
            }
        }
    }
}
