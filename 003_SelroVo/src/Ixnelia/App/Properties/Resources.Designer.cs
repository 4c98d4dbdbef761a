namespace SelroVo.Ixnelia.App.Properties
{
  using System.CodeDom.Compiler;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Drawing;
  using System.Globalization;
  using System.Resources;

  [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
  [DebuggerNonUserCode]
  internal class Resources
  {
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    internal Resources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
      get
      {
        if (object.ReferenceEquals(resourceMan, null))
          resourceMan = new ResourceManager("SelroVo.Ixnelia.App.Properties.Resources", typeof (Resources).Assembly);
        return resourceMan;
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
      get => resourceCulture;
      set => resourceCulture = value;
    }

    internal static Bitmap Icon32 => (Bitmap) ResourceManager.GetObject("Icon32", resourceCulture);

    internal static Bitmap IMG0000 => (Bitmap) ResourceManager.GetObject("IMG0000", resourceCulture);

    internal static Bitmap IMG0001 => (Bitmap) ResourceManager.GetObject("IMG0001", resourceCulture);

    internal static Bitmap IMG0006 => (Bitmap) ResourceManager.GetObject("IMG0006", resourceCulture);

    internal static Bitmap IMG16_001 => (Bitmap) ResourceManager.GetObject("IMG16_001", resourceCulture);

    internal static Bitmap IMG16_002 => (Bitmap) ResourceManager.GetObject("IMG16_002", resourceCulture);

    internal static Bitmap IMG16_003 => (Bitmap) ResourceManager.GetObject("IMG16_003", resourceCulture);

    internal static Bitmap IMG16_004 => (Bitmap) ResourceManager.GetObject("IMG16_004", resourceCulture);

    internal static Bitmap IMG16_006 => (Bitmap) ResourceManager.GetObject("IMG16_006", resourceCulture);

    internal static Bitmap IMG16_007 => (Bitmap) ResourceManager.GetObject("IMG16_007", resourceCulture);

    internal static Bitmap IMG16_008 => (Bitmap) ResourceManager.GetObject("IMG16_008", resourceCulture);

    internal static Bitmap IMG16_009 => (Bitmap) ResourceManager.GetObject("IMG16_009", resourceCulture);

    internal static Bitmap IMG16_010 => (Bitmap) ResourceManager.GetObject("IMG16_010", resourceCulture);

    internal static Bitmap IMG16_011 => (Bitmap) ResourceManager.GetObject("IMG16_011", resourceCulture);

    internal static Bitmap IMG16_012 => (Bitmap) ResourceManager.GetObject("IMG16_012", resourceCulture);

    internal static Bitmap IMG16_101 => (Bitmap) ResourceManager.GetObject("IMG16_101", resourceCulture);

    internal static Bitmap IMG16_103 => (Bitmap) ResourceManager.GetObject("IMG16_103", resourceCulture);

    internal static Bitmap IMG16_104 => (Bitmap) ResourceManager.GetObject("IMG16_104", resourceCulture);

    internal static Bitmap IMG16_105 => (Bitmap) ResourceManager.GetObject("IMG16_105", resourceCulture);

    internal static Bitmap IMG16_106 => (Bitmap) ResourceManager.GetObject("IMG16_106", resourceCulture);

    internal static Bitmap IMG16_107 => (Bitmap) ResourceManager.GetObject("IMG16_107", resourceCulture);

    internal static Bitmap IMG16_108 => (Bitmap) ResourceManager.GetObject("IMG16_108", resourceCulture);

    internal static Bitmap IMG16_109 => (Bitmap) ResourceManager.GetObject("IMG16_109", resourceCulture);

    internal static Bitmap IMG16F_001 => (Bitmap) ResourceManager.GetObject("IMG16F_001", resourceCulture);

    internal static Bitmap IMG16F_002 => (Bitmap) ResourceManager.GetObject("IMG16F_002", resourceCulture);

    internal static Bitmap IMG16F_003 => (Bitmap) ResourceManager.GetObject("IMG16F_003", resourceCulture);

    internal static Bitmap IMG16F_005 => (Bitmap) ResourceManager.GetObject("IMG16F_005", resourceCulture);

    internal static Bitmap IMG16F_006 => (Bitmap) ResourceManager.GetObject("IMG16F_006", resourceCulture);

    internal static Bitmap IMG16F_007 => (Bitmap) ResourceManager.GetObject("IMG16F_007", resourceCulture);

    internal static Bitmap IMG32_001 => (Bitmap) ResourceManager.GetObject("IMG32_001", resourceCulture);

    internal static Bitmap IMG32_002 => (Bitmap) ResourceManager.GetObject("IMG32_002", resourceCulture);

    internal static Bitmap IMG32_003 => (Bitmap) ResourceManager.GetObject("IMG32_003", resourceCulture);

    internal static Bitmap IMG32_004 => (Bitmap) ResourceManager.GetObject("IMG32_004", resourceCulture);

    internal static Bitmap IMG32_005 => (Bitmap) ResourceManager.GetObject("IMG32_005", resourceCulture);

    internal static Bitmap IMG32_006 => (Bitmap) ResourceManager.GetObject("IMG32_006", resourceCulture);

    internal static Bitmap IMG32_999 => (Bitmap) ResourceManager.GetObject("IMG32_999", resourceCulture);

    internal static Bitmap subtitle => (Bitmap) ResourceManager.GetObject("subtitle", resourceCulture);

    internal static Bitmap title => (Bitmap) ResourceManager.GetObject("title", resourceCulture);

    internal static Bitmap titleblack => (Bitmap) ResourceManager.GetObject("titleblack", resourceCulture);

    internal static Bitmap selritia => (Bitmap) ResourceManager.GetObject("selritia", resourceCulture);

    internal static Bitmap selritia_up => (Bitmap) ResourceManager.GetObject("selritia_up", resourceCulture);
  }
}
