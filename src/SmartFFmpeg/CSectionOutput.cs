namespace SmartFFmpeg
{
    using Welmeren;

    internal class CSectionOutput : CIniManager.CSection
    {
        private const string _AutoScroll = "AutoScroll";
        private const string _OutputHeight = "Height";
        private const string _OutputPosX = "PositionX";
        private const string _OutputPosY = "PositionY";
        private const string _OutputWidth = "Width";
        public const int AutoScrollDefault = 1;
        public const int OutputHeightDefault = 600;
        public const int OutputPosXDefault = 0;
        public const int OutputPosYDefault = 0;
        public const int OutputWidthDefault = 800;

        public CSectionOutput(string p_Name) : base(p_Name)
        {
            this.Init();
        }

        public void Init()
        {
            base.AddElement("PositionX", 0);
            base.AddElement("PositionY", 0);
            base.AddElement("Width", 800);
            base.AddElement("Height", 600);
            base.AddElement("AutoScroll", 1);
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

        public int Width
        {
            get
            {
                return base["Width"].IntValue;
            }
            set
            {
                base["Width"].IntValue = value;
            }
        }

        public int Height
        {
            get
            {
                return base["Height"].IntValue;
            }
            set
            {
                base["Height"].IntValue = value;
            }
        }

        public int AutoScroll
        {
            get
            {
                return base["AutoScroll"].IntValue;
            }
            set
            {
                base["AutoScroll"].IntValue = value;
            }
        }
    }
}
