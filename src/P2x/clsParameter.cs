/*
 * Holds the device parameter table and converts each numeric parameter between the text shown to
 * the user and a double in device units. Text goes in through SetValue, then SetDoubleValue parses
 * it, ScaleOut divides or offsets it by a factor from Umrechnungsfaktoren, and the limits are
 * checked; SetStringValuesFromDouble runs the reverse path through ScaleIn. The factor depends on
 * shared state, the unit chosen per scale type in ScaleUnits, so SetScaleUnit changes the
 * conversion of every parameter of that scale. Saving writes the device-unit doubles of user
 * parameters to an ini file, and loading reads them back and rebuilds the texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.IO;

namespace P2x
{
    /// <summary>
    /// value holds the text in display units, dValue the same quantity in device units, and error
    /// the result of the last parse or state change.
    /// </summary>
    public class clsParameterDef
    {
        public string name;
        public string nameRead;
        public string nameWrite;
        public string nameResponse;
        public dataType type;
        public scaleType scale;
        public string value;
        public double dValue;
        public bool checkMinMax;
        public double minValue;
        public double maxValue;
        public bool refresh;
        /// <summary>
        /// Decides which entries are saved to and loaded from file; GetUserMode compares it with
        /// isSyncParameter.
        /// </summary>
        public bool isUserParameter;
        public bool isSyncParameter;
        public bool isLVFParameter;
        public string Unit;
        public parameterError error;
        public bool checkWriteAnswer;
    }

    public class clsParameterBackup
    {
        public string name;
        public string value;
    }

    public class clsParameter
    {
        /// <summary>
        /// Set to true on any min or max error in SetDoubleValue; nothing in this class sets it
        /// back to false.
        /// </summary>
        public bool Rotes_Feld;

        /// <summary>
        /// Format applied to D-scaled values in SetStringValuesFromDouble; it must be set before
        /// that runs, since String.Format throws on a null format.
        /// </summary>
        public string Format;

        private clsIniFile IniFile = new clsIniFile();

        public List<clsParameterDef> Parameter = new List<clsParameterDef>();

        public string[] sKPos = {"{0:F2}",
                                    "{0:F4}",
                                    "{0:F5}",
                                    "{0:F3}",
                                    "{0:F5}",
                                    "{0:F6}",
                                    "{0:F5}",
                                    "{0:F6}"};

        /// <summary>
        /// Current unit per scale type, indexed by the scale's integer value; GetScale converts the
        /// entry to int and uses it as the column into Umrechnungsfaktoren, and the plain 0 entries
        /// select column 0.
        /// </summary>
        public object[] ScaleUnits = {0, unitD.Pa, unitVS.m3_s, unitMF.kg_s, unitSG.m_s , 0, 0, unitLVF.m3};

        /// <summary>
        /// Rows follow the scale types as commented, columns the unit values. With row 1 and column
        /// 1 the factor is 0.01, so ScaleIn turns 500 into 5 and ScaleOut turns 5 back into 500. In
        /// the rows commented m1 and p1 the value is used as an offset, not a multiplier.
        /// </summary>
        public double[,] Umrechnungsfaktoren =
                                     {{1,	    0,          0,			0,		    0,          0,              0,          0,          0},               // None
                                      {1,		0.01,	    0.001,		0.01,		0.101972,	0.00750062,	    0.00014504,	0.00401463,	0.0002953},		  // D
                                      {1,		3600,	    11811.023622047,  0,		    0,	        0, 	            0, 	        0,          0},               // VS
		                              {1,		60,		    3600,		0,			0,		    0,		        0,		    0,          0}, 	          // MF
		                              {1,		2.236921,   3.280839,	196.8504,   3.6,	    0,		        0,	        0,          0}, 	          // SG
		                              {-1,		0,		    0,		    0,			0,		    0,		        0,		    0,          0},		          // m1
		                              {1,		0,		    0,			0,			0,	    	0,	        	0,	        0,          0},		          // p1
		                              {1,		1,		    35.314666721489,	1,			0,		0,		0,		0,       0}};		          // LVF

        /// <summary>
        /// A name that is already present is ignored, so the first definition wins. dValue starts
        /// at MinValue when that is positive and at 0 otherwise, and isSyncParameter starts equal
        /// to isUserParameter, which makes GetUserMode true for a new entry.
        /// </summary>
        public void Add(string Name, string NameRead, string NameWrite, string NameResponse, dataType Type, scaleType Scale, bool CheckMinMax, double MinValue, double MaxValue, bool Refresh, bool IsUserParameter, bool CheckWriteAnswer)
        {
            if (GetIndex(Name) < 0)
            {
                clsParameterDef PD = new clsParameterDef();

                PD.name = Name;
                PD.nameRead = NameRead;
                PD.nameWrite = NameWrite;
                PD.nameResponse = NameResponse;
                PD.type = Type;
                PD.scale = Scale;
                PD.value = "";

                if (MinValue > 0)
                    PD.dValue = MinValue;
                else
                    PD.dValue = 0;

                PD.checkMinMax = CheckMinMax;
                PD.minValue = MinValue;
                PD.maxValue = MaxValue;
                PD.error = parameterError.None;
                PD.refresh = Refresh;
                PD.isUserParameter = IsUserParameter;
                PD.isSyncParameter = IsUserParameter;
                PD.isLVFParameter = false;
                PD.Unit = "0";
                PD.checkWriteAnswer = CheckWriteAnswer;

                Parameter.Add(PD);
            }
        }

        /// <summary>
        /// Indices of later entries shift down by one, so indices held elsewhere go stale.
        /// </summary>
        public void Remove(string Name)
        {
            int Nr;

            Nr = GetIndex(Name);

            if (Nr >= 0)
                Parameter.RemoveAt(Nr);
        }

        /// <summary>
        /// Short form for a user parameter with limit checking and a write-answer check, whose read
        /// and write names get a "?" or "&gt;" prefix.
        /// </summary>
        public void Add(string Name, dataType Type, scaleType Scale, double MinValue, double MaxValue, bool Refresh = false)
        {
            Add(Name, "?" + Name, ">" + Name, Name, Type, Scale, true, MinValue, MaxValue, Refresh, true, true);
        }

        public void SetSyncMode(string Name, bool Enable)
        {
            int Index;

            Index = GetIndex(Name);

            if (Index >= 0)
            {
                Parameter[Index].isSyncParameter = Enable;
            }
        }

        public void SetUnit(string Name, string unit)
        {
            int Index;

            Index = GetIndex(Name);

            if (Index >= 0)
            {
                Parameter[Index].Unit = unit;
            }
        }

        public string GetUnit(string Name)
        {
            int Index;

            Index = GetIndex(Name);

            if (Index >= 0)
            {
                return Parameter[Index].Unit;
            }
            return "";
        }

        public void SetLVFMode(string Name, bool Enable)
        {
            int Index;

            Index = GetIndex(Name);

            if (Index >= 0)
            {
                Parameter[Index].isLVFParameter = Enable;
            }
        }

        public void SetRefresh(string Name, bool Enable)
        {
            int Index;

            Index = GetIndex(Name);

            if (Index >= 0)
            {
                Parameter[Index].refresh = Enable;
            }
        }

        public bool GetLVFMode(string Name)
        {
            int Index;

            Index = GetIndex(Name);

            return(Index >= 0 && Parameter[Index].isLVFParameter);
        }

        /// <summary>
        /// True when the sync and user flags agree. A user parameter after SetSyncMode(name, false)
        /// gives false, a non-user parameter with sync also off gives true, and an unknown name
        /// gives false.
        /// </summary>
        public bool GetUserMode(string Name)
        {
            int Index;

            Index = GetIndex(Name);

            if (Index >= 0)
            {
                if ((Parameter[Index].isSyncParameter && Parameter[Index].isUserParameter) ||
                   (!Parameter[Index].isSyncParameter && !Parameter[Index].isUserParameter))
                    
                    return true;
            }

            return false;

        }

        // Parameterindex zu einem Namen ermitteln
        public int GetIndex(string Name)
        {
            int i;

            // Linear scan with case-sensitive ordinal comparison; the name-based accessors check
            // for the -1 result before indexing.
            for (i = 0; i < Parameter.Count; i++)
            {
                if (Parameter[i].name == Name)
                    return i;
            }

            return -1;
        }

        public string GetValue(string Name)
        {
            int Index;

            Index = GetIndex(Name);

            if (Index == -1)
                return "";

            return Parameter[Index].value;
        }

        public double GetDoubleValue(string Name)
        {
            int Index;

            Index = GetIndex(Name);

            if (Index == -1)
                return 0;

            return Parameter[Index].dValue;
        }

        /// <summary>
        /// Returns the index written to, or -1 for an unknown name; dValue only follows once
        /// SetDoubleValue runs.
        /// </summary>
        public int SetValue(string Name, string Value)
        {
            int Index;

            Index = GetIndex(Name);

            if (Index >= 0)
                Parameter[Index].value = Value;

            return Index;
        }

        public bool SetMinMaxValue(string Name, double Min, double Max)
        {
            int Index;

            Index = GetIndex(Name);

            if (Index < 0)
                return false;

            Parameter[Index].minValue = Min;
            Parameter[Index].maxValue = Max;

            return true;
        }

        public parameterError GetError(string Name)
        {
            int Index;

            Index = GetIndex(Name);

            if (Index == -1)
                return parameterError.None;

            return Parameter[Index].error;
        }

        public dataType GetDatatype(string Name)
        {
            int Index;

            Index = GetIndex(Name);

            if (Index == -1)
                return dataType.None;

            return Parameter[Index].type;
        }

        /// <summary>
        /// An out-of-range index reports Unused, while the name-based overload returns None for an
        /// unknown name.
        /// </summary>
        public parameterError GetError(int i)
        {
            if (i < 0 || i >= Parameter.Count)
                return parameterError.Unused;

            return Parameter[i].error;
        }

        public string GetName(int i)
        {
            if (i < 0 || i >= Parameter.Count)
                return "";

            return  Parameter[i].name;
        }

        public int GetParameterCount()
        {
            return Parameter.Count;
        }

        /// <summary>
        /// Index must be a valid position. Both '.' and ',' become the culture's decimal separator,
        /// so "1.5" and "1,5" both parse, but "1,234.5" ends up with two separators and fails. On a
        /// parse failure dValue falls back to minValue and the method returns false; a range error
        /// still stores the scaled number and returns true.
        /// </summary>
        public bool SetDoubleValue(int Index)
        {
            bool Result = true;
            string S;
            double Temp = 0;
            parameterError Err = parameterError.None;

            S = Parameter[Index].value;
            S = S.Trim();
            S = S.Replace(".", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            S = S.Replace(",", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);

            try
            {
                Temp = Convert.ToDouble(S);
            }
            catch
            {
                Err = parameterError.NaNErr;
            }

            // Runs on failed input too, but that result is discarded in the default branch below.
            Temp = ScaleOut(Temp, Index);

            // The limits are compared in device units, because Temp has already been scaled, and
            // only for parsed input. A max check that fails overrides an earlier min error.
            if(Parameter[Index].checkMinMax && Err == parameterError.None){
                 if (Temp < Parameter[Index].minValue)
                 {
                    Err = parameterError.MinErr;
                    Rotes_Feld = true;
                 }


                if (Temp > Parameter[Index].maxValue)
                { 
                    Err = parameterError.MaxErr;
                    Rotes_Feld = true;
                }
            }

            Parameter[Index].error = Err;

            // In this method Err can only be None, MinErr, MaxErr or NaNErr, so the default branch
            // handles NaNErr alone.
            switch(Err)
            {
                case parameterError.None:
                case parameterError.MaxErr:
                case parameterError.MinErr:
                    Parameter[Index].dValue = Temp;
                    break;

                default:
                    Parameter[Index].dValue = Parameter[Index].minValue;
                    Result = false;
                    break;
            }

            return Result;


        }


        /// <summary>
        /// Only numeric parameters with a write name and non-empty text are parsed. The
        /// non-short-circuit &amp;= keeps calling SetDoubleValue after a failure, so every entry is
        /// processed and the result is false if any parse failed.
        /// </summary>
        public bool SetAllDoubleValues()
        {
            bool Result = true;
            int i;

            for (i = 0; i < Parameter.Count; i++)
            {
                if (Parameter[i].nameWrite != "")
                {
                    if (Parameter[i].value != "")
                    {
                        switch(Parameter[i].type)
                        {
                            case dataType.Int:
                            case dataType.UInt:
                            case dataType.Float:
                            case dataType.UFloat:
                                Result &= SetDoubleValue(i);
                                break;
                        }
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Overwrites the text of every numeric parameter with ScaleIn of its dValue; D-scaled
        /// values use Format, the rest Convert.ToString in the current culture.
        /// </summary>
        public void SetStringValuesFromDouble()
        {
            int i;
             
            for (i = 0; i < Parameter.Count; i++)
            {
                switch (Parameter[i].type)
                {
                    case dataType.Int:
                    case dataType.UInt:
                    case dataType.Float:
                    case dataType.UFloat:
                        
                        if (Parameter[i].scale == scaleType.D)
                            Parameter[i].value = String.Format(Format , ScaleIn(Parameter[i].dValue, i));
                        else
                            Parameter[i].value = Convert.ToString(ScaleIn(Parameter[i].dValue, i));
                        
                       break;
                }
            }
        }

        // Scale Parameter ausgeben (for Backup)

        public double GetScale(int ParameterIndex)
        {
            // The row is the parameter's scale and the column the unit stored for that scale in
            // ScaleUnits.
            return Umrechnungsfaktoren[System.Convert.ToInt32(Parameter[ParameterIndex].scale), Convert.ToInt32(ScaleUnits[Convert.ToInt32(Parameter[ParameterIndex].scale)])];
        }

        /// <summary>
        /// Inverse of ScaleIn. For the m1 and p1 rows the factor is subtracted: with the factor 1 a
        /// value of 5 becomes 4, and with -1 it becomes 6. A scale with no case returns 0.
        /// </summary>
        public double ScaleOut(double value, int ParameterIndex)
        {
            double Temp = 0;

            switch (Parameter[ParameterIndex].scale)
            {
                case scaleType.None:
                    Temp = value;
                    break;

                case scaleType.D:
                case scaleType.VS:
                case scaleType.MF:
                case scaleType.SG:
                    Temp = value / GetScale(ParameterIndex);
                    break;

                case scaleType.m1:
                case scaleType.p1:
                    Temp = value - GetScale(ParameterIndex); 
                    break;

                case scaleType.LVF:
                    Temp = value / GetScale(ParameterIndex);
                    break;
            }

            return Temp;
        }

        /// <summary>
        /// Multiplies by the factor, or adds it for the offset scales, so the 4 from ScaleOut
        /// becomes 5 again.
        /// </summary>
        public double ScaleIn(double value, int ParameterIndex)
        {
            double Temp = 0;

            switch (Parameter[ParameterIndex].scale)
            {
                case scaleType.None:
                    Temp = value;
                    break;

                case scaleType.D:
                case scaleType.VS:
                case scaleType.MF:
                case scaleType.SG:
                    Temp = value * GetScale(ParameterIndex);
                    break;

                case scaleType.m1:
                case scaleType.p1:
                    Temp = value + GetScale(ParameterIndex);
                    break;

                case scaleType.LVF:
                    Temp = value * GetScale(ParameterIndex);
                    break;
            }

            return Temp;
        }

        public double ScaleIn(string value, int ParameterIndex)
        {
            return ScaleIn(Convert.ToDouble(value), ParameterIndex);
        }

        /// <summary>
        /// Unit must convert to an int within the table's columns; every parameter of that scale
        /// uses it from the next conversion on.
        /// </summary>
        public void SetScaleUnit(scaleType ST, object Unit)
        {
            ScaleUnits[Convert.ToInt32(ST)] = Unit;
        }

        /// <summary>
        /// With OnlyRefreshPar false every entry gets State; with true only entries flagged refresh
        /// do.
        /// </summary>
        public void SetErrorState(parameterError State, bool OnlyRefreshPar)
        {
            foreach (clsParameterDef PD in Parameter)
            {
                if (!OnlyRefreshPar || PD.refresh)
                    PD.error = State;
            }
        }

        public void SetErrorState(string Name, parameterError State)
        {
            int Index;

            Index = GetIndex(Name);
            if (Index >= 0)
                Parameter[Index].error = State;
        }

        /// <summary>
        /// File.Delete succeeds when the file is missing; an IOException is shown and ends the
        /// save, while other exceptions propagate. SetAllDoubleValues runs first, so the file holds
        /// the current texts converted to device units and written in the current culture's number
        /// format.
        /// </summary>
        public void SaveParameterToFile(string Filename)
        {
            try
            {
                File.Delete(Filename);
            }
            catch (IOException Ex)
            {
                MessageBox.Show(Ex.Message);
                return;
            }

            SetAllDoubleValues();

            IniFile.File(Filename);

            foreach (clsParameterDef PD in Parameter)
            {
                if (PD.isUserParameter)
                {
                    switch (PD.type)
                    {
                        case dataType.Int:
                        case dataType.UInt:
                        case dataType.Float:
                        case dataType.UFloat:
                            IniFile.WriteValue(PD.name, Convert.ToString(PD.dValue));
                            break;

                        case dataType.String:
                            IniFile.WriteValue(PD.name, PD.value);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// For each user parameter a missing or empty entry resets dValue to minValue and the text
        /// to empty, and the error is cleared in both cases. A number that still fails to parse
        /// after separator normalization throws FormatException out of this method.
        /// SetStringValuesFromDouble then rebuilds the text of all numeric parameters, not only the
        /// loaded ones.
        /// </summary>
        public void LoadParameterFromFile(string Filename)
        {
            string S;

            IniFile.File(Filename);
            // When the file counts as old, m1 and p1 values read below get ScaleOut, the same step
            // SetDoubleValue applies to typed text; with the p1 factor of 1, a stored 5 becomes 4.
            bool UseOldSave = IniFile.IsOldFile();

            foreach (clsParameterDef PD in Parameter)
            {
                if (PD.isUserParameter)
                {
                    S = IniFile.ReadValue(PD.name);

                    if (S != "")
                        {
                        switch (PD.type)
                        {
                            case dataType.Int:
                            case dataType.UInt:
                            case dataType.Float:
                            case dataType.UFloat:
                                S = S.Replace(".", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                S = S.Replace(",", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                PD.dValue = Convert.ToDouble(S);

                                // @ 0.6.2 Prüfung auf Altfiles  vom scaleType -1,+1
                                if (UseOldSave && (PD.scale == scaleType.m1 || PD.scale == scaleType.p1))
                                   PD.dValue = ScaleOut(PD.dValue, GetIndex(PD.name));
                                    break;

                            case dataType.String:
                                PD.value = S;
                                break;
                        }
                    }
                    else
                    {
                        PD.dValue = PD.minValue;
                        PD.value = "";
                    }

                    PD.error = parameterError.None;
                }
            }

            SetStringValuesFromDouble();
        }
    }
}
