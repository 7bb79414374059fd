using System;
using PelsaTor.Presentation;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Management;
using System.Reflection;

namespace DisplayPluginDLL
{
   public class DisplayImplementation1 : IUccPlugin
   {
      private class NativeMethods
      {
         [DllImport("DCPPluginSupportDLL.dll", CallingConvention = CallingConvention.Cdecl)]
         public static extern bool InitGlobals();

         [DllImport("DCPPluginSupportDLL.dll", CallingConvention = CallingConvention.Cdecl)]
         public static extern int IsPortable();
      }

      /// <summary>
      /// These values must match what IsPortable returns.
      /// </summary>
      private enum SYSTEM_TYPE
      {
         DESKTOP = 0,
         NOTEBOOK = 1,
         UNKNOWN = -1
      }

      /// <summary>
      /// Both icons are loaded from embedded resources when the plug-in is constructed. A renamed
      /// resource gives a null stream and makes construction fail.
      /// </summary>
      private Icon ButtonIconFromDLL = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("DisplayPluginDLL.Resources.StaticImage.ico"));
      private Icon SelectedButtonIconFromDLL = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("DisplayPluginDLL.Resources.ActiveImage.ico"));
      private UserControl _displayUserControl = null;
      private int _portableValue = (int)SYSTEM_TYPE.UNKNOWN;

      /// <summary>
      /// provide a delegate to DCP that will return the coordinates of the top left of the main 
      /// BBManager window
      /// This value is set by calling Get_Main_Window_Coordinates before 
      /// the Initialize call to the plugin
      /// </summary>
      private GetWindowPos windowPosCallBack = null;

      /// <summary>
      /// provide text to display on button representing Display plugin
      /// </summary>
      public string ButtonText
      {
         get
         {
            return Resource1.IDS_Display_ButtonName;
         }
      }

      /// <summary>
      /// provide display button icon when button does *not* have the focus.
      /// </summary>
      public Icon ButtonIcon
      {
         get
         {
            return ButtonIconFromDLL;
         }
      }

      /// <summary>
      /// provide display button icon when button *does* have the focus.
      /// </summary>
      public Icon SelectedButtonIcon
      {
         get
         {
            return SelectedButtonIconFromDLL;
         }
      }

      /// <summary>
      /// panel housing the Display preferences.
      /// </summary>
      public UserControl ContentPanel
      {
         get
         {
            // The panel is built lazily here because the host may ask for it before or without
            // calling OnInitialize. Callers must cope with a null result when the system type
            // cannot be determined.
            doSafeInitialize();
            return _displayUserControl;
         }
      }

      /// <summary>
      /// This MUST match the main DCP application's version.
      /// </summary>
      public string Version
      {
         get
         {
            return "A8";
         }
      }

      /// <summary>
      /// provide this UI's help context ID ,number
      /// </summary>
      public int HelpContext
      {
         get
         {
            return 0;
         }
      }

      public bool PreInitialize
      {
         get
         {
            return false;
         }
      }
      /// <summary>
      /// perform one time of initialziation.
      /// this method will be called by Bodybuilder
      /// immediately after the plugin has been loaded.
      /// </summary>
      public void OnInitialize()
      {
         doSafeInitialize();

         // The cast assumes doSafeInitialize built a NotebookDisplayUserControl1, which holds
         // because _portableValue is only set to NOTEBOOK on the path that creates that control.
         // If InitGlobals failed, _portableValue stays UNKNOWN and no filter is added.
         if (_portableValue == (int)SYSTEM_TYPE.NOTEBOOK)
         {
            //ChromeGL needs a MessageFilter installed to intercept mouse hover messages over popups when semitransparency is enabled
            //So, we won't unless we're on a notebook.
             Application.AddMessageFilter(((NotebookDisplayUserControl1)this._displayUserControl));
         }
      }


      /// <summary>
      /// this callback will be called when bodybuilder needs to get the 
      /// current position of the main BodyBuilder window.
      /// </summary>
      public GetWindowPos GetMainWindowCoordinates
      {
         set
         {
            windowPosCallBack = value;
         }
      }

      public void OnSelected()
      {
      }
      public void OnLostFocus()
      {
      }
      public bool OnClosing()
      {
         return false;
      }

      /// <summary>
      /// allocate control container if this
      /// method has not alerady been called.  
      /// This method is safe to be called multiple times
      /// since it will only attempt an initialization once.
      /// </summary>
      /// <returns>true if sucessful , false otherwise</returns>
      private bool doSafeInitialize()
      {
         try
         {
            // The null check is what makes repeated calls cheap. A failed or unknown-type attempt
            // leaves the control null, so the native calls run again on every later call.
            if (this._displayUserControl == null)
            {
               if (NativeMethods.InitGlobals() == true)
               {
                  // The native value is stored even when it is neither DESKTOP nor NOTEBOOK.
                  // OnInitialize relies on that stored value to decide whether to add the message
                  // filter.
                  _portableValue = NativeMethods.IsPortable();

                  // Only 0 and 1 produce a panel. Any other value returns false, and ContentPanel
                  // then hands back null to the host.
                  if (_portableValue == (int)SYSTEM_TYPE.DESKTOP)
                  {
                     _displayUserControl = new DesktopDisplayUserControl1();
                     _displayUserControl.Refresh();  //Added to fix an issue with Display first appearing blank.
                  }
                  else if (_portableValue == (int)SYSTEM_TYPE.NOTEBOOK)
                  {
                     _displayUserControl = new NotebookDisplayUserControl1();
                     _displayUserControl.Refresh();  //Added to fix an issue with Display first appearing blank.
                  }
                  else
                  {
                     //Unknown type.
                     return false;
                  }
               }
               else
               {
                  //Initializing the globals failed.
                  return false;
               }
            }
         }
         catch (Exception)
         {
            // Exceptions from the native calls or the control constructors are rethrown unchanged,
            // so the host sees them rather than getting a false result.
            throw;
         }
         return true;
      }

   }
}
