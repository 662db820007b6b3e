namespace SmartFFmpeg
{
    using Welmeren;

    internal class CSectionGeneral : CIniManager.CSection
    {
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
        public const int AutoShowOutputDefault = 1;
        public const string FFmpegPathDefault = "";
        public const string LastFileDefault = "";
        public const int PosXDefault = 0;
        public const int PosYDefault = 0;
        public const int PresetsCheckDefault = 1;
        public const int PriorityDefault = 2;
        public const int SizeXDefault = 0x2FC;
        public const int SizeYDefault = 0x25A;
        public const string SuggestOutputDefault = "";
        public const int UpdateCheckDefault = 1;

        public CSectionGeneral(string p_Name) : base(p_Name)
        {
            this.Init();
        }

        public void Init()
        {
            base.AddElement("PositionX", 0);
            base.AddElement("PositionY", 0);
            base.AddElement("SizeX", 0x2FC);
            base.AddElement("SizeY", 0x25A);
            base.AddElement("FFMpegPath", "");
            base.AddElement("LastFile", "");
            base.AddElement("SuggestOutputFilename", "");
            base.AddElement("CheckForUpdates", 1);
            base.AddElement("DownloadPresets", 1);
            base.AddElement("Priority", 2);
            base.AddElement("AutoShowOutput", 1);
        }

        public int PosX
        {
            get
            {
                return base["PositionX"].IntValue;
            }
            set
            {
                base["PositionX"].IntValue = value;
            }
        }

        public int PosY
        {
            get
            {
                return base["PositionY"].IntValue;
            }
            set
            {
                base["PositionY"].IntValue = value;
            }
        }

        public int SizeX
        {
            get
            {
                return base["SizeX"].IntValue;
            }
            set
            {
                base["SizeX"].IntValue = value;
            }
        }

        public int SizeY
        {
            get
            {
                return base["SizeY"].IntValue;
            }
            set
            {
                base["SizeY"].IntValue = value;
            }
        }

        public string FFmpegPath
        {
            get
            {
                return base["FFMpegPath"].Value;
            }
            set
            {
                base["FFMpegPath"].Value = value;
            }
        }

        public string LastFile
        {
            get
            {
                return base["LastFile"].Value;
            }
            set
            {
                base["LastFile"].Value = value;
            }
        }

        public int SuggestOutput
        {
            get
            {
                return base["SuggestOutputFilename"].IntValue;
            }
            set
            {
                base["SuggestOutputFilename"].IntValue = value;
            }
        }

        public int UpdateCheck
        {
            get
            {
                return base["CheckForUpdates"].IntValue;
            }
            set
            {
                base["CheckForUpdates"].IntValue = value;
            }
        }

        public int PresetsCheck
        {
            get
            {
                return base["DownloadPresets"].IntValue;
            }
            set
            {
                base["DownloadPresets"].IntValue = value;
            }
        }

        public int Priority
        {
            get
            {
                return base["Priority"].IntValue;
            }
            set
            {
                base["Priority"].IntValue = value;
            }
        }

        public int AutoShowOutput
        {
            get
            {
                return base["AutoShowOutput"].IntValue;
            }
            set
            {
                base["AutoShowOutput"].IntValue = value;
            }
        }

        public void RemoveObsolete()
        {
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
