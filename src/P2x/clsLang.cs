/*
 * Keeps a list of named display texts, each with one string per language, a unit category, a
 * min/max display mode and an active flag, and builds labels from them. Lookups scan the list in
 * insertion order and use the first entry whose name matches, so a duplicate added later is hidden
 * from reads. GetText and GetUnitD turn the unit category into a unit name through
 * GetScaleUnitName, which reads the unit choice from the application settings on every call, so a
 * changed setting shows up on the next lookup.
 */
using System;
using System.Collections.Generic;

namespace P2x
{
    public class clsLang
    {
        /// <summary>
        /// Add never checks for an existing name, so several definitions can share one.
        /// </summary>
        public List<clsLangDef> Lang = new List<clsLangDef>();

        /// <summary>
        /// Each array is indexed by the integer value parsed from the matching unit setting in
        /// GetScaleUnitName, so its order must follow that enum's values.
        /// </summary>
        public string[] namesUnitD = { "Pa", "hPa", "kPa", "mbar", "mmH2O", "mmHg", "Psi", "inH2O", "inHg" };
        public string[] namesUnitVS = { "m³/s", "m³/h", "ft³/h" };
        public string[] namesUnitMF = { "kg/s", "kg/min", "kg/h" };
        public string[] namesUnitSG = { "m/s", "mph", "ft/s", "ft/min", "km/h" };
        public string[] namesUnitLVF = { "", "m³", "ft³", "kg" };

        /// <summary>
        /// Its integer value selects the element of each definition's Text array, so every Text
        /// array needs an entry at that position or GetText throws IndexOutOfRangeException.
        /// </summary>
        public LangType CurrentLang;

        public clsLang()
        {
        }



        /// <summary>
        /// Every overload ends here, and new definitions start active.
        /// </summary>
        public void Add(string Name, string[] Text, scaleType Unit, MinMax ShowMinMax)
        {
            clsLangDef LD = new clsLangDef();

            LD.Name = Name;
            LD.Text = Text;
            LD.Unit = Unit;
            LD.ShowMinMax = ShowMinMax;
            LD.aktiv = true;

            Lang.Add(LD);
        }
        public void Add(string Name, string[] Text, scaleType Unit)
        {
            Add(Name, Text, Unit, MinMax.None);
        }
        public void Add(string Name, string[] Text, MinMax ShowMinMax)
        {
            Add(Name, Text, scaleType.None, ShowMinMax);
        }
        public void Add(string Name, string[] Text)
        {
            Add(Name, Text, scaleType.None, MinMax.None);
        }

        public string GetText(string Name)
        {
            if (Name =="")
                return "";

            foreach(clsLangDef LangDef in Lang)
            {
                // The unit follows after a space, so a definition without a unit yields text
                // ending in a trailing space.
                if (LangDef.Name == Name)
                    return LangDef.Text[Convert.ToInt32(CurrentLang)] + " " + GetScaleUnitName(LangDef.Unit,true);
            }

            return "";
        }

        public string GetUnitD(string Name)
        {
            if (Name == "")
                return "";

            foreach (clsLangDef LangDef in Lang)
            {
                if (LangDef.Name == Name)
                    return GetScaleUnitName(LangDef.Unit, false);
            }

            return "";
        }

        public MinMax GetMinMax(string Name)
        {
            if (Name == "")
                return MinMax.None;

            foreach (clsLangDef LangDef in Lang)
            {
                if (LangDef.Name == Name)
                    return LangDef.ShowMinMax;
            }

            return MinMax.None;
        }

        public bool GetState(string Name)
        {
            if (Name == "")
                return false;

            foreach (clsLangDef LangDef in Lang)
            {
                if (LangDef.Name == Name)
                    return LangDef.aktiv;
            }

            return false;
        }

        /// <summary>
        /// Only the first definition with that name is changed.
        /// </summary>
        public void SetMinMax(string Name, MinMax ShowMinMax)
        {
            if (Name == "")
                return;

            foreach (clsLangDef LangDef in Lang)
            {
                if (LangDef.Name == Name)
                {
                    LangDef.ShowMinMax = ShowMinMax;
                    return;
                }
            }
        }

        /// <summary>
        /// Unlike the other lookups it has no empty-name guard and keeps going after a match, so
        /// every definition with that name gets the new state.
        /// </summary>
        public void SetAktiv(string Name, bool State)
        {
            foreach (clsLangDef LangDef in Lang)
            {
                if (LangDef.Name == Name)
                    LangDef.aktiv = State;
            }
        }

        /// <summary>
        /// Enum.Parse accepts the setting as a member name or a numeric string; for example UnitD
        /// "1" gives index 1, "hPa", and with InBracket "[hPa]". A string matching neither throws
        /// ArgumentException, and an index past the names array throws IndexOutOfRangeException.
        /// </summary>
        public string GetScaleUnitName(scaleType ST, bool InBracket)
        {
            string Temp = "";
            int Index = 0;

            // beim ersten Aufruf nach der Installation "-1" noch umbiegen
            if (Properties.Settings.Default.UnitD == "-1")
                Properties.Settings.Default.UnitD = "0";

            switch (ST)
            {
                case scaleType.D:
                    Index = Convert.ToInt32((unitD)Enum.Parse(typeof(unitD), Properties.Settings.Default.UnitD));
                    Temp = namesUnitD[Index];
                    break;
                case scaleType.VS:
                    Index = Convert.ToInt32((unitVS)Enum.Parse(typeof(unitVS), Properties.Settings.Default.UnitVS));
                    Temp = namesUnitVS[Index];
                    break;
                case scaleType.MF:
                    Index = Convert.ToInt32((unitMF)Enum.Parse(typeof(unitMF), Properties.Settings.Default.UnitMF));
                    Temp = namesUnitMF[Index];
                    break;
                case scaleType.SG:
                    Index = Convert.ToInt32((unitSG)Enum.Parse(typeof(unitSG), Properties.Settings.Default.UnitSG));
                    Temp = namesUnitSG[Index];
                    break;
                case scaleType.LVF:
                    Index = Convert.ToInt32((unitLVF)Enum.Parse(typeof(unitLVF), Properties.Settings.Default.UnitLVF));
                    Temp = namesUnitLVF[Index];
                    break;
            }

            // Categories without a case, and the empty first LVF name, return an empty string with
            // no brackets.
            if (Temp != "" && InBracket)
                Temp =  "[" + Temp + "]";

            return Temp;
        }
    }
}
