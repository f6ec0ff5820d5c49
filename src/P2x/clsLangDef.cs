using P2x;

namespace P2x
{
    #region class clsLangDef

    // object for collection a language definition entry
    public class clsLangDef		
    {
        // label name
        public string Name;
        // different languages in a string array
        public string[] Text;
        // scaling factor
        public scaleType Unit;
        // should min max values shown ?
        public MinMax ShowMinMax;
        // entry enabled in GUI ?
        public bool aktiv;
    }
    #endregion
}
