/*
 * Defines the General section of the main settings INI: window position and size, ffmpeg path,
 * last file, output-name suggestion, update and preset checks, process priority and auto-show of
 * output. The constructor seeds every key with its default, so each property has an element to
 * read even before a file is loaded. Each property reads or writes the element with its key,
 * either as text or as an integer. RemoveObsolete deletes any key in the section that is outside
 * this fixed set.
 */
namespace SmartFFmpeg
{
    using Welmeren;

    internal class CSectionGeneral : CIniManager.CSection
    {
        /// <summary>
        /// Key names as written in the INI file.
        /// </summary>
        private const string _AutoShowOutput = "AutoShowOutput";
        private const string _FFmpegPath = "FFMpegPath";
        private const string _LastFile = "LastFile";
        private const string _PosX = "PositionX";
        private const string _PosY = "PositionY";
        private const string _Priority = "Priority";
        private const string _PresetsCheck = "DownloadPresets";
        private const string _SizeX = "SizeX";
        private const string _SizeY = "SizeY";
        private const string _SuggestOutput = "SuggestOutputFilename";
        private const string _UpdateCheck = "CheckForUpdates";
        /// <summary>
        /// Values used when the section is seeded.
        /// </summary>
        public const int AutoShowOutputDefault = 1;
        public const string FFmpegPathDefault = "";
        public const string LastFileDefault = "";
        public const int PosXDefault = 0;
        public const int PosYDefault = 0;
        public const int PresetsCheckDefault = 1;
        public const int PriorityDefault = 2;
        public const int SizeXDefault = 764;
        public const int SizeYDefault = 602;
        public const string SuggestOutputDefault = "";
        public const int UpdateCheckDefault = 1;

        public CSectionGeneral(string p_Name) : base(p_Name)
        {
            this.Init();
        }

        /// <summary>
        /// Adds each key with its default; the constructor calls it before any file contents are
        /// applied.
        /// </summary>
        public void Init()
        {
            base.AddElement(_PosX, PosXDefault);
            base.AddElement(_PosY, PosYDefault);
            base.AddElement(_SizeX, SizeXDefault);
            base.AddElement(_SizeY, SizeYDefault);
            base.AddElement(_FFmpegPath, FFmpegPathDefault);
            base.AddElement(_LastFile, LastFileDefault);
            base.AddElement(_SuggestOutput, SuggestOutputDefault);
            base.AddElement(_UpdateCheck, UpdateCheckDefault);
            base.AddElement(_PresetsCheck, PresetsCheckDefault);
            base.AddElement(_Priority, PriorityDefault);
            base.AddElement(_AutoShowOutput, AutoShowOutputDefault);
        }

        public int PosX
        {
            get
            {
                return base[_PosX].IntValue;
            }
            set
            {
                base[_PosX].IntValue = value;
            }
        }

        public int PosY
        {
            get
            {
                return base[_PosY].IntValue;
            }
            set
            {
                base[_PosY].IntValue = value;
            }
        }

        public int SizeX
        {
            get
            {
                return base[_SizeX].IntValue;
            }
            set
            {
                base[_SizeX].IntValue = value;
            }
        }

        public int SizeY
        {
            get
            {
                return base[_SizeY].IntValue;
            }
            set
            {
                base[_SizeY].IntValue = value;
            }
        }

        public string FFmpegPath
        {
            get
            {
                return base[_FFmpegPath].Value;
            }
            set
            {
                base[_FFmpegPath].Value = value;
            }
        }

        public string LastFile
        {
            get
            {
                return base[_LastFile].Value;
            }
            set
            {
                base[_LastFile].Value = value;
            }
        }

        public int SuggestOutput
        {
            get
            {
                return base[_SuggestOutput].IntValue;
            }
            set
            {
                base[_SuggestOutput].IntValue = value;
            }
        }

        public int UpdateCheck
        {
            get
            {
                return base[_UpdateCheck].IntValue;
            }
            set
            {
                base[_UpdateCheck].IntValue = value;
            }
        }

        public int PresetsCheck
        {
            get
            {
                return base[_PresetsCheck].IntValue;
            }
            set
            {
                base[_PresetsCheck].IntValue = value;
            }
        }

        /// <summary>
        /// Compared with the priority menu tags by CMainFunctions.IntToPriorityClass; a number that
        /// matches none of them means Normal priority.
        /// </summary>
        public int Priority
        {
            get
            {
                return base[_Priority].IntValue;
            }
            set
            {
                base[_Priority].IntValue = value;
            }
        }

        public int AutoShowOutput
        {
            get
            {
                return base[_AutoShowOutput].IntValue;
            }
            set
            {
                base[_AutoShowOutput].IntValue = value;
            }
        }

        /// <summary>
        /// Walks from the last element down, so a removal does not shift indexes still to be
        /// visited. For elements [PositionX, Old, SizeX] it checks SizeX, removes Old, then checks
        /// PositionX.
        /// </summary>
        public void RemoveObsolete()
        {
            // Must list every key Init adds; a key left out is deleted when LoadConfig runs.
            string[] l_Keys = { _AutoShowOutput, _FFmpegPath, _LastFile, _PosX, _PosY, _Priority, _PresetsCheck, _SizeX, _SizeY, _SuggestOutput, _UpdateCheck };
            for (int i = base.CountElements - 1; i >= 0; --i)
            {
                if (System.Array.IndexOf(l_Keys, base[i].Key) < 0)
                {
                    base.RemoveElement(base[i].Key);
                }
            }
        }
    }
}
