using System;
using PelsaTor.Presentation;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace PowerPluginDLL
{
   /// <summary>
   /// The Power page's plug-in entry: the Control Point loads it from the registry and hosts its
   /// VistaPowerUserControl1.
   /// </summary>
   public class PowerImplementation1 : IUccPlugin
   {
      /// <summary>
      /// Both icons are loaded from embedded resources when the plug-in is constructed.
      /// </summary>
      private Icon ButtonIconFromDLL = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("PowerPluginDLL.Resources.StaticImage.ico"));
      private Icon SelectedButtonIconFromDLL = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("PowerPluginDLL.Resources.ActiveImage.ico"));
      private VistaPowerUserControl1 _powerUserControl = new VistaPowerUserControl1();

      /// <summary>
      /// provide a delegate to DCP that will return the coordinates of the top left of the main
      /// window
      /// </summary>
      private GetWindowPos windowPosCallBack = null;

      /// <summary>
      /// provide text to display on button representing Power plugin
      /// </summary>
      public string ButtonText
      {
         get
         {
            return _powerUserControl.LocRM.GetString("IDS_Power_ButtonName");
         }
      }

      /// <summary>
      /// provide power button icon when button does *not* have the focus.
      /// </summary>
      public Icon ButtonIcon
      {
         get
         {
            return ButtonIconFromDLL;
         }
      }

      /// <summary>
      /// provide power button icon when button *does* have the focus.
      /// </summary>
      public Icon SelectedButtonIcon
      {
         get
         {
            return SelectedButtonIconFromDLL;
         }
      }

      /// <summary>
      /// panel housing the Power preferences; its first Refresh builds it.
      /// </summary>
      public UserControl ContentPanel
      {
         get
         {
            return _powerUserControl;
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
      /// The page watches the battery notifications other programs post, so it is added as a
      /// message filter.
      /// </summary>
      public void OnInitialize()
      {
         Application.AddMessageFilter(_powerUserControl);
      }

      /// <summary>
      /// this callback will be called when the host needs to get the
      /// current position of the main window.
      /// </summary>
      public GetWindowPos GetMainWindowCoordinates
      {
         set
         {
            windowPosCallBack = value;
         }
      }

      /// <summary>
      /// Refreshing builds the page the first time and then reads the power status again.
      /// </summary>
      public void OnSelected()
      {
         _powerUserControl.Refresh();
      }

      public void OnLostFocus()
      {
      }

      public bool OnClosing()
      {
         return true;
      }
   }
}
