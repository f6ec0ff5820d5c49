namespace P2x
{
  /// <summary>
  /// The numbers are set explicitly, so the member order does not give the stored value; D is 0.
  /// </summary>
  public enum LangType
  {
    E = 1,
    D = 0,
    I = 3,
    F = 2
  }
  public enum unitMF
  {
    kg_s,
    kg_min,
    kg_h
  }
  public enum unitD
  {
    Pa,
    hPa,
    kPa,
    mbar,
    mmH2O,
    mmHg,
    Psi,
    inH2O,
    inHg
  }
  public enum unitVS
  {
    m3_s,
    m3_h,
    ft3_h
  }
  public enum unitLVF
  {
    none,
    m3,
    ft3,
    kg
  }
  public enum unitSG
  {
    m_s,
    mph,
    f_s,
    f_min,
    km_h
  }

  /// <summary>
  /// Selects which unit group a value is scaled by; the names match the unit enums above.
  /// </summary>
  public enum scaleType
  {
    None,
    D,
    VS,
    MF,
    SG,
    m1,
    p1,
    LVF
  }
  public enum objectType
  {
    None,
    Textbox,
    Combobox,
    Label
  }
  /// <summary>
  /// Value type used for a parameter; the U types are unsigned.
  /// </summary>
  public enum dataType
  {
    Int,
    UInt,
    Float,
    UFloat,
    String,
    None
  }
}
