using System;
using System.Collections.Specialized;
using System.IO;
using Welmeren;

namespace SmartFFmpeg
{
    /// <summary>
    /// One conversion job. ParamString rebuilds the ffmpeg argument string from input, options and
    /// output on every read.
    /// </summary>
    class CTaskItem
    {
        private string _InputFilename;

        private readonly string FileInputParameter = "-i ";

        private string _ParamString;

        // Constructor
        public CTaskItem()
        {
            this.Options = new COptions();
            this.InfoOnly = false;
        }

        public string HelpParam
        {
            get;
            set;
        }

        public bool InfoOnly
        {
            get;
            set;
        }

        public string InputFilename
        {
            get
            {
                return _InputFilename;
            }
            set
            {
                _InputFilename = value;
                // Each assignment picks a new random .txt name next to the input. In directory
                // mode this file is the input list for the concat demuxer.
                this.TmpFile = Path.Combine(Path.GetDirectoryName(_InputFilename), Path.GetRandomFileName() + ".txt");
            }
        }

        public bool IsDirectory
        {
            get;
            set;
        }

        public bool IsFile
        {
            get;
            set;
        }

        public COptions Options
        {
            get;
            set;
        }

        public string OutputFilename
        {
            get;
            set;
        }

        public string ParamString
        {
            get
            {
                double l_TestNumber;                // Used for try-clause
                string l_Key;                       // Used as Dictionary-Key
                string l_Value;                     // Used as Dictionary-Value
                OrderedDictionary l_vfCommands;     // Used to save commands e.g. "-vf"
                OrderedDictionary l_afCommands;     // Used to save commands e.g. "-af"
                int l_FirstCommandParamPos;         // Position of first character where to insert commands e.g. "-vf"
                string l_CustomInput;               // Optional Input parameter supplied by user

                // Check if template-parameters are supplied
                if (this.HelpParam == null || this.HelpParam == "")
                {
                    // Check for input-parameter
                    if (this.Options.CustomParamsInput.ToLower().Contains(FileInputParameter))
                    {
                        // Add current path to relative subtitle-files etc.
                        l_CustomInput = AddMasterPathToInputFiles(this.Options.CustomParamsInput, Tools.PathOf(this.InputFilename));
                    }
                    else
                    {
                        l_CustomInput = this.Options.CustomParamsInput;
                    }

                    // Add parameters respectively
                    if (this.IsFile)
                    {
                        // The input constant already ends in a blank, so this yields two blanks,
                        // e.g. -i  "a.mp4". When both flags are set, the directory form below
                        // replaces this one.
                        _ParamString = l_CustomInput + " " + FileInputParameter + " " + "\"" + InputFilename + "\" ";
                    }

                    // Directory-conversion
                    if (this.IsDirectory == true)
                    {
                        // Parameters for text-input
                        _ParamString = "-f concat -safe 0 " + l_CustomInput + " " + FileInputParameter + " " + "\"" + this.TmpFile + "\" ";
                    }

                    // In directory mode TmpFile is read by the concat demuxer, and -safe 0 lets it
                    // hold absolute paths. Custom output parameters come right after the input.
                    _ParamString = _ParamString + this.Options.CustomParamsOutput + " "; // Add output parameter

                    // Prepare for commands-list (that must be joined in a single command)
                    l_vfCommands = new OrderedDictionary();
                    // Filter options are gathered here and joined later, so each kind ends up as
                    // one comma-separated chain.
                    l_afCommands = new OrderedDictionary();

                    // Start list
                    for (int i = 0; i < Options.Count; i++)
                    {
                        if (this.Options.GetKey(i).StartsWith("-vf "))
                        {
                            // Remove "-vf "
                            l_Key = this.Options.GetKey(i).Substring(this.Options.GetKey(i).IndexOf(" ") + 1);

                            // Sizes like 1280x720 become 1280:720, giving scale=1280:720. Every x
                            // in the value is replaced.
                            if (l_Key.ToLower() == "scale")
                            {
                                // Important: No blanks around colons in scale-param
                                l_Value = this.Options.GetValue(i).Replace("x", ":");
                            }
                            else
                            {
                                l_Value = this.Options.GetValue(i);
                            }

                            // Add key and value as KeyValuePair
                            l_vfCommands.Add(l_Key, l_Value);
                        }
                        else if (this.Options.GetKey(i).StartsWith("-af "))
                        {
                            // Remove "-af "
                            l_Key = this.Options.GetKey(i).Substring(this.Options.GetKey(i).IndexOf(" ") + 1);

                            if (l_Key.ToLower() == "volume")
                            {
                                // Convert percent into right value for ffmpeg
                                if (double.TryParse(this.Options.GetValue(i), out l_TestNumber))
                                {
                                    // Percent to factor: 150 gives 1.5, and 33 gives 0.33.
                                    l_TestNumber = l_TestNumber / 100.0;
                                    // ToString follows the current culture, so a comma decimal
                                    // separator is turned into the dot ffmpeg expects.
                                    l_Value = Math.Round(l_TestNumber, 2).ToString().Replace(",", ".");
                                }
                                else
                                {
                                    l_Value = "1"; // Whatever happens: replace wrong value with ffmpeg-value 1 = 100 percent
                                }
                            }
                            else
                            {
                                l_Value = this.Options.GetValue(i);
                            }

                            // Add key and value as KeyValuePair
                            l_afCommands.Add(l_Key, l_Value);
                        }
                        else // Video- or audio-effects
                        {
                            switch (this.Options.GetKey(i))
                            {
                                case "-vb": // Video bitrate in kbit
                                case "-ab": // Audio bitrate in kbit
                                    // Bitrates are stored in kbit, so 2000 becomes -vb 2000k.
                                    _ParamString = _ParamString + this.Options.GetKey(i) + " " + this.Options.GetValue(i) + "k ";
                                    break;
                                case "-ac": // Number of audio channels
                                    // A channel count of "0" leaves -ac out entirely, so ffmpeg's
                                    // own default applies.
                                    if (this.Options.GetValue(i) != "0")
                                    {
                                        _ParamString = _ParamString + this.Options.GetKey(i) + " " + this.Options.GetValue(i) + " ";
                                    }
                                    break;
                                default: // Other parameters are directly appended
                                    // Keys without a leading dash are not emitted.
                                    if (this.Options.GetKey(i).StartsWith("-"))
                                    {
                                        _ParamString = _ParamString + this.Options.GetKey(i) + " " + this.Options.GetValue(i) + " ";
                                    }
                                    break;
                            }
                        }
                    }
                    // Insert video-parameters in one commands
                    foreach (string l_Key2 in l_vfCommands.Keys)
                    {
                        // An existing -vf, from custom output parameters or an earlier key, gets
                        // this filter appended to its chain. For example, -vf crop=a becomes -vf
                        // crop=a,scale=1:2.
                        if (_ParamString.Contains("-vf "))
                        {
                            // Insert after -vf keyword
                            l_FirstCommandParamPos = _ParamString.IndexOf("-vf ") + 4;

                            // Next blank
                            l_FirstCommandParamPos = _ParamString.IndexOf(" ", l_FirstCommandParamPos);

                            // No blank after the chain means it ends the string, so append at the
                            // end.
                            if (l_FirstCommandParamPos == -1)
                            {
                                l_FirstCommandParamPos = _ParamString.Length;
                            }

                            // Separate from the preceding filter (one char that must be added)
                            _ParamString = _ParamString.Insert(l_FirstCommandParamPos, ",");
                            // Step past the comma so the filter lands after it.
                            l_FirstCommandParamPos++;
                        }
                        else if (_ParamString.EndsWith("-vf"))
                        {
                            // If keyword "-vf" is at the end of templatestring add additional blank (that must be added)
                            _ParamString += " ";
                            l_FirstCommandParamPos = _ParamString.Length;
                        }
                        else
                        {
                            // Insert relative at front: one char extra needed for "-vf "
                            _ParamString += "-vf ";
                            // The first filter opens a new -vf at the end. Later keys then take
                            // the first branch and are chained with commas.
                            l_FirstCommandParamPos = _ParamString.Length;
                        }

                        // A filter with an empty value is written as its bare name, without =.
                        _ParamString = _ParamString.Insert(l_FirstCommandParamPos, l_Key2 + (l_vfCommands[l_Key2].ToString() != "" ? "=" : "") + l_vfCommands[l_Key2].ToString()); // Sometimes no value parameter is allowed
                    }

                    // Insert additional blank if ffmpeg-parameter have been found
                    _ParamString += !_ParamString.EndsWith(" ") ? " " : "";

                    // Insert audio-parameters in one commands
                    foreach (string l_Key2 in l_afCommands.Keys)
                    {
                        // Same joining as for -vf: filters are comma-chained after the first -af
                        // argument.
                        if (_ParamString.Contains("-af "))
                        {
                            // Insert behind "-af "
                            l_FirstCommandParamPos = _ParamString.IndexOf("-af ") + 4;

                            // Next blank
                            l_FirstCommandParamPos = _ParamString.IndexOf(" ", l_FirstCommandParamPos);

                            if (l_FirstCommandParamPos == -1)
                            {
                                l_FirstCommandParamPos = _ParamString.Length;
                            }

                            // Separate from the preceding filter (needs one char)
                            _ParamString = _ParamString.Insert(l_FirstCommandParamPos, ",");
                            l_FirstCommandParamPos++;
                        }
                        else if (_ParamString.EndsWith("-af"))
                        {
                            // If keyword "-af" are last characters in _ParamString: add several blank to Position
                            _ParamString += " ";
                            l_FirstCommandParamPos = _ParamString.Length;
                        }
                        else
                        {
                            // Insert at front: one char extra for "-af "
                            _ParamString += "-af ";
                            l_FirstCommandParamPos = _ParamString.Length;
                        }

                        _ParamString = _ParamString.Insert(l_FirstCommandParamPos, l_Key2 + (l_afCommands[l_Key2].ToString() != "" ? "=" : "") + l_afCommands[l_Key2].ToString()); // Sometimes no value parameter is allowed
                    }

                    // Insert additional blank if ffmpeg-parameter have been found
                    _ParamString += !_ParamString.EndsWith(" ") ? " " : "";

                    // Add overwrite-option (nearly always needed)
                    _ParamString += " -y ";

                    // Add output filename
                    _ParamString = _ParamString + "\"" + OutputFilename + "\"";
                }
                else
                {
                    // A non-empty HelpParam is used as the whole argument string, so input,
                    // options and output are ignored.
                    _ParamString = this.HelpParam;
                }

                return _ParamString;
            }
        }

        public string PresetName
        {
            get;
            set;
        }

        public string Text
        {
            get;
            set;
        }

        public string TmpFile
        {
            get;
            set;
        }

        public override string ToString()
        {
            return this.Text;
        }

        // Returns input parameters with complete path without filenames
        private string AddMasterPathToInputFiles(string p_CustomInput, string p_MasterPath)
        {
            // Makes the file after each -i in the custom input absolute, matching -i in any case.
            // A name with a colon as its second character is left alone. A name starting with a
            // backslash gets the first two characters of the master path, e.g. -i \subs\a.srt with
            // master D:\v becomes -i D:\subs\a.srt. Any other name is quoted and prefixed with
            // PathOf of the master path.
            int l_FileParamCount;
            int l_FileParamPos = 0;
            bool l_QuotationMarksMissing;

            {
                // Get count of input file parameter occurrences
                l_FileParamCount = Tools.StringCount(p_CustomInput.ToLower(), FileInputParameter);

                // Loop all file params
                for (int j = 0; j < l_FileParamCount; j++)
                {
                    // Get parameter position
                    l_FileParamPos = p_CustomInput.ToLower().IndexOf(FileInputParameter, l_FileParamPos);

                    // Filename position
                    l_FileParamPos = p_CustomInput.IndexOf(p_CustomInput.Substring(l_FileParamPos + FileInputParameter.Length).TrimStart(), l_FileParamPos);

                    // Check for quotation-mark
                    if (p_CustomInput.Substring(l_FileParamPos, 1) == "\"")
                    {
                        // Also push start position because of removed blank (that is not even there)
                        l_FileParamPos++;
                        // For a quoted name the path goes inside the existing quotes, so the start
                        // moves past the opening quote.
                        l_QuotationMarksMissing = false;
                    }
                    else
                    {
                        // An unquoted name gets quotes added below.
                        l_QuotationMarksMissing = true;
                    }

                    // Check for c:/ to ignore loop and prevent mistmatched Drive-strings
                    if (p_CustomInput.Substring(Math.Min(l_FileParamPos + 1, p_CustomInput.Length - 1), 1) != ":")
                    {
                        // Check for backslash instead of colon: "c:" is missing
                        if (p_CustomInput.Substring(l_FileParamPos, 1) == @"\")
                        {
                            // Insert drive
                            p_CustomInput = p_CustomInput.Insert(l_FileParamPos, p_MasterPath.Substring(0, 2));
                        }
                        else
                        {
                            // Add quotation-marks (no quotation marks will exist)
                            if (l_QuotationMarksMissing == true)
                            {
                                // At begin
                                p_CustomInput = p_CustomInput.Insert(l_FileParamPos++, "\"");

                                // At end (next blank or end of string)
                                int l_EndPos = p_CustomInput.IndexOf(" ", l_FileParamPos);
                                // The closing quote goes before the next blank, or at the end when
                                // none follows, so an unquoted name ends at its first blank.
                                p_CustomInput = p_CustomInput.Insert(l_EndPos == -1 ? p_CustomInput.Length : l_EndPos, "\"");
                            }

                            // Insert master-path to inputfile because expression is leads to relative filename
                            p_CustomInput = p_CustomInput.Insert(l_FileParamPos, Welmeren.Tools.PathOf(p_MasterPath));
                        }
                    }
                }
            }

            return p_CustomInput;
        }
    }
}
