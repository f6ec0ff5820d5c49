using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace P2x.Properties
{
  [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
  internal sealed partial class Settings : ApplicationSettingsBase
  {
    private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());

    public static Settings Default
    {
      get
      {
        return Settings.defaultInstance;
      }
    }

    [DebuggerNonUserCode]
    [UserScopedSetting]
    [DefaultSettingValue("COM1")]
    public string ComPort
    {
      get
      {
        return (string)this["ComPort"];
      }
      set
      {
        this["ComPort"] = value;
      }
    }

    [DebuggerNonUserCode]
    [DefaultSettingValue("D")]
    [UserScopedSetting]
    public string Lang
    {
      get
      {
        return (string)this["Lang"];
      }
      set
      {
        this["Lang"] = value;
      }
    }

    [UserScopedSetting]
    [DebuggerNonUserCode]
    [DefaultSettingValue("Pa")]
    public string UnitD
    {
      get
      {
        return (string)this["UnitD"];
      }
      set
      {
        this["UnitD"] = value;
      }
    }

    [DefaultSettingValue("m3_s")]
    [DebuggerNonUserCode]
    [UserScopedSetting]
    public string UnitVS
    {
      get
      {
        return (string)this["UnitVS"];
      }
      set
      {
        this["UnitVS"] = value;
      }
    }

    [UserScopedSetting]
    [DebuggerNonUserCode]
    [DefaultSettingValue("kg_s")]
    public string UnitMF
    {
      get
      {
        return (string)this["UnitMF"];
      }
      set
      {
        this["UnitMF"] = value;
      }
    }

    [UserScopedSetting]
    [DebuggerNonUserCode]
    [DefaultSettingValue("m_s")]
    public string UnitSG
    {
      get
      {
        return (string)this["UnitSG"];
      }
      set
      {
        this["UnitSG"] = value;
      }
    }

    [UserScopedSetting]
    [DefaultSettingValue("kg")]
    [DebuggerNonUserCode]
    public string UnitLVF
    {
      get
      {
        return (string)this["UnitLVF"];
      }
      set
      {
        this["UnitLVF"] = value;
      }
    }
  }
}
